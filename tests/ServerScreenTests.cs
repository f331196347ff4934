/*
 * Drives the storage-server screen end to end. Each test gets a freshly seeded tbl_option and a
 * shown frm_ServerLuuHinh, presses its buttons or grid cells, answers its message boxes through
 * Modal, and then checks both the grid and the saved rows. The seed holds two SERVER rows: /srv/b,
 * active with login userb, notes and an encoded password, and /srv/a, inactive with none of these.
 * It also holds an OTHER row with id 4 that the screen must not list. Ids 1, 2 and 4 leave 3 free
 * for the add tests.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using E00_Control;
using Xunit;

namespace AttachFile.Tests
{
    /// <summary>The storage servers screen, as AttachFile.exe server opens it.</summary>
    public class ServerScreenTests : IDisposable
    {
        /// <summary>
        /// The constructor builds a new form for each test, and Dispose disposes it.
        /// </summary>
        private readonly frm_ServerLuuHinh _form;

        public ServerScreenTests()
        {
            Ui.Sql("DELETE FROM " + Ui.User + ".tbl_option");
            var bus = new clsBUS();
            // The password is stored in its EnScriptPass form, as the screen itself saves it, and
            // it holds a quote so that decoding is checked too.
            Ui.Sql(string.Format("INSERT INTO {0}.tbl_option (id, sysparaid, sysparaname, groupid, value, notes, active, moduleid, functionid) VALUES "
                + "(1, '/srv/b', 'Kho B', 'userb', '{1}', 'tầng 2', 1, 'SERVER', '2'), (2, '/srv/a', 'Kho A', NULL, NULL, NULL, 0, 'SERVER', '1'), "
                + "(4, '/srv/c', 'Khác', NULL, NULL, NULL, 1, 'OTHER', '0')", Ui.User, bus.EnScriptPass("pw'1")));
            _form = Ui.Show(new frm_ServerLuuHinh());
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private T Get<T>(string name)
        {
            return Ui.Get<T>(_form, name);
        }

        private DataGridView Grid
        {
            get { return Get<his_DataGridView>("dgvDanhSach"); }
        }

        private string[] Addresses()
        {
            // Grid order is display order, so these arrays check the sorting as well.
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colMayChu"].Value.ToString()).ToArray();
        }

        private static DataTable Saved()
        {
            // Returns only SERVER rows, ordered by id, so row 0 is /srv/b.
            return Ui.Rows("SELECT * FROM " + Ui.User + ".tbl_option WHERE moduleid = 'SERVER' ORDER BY id");
        }

        /// <summary>
        /// Fills the four entry boxes. An empty string leaves a box blank for the validation
        /// checks.
        /// </summary>
        private void Fill(string address, string name, string login, string password)
        {
            Get<his_TextboxX>("txtMayChu").Text = address;
            Get<his_TextboxX>("txtTenMayChu").Text = name;
            Get<his_TextboxX>("txtTenDangNhap").Text = login;
            Get<his_TextboxX>("txtMatKhau").Text = password;
        }

        [Fact]
        public void ListsTheServersByFunctionAndSearchesTheirTexts()
        {
            // The list leaves out the OTHER row, keeps the inactive one and sorts by function id,
            // so /srv/a ('1') comes before /srv/b ('2').
            Assert.Equal(new[] { "/srv/a", "/srv/b" }, Addresses());
            Get<his_TextboxX>("txtTimKiem").Text = "tầng";
            Get<his_ButtonX2>("btnTimKiem").PerformClick();
            // The search text matches the notes column.
            Assert.Equal(new[] { "/srv/b" }, Addresses());
            Get<his_TextboxX>("txtTimKiem").Text = "userb";
            Get<his_ButtonX2>("btnTimKiem").PerformClick();
            // It also matches the login name, which is held in groupid.
            Assert.Equal(new[] { "/srv/b" }, Addresses());
        }

        [Fact]
        public void AddsAServerWithANewIdAndItsPasswordEncoded()
        {
            Get<his_ButtonX2>("btnThem").PerformClick();
            // A new server starts in use, and btnThem stays off until the add is saved or dropped.
            Assert.True(Get<SwitchButton>("swbSuDung").Value);
            Assert.False(Get<his_ButtonX2>("btnThem").Enabled);
            Fill("/srv/new", "Kho mới", "admin", "secret");
            using (var modal = new Modal("Đồng ý"))
            {
                Get<his_ButtonX2>("btnLuu").PerformClick();
                // Modal collects the text of each box it answers, here only the success message.
                Assert.Equal(new[] { "Thêm thành công!" }, modal.Texts);
            }
            var row = Saved().Rows.Cast<DataRow>().Single(r => r["SYSPARAID"].ToString() == "/srv/new");
            // Ids 1, 2 and 4 are taken, so the new row gets the gap, 3.
            Assert.Equal(3m, row["ID"]);
            // The password is saved encoded, and the encoding is repeatable, so a fresh encode of
            // the same text matches.
            Assert.Equal(new clsBUS().EnScriptPass("secret"), row["VALUE"]);
            Assert.Equal(1m, row["ACTIVE"]);
            Assert.Contains("/srv/new", Addresses());
            // After the save the screen is back in view mode.
            Assert.True(Get<his_ButtonX2>("btnThem").Enabled);
        }

        [Fact]
        public void RefusesMissingFieldsAndASecondServerAtTheSameAddress()
        {
            Get<his_ButtonX2>("btnThem").PerformClick();
            // The checks run in a fixed order: address, then name, then the login and password
            // pair. Each failure shows one message and stops the save.
            Fill("", "Kho", "", "");
            using (var modal = new Modal("Chấp nhận"))
            {
                Get<his_ButtonX2>("btnLuu").PerformClick();
                Assert.Equal(new[] { "Máy chủ không được để trống!" }, modal.Texts);
            }
            // A failed check puts focus on the box at fault.
            Assert.True(Get<his_TextboxX>("txtMayChu").Focused);
            // A name made only of spaces counts as empty.
            Fill("/srv/x", " ", "", "");
            using (var modal = new Modal("Chấp nhận"))
            {
                Get<his_ButtonX2>("btnLuu").PerformClick();
                Assert.Equal(new[] { "Tên máy chủ không được để trống!" }, modal.Texts);
            }
            // A login without a password is refused, and the reverse below is refused too.
            Fill("/srv/x", "Kho", "admin", "");
            using (var modal = new Modal("Chấp nhận"))
            {
                Get<his_ButtonX2>("btnLuu").PerformClick();
                Assert.Equal(new[] { "Mật khẩu không được để trống!" }, modal.Texts);
            }
            Assert.True(Get<his_TextboxX>("txtMatKhau").Focused);
            Fill("/srv/x", "Kho", "", "pw");
            using (var modal = new Modal("Chấp nhận"))
            {
                Get<his_ButtonX2>("btnLuu").PerformClick();
                Assert.Equal(new[] { "Tên đăng nhập không được để trống!" }, modal.Texts);
            }
            // Both credentials empty passes validation, so this save reaches the insert. The
            // insert refuses the address already held by /srv/a and names it in the message.
            Fill("/srv/a", "Kho", "", "");
            using (var modal = new Modal("Đồng ý"))
            {
                Get<his_ButtonX2>("btnLuu").PerformClick();
                Assert.StartsWith("Thêm thất bại", modal.Texts.Single());
                Assert.Contains("/srv/a", modal.Texts.Single());
            }
            Assert.Equal(2, Saved().Rows.Count);
            // After a refusal the screen stays in add mode, so the user can correct the entry and
            // save again.
            Assert.True(Get<his_ButtonX2>("btnLuu").Enabled);
        }

        [Fact]
        public void AServerNotInUseIsSavedOnlyWhenConfirmed()
        {
            Get<his_ButtonX2>("btnThem").PerformClick();
            Fill("/srv/off", "Tắt", "", "");
            var switchButton = Get<SwitchButton>("swbSuDung");
            // Clicking the switch takes the new server out of use.
            Ui.Invoke(switchButton, "OnClick", EventArgs.Empty);
            Assert.False(switchButton.Value);
            using (var modal = new Modal("Không"))
            {
                Get<his_ButtonX2>("btnLuu").PerformClick();
                // Saving a server that is out of use asks first. Answering Không cancels, and
                // nothing is written.
                Assert.Equal(new[] { "Thêm mới với trạng thái không sử dụng?" }, modal.Texts);
            }
            Assert.Equal(2, Saved().Rows.Count);
            // This time the question is answered Có and the success box Đồng ý.
            using (new Modal("Có", "Đồng ý"))
                Get<his_ButtonX2>("btnLuu").PerformClick();
            Assert.Equal(0m, Saved().Rows.Cast<DataRow>().Single(r => r["SYSPARAID"].ToString() == "/srv/off")["ACTIVE"]);
        }

        [Fact]
        public void EditsTheSelectedServerFromTheGridsEditButton()
        {
            // Column 1 of grid row 1 is the edit button for /srv/b. It loads the row into the
            // boxes and enters edit mode.
            Ui.ClickCell(Grid, 1, 1);
            Assert.Equal("/srv/b", Get<his_TextboxX>("txtMayChu").Text);
            Assert.True(Get<his_ButtonX2>("btnLuu").Enabled);
            Get<his_TextboxX>("txtTenMayChu").Text = "Kho B2";
            Get<his_TextboxX>("txtMatKhau").Text = "new";
            using (var modal = new Modal("Đồng ý"))
            {
                Get<his_ButtonX2>("btnLuu").PerformClick();
                Assert.Equal(new[] { "Sửa thành công!" }, modal.Texts);
            }
            // Row 0 of Saved is id 1, the edited /srv/b.
            var row = Saved().Rows[0];
            Assert.Equal("Kho B2", row["SYSPARANAME"]);
            Assert.Equal(new clsBUS().EnScriptPass("new"), row["VALUE"]);
        }

        [Fact]
        public void DeletesTheSelectedServerFromTheGridsDeleteButtonWhenConfirmed()
        {
            using (var modal = new Modal("Không"))
            {
                // Column 2 of grid row 0 is the delete button for /srv/a. It asks with the address
                // in the question, and Không keeps the row.
                Ui.ClickCell(Grid, 2, 0);
                Assert.Equal(new[] { "Bạn có muốn xóa máy chủ /srv/a không?" }, modal.Texts);
            }
            Assert.Equal(2, Saved().Rows.Count);
            // btnXoa deletes the row that is still selected, /srv/a, once confirmed.
            using (new Modal("Có", "Đồng ý"))
                Get<his_ButtonX2>("btnXoa").PerformClick();
            Assert.Equal(new[] { "/srv/b" }, Addresses());
            Assert.Equal(new[] { 1m }, Saved().Rows.Cast<DataRow>().Select(r => (decimal)r["ID"]));
        }

        [Fact]
        public void BoQuaRefillsTheBoxesFromTheSelectedRow()
        {
            // Column 3 is a plain cell, so clicking it only selects /srv/b.
            Ui.ClickCell(Grid, 3, 1);
            Get<his_ButtonX2>("btnSua").PerformClick();
            Get<his_TextboxX>("txtMayChu").Text = "typed";
            // BoQua drops the typed text, reloads the selected row and returns to view mode.
            Get<his_ButtonX2>("btnBoQua").PerformClick();
            Assert.Equal("/srv/b", Get<his_TextboxX>("txtMayChu").Text);
            Assert.False(Get<his_ButtonX2>("btnLuu").Enabled);
        }

        [Fact]
        public void ShowsThePasswordAsDotsAndDecodedOnlyWhileRevealed()
        {
            Ui.ClickCell(Grid, 3, 1);
            // The password column shows three dots for the four-character pw'1, so the dots do not
            // follow the password's length.
            Assert.Equal("●●●", Grid.Rows[1].Cells["colMatKhau"].FormattedValue);
            // The in-use column shows ACTIVE as a check: true for /srv/b and false for /srv/a.
            Assert.Equal(true, Grid.Rows[1].Cells["colSuDung"].FormattedValue);
            Assert.Equal(false, Grid.Rows[0].Cells["colSuDung"].FormattedValue);
            Assert.True(Get<SwitchButton>("swbSuDung").Value);
            var password = Get<his_TextboxX>("txtMatKhau");
            // The box holds the decoded password, masked by the system password character.
            Assert.Equal("pw'1", password.Text);
            var reveal = password.Controls.OfType<Button>().Single();
            // The button inside the password box reveals the text only while the mouse is held
            // down.
            Ui.Invoke(reveal, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            Assert.False(password.UseSystemPasswordChar);
            Ui.Invoke(reveal, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            Assert.True(password.UseSystemPasswordChar);
            Get<his_TextboxX>("txtTenMayChu").Focus();
            // Enter on the form moves focus to the next entry box, from the name to the login.
            // RunUntil waits until that move has happened.
            Ui.Invoke(_form, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Ui.RunUntil(() => Get<his_TextboxX>("txtTenDangNhap").Focused);
            Assert.True(Get<his_TextboxX>("txtTenDangNhap").Focused);
        }
    }
}
