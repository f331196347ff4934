/*
 * Checks the shared building blocks: the base form's view and edit button states as seen on
 * frm_ServerLuuHinh, the usc_SelectBox code-and-name picker, and the captioned message box. Each
 * test drives the controls directly and reads their state back through the Ui helpers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using E00_Control;
using E00_ControlNew;
using Xunit;

namespace AttachFile.Tests
{
    /// <summary>The base form's states, the select box and the message box.</summary>
    public class FoundationTests
    {
        [Fact]
        public void TheButtonsFollowViewAndEditAndThoatCloses()
        {
            // The form opens in view mode, with the browse actions on and Luu and BoQua off. Sua
            // flips both groups, and BoQua flips them back.
            using (var form = Ui.Show(new frm_ServerLuuHinh()))
            {
                Func<string, bool> enabled = name => Ui.Get<his_ButtonX2>(form, name).Enabled;
                Assert.True(enabled("btnThem") && enabled("btnSua") && enabled("btnXoa") && enabled("btnTimKiem"));
                Assert.False(enabled("btnLuu") || enabled("btnBoQua"));
                Ui.Get<his_ButtonX2>(form, "btnSua").PerformClick();
                Assert.False(enabled("btnThem") || enabled("btnSua") || enabled("btnXoa") || enabled("btnTimKiem"));
                Assert.True(enabled("btnLuu") && enabled("btnBoQua"));
                Ui.Get<his_ButtonX2>(form, "btnBoQua").PerformClick();
                Assert.True(enabled("btnThem"));
                // Thoat hides the form rather than leaving it visible. Disposing it is left to the
                // using block.
                Ui.Get<his_ButtonX2>(form, "btnThoat").PerformClick();
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void TheSelectBoxRaisesHisSelectChangeForAUsersChoiceOnly()
        {
            var table = new DataTable();
            table.Columns.Add("ma");
            table.Columns.Add("ten");
            for (int i = 1; i <= 5; i++) table.Rows.Add("K0" + i, "Khoa " + i);
            // his_ShowCount caps the drop-down at 3 entries even though all five names contain
            // 'Khoa'.
            var box = new usc_SelectBox { DataSource = table, his_ShowCount = 3, Width = 300 };
            var other = new TextBox { Top = 40 };
            var changes = 0;
            box.HisSelectChange += (sender, e) => changes++;
            using (var form = new Form())
            {
                form.Controls.AddRange(new Control[] { box, other });
                Ui.Show(form);
                // Setting the name from code fills txtTen but raises no HisSelectChange.
                box.SetTenByMa("K02");
                Assert.Equal("Khoa 2", box.txtTen.Text);
                Assert.Equal(0, changes);
                box.txtMa.Focus();
                box.txtMa.Text = "K04";
                // Leaving txtMa after typing a code looks up its name and raises the event once.
                other.Focus();
                Assert.Equal("Khoa 4", box.txtTen.Text);
                Assert.Equal(1, changes);
                box.txtTen.Focus();
                // Typing part of a name opens _lstChon with the first three matches, K01 to K03.
                box.txtTen.Text = "Khoa";
                var list = Ui.Get<ListBox>(box, "_lstChon");
                Assert.Equal(3, list.Items.Count);
                list.SelectedIndex = 2;
                // Clicking index 2 picks K03, raises the event a second time and closes the list.
                Ui.Invoke(list, "OnClick", EventArgs.Empty);
                Assert.Equal("K03", box.txtMa.Text);
                Assert.Equal(2, changes);
                Assert.False(list.Visible);
            }
        }

        [Fact]
        public void TheMessageBoxAnswersWithTheButtonChosen()
        {
            // Modal answers the next box by pressing the button with the given caption. The
            // captions come from the '~'-separated text, and the second one answers No.
            using (new Modal("Không"))
                Assert.Equal(DialogResult.No, TA_MessageBox.MessageBox.Show("?", "Xác nhận", "Có~Không~0", TA_MessageBox.MessageButton.YesNo));
            // Here the box's accept button is pressed, and with this setup it also answers No.
            using (new Modal().Do(box => ((Button)box.AcceptButton).PerformClick()))
                Assert.Equal(DialogResult.No, TA_MessageBox.MessageBox.Show("?", "Xác nhận", "Có~Không~1", TA_MessageBox.MessageButton.Button_2, TA_MessageBox.MessageIcon.Warning));
            // The two-argument form returns OK when the caption named here is pressed.
            using (new Modal("Đồng ý"))
                Assert.Equal(DialogResult.OK, TA_MessageBox.MessageBox.Show("Xong", "OK"));
        }
    }
}
