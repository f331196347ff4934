using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using E00_Control;
using E00_ControlNew;
using Xunit;

namespace AttachFile.Tests
{
    /// <summary>The attachments screen, as AttachFile.exe opens it, over a share folder of its own.</summary>
    public class AttachScreenTests : IDisposable
    {
        private readonly frm_DinhKem _form;
        private readonly string _share = Ui.Folder("share");
        /// <summary>
        /// Two-digit year plus a zero-padded number: in 2026 this is "26000123". The add test types
        /// only "123" and expects the box to become this full code.
        /// </summary>
        private readonly string _code = DateTime.Now.ToString("yy") + "000123";
        private readonly string _other = DateTime.Now.ToString("yy") + "000456";

        public AttachScreenTests()
        {
            var user = Ui.User;
            // Every test clears these tables first, so the screen sees only the rows seeded below.
            foreach (var table in new[] { "tbl_option", "c_dinhkem", "btdbn", "btdkp_bv", "benhandt", "benhanngtr", "benhancc", "benhanpk" })
                Ui.Sql("DELETE FROM " + user + "." + table);
            // Only the first row is active; the server list must show it alone and leave out
            // '/srv/off'.
            Ui.Sql(string.Format("INSERT INTO {0}.tbl_option (id, sysparaid, sysparaname, active, moduleid) VALUES (1, '{1}', 'Kho ảnh', 1, 'SERVER'), (2, '/srv/off', 'Tắt', 0, 'SERVER')", user, _share));
            // The fourth column is the sex: the screen shows 0 as "Nam" and 1 as "Nữ".
            Ui.Sql(string.Format("INSERT INTO {0}.btdbn VALUES ('{1}', 'Nguyễn Văn A', '1980', 0, 'Hà Nội'), ('{2}', 'Trần Thị B', '1990', 1, 'Huế')", user, _code, _other));
            Ui.Sql("INSERT INTO " + user + ".btdkp_bv VALUES ('K01', 'Nội'), ('K02', 'Ngoại'), ('K03', 'Nhi'), ('K04', 'Sản')");
            // _code is admitted in three tables to three departments on three dates. Adding for it
            // must offer K01–K03 and preselect K02 with 2026-03-10. K04 belongs to _other only.
            Ui.Sql(string.Format("INSERT INTO {0}.benhandt VALUES ('{1}', 'K01', DATE '2026-01-05')", user, _code));
            Ui.Sql(string.Format("INSERT INTO {0}.benhanpk VALUES ('{1}', 'K02', DATE '2026-03-10'), ('{2}', 'K04', DATE '2026-04-01')", user, _code, _other));
            Ui.Sql(string.Format("INSERT INTO {0}.benhancc VALUES ('{1}', 'K03', DATE '2025-12-01')", user, _code));
            // Ids 1–3 leave no gap, so files saved later must get ids 4 and 5.
            Ui.Sql(string.Format("INSERT INTO {0}.c_dinhkem (id, mabn, tenkp, ngayvaovien, tenfile, phai) VALUES "
                + "(1, '{1}', 'Nội', DATE '2026-01-05', 'old.jpg', '0'), (2, '{1}', 'Nhi', DATE '2025-12-01', 'second.jpg', '0'), (3, '{2}', 'Sản', DATE '2026-04-01', 'b.jpg', '1')", user, _code, _other));
            // Each file's content is its own relative path, e.g. "26000123/old.jpg". The download
            // test reads this back to tell the files apart.
            foreach (var file in new[] { _code + "/old.jpg", _code + "/second.jpg", _other + "/b.jpg" })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(_share, file)));
                File.WriteAllText(Path.Combine(_share, file), file);
            }
            // Shown only after seeding, since the server list is already filled when the form
            // opens.
            _form = Ui.Show(new frm_DinhKem());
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
            get { return Get<his_DataGridView>("dgvDinhKem"); }
        }

        private string[] Files()
        {
            // Seeded rows hold bare file names; picked or scanned rows hold the full local path
            // until saved.
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["col_TenFile"].Value)).ToArray();
        }

        private void Search(string text)
        {
            Get<his_TextboxX>("txtTimKiem").Text = text;
            Get<his_ButtonX2>("btnTimKiem").PerformClick();
        }

        /// <summary>Thêm, then the code typed and the box left.</summary>
        private void AddFor(string typed)
        {
            // The code is typed with focus in the box, then focus moves away. The patient lookup
            // is expected on leaving the box. DoEvents lets the queued focus messages run before
            // the caller asserts.
            Get<his_ButtonX2>("btnThem").PerformClick();
            var code = Get<his_TextboxX>("txtMaBN");
            code.Focus();
            code.Text = typed;
            Get<his_ButtonX2>("btnFile").Focus();
            Application.DoEvents();
        }

        /// <summary>Opens the patient's attachments as the user does: Thêm, the code, then Bỏ qua.</summary>
        private void OpenPatient(string code)
        {
            AddFor(code);
            Get<his_ButtonX2>("btnBoQua").PerformClick();
        }

        /// <summary>Answers the file dialog with these files.</summary>
        private static void Pick(Form dialog, params string[] files)
        {
            // Takes the second control whose type is exactly ComboBox as the file name box.
            // Several files go in quoted and space-separated, as a multi-select file dialog
            // expects.
            dialog.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = string.Join(" ", files.Select(f => "\"" + f + "\""));
            dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
        }

        private string NewFile(string name)
        {
            // Each picked file gets a folder of its own. Saving is expected to move it, so the
            // source must be gone afterwards.
            var path = Path.Combine(Ui.Folder("picked-" + name), name);
            File.WriteAllText(path, name);
            return path;
        }

        private static DataTable Saved()
        {
            // Ordered by id, so callers can skip the three seeded rows.
            return Ui.Rows("SELECT * FROM " + Ui.User + ".c_dinhkem ORDER BY id");
        }

        [Fact]
        public void OpensWithTheActiveServers()
        {
            var servers = Get<his_ComboboxX>("CboDuongdan");
            Assert.Single(servers.Items);
            Assert.Equal("Kho ảnh", servers.Text);
            Assert.Equal(_share, servers.SelectedValue);
        }

        [Fact]
        public void SearchesAttachmentsByPatientCodeWithTheirPatientsName()
        {
            // A part of the code is enough to match, and the empty search brings back all three
            // rows.
            Search("0456");
            Assert.Equal(new[] { "b.jpg" }, Files());
            Assert.Equal("Trần Thị B", Grid.Rows[0].Cells["col_TenBN"].Value);
            Assert.Equal("Nữ", Grid.Rows[0].Cells["col_GioiTinh"].FormattedValue);
            Assert.Equal("Kết quả: 1", Get<his_LabelX>("lblCount").Text);
            Search("");
            Assert.Equal(3, Files().Length);
        }

        [Fact]
        public void AddingForAPatientFillsInThePatientAdmissionsAndAttachments()
        {
            AddFor("123");
            Assert.Equal(_code, Get<his_TextboxX>("txtMaBN").Text);
            Assert.Equal("Nguyễn Văn A", Get<his_TextboxX>("txtTenBN").Text);
            Assert.Equal("1980", Get<his_TextboxX>("txtTuoi").Text);
            Assert.Equal("Nam", Get<his_TextboxX>("txtGtinh").Text);
            Assert.Equal("Hà Nội", Get<his_TextboxX>("txtDchi").Text);
            var departments = Get<usc_SelectBox>("slbTenKP");
            Assert.Equal(new[] { "K01", "K02", "K03" }, departments.DataSource.Rows.Cast<DataRow>().Select(r => r[0].ToString()).OrderBy(s => s));
            Assert.Equal("K02", departments.txtMa.Text);
            Assert.Equal("Ngoại", departments.txtTen.Text);
            Assert.Equal(new DateTime(2026, 3, 10), Get<his_DateTimeInput>("DtNgayVV").Value.Date);
            Assert.Equal(new[] { "old.jpg", "second.jpg" }, Files().OrderBy(f => f));
            // Rows already in the share are marked "1" in col_Old, unlike newly picked ones.
            Assert.All(Grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("1", r.Cells["col_Old"].Value));
        }

        [Fact]
        public void APatientWhoseAdmissionsCannotBeReadIsStillFilledIn()
        {
            // The rename makes reading admissions from benhandt fail. The finally restores the
            // table even if AddFor throws.
            Ui.Sql("ALTER TABLE " + Ui.User + ".benhandt RENAME TO benhandt_off");
            try { AddFor("123"); }
            finally { Ui.Sql("ALTER TABLE " + Ui.User + ".benhandt_off RENAME TO benhandt"); }
            Assert.Equal("Nguyễn Văn A", Get<his_TextboxX>("txtTenBN").Text);
        }

        [Fact]
        public void ChoosingAnotherDepartmentPutsItsAdmissionDate()
        {
            AddFor("123");
            var departments = Get<usc_SelectBox>("slbTenKP");
            departments.txtTen.Focus();
            // Of this patient's departments only "Nhi" starts with "Nh", so the first list entry
            // is K03.
            departments.txtTen.Text = "Nh";
            var list = Ui.Get<ListBox>(departments, "_lstChon");
            Assert.True(list.Visible);
            list.SelectedIndex = 0;
            // Setting SelectedIndex raises no click, so the click handler is invoked directly.
            Ui.Invoke(list, "OnClick", EventArgs.Empty);
            Assert.Equal("K03", departments.txtMa.Text);
            Assert.Equal(new DateTime(2025, 12, 1), Get<his_DateTimeInput>("DtNgayVV").Value.Date);
        }

        [Fact]
        public void PickedFilesBecomeRowsAndAreSavedIntoTheShare()
        {
            AddFor(_code);
            var first = NewFile("scan1.jpg");
            var second = NewFile("note.doc");
            // The Modal must be in place before the click, because the dialog opens inside it and
            // blocks until answered.
            using (new Modal().Do(dialog => Pick(dialog, first, second)))
                Get<his_ButtonX2>("btnFile").PerformClick();
            // New rows follow the patient's two existing attachments.
            Assert.Equal(new[] { first, second }, Files().Skip(2));
            Assert.Equal("Nam", Grid.Rows[2].Cells["col_GioiTinh"].FormattedValue);
            using (var modal = new Modal())
            {
                // An empty Texts means saving raised no message at all.
                Get<his_ButtonX2>("btnLuu").PerformClick();
                Assert.Empty(modal.Texts);
            }
            Assert.True(File.Exists(Path.Combine(_share, _code, "scan1.jpg")));
            Assert.True(File.Exists(Path.Combine(_share, _code, "note.doc")));
            Assert.False(File.Exists(first));
            var saved = Saved().Rows.Cast<DataRow>().Skip(3).ToArray();
            Assert.Equal(new[] { "scan1.jpg", "note.doc" }, saved.Select(r => r["TENFILE"].ToString()));
            Assert.Equal(new[] { 4m, 5m }, saved.Select(r => (decimal)r["ID"]));
            Assert.All(saved, r => Assert.Equal(_code, r["MABN"]));
            Assert.All(saved, r => Assert.Equal("Ngoại", r["TENKP"]));
            Assert.All(saved, r => Assert.Equal("0", r["PHAI"]));
            // Every saved row takes the preselected department K02 and its admission date.
            Assert.All(saved, r => Assert.Equal(new DateTime(2026, 3, 10), r["NGAYVAOVIEN"]));
            Assert.Equal(5, Saved().Rows.Count);
            Assert.True(Get<his_ButtonX2>("btnThem").Enabled);
        }

        [Fact]
        public void SavingNeedsACodeAChosenServerAndAReachableShare()
        {
            // The checks run in this order: empty code, then no server chosen, then a share that
            // can't be reached. Each message is closed with its own button text.
            Get<his_ButtonX2>("btnThem").PerformClick();
            using (var modal = new Modal("Đồng ý"))
            {
                Get<his_ButtonX2>("btnLuu").PerformClick();
                Assert.Equal(new[] { "Mã không được để trống." }, modal.Texts);
            }
            var servers = Get<his_ComboboxX>("CboDuongdan");
            servers.SelectedIndex = -1;
            using (var modal = new Modal("Chấp nhận"))
            {
                Get<his_ButtonX2>("btnLuu").PerformClick();
                Assert.Equal(new[] { "Xin chọn đường dẫn hợp lệ!" }, modal.Texts);
            }
            // Removing the share folder makes the chosen server unreachable.
            Directory.Delete(_share, true);
            servers.SelectedIndex = 0;
            using (var modal = new Modal("Chấp nhận."))
            {
                Get<his_ButtonX2>("btnLuu").PerformClick();
                Assert.Equal(new[] { "Kết nối đến server thất bại!" + Environment.NewLine + "Xin vui lòng thử lại." }, modal.Texts);
            }
            // Nothing was written and the form stays in edit mode.
            Assert.Equal(3, Saved().Rows.Count);
            Assert.True(Get<his_ButtonX2>("btnLuu").Enabled);
        }

        [Fact]
        public void DeletesTheSelectedRowAndItsFileWhenConfirmed()
        {
            OpenPatient(_code);
            var row = Files().ToList().IndexOf("second.jpg");
            // Column 6 is only clicked to select the row; column 1 is the check box, 2 the replace
            // button and 4 the download button.
            Ui.ClickCell(Grid, 6, row);
            using (var modal = new Modal("có"))
            {
                Get<his_ButtonX2>("btnXoa").PerformClick();
                Assert.Equal(new[] { "Bạn có chắc chắn muốn xóa: \nsecond.jpg" }, modal.Texts);
            }
            Assert.False(File.Exists(Path.Combine(_share, _code, "second.jpg")));
            Assert.True(File.Exists(Path.Combine(_share, _code, "old.jpg")));
            Assert.Equal(new[] { 1m, 3m }, Saved().Rows.Cast<DataRow>().Select(r => (decimal)r["ID"]));
            Assert.DoesNotContain("second.jpg", Files());
        }

        [Fact]
        public void DeletesEveryCheckedRowAndItsFile()
        {
            OpenPatient(_code);
            Ui.ClickCell(Grid, 1, 0);
            Ui.ClickCell(Grid, 1, 1);
            using (var modal = new Modal("không"))
            {
                Get<his_ButtonX2>("btnXoa").PerformClick();
                // The checked names may come in either order, so the text is normalised before
                // matching.
                Assert.Contains("old.jpg, second.jpg", modal.Texts.Single().Replace("second.jpg, old.jpg", "old.jpg, second.jpg"));
            }
            Assert.Equal(3, Saved().Rows.Count);
            // Answering "không" deletes nothing and unchecks every row.
            Assert.All(Grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(false, r.Cells["colCheck"].Value));
            Ui.ClickCell(Grid, 1, 0);
            Ui.ClickCell(Grid, 1, 1);
            using (new Modal("có"))
                Get<his_ButtonX2>("btnXoa").PerformClick();
            Assert.False(File.Exists(Path.Combine(_share, _code, "old.jpg")));
            Assert.False(File.Exists(Path.Combine(_share, _code, "second.jpg")));
            Assert.Equal(new[] { 3m }, Saved().Rows.Cast<DataRow>().Select(r => (decimal)r["ID"]));
            Assert.Equal(new[] { "b.jpg" }, Files());
        }

        [Fact]
        public void ReplacesARowsFileFromTheGridsEditButton()
        {
            OpenPatient(_other);
            var replacement = NewFile("b2.png");
            using (new Modal().Do(dialog => Pick(dialog, replacement)))
                Ui.ClickCell(Grid, 2, 0);
            Assert.False(File.Exists(Path.Combine(_share, _other, "b.jpg")));
            Assert.Equal("b2.png", File.ReadAllText(Path.Combine(_share, _other, "b2.png")));
            // Rows[2] is id 3, the row for b.jpg.
            Assert.Equal("b2.png", Saved().Rows[2]["TENFILE"]);
        }

        [Fact]
        public void AReplacementThatCannotBeRecordedKeepsTheOldFile()
        {
            OpenPatient(_other);
            var replacement = NewFile("b2.png");
            // With the table renamed, recording the new file name fails. The old file must then
            // stay in the share.
            Ui.Sql("ALTER TABLE " + Ui.User + ".c_dinhkem RENAME TO c_dinhkem_off");
            try
            {
                using (var modal = new Modal().Do(dialog => Pick(dialog, replacement)).Click("Đồng ý"))
                {
                    Ui.ClickCell(Grid, 2, 0);
                    // Texts[1] is the second message shown.
                    Assert.Equal("Thêm mới thất bại", modal.Texts[1]);
                }
            }
            finally { Ui.Sql("ALTER TABLE " + Ui.User + ".c_dinhkem_off RENAME TO c_dinhkem"); }
            Assert.True(File.Exists(Path.Combine(_share, _other, "b.jpg")));
            Assert.Equal("b.jpg", Saved().Rows[2]["TENFILE"]);
        }

        [Fact]
        public void DownloadsTheCheckedFilesIntoTheRememberedFolder()
        {
            var target = Ui.Folder("downloads");
            // The first line names a folder that doesn't exist; the files are expected in the
            // second.
            File.WriteAllText(Path.Combine(Directory.GetCurrentDirectory(), "localpath.txt"), "/nowhere\n" + target);
            OpenPatient(_code);
            Ui.ClickCell(Grid, 1, 0);
            Ui.ClickCell(Grid, 1, 1);
            // One answer per expected box: the confirmation, then two "Đồng ý". Pending 0 means
            // all three were used.
            using (var modal = new Modal("có", "Đồng ý", "Đồng ý"))
            {
                Ui.ClickCell(Grid, 4, 0);
                Assert.Equal(0, modal.Pending);
                Assert.Equal("Tải xuống thành công", modal.Texts[1]);
            }
            // The file holds "26000123/old.jpg"; skipping the code and the slash leaves "old.jpg".
            Assert.Equal("old.jpg", File.ReadAllText(Path.Combine(target, _code, "old.jpg")).Substring(_code.Length + 1));
            Assert.True(File.Exists(Path.Combine(target, _code, "second.jpg")));
        }

        [Fact]
        public void DownloadAsksForTheFolderWhenNoneIsRememberedAndRemembersIt()
        {
            var folder = Directory.GetCurrentDirectory();
            var remembered = Path.Combine(folder, "localpath.txt");
            // With no remembered folder, a folder chooser opens and is answered "OK". The folder
            // taken is expected to be the current directory and to be written back to
            // localpath.txt.
            File.Delete(remembered);
            OpenPatient(_other);
            Ui.ClickCell(Grid, 1, 0);
            using (var modal = new Modal("có", "OK", "Đồng ý"))
            {
                Ui.ClickCell(Grid, 4, 0);
                Assert.Equal("Tải xuống thành công", modal.Texts[2]);
            }
            Assert.Equal(folder, File.ReadAllText(remembered));
            Assert.True(File.Exists(Path.Combine(folder, _other, "b.jpg")));
            // Removes the download from the current directory so later runs start clean.
            Directory.Delete(Path.Combine(folder, _other), true);
        }

        [Fact]
        public void SummarisesTheRowsAdmittedBetweenTheTwoDates()
        {
            Get<DateTimePicker>("tu").Value = new DateTime(2026, 1, 1);
            Get<DateTimePicker>("den").Value = new DateTime(2026, 3, 31);
            // Of the seeded admissions only 2026-01-05 falls in 1 January–31 March 2026;
            // 2025-12-01 and 2026-04-01 don't.
            Get<his_ButtonX2>("btntonghop").PerformClick();
            Assert.Equal(new[] { "old.jpg" }, Files());
        }

        [Fact]
        public void CheckAllAndSingleChecksKeepThePendingLists()
        {
            OpenPatient(_code);
            var all = Get<CheckBox>("chkAll");
            // The rows come in the database's order, which no query sets.
            var ids = Grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["col_ID"].Value)).ToList();
            Ui.Invoke(all, "OnClick", EventArgs.Empty);
            // Each checked id ends with "~", in grid order.
            Assert.Equal(string.Concat(ids.Select(id => id + "~")), Ui.Get<string>(_form, "_lstID"));
            Assert.All(Grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(true, r.Cells["colCheck"].Value));
            Ui.ClickCell(Grid, 1, ids.IndexOf("2"));
            Assert.False(all.Checked);
            Assert.Equal("1~", Ui.Get<string>(_form, "_lstID"));
            // Paths are kept as code, backslash, file name, each ending with "~".
            Assert.Equal(_code + "\\old.jpg~", Ui.Get<string>(_form, "_lstDuongDan"));
            Ui.ClickCell(Grid, 1, ids.IndexOf("2"));
            // A re-checked row is appended at the end, not put back in its old place.
            Assert.Equal("1~2~", Ui.Get<string>(_form, "_lstID"));
        }

        [Fact]
        public void ChecksOfRowsWhoseIdsAndNamesContainEachOtherKeepThePendingLists()
        {
            // Id 12 contains "1" and "bold.jpg" contains "old.jpg". Unchecking row 1 must leave
            // the entries of row 12 whole.
            Ui.Sql(string.Format("INSERT INTO {0}.c_dinhkem (id, mabn, tenfile, phai) VALUES (12, '{1}', 'bold.jpg', '0')", Ui.User, _code));
            OpenPatient(_code);
            var ids = Grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["col_ID"].Value)).ToList();
            Ui.ClickCell(Grid, 1, ids.IndexOf("12"));
            Ui.ClickCell(Grid, 1, ids.IndexOf("1"));
            Assert.Equal("12~1~", Ui.Get<string>(_form, "_lstID"));
            Ui.ClickCell(Grid, 1, ids.IndexOf("1"));
            Assert.Equal("12~", Ui.Get<string>(_form, "_lstID"));
            // Names are kept with a ", " after each.
            Assert.Equal("bold.jpg, ", Ui.Get<string>(_form, "_lstTen"));
            Assert.Equal(_code + "\\bold.jpg~", Ui.Get<string>(_form, "_lstDuongDan"));
        }

        [Fact]
        public void ScannedPagesBecomeRowsAndAreSavedLikePickedFiles()
        {
            AddFor(_code);
            using (new Modal().Do(scanner =>
            {
                var scan = scanner.Controls.OfType<Button>().First(b => b.Text == "Scan");
                scan.PerformClick();
                scan.PerformClick();
                scanner.Controls.OfType<Button>().First(b => b.Text == "Đóng").PerformClick();
            }))
                Get<his_ButtonX2>("bntScan").PerformClick();
            var pages = Files().Skip(2).ToArray();
            Assert.Equal(2, pages.Length);
            // Scanned pages are named with the patient code and an underscore first.
            Assert.All(pages, page => Assert.StartsWith(_code + "_", Path.GetFileName(page)));
            using (var modal = new Modal())
            {
                Get<his_ButtonX2>("btnLuu").PerformClick();
                Assert.Empty(modal.Texts);
            }
            Assert.All(pages, page => Assert.True(File.Exists(Path.Combine(_share, _code, Path.GetFileName(page)))));
            Assert.All(pages, page => Assert.False(File.Exists(page)));
            Assert.Equal(5, Saved().Rows.Count);
        }

        [Fact]
        public void ClosingTheScannerWithoutAPageAddsNoRow()
        {
            AddFor(_code);
            using (new Modal("Đóng"))
                Get<his_ButtonX2>("bntScan").PerformClick();
            // Only the two seeded attachments remain.
            Assert.Equal(2, Files().Length);
        }
    }
}
