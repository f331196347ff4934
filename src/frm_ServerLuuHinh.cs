/*
 * Lists server records from an option table, limited to one fixed module ID, and lets the user
 * add, edit and delete them. Load maps grid columns to table columns and runs TimKiem to fill the
 * grid. Each selection change copies the chosen row into the input fields, decrypting the
 * password. Luu validates, then inserts or updates depending on _isEdit, which Them and Sua set.
 * Xoa confirms and deletes by the ID in the row at _index, and the password box gets a
 * hold-to-reveal button when the form loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using E00_Common;
using E00_Model;
using System.Runtime.InteropServices;

namespace AttachFile
{
    public partial class frm_ServerLuuHinh : E00_Base.frm_DanhMuc
    {
        #region Khai bao
        /// <summary>
        /// Sent once in OnLoad to the password box handle with wp 2 and the reveal button width in
        /// the high 16 bits of lp; a width of 25 gives 25 &lt;&lt; 16 = 1638400.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        public string _userID = "0";
        /// <summary>
        /// Every Search, Insert, Update and Delete call below goes through this instance, and
        /// _userError and _systemError are passed by ref to each of them.
        /// </summary>
        private Api_Common _api = new Api_Common();
        private clsBUS _bus = new clsBUS();
        /// <summary>
        /// MsgError appends _userError to failure messages, so it shows whatever text the last API
        /// call left there.
        /// </summary>
        private string _userError, _systemError;
        /// <summary>
        /// Used as the search filter and written on insert; Edit does not include it in the update,
        /// so an edited record keeps its module ID.
        /// </summary>
        private string _maNhomServer = "SERVER";
        /// <summary>
        /// Set to true by Sua and false by Them; Luu reads it to choose between Edit and Add.
        /// </summary>
        private bool _isEdit;
        /// <summary>
        /// Row index of the current selection, set in dgvDanhSach_SelectionChanged; Edit and Delete
        /// read the record ID from this row.
        /// </summary>
        private int _index;
        #endregion

        #region Load_Form

        public frm_ServerLuuHinh()
        {           
            InitializeComponent();
            // Runs once per form instance, before Load triggers the first search.
            _api.KetNoi();
        }

        #endregion

        #region CacHamThaoTac

        protected override void TimKiem()
        {
            base.TimKiem();
            // The same search text is passed for four columns: server, login name (stored in
            // GROUPID), server name and notes. Results are filtered by _maNhomServer and sorted
            // ascending by FUNCTIONID.
            dgvDanhSach.DataSource = new BindingSource(_api.Search(
                                                                    ref _userError, ref _systemError,
                                                                    cls_TBL_OPTION.tb_TenBang,
                                                                    moduleID: new Dictionary<string, string>() { { cls_TBL_OPTION.col_MODULEID, _maNhomServer } },
                                                                    chuoiTim: new Dictionary<string, string>() { 
                                                                        { cls_TBL_OPTION.col_SYSPARAID, _chuoiTimKiem },
                                                                        { cls_TBL_OPTION.col_GROUPID, _chuoiTimKiem },
                                                                        { cls_TBL_OPTION.col_SYSPARANAME, _chuoiTimKiem },
                                                                        { cls_TBL_OPTION.col_NOTES, _chuoiTimKiem }
                                                                    },
                                                                    sapXepTang: cls_TBL_OPTION.col_FUNCTIONID
                                                                ), null);
        }
        protected override void Them()
        {
            base.Them();
            // Empties the fields and turns the switch on; _isEdit false makes the next Luu insert.
            ClearControl();
            _isEdit = false;
        }
        protected override void Sua()
        {
            base.Sua();
            // Fields are not reloaded here because they already hold the selected row from
            // SelectionChanged.
            _isEdit = true;
        }
        protected override void Xoa()
        {
            base.Xoa();
            // Asks only when the grid has rows, with the second button as the default choice; the
            // name shown comes from txtMayChu, which mirrors the selected row.
            if (dgvDanhSach.Rows.Count > 0 && TA_MessageBox.MessageBox.Show(string.Format("Bạn có muốn xóa máy chủ {0} không?", txtMayChu.Text), "Xác nhận", "Có~Không~0", TA_MessageBox.MessageButton.Button_2) == System.Windows.Forms.DialogResult.Yes)
            {
                // On a failed delete the fields and grid stay as they were.
                if (!Delete()) return;
                ClearControl();
                TimKiem();
            }
        }
        protected override void Luu()
        {
            // Order matters: validate first, then write, and only on success refresh the grid and
            // call base.Luu; any failure returns before both.
            if (!ValidInfo()) return;
            if (_isEdit)
            {
                if (!Edit()) return;
            }
            else
            {
                // A new record with the switch off needs confirmation; only a No answer cancels
                // the save.
                if (!swbSuDung.Value)
                {
                    if (TA_MessageBox.MessageBox.Show("Thêm mới với trạng thái không sử dụng?", "Cảnh báo", "Có~Không~0", TA_MessageBox.MessageButton.Button_2, TA_MessageBox.MessageIcon.Warning) == System.Windows.Forms.DialogResult.No) return;
                }
                if (!Add()) return;
            }
            TimKiem();
            base.Luu();
        }

        protected override void BoQua()
        {
            base.BoQua();
            // Reloads the fields from the selected row, discarding unsaved edits; the handler
            // ignores its arguments, so nulls are fine.
            dgvDanhSach_SelectionChanged(null, null);
        }

        #endregion

        #region XuLyGiaoDien

        #region XuLyDataGridView

        private void frm_Server1_Load(object sender, EventArgs e)
        {
            // Must run before TimKiem so the bound columns fill. Login name maps to GROUPID and
            // the encrypted password to VALUE.
            colID.DataPropertyName = cls_TBL_OPTION.col_ID;
            colMayChu.DataPropertyName = cls_TBL_OPTION.col_SYSPARAID;
            colTenMayChu.DataPropertyName = cls_TBL_OPTION.col_SYSPARANAME;
            colTenDangNhap.DataPropertyName = cls_TBL_OPTION.col_GROUPID;
            colMatKhau.DataPropertyName = cls_TBL_OPTION.col_VALUE;
            colGhiChu.DataPropertyName = cls_TBL_OPTION.col_NOTES;
            colSuDung.DataPropertyName = cls_TBL_OPTION.col_ACTIVE;
            TimKiem();
        }
        private void dgvDanhSach_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dgvDanhSach.Columns[e.ColumnIndex].Name == "colMatKhau")
            {
                // Only the displayed value changes; the cell's Value keeps the stored encrypted
                // text, which SelectionChanged reads and decrypts.
                e.Value = new string('●', 3);
            }
        }
        private void dgvDanhSach_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // With no selected row, SelectedRows[0] throws and the empty catch leaves the
                // fields untouched. A throw on a later line stops copying partway, so fields set
                // before it keep the new row's values.
                _index = dgvDanhSach.SelectedRows[0].Index;
                var row = dgvDanhSach.Rows[_index];
                txtMayChu.Text = Convert.ToString(row.Cells["colMayChu"].Value);
                txtTenMayChu.Text = Convert.ToString(row.Cells["colTenMayChu"].Value);
                txtTenDangNhap.Text = Convert.ToString(row.Cells["colTenDangNhap"].Value);
                // Passwords are stored encrypted; Add and Edit encrypt with EnScriptPass, and this
                // line decrypts for display.
                txtMatKhau.Text = _bus.DeScriptPass(Convert.ToString(row.Cells["colMatKhau"].Value));
                txtGhiChu.Text = Convert.ToString(row.Cells["colGhiChu"].Value);
                swbSuDung.Value = Convert.ToBoolean(row.Cells["colSuDung"].Value);
            }
            catch { }
        }
        private void dgvDanhSach_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Index 1 is colBtnSua and 2 is colBtnXoa, in the order given to Columns.AddRange;
            // reordering the columns changes which click edits and which deletes. A header click
            // (row -1) does neither.
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == 1) Sua();
            else if (e.ColumnIndex == 2) Xoa();
        }
        private void dgvDanhSach_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            //Hien thi STT
            var dgv = sender as DataGridView;
            // Numbers are one-based: row index 0 draws "1", centred in the row header area.
            var rowIdx = (e.RowIndex + 1).ToString();
            var centerFormat = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            var headerBounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dgv.RowHeadersWidth, e.RowBounds.Height);
            e.Graphics.DrawString(rowIdx, this.Font, SystemBrushes.ControlText, headerBounds, centerFormat);
            // A new StringFormat is created and disposed on every row paint.
            centerFormat.Dispose();
        }
        #endregion

        private void swbSuDung_Click(object sender, EventArgs e)
        {
            var btn = sender as DevComponents.DotNetBar.Controls.SwitchButton;
            if(btn != null)
            {
                // Inverts Value on every click of the switch.
                btn.Value = !btn.Value;
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            // The button sits inside the password box at its right edge. With a client width of
            // 150, x = 150 - 25 = 125, and the top of -1 with height +2 lets it cover the full
            // client height.
            var btnRevealPassword = new Button();
            btnRevealPassword.TabStop = false;
            btnRevealPassword.Size = new Size(25, txtMatKhau.ClientSize.Height + 2);
            btnRevealPassword.Location = new Point(txtMatKhau.ClientSize.Width - btnRevealPassword.Width, -1);
            btnRevealPassword.Cursor = Cursors.Default;
            btnRevealPassword.FlatStyle = FlatStyle.Flat;
            btnRevealPassword.FlatAppearance.BorderSize = 0;
            // Hold to reveal: MouseDown shows the text and MouseUp masks it again.
            btnRevealPassword.MouseDown += new MouseEventHandler(RevealPassword);
            btnRevealPassword.MouseUp += new MouseEventHandler(ConcealPassword);

            txtMatKhau.Controls.Add(btnRevealPassword);
            SendMessage(txtMatKhau.Handle, 0xd3, (IntPtr)2, (IntPtr)(btnRevealPassword.Width << 16));

            // Called last so the Load event, and with it frm_Server1_Load, runs after the button
            // exists.
            base.OnLoad(e);
        }

        private void RevealPassword(object sender, MouseEventArgs e)
        {
            txtMatKhau.UseSystemPasswordChar = false;
        }

        private void ConcealPassword(object sender, MouseEventArgs e)
        {
            txtMatKhau.UseSystemPasswordChar = true;
        }
        #endregion

        #region CacHamPhu

        private void ClearControl()
        {
            // Also clears the search box and resets the switch to on, the default for a new
            // record.
            txtMayChu.Text = txtTenMayChu.Text = txtTenDangNhap.Text = txtMatKhau.Text = txtGhiChu.Text = string.Empty;
            swbSuDung.Value = true;
            txtTimKiem.Text = string.Empty;
        }

        private void MsgError(string task, bool success)
        {
            // Builds text such as "Thêm thành công!" on success, or "Thêm thất bại", a newline,
            // _userError and "!" on failure.
            TA_MessageBox.MessageBox.Show(task + " "
                                            + (success ? "thành công" : "thất bại" + Environment.NewLine + _userError) +
                                            "!",
                                            success ? "Thành công" : "Thất bại", "Đồng ý",
                                            TA_MessageBox.MessageButton.Button_1,
                                            success
                                                ? TA_MessageBox.MessageIcon.Information
                                                : TA_MessageBox.MessageIcon.Error);
        }

        private void MsgWarningEmptyNull(string name)
        {
            TA_MessageBox.MessageBox.Show(name + " không được để trống!", "Thông tin không hợp lệ", "Chấp nhận",
                        TA_MessageBox.MessageButton.Button_1, TA_MessageBox.MessageIcon.Warning);
        }


        private bool Add()
        {
            try
            {
                // A new ID is generated before the insert. All text is trimmed except the
                // password, which is encrypted as typed.
                var id = _bus.GenerateID(cls_TBL_OPTION.tb_TenBang, cls_TBL_OPTION.col_ID, "");
                if (_api.Insert(ref _userError, ref _systemError, cls_TBL_OPTION.tb_TenBang, new Dictionary<string, string>(){
                            { cls_TBL_OPTION.col_ID, id},
                            { cls_TBL_OPTION.col_SYSPARAID, txtMayChu.Text.Trim()},
                            { cls_TBL_OPTION.col_SYSPARANAME, txtTenMayChu.Text.Trim()},
                            { cls_TBL_OPTION.col_GROUPID, txtTenDangNhap.Text.Trim()},
                            { cls_TBL_OPTION.col_VALUE, _bus.EnScriptPass(txtMatKhau.Text)},
                            { cls_TBL_OPTION.col_ACTIVE, swbSuDung.Value ? "1" : "0"},
                            { cls_TBL_OPTION.col_NOTES, txtGhiChu.Text.Trim()},
                            { cls_TBL_OPTION.col_MODULEID, _maNhomServer},
                        }, new List<string>(){ cls_TBL_OPTION.col_ID, cls_TBL_OPTION.col_SYSPARAID
                        }, new List<string>(){ cls_TBL_OPTION.col_SYSPARAID}))
                {
                    // An exception is reported the same way as a failed insert and returns false.
                    MsgError("Thêm", true);
                    return true;
                }
                MsgError("Thêm", false);
                return false;
            }
            catch (Exception)
            {
                MsgError("Thêm", false);
                return false;
            }
        }
        private bool Edit()
        {
            try
            {
                // The update is keyed only on the ID read from the row at _index, so it targets
                // the last selected row.
                var id = Convert.ToString(dgvDanhSach.Rows[_index].Cells["colID"].Value);
                if (_api.Update(ref _userError, ref _systemError, cls_TBL_OPTION.tb_TenBang,
                                new Dictionary<string, string>(){
                            { cls_TBL_OPTION.col_SYSPARAID, txtMayChu.Text.Trim()},
                            { cls_TBL_OPTION.col_SYSPARANAME, txtTenMayChu.Text.Trim()},
                            { cls_TBL_OPTION.col_GROUPID, txtTenDangNhap.Text.Trim()},
                            { cls_TBL_OPTION.col_VALUE, _bus.EnScriptPass(txtMatKhau.Text)},
                            { cls_TBL_OPTION.col_NOTES, txtGhiChu.Text.Trim()},
                            { cls_TBL_OPTION.col_ACTIVE, swbSuDung.Value ? "1" : "0"},
                        }, new List<string>(), new Dictionary<string, string>() { { cls_TBL_OPTION.col_ID, id } }))
                {
                    MsgError("Sửa", true);
                    return true;
                }
                MsgError("Sửa", false);
                return false;
            }
            catch (Exception)
            {
                MsgError("Sửa", false);
                return false;
            }
        }
        private bool Delete()
        {
            try
            {
                // Deletes by the ID in the row at _index; an exception shows the same failure
                // message.
                var id = Convert.ToString(dgvDanhSach.Rows[_index].Cells["colID"].Value);
                if (_api.Delete(ref _userError, ref _systemError, cls_TBL_OPTION.tb_TenBang,
                                new Dictionary<string, string>() { { cls_TBL_OPTION.col_ID, id } }))
                {
                    MsgError("Xóa", true);
                    return true;
                }
                MsgError("Xóa", false);
                return false;
            }
            catch (Exception)
            {
                MsgError("Xóa", false);
                return false;
            }
        }

        private bool ValidInfo()
        {
            // Checks run in field order, and the first failing field gets the warning and focus. A
            // field is required only if its label has IsNotNull; the designer sets it only on
            // lblMayChu and lblTenMayChu.
            if (lblMayChu.IsNotNull && string.IsNullOrWhiteSpace(txtMayChu.Text))
            {
                MsgWarningEmptyNull("Máy chủ");
                txtMayChu.Focus();
                return false;
            }
            if (lblTenMayChu.IsNotNull && string.IsNullOrWhiteSpace(txtTenMayChu.Text))
            {
                MsgWarningEmptyNull("Tên máy chủ");
                txtTenMayChu.Focus();
                return false;
            }
            if (lblTenDangNhap.IsNotNull && string.IsNullOrWhiteSpace(txtTenDangNhap.Text))
            {
                MsgWarningEmptyNull("Tên đăng nhập");
                txtTenDangNhap.Focus();
                return false;
            }
            if (lblMatKhau.IsNotNull && string.IsNullOrWhiteSpace(txtMatKhau.Text))
            {
                MsgWarningEmptyNull("Mật khẩu");
                txtMatKhau.Focus();
                return false;
            }
            if (lblGhiChu.IsNotNull && string.IsNullOrWhiteSpace(txtGhiChu.Text))
            {
                MsgWarningEmptyNull("Ghi chú");
                txtGhiChu.Focus();
                return false;
            }

            // Login name and password must both be filled or both empty; for example "admin" with
            // a blank password asks for the password.
            if (!string.IsNullOrWhiteSpace(txtTenDangNhap.Text) && string.IsNullOrWhiteSpace(txtMatKhau.Text))
            {
                MsgWarningEmptyNull("Mật khẩu");
                txtMatKhau.Focus();
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtTenDangNhap.Text) && !string.IsNullOrWhiteSpace(txtMatKhau.Text))
            {
                MsgWarningEmptyNull("Tên đăng nhập");
                txtTenDangNhap.Focus();
                return false;
            }
            return true;
        }

        #endregion

        private void frm_Server1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control by sending Tab; KeyPreview is on, so the form
            // sees the key first.
            if (e.KeyCode == Keys.Return) SendKeys.Send("{TAB}");
        }

    }
}
