/*
 * Manages file attachments for patients. A grid lists attachment records together with patient
 * data. Files picked from disk or from a scanner are added as unsaved rows, and saving copies each
 * one into a per-patient folder on a network share chosen in CboDuongdan, then inserts its record.
 * KiemTraKetNoi connects to that share and sets filegoc, the root that every copy, open, delete
 * and download path is built from, so each file action calls it first. Checking grid rows, one at
 * a time or through chkAll, builds the IDs, names and relative paths that Xoa deletes and the
 * download button copies to a local folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using E00_Base;
using E00_Common;
using E00_Control;
using E00_Model;
using Microsoft.VisualBasic;
using TA_MessageBox;

namespace AttachFile
{
    public partial class frm_DinhKem : frm_DanhMuc
    {
        /// <summary>
        /// Root of the network share, with a trailing backslash. Only a successful KiemTraKetNoi
        /// sets it, and files live at filegoc + patient code + "\" + file name.
        /// </summary>
        private string filegoc;
        /// <summary>
        /// Wrapper used for table searches, inserts, updates and deletes; the constructor calls
        /// KetNoi on it.
        /// </summary>
        Api_Common _api = new Api_Common();
        /// <summary>
        /// Supplies the schema name through Get_User, which prefixes the hand-written SQL, and runs
        /// that SQL through Get_Data_Faster.
        /// </summary>
        Acc_Oracle _acc = new Acc_Oracle();
        string _userError = string.Empty; string _systemError = string.Empty;
        /// <summary>
        /// dgvDinhKem_CellClick fills these from the last clicked row. The edit button uses _ID and
        /// _TenFile, and the open button uses _TenFile.
        /// </summary>
        string _ID = string.Empty;
        string _TenFile = string.Empty;
        string _MaBN = string.Empty;
        string _TenKP = string.Empty;
        string _NgayVV = string.Empty;
        string _Tuoi = string.Empty;
        string _Phai = string.Empty;
        string _DiaChi = string.Empty;
        string _TenBN = string.Empty;
        /// <summary>
        /// Them sets this and Sua clears it; Luu uploads pending grid rows only while it is true.
        /// </summary>
        bool _isAdd = false;
        private int _index = 0;
        string _year = "";
        /// <summary>
        /// Visits of the current patient from Get_BenhNhan, ordered newest NGAY first.
        /// slbTenKP_HisSelectChange looks up admission dates in it.
        /// </summary>
        private DataTable _sortedDT;
        string year = "";
        /// <summary>
        /// Local folder that downloads go to. Before each download it is replaced by the path read
        /// from, or written to, localpath.txt.
        /// </summary>
        string thuMucTaiXuong = @"D:\TimFile\";

        public frm_DinhKem()
        {
            InitializeComponent();
            _api.KetNoi();
        }

        protected override void LoadData()
        {
            base.LoadData();
        }

        /// <summary>
        /// Clears the patient fields, enables code entry, file picking, scanning and share
        /// selection, and turns on add mode so Luu will upload the new rows.
        /// </summary>
        protected override void Them()
        {
            base.Them();
            _isAdd = true;
            txtMaBN.Text = "";
            slbTenKP.txtTen.Text = "";
            txtTenBN.Text = "";
            txtTuoi.Text = "";
            txtGtinh.Text = "";
            txtDchi.Text = "";
            DtNgayVV.Text = "";
            txtMaBN.Enabled = true;
            txtTenBN.Enabled = true;
            btnFile.Enabled = true;
            slbTenKP.Enabled = true;
            DtNgayVV.Enabled = true;
            CboDuongdan.Enabled = true;
            bntScan.Enabled = true;
            txtMaBN.Focus();
        }

        /// <summary>
        /// Leaves add mode and locks the patient code, so a later Luu inserts nothing and only
        /// base.Luu runs.
        /// </summary>
        protected override void Sua()
        {
            base.Sua();
            _isAdd = false;
            txtMaBN.Enabled = false;
        }

        /// <summary>
        /// Uploads each pending grid row and records it in the table. Only rows whose OLD cell
        /// holds "1" are skipped; rows loaded by txtMaBN_TextChanged carry that mark, and rows
        /// added by btnFile_Click or bntScan_Click do not. In a pending row, TENFILE still holds
        /// the full local path at this point.
        /// </summary>
        protected override void Luu()
        {
            // Connecting first also sets filegoc, which the copy below needs.
            if (!KiemTraKetNoi())
                return;

            // kiểm tra mã bệnh nhân
            if (lblMaBN.IsNotNull == true)
            {
                if (string.IsNullOrWhiteSpace(txtMaBN.Text) == true)
                {
                    TA_MessageBox.MessageBox.Show("Mã không được để trống.", "Đồng ý");
                    txtMaBN.Focus();
                    return;
                }
            }
            if (_isAdd == true)
            {
                for (int i = 0; i < dgvDinhKem.Rows.Count; i++)
                {
                    if (Convert.ToString(dgvDinhKem.Rows[i].Cells["col_OLD"].Value) == "1")
                        continue;
                    try
                    {
                        // Full local path of the picked or scanned file.
                        var _TenFile = Convert.ToString(dgvDinhKem.Rows[i].Cells["col_TenFile"].Value);
                        var dicCol = new Dictionary<string, string>();
                        dicCol.Add(cls_C_DINHKEM.col_MaBN.ToUpper(), txtMaBN.Text.Trim());
                        dicCol.Add(cls_C_DINHKEM.col_TenKP.ToUpper(), slbTenKP.txtTen.Text);
                        dicCol.Add(cls_C_DINHKEM.col_TenBN.ToUpper(), txtTenBN.Text);
                        dicCol.Add(cls_C_DINHKEM.col_NamSinh.ToUpper(), txtTuoi.Text);
                        // Gender is stored as a code: "Nam" gives "0", and any other text,
                        // including an empty box, gives "1".
                        dicCol.Add(cls_C_DINHKEM.col_Phai.ToUpper(), txtGtinh.Text == "Nam" ? "0" : "1");
                        dicCol.Add(cls_C_DINHKEM.col_DiaChi.ToUpper(), txtDchi.Text);
                        dicCol.Add(cls_C_DINHKEM.col_NgayVaoVien.ToUpper(), DtNgayVV.Value.ToString());
                        // ID goes in empty and is also named as the key column for the insert.
                        dicCol.Add(cls_C_DINHKEM.col_ID.ToUpper(), "");
                        List<string> arrKey = new List<string>();
                        arrKey.Add(cls_C_DINHKEM.col_ID.ToUpper());
                        //Copy File
                        string thuMucBN = string.Format(filegoc + "{0}", txtMaBN.Text.Trim());
                        // One folder per patient under the share. For code 47000123 the file lands
                        // in filegoc + "47000123\" + its bare name.
                        if (!Directory.Exists(thuMucBN)) Directory.CreateDirectory(thuMucBN);
                        string _FileName = Path.GetFileName(_TenFile);
                        string fileName = Path.Combine(thuMucBN, _FileName);
                        // The copy overwrites a same-named file already in that folder. The local
                        // source is deleted only after the copy returns, so a failed copy leaves
                        // it in place; the record is inserted afterwards under the bare name.
                        File.Copy(_TenFile, fileName, true);
                        File.Delete(_TenFile);
                        //Lưu TenFile
                        dicCol.Add(cls_C_DINHKEM.col_TenFile.ToUpper(), _FileName);

                        //Lưu file vào hệ thống
                        if (_api.Insert(ref _userError,
                            ref _systemError,
                            cls_C_DINHKEM.tb_TenBang.ToUpper(),
                            dicCol, arrKey, new List<string>(), null))
                        {
                            // Marks the last grid row as selected after each successful insert.
                            this.dgvDinhKem.Rows[dgvDinhKem.RowCount - 1].Selected = true;
                        }
                        else
                        {
                            // Any failure, thrown here or by the file calls, stops the loop with a
                            // message and returns before base.Luu. Rows already inserted stay
                            // inserted, and later rows are not touched.
                            throw new Exception();
                        }
                    }
                    catch (Exception)
                    {
                        TA_MessageBox.MessageBox.Show("Thêm mới thất bại", "Lỗi");
                        return;
                    }
                }
            }

            // Reached when every pending row is stored, or when the form is not in add mode.
            base.Luu();
        }
        /// <summary>
        /// Checked-row lists kept by chkAll_Click and dgvDinhKem_CellValueChanged. Each ID is
        /// followed by "~", each file name by ", ", and each code\name path by "~"; for rows 12 and
        /// 15, _lstID reads "12~15~".
        /// </summary>
        string _lstID = "";
        string _lstTen = "";
        string _lstDuongDan = "";
        /// <summary>
        /// MODULEID value that selects the share entries loaded into CboDuongdan.
        /// </summary>
        string _maNhomServer = "SERVER";
        /// <summary>
        /// Deletes the checked files from both the share and the table after a confirmation; when
        /// nothing is checked, it deletes the selected row's file instead.
        /// </summary>
        protected override void Xoa()
        {
            if (!KiemTraKetNoi())
                return;

            try
            {
                // Trimming the trailing separator turns "12~15~" into "12~15", so the split below
                // yields no empty entry.
                if (_lstID.Length > 0)
                {
                    _lstID = _lstID.Substring(0, _lstID.Length - 1);
                    // The name list ends with ", ", which is cut off too.
                    _lstTen = _lstTen.Substring(0, _lstTen.Length - 2);
                }
                else
                {
                    // With nothing checked, the selected row supplies one ID and one name, with no
                    // separator to trim.
                    _lstID = dgvDinhKem.SelectedRows[0].Cells["col_ID"].Value.ToString();
                    _lstTen = dgvDinhKem.SelectedRows[0].Cells["col_TenFile"].Value.ToString();
                }
                var striD = "";
                int i = 0;
                // Each ID is searched by key. It joins the comma list for DeleteAll when the
                // search returns a row or returns null, so "12~15" builds "12,15," and the trim
                // below leaves "12,15".
                foreach (var id in _lstID.Split(new char[] { '~' }))
                {
                    //Kiểm tra is used
                    var tbCheck = _api.Search(ref _userError,
                        ref _systemError, cls_C_DINHKEM.tb_TenBang,
                        null, -1, null, true, null, false,
                        new Dictionary<string, string> { { cls_C_DINHKEM.col_ID, _lstID.Split(new char[] { '~' })[i] } });
                    if (tbCheck == null || tbCheck.Rows.Count > 0)
                    {
                        striD = striD + id + ",";
                    }
                    i++;
                }

                DialogResult result = TA_MessageBox.MessageBox.Show(string.Format("Bạn có chắc chắn muốn xóa: \n{0}", _lstTen), "Xác nhận",
                    "có~không~0", MessageButton.YesNo, MessageIcon.Question);
                // On Yes, the files are removed first, each from filegoc + the code now in txtMaBN
                // + its name, and the records after that. On success the grid is reloaded and a
                // row is reselected.
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    //Xóa file trong thư mục
                    foreach (var ten in _lstTen.Split(new[] { ", " }, StringSplitOptions.None))
                        File.Delete(Path.Combine(Path.Combine(filegoc, txtMaBN.Text), ten));

                    if (_api.DeleteAll(ref _userError, ref _systemError, cls_C_DINHKEM.tb_TenBang, striD.Trim(new char[] { ',' })))
                    {
                        TimKiem();
                        // When _index is past the end of the reloaded grid, the last row, if there
                        // is one, is selected instead.
                        if (_index > dgvDinhKem.Rows.Count - 1)
                        {
                            if (dgvDinhKem.Rows.Count > 0)
                                this.dgvDinhKem.Rows[this.dgvDinhKem.Rows.Count - 1].Selected = true;
                        }
                        else this.dgvDinhKem.Rows[_index].Selected = true;
                        // The lists are cleared only after a successful delete.
                        _lstTen = _lstID = "";//reset danh sach xoa
                    }
                }
                else
                {
                    // The handler is detached while every box is cleared, so the lists are not
                    // edited row by row; both lists are then emptied at once.
                    dgvDinhKem.CellValueChanged -= dgvDinhKem_CellValueChanged;
                    for (int k = 0; k < dgvDinhKem.RowCount; k++)
                    {
                        this.dgvDinhKem.Rows[k].DataGridView["colCheck", k].Value = false;
                    }
                    dgvDinhKem.CellValueChanged += dgvDinhKem_CellValueChanged;
                    _lstTen = _lstID = "";//reset danh sach xoa
                }
            }
            catch
            {
                // Any exception ends here with a message, including the case of no selected row
                // when nothing is checked.
                TA_MessageBox.MessageBox.Show("Xóa thất bại", "Lỗi");
            }
        }

        /// <summary>
        /// Reloads the grid from the attachment table joined to the patient table on MABN, so
        /// attachments with no matching patient row are not listed. When _chuoiTimKiem is not
        /// blank, it filters by a substring of the patient code, with single quotes doubled. Errors
        /// are caught and leave the grid as it was.
        /// </summary>
        protected override void TimKiem()
        {
            string stb = "";
            try
            {
                var listCol = new List<String>();
                listCol.Add(cls_C_DINHKEM.col_ID);
                listCol.Add(cls_C_DINHKEM.col_MaBN);
                listCol.Add(cls_C_DINHKEM.col_TenBN);
                listCol.Add(cls_C_DINHKEM.col_TenKP);
                listCol.Add(cls_C_DINHKEM.col_NgayVaoVien);
                listCol.Add(cls_C_DINHKEM.col_TenFile);
                listCol.Add(cls_C_DINHKEM.col_NamSinh);
                listCol.Add(cls_C_DINHKEM.col_Phai);
                listCol.Add(cls_C_DINHKEM.col_DiaChi);

                var listSearchCol = new Dictionary<string, string>();

                listSearchCol.Add(cls_C_DINHKEM.col_MaBN, _chuoiTimKiem);

                stb = "select a.hoten as tenbn,c.id,c.mabn,c.tenkp,c.ngayvaovien,c.tenfile,c.namsinh,c.phai,c.diachi from " + _acc.Get_User() + ".btdbn a ";
                stb = stb + " inner join  " + _acc.Get_User() + ".c_dinhkem c on a.mabn=c.mabn";
                if (!string.IsNullOrWhiteSpace(_chuoiTimKiem))
                {
                    stb += string.Format(" WHERE c.mabn like '%{0}%'", _chuoiTimKiem.Replace("'", "''"));
                }
                _tb = _acc.Get_Data_Faster(stb);

                // Clearing the source first drops the previous binding before the new table is
                // attached.
                dgvDinhKem.DataSource = null;
                dgvDinhKem.DataSource = _tb;

                // _count is set before base.TimKiem runs.
                _count = _tb.Rows.Count;
                base.TimKiem();
            }
            catch
            { }
        }

        /// <summary>
        /// Collects the department code and date of every record for one patient from four tables,
        /// each search ordered on the date column named by cls_BENHANPK. The results are merged
        /// into the first table, and the caller reads MAKP and NGAY from it. Any exception,
        /// including a null first table, returns null.
        /// </summary>
        private DataTable Get_BenhNhan(string maBenhNhan)
        {
            try
            {
                var _param1 = new Dictionary<string, string>();
                var _cols = new List<string>();

                #region BenhAn_DT

                _param1.Clear();
                _param1.Add(cls_BenhAnDT.col_MaBN, maBenhNhan);
                _cols.Clear();
                _cols.Add(cls_BenhAnDT.col_MaKP);
                _cols.Add(cls_BenhAnDT.col_Ngay);

                var dtBenhAnDT = _api.Search(ref _userError, ref _systemError,
                                                    cls_BenhAnDT.tb_TenBang, _acc.Get_User(), _soLuongHienThi, _cols,true, _param1, true, null, false, null, false,
                                                    cls_BENHANPK.col_Ngay, true);


                #endregion

                #region BenhAn_NGTR

                _param1.Clear();
                _param1.Add(cls_BENHANNGTR.col_MaBN, maBenhNhan);
                _cols.Clear();
                _cols.Add(cls_BENHANNGTR.col_MaKP);
                _cols.Add(cls_BENHANNGTR.col_Ngay);

                var dtBenhAnNgTr = _api.Search(ref _userError, ref _systemError,
                                                    cls_BENHANNGTR.tb_TenBang, _acc.Get_User(), _soLuongHienThi, _cols,true, _param1, true, null, false, null, false,
                                                    cls_BENHANPK.col_Ngay, true);


                #endregion

                #region BenhAn_CC

                _param1.Clear();
                _param1.Add(cls_BENHANCC.col_MaBN, maBenhNhan);
                _cols.Clear();
                _cols.Add(cls_BENHANCC.col_MaKP);
                _cols.Add(cls_BENHANCC.col_Ngay);

                var dtBenhAnCC = _api.Search(ref _userError, ref _systemError,
                                                    cls_BENHANCC.tb_TenBang, _acc.Get_User(), _soLuongHienThi, _cols, true, _param1, true, null, false, null, false,
                                                    cls_BENHANPK.col_Ngay, true);


                #endregion

                #region BenhAn_PK

                _param1.Clear();
                _param1.Add(cls_BENHANPK.col_MaBN, maBenhNhan);
                _cols.Clear();
                _cols.Add(cls_BENHANPK.col_MaKP);
                _cols.Add(cls_BENHANPK.col_Ngay);

                var dtBenhAnPK = _api.Search(ref _userError, ref _systemError,
                                                    cls_BENHANPK.tb_TenBang, _acc.Get_User(), _soLuongHienThi, _cols,true, _param1, true, null, false, null, false,
                                                    cls_BENHANPK.col_Ngay, true);
                #endregion
                // Merge appends the rows of the other three tables, so the combined order is not
                // by date; txtMaBN_Leave sorts it again.
                dtBenhAnDT.Merge(dtBenhAnNgTr);
                dtBenhAnDT.Merge(dtBenhAnCC);
                dtBenhAnDT.Merge(dtBenhAnPK);
                return dtBenhAnDT;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// _dt holds the date-range result of Load_grid and _tb the result of TimKiem; each in turn
        /// becomes the grid's source.
        /// </summary>
        private DataTable _dt = new DataTable();
        private DataTable _tb = new DataTable();

        /// <summary>
        /// Lists every attachment whose NGAYVAOVIEN falls between the tu and den dates, ends
        /// included. The pickers use dd/MM/yyyy, whose text is exactly ten characters, and both
        /// sides of the comparison go through Oracle to_date with the 'dd/mm/yy' mask. Unlike
        /// TimKiem, it reads the attachment table alone, without the patient join.
        /// </summary>
        private void Load_grid()
        {
            string qry = "";
            qry = "select * from " + _acc.Get_User() + ".c_dinhkem KQ  ";
            qry = qry + "where to_date(KQ.ngayvaovien,'dd/mm/yy') between to_date('" + tu.Text.Substring(0, 10) + "','dd/mm/yy') ";
            qry = qry + "and to_date('" + den.Text.Substring(0, 10) + "','dd/mm/yy') ";
            _dt = _acc.Get_Data_Faster(qry);

            dgvDinhKem.DataSource = null;
            dgvDinhKem.DataSource = _dt;


            // _count follows the new row count.
            _count = _dt.Rows.Count;
        }

        /// <summary>
        /// Removes carriage returns, then brings a patient code to eight characters using the
        /// current year; codes of eight or more trimmed characters come back unchanged. In a year
        /// whose last two digits are 47, "1234567" (seven characters) gets the year's third digit
        /// in front, giving "41234567". "471234" (six) keeps its first two characters and zero-pads
        /// the other four to six, giving "47001234".
        /// </summary>
        private string PadLeft(string maBenhNhan)
        {
            year = DateTime.Now.Year.ToString();
            _year = DateTime.Now.Year.ToString();
            maBenhNhan = maBenhNhan.Replace("\r", "");
            if (maBenhNhan.Trim().Length >= 8)
                return maBenhNhan;
            else
                if (maBenhNhan.Trim().Length == 7)
                    return _year[2].ToString() + maBenhNhan;
                else
                    if (maBenhNhan.Trim().Length == 6)
                        return maBenhNhan.Substring(0, 2) + maBenhNhan.Substring(2, 4).PadLeft(6, '0');

            // Reached for trimmed codes shorter than six characters: "123" becomes "47000123", and
            // an empty box becomes "47000000".
            return year[2].ToString() + year[3].ToString() + maBenhNhan.PadLeft(6, '0');
        }

        /// <summary>
        /// One dialog is shared by btnFile_Click and the edit button in dgvDinhKem_CellClick, so
        /// once btnFile_Click has run, its multi-select and filter settings carry over to the edit.
        /// </summary>
        OpenFileDialog _ofd = new OpenFileDialog();
        /// <summary>
        /// Adds each picked file as a pending row of the bound table. TENFILE holds the full local
        /// path, ID is -1, the patient fields are copied from the form, and OLD is left empty so
        /// Luu will upload the row.
        /// </summary>
        private void btnFile_Click(object sender, EventArgs e)
        {
            _ofd.AddExtension = true;
            _ofd.CheckFileExists = true;
            _ofd.Filter = "Image Files(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF|Word Files (*.doc,*.docx)|*.doc;*.docx;|Excel Files (*.xls,*.xlsx)|*.xls;*.xlsx;|Khac Files (*.*,*.*)|*.*;*.*;";
            _ofd.InitialDirectory = "";
            _ofd.Multiselect = true;
            _ofd.RestoreDirectory = true;
            _ofd.Title = "Select a multimedia file";
            if (_ofd.ShowDialog() == DialogResult.OK)
            {
                string[] filestoUpLoad = _ofd.FileNames;
                _TenFile = "";
                for (int i = 0; i < filestoUpLoad.Length; i++)
                {
                    // _TenFile gathers ",name" per file, for example ",a.jpg,b.doc"; the grid row,
                    // not this string, carries the path to Luu.
                    _TenFile = _TenFile + "," + Path.GetFileName(filestoUpLoad[i]);

                    // The grid must already be bound to a DataTable, as it is after TimKiem,
                    // Load_grid or a patient-code lookup.
                    var _tb = (DataTable)this.dgvDinhKem.DataSource;
                    var dr = _tb.NewRow();
                    dr[cls_C_DINHKEM.col_TenFile.ToUpper()] = filestoUpLoad[i];
                    dr[cls_C_DINHKEM.col_ID.ToUpper()] = -1;
                    dr[cls_C_DINHKEM.col_MaBN.ToUpper()] = txtMaBN.Text;
                    dr[cls_C_DINHKEM.col_TenKP.ToUpper()] = slbTenKP.txtTen.Text;
                    dr[cls_C_DINHKEM.col_TenBN.ToUpper()] = txtTenBN.Text;
                    dr[cls_C_DINHKEM.col_NgayVaoVien.ToUpper()] = DtNgayVV.Value.ToString();
                    dr[cls_C_DINHKEM.col_NamSinh.ToUpper()] = txtTuoi.Text;
                    dr[cls_C_DINHKEM.col_Phai.ToUpper()] = txtGtinh.Text == "Nam" ? "0" : "1";
                    dr[cls_C_DINHKEM.col_DiaChi.ToUpper()] = txtDchi.Text;
                    _tb.Rows.Add(dr);
                    _tb.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Reads the clicked row into the detail fields, then acts on the button columns by index,
        /// following the column order set in InitializeComponent. Column 2 is Edit (replace the
        /// file), 3 is btnRun (open it) and 4 is btnDownload (copy the checked files locally).
        /// Last, it toggles colCheck by hand.
        /// </summary>
        private void dgvDinhKem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvDinhKem.RowCount > 0 && e.RowIndex > -1)
            {
                try
                {
                    _ID = dgvDinhKem.SelectedRows[0].Cells["col_ID"].Value.ToString();
                    _TenFile = dgvDinhKem.SelectedRows[0].Cells["col_TenFile"].Value.ToString();
                    // Assigning the code raises txtMaBN_TextChanged, which reloads the grid for
                    // that patient when the text actually changes and is eight characters long.
                    txtMaBN.Text = dgvDinhKem.SelectedRows[0].Cells["col_MaBN"].Value.ToString();
                    _TenBN = dgvDinhKem.SelectedRows[0].Cells["col_TenBN"].Value.ToString();
                    _NgayVV = dgvDinhKem.SelectedRows[0].Cells["col_NgayVaoVien"].Value.ToString();
                    _TenKP = dgvDinhKem.SelectedRows[0].Cells["col_TenKP"].Value.ToString();
                    _Tuoi = dgvDinhKem.SelectedRows[0].Cells["col_NamSinh"].Value.ToString();
                    // The stored gender code "0" reads as "Nam"; anything else reads as "Nữ".
                    _Phai = dgvDinhKem.SelectedRows[0].Cells["col_GioiTinh"].Value.ToString() == "0" ? "Nam" : "Nữ";
                    _DiaChi = dgvDinhKem.SelectedRows[0].Cells["col_Diachi"].Value.ToString();

                    //Sửa file
                    if (e.ColumnIndex == 2)
                    {
                        //Kiểm tra kết nối
                        if (!KiemTraKetNoi())
                            return;

                        // Reuses _ofd, and only its first FileName is used even when multi-select
                        // is on.
                        _ofd.Title = "Vui lòng chọn file mới";
                        if (_ofd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                            return;
                        //Update
                        var dicColUpdate = new Dictionary<string, string>();
                        // The record keeps the bare file name, not the full local path.
                        dicColUpdate.Add(cls_C_DINHKEM.col_TenFile.ToUpper(), Path.GetFileName(_ofd.FileName));
                        //Xóa file
                        var fileNameDelete = Path.Combine(Path.Combine(filegoc, txtMaBN.Text), _TenFile);

                        // fileNameDelete was already built from the old name, so overwriting
                        // _TenFile here does not change which file is removed.
                        _TenFile = _ofd.FileName;//Lưu tên file mới
                        try
                        {
                            var dicColWhere = new Dictionary<string, string>();
                            dicColWhere.Add(cls_C_DINHKEM.col_ID.ToUpper(), _ID);
                            //Copy file mới
                            string thuMucBN = string.Format(filegoc + "{0}", txtMaBN.Text.Trim());
                            // The new file is copied into the patient's folder before the record
                            // changes, overwriting any same-named file there.
                            if (!Directory.Exists(thuMucBN)) Directory.CreateDirectory(thuMucBN);
                            string fileName = _ofd.FileName;
                            string fileDes = Path.Combine(thuMucBN, Path.GetFileName(fileName));
                            File.Copy(fileName, fileDes, true);
                            //Update
                            if (_api.Update(ref _userError, ref _systemError, cls_C_DINHKEM.tb_TenBang, dicColUpdate, new List<string>(), dicColWhere, _acc.Get_User()))
                            {
                                // The old file leaves the share only once the new one is copied and
                                // recorded, unless the new one took its place under the same name.
                                if (!string.Equals(Path.GetFileName(fileNameDelete), Path.GetFileName(fileDes), StringComparison.OrdinalIgnoreCase))
                                    File.Delete(fileNameDelete);
                                // The grid is reloaded through TimKiem, and row _index is
                                // reselected.
                                TimKiem();
                                dgvDinhKem.Rows[_index].Selected = true;
                            }
                            else
                            {
                                TA_MessageBox.MessageBox.Show("Thêm mới thất bại", "Lỗi");
                            }
                        }
                        catch (Exception)
                        {
                            TA_MessageBox.MessageBox.Show("Thêm mới thất bại", "Lỗi");
                        }
                    }

                    //mở file
                    if (e.ColumnIndex == 3)
                    {
                        if (!KiemTraKetNoi())
                            return;

                        // Process.Start on a document path opens it with the program associated
                        // with its extension.
                        var filename = Path.Combine(Path.Combine(filegoc, txtMaBN.Text), _TenFile);
                        Process.Start(filename);

                    }
                    //Tải xuống
                    if (e.ColumnIndex == 4)
                    {
                        if (!KiemTraKetNoi())
                            return;
                        try
                        {
                            // The prompt lists the checked names in _lstTen, and the copies come
                            // from _lstDuongDan, so the clicked row is copied only if it is
                            // checked.
                            DialogResult result = TA_MessageBox.MessageBox.Show(string.Format("Bạn có chắc chắn muốn tải xuống: \n{0}", _lstTen), "Xác nhận",
                            "có~không~0", MessageButton.YesNo, MessageIcon.Question);
                            if (result == System.Windows.Forms.DialogResult.Yes)
                            {

                                // localpath.txt in the working directory remembers the download
                                // folder. When the file is missing, or it names a folder that no
                                // longer exists, SelectFolder asks again and rewrites it; a
                                // cancelled choice ends the download.
                                var filePath = Directory.GetCurrentDirectory() + "\\localpath.txt";
                                if (!File.Exists(filePath))
                                {
                                    thuMucTaiXuong = SelectFolder(filePath);
                                    if (string.IsNullOrWhiteSpace(thuMucTaiXuong))
                                        return;
                                }
                                else
                                {
                                    // Each line overwrites the one before, so the last line wins.
                                    foreach (var item in File.ReadLines(filePath))
                                    { thuMucTaiXuong = item; }
                                    if (!Directory.Exists(thuMucTaiXuong))
                                    {
                                        thuMucTaiXuong = SelectFolder(filePath);
                                        if (string.IsNullOrWhiteSpace(thuMucTaiXuong))
                                            return;
                                    }
                                }

                                // Empty entries from the trailing "~" are dropped:
                                // "47000123\a.jpg~47000123\b.doc~" gives two paths.
                                string[] arrDuongDan = _lstDuongDan.Split(new char[] { '~' }).Where(x => !string.IsNullOrWhiteSpace(x)).ToArray();
                                for (int i = 0; i < arrDuongDan.Length; i++)
                                {
                                    // The text before the first backslash, the patient code, names
                                    // a subfolder of the download folder, so both files above land
                                    // in thuMucTaiXuong\47000123.
                                    string thuMucBN = string.Format(thuMucTaiXuong + @"\{0}", arrDuongDan[i].Split(new char[] { '\\' })[0]);
                                    if (!Directory.Exists(thuMucBN)) Directory.CreateDirectory(thuMucBN);
                                    string fileName = filegoc + arrDuongDan[i]; //Lay ten file tu server
                                    string fileDes = Path.Combine(thuMucBN, Path.GetFileName(fileName));
                                    // Copies overwrite local files of the same name, and a success
                                    // message is shown after each file.
                                    File.Copy(fileName, fileDes, true);
                                    TA_MessageBox.MessageBox.Show("Tải xuống thành công", "OK");

                                }
                                // The download folder is opened afterwards, even when nothing was
                                // copied.
                                Process.Start(thuMucTaiXuong);
                            }
                        }
                        catch (Exception)
                        {
                        }

                    }


                    // colCheck and the grid are read-only, so a click never edits the cell. The
                    // value is flipped here when the current cell is a checkbox cell, and the
                    // CellValueChanged that follows updates the checked-row lists.
                    DataGridViewCheckBoxCell cell;
                    cell = dgvDinhKem.CurrentCell as DataGridViewCheckBoxCell;
                    if (cell != null)
                    {
                        //Toggle the checked state of the checkbox.
                        cell.Value = !(bool.Equals(cell.Value, true));

                        dgvDinhKem.RefreshEdit();
                        dgvDinhKem.NotifyCurrentCellDirty(true);


                    }

                    // Unchecking any row also clears chkAll, so it no longer shows every row as
                    // checked.
                    if (dgvDinhKem.Rows[e.RowIndex].Cells["colCheck"].Value != null)
                    {
                        if (dgvDinhKem.Rows[e.RowIndex].Cells["colCheck"].Value.ToString() == "False")
                        {
                            chkAll.Checked = false;
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Enter in the file-name box moves focus to the save button.
        /// </summary>
        private void txtTenFile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnLuu.Focus();
            }
        }

        /// <summary>
        /// Enter queues a Tab keystroke and moves focus to btnFile; leaving the box raises
        /// txtMaBN_Leave.
        /// </summary>
        private void txtMaBN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
                btnFile.Focus();
            }
        }
        /// <summary>
        /// Loads a patient's saved attachments once the code reaches eight characters, the length
        /// PadLeft gives shorter codes. The added OLD column, set to "1" on every row, is what
        /// makes Luu skip these already stored rows. When the search returns null, the grid is left
        /// with no source.
        /// </summary>
        private void txtMaBN_TextChanged(object sender, EventArgs e)
        {
            if (txtMaBN.Text.Length == 8)
            {
                var listCol = new List<String>();
                listCol.Add(cls_C_DINHKEM.col_ID);
                listCol.Add(cls_C_DINHKEM.col_MaBN);
                listCol.Add(cls_C_DINHKEM.col_TenFile);
                listCol.Add(cls_C_DINHKEM.col_TenBN);
                listCol.Add(cls_C_DINHKEM.col_TenKP);
                listCol.Add(cls_C_DINHKEM.col_NgayVaoVien);
                listCol.Add(cls_C_DINHKEM.col_NamSinh);
                listCol.Add(cls_C_DINHKEM.col_Phai);
                listCol.Add(cls_C_DINHKEM.col_DiaChi);
                var listSearchCol = new Dictionary<string, string>();
                listSearchCol.Add(cls_C_DINHKEM.col_MaBN, txtMaBN.Text);
                DataTable _tb1 = _api.Search(ref _userError,
                ref _systemError,
                cls_C_DINHKEM.tb_TenBang,
                _acc.Get_User(),
                _soLuongHienThi,
                listCol, true,
                null, true,
                listSearchCol);
                dgvDinhKem.DataSource = null;

                if (_tb1 != null)
                {
                    _tb1.Columns.Add("OLD", typeof(string));
                    foreach (DataRow dr in _tb1.Rows)
                        dr["OLD"] = "1";
                }
                      dgvDinhKem.DataSource = _tb1;

                // _count takes the grid's row count, which is zero when the grid is unbound.
                _count = dgvDinhKem.RowCount;
            }
        }

        /// <summary>
        /// Pads the code, which may reload the grid through txtMaBN_TextChanged. It then fills
        /// name, birth year, gender and address from the first matching patient row, and finally
        /// loads that patient's departments and dates. The fields stay as they were when no patient
        /// matches.
        /// </summary>
        private void txtMaBN_Leave(object sender, EventArgs e)
        {
            txtMaBN.Text = this.PadLeft(txtMaBN.Text);

            var listCol = new Dictionary<string, string>();
            { listCol.Add(cls_C_DINHKEM.col_MaBN, txtMaBN.Text); }

            //LOAD BỆNH NHÂN
            var listCol1 = new List<string>();
            listCol1.Clear();
            listCol1.Add(cls_BoTuDienBenhNhan.col_MaBenhNhan);
            listCol1.Add(cls_BoTuDienBenhNhan.col_HoTen);
            listCol1.Add(cls_BoTuDienBenhNhan.col_NamSinh);
            listCol1.Add(cls_BoTuDienBenhNhan.col_Phai);
            listCol1.Add(cls_BoTuDienBenhNhan.col_Thon);
            DataTable tb = _api.Search(ref _userError,
                ref _systemError,
                cls_BoTuDienBenhNhan.tb_TenBang,
                _acc.Get_User(),
                _soLuongHienThi,
                listCol1, true,
                listCol, true);
            if (tb != null && tb.Rows.Count > 0)
            {
                txtTenBN.Text = tb.Rows[0][cls_BoTuDienBenhNhan.col_HoTen].ToString();
                txtTuoi.Text = tb.Rows[0][cls_BoTuDienBenhNhan.col_NamSinh].ToString();
                txtGtinh.Text = tb.Rows[0][cls_BoTuDienBenhNhan.col_Phai].ToString() == "0" ? "Nam" : "Nữ";
                txtDchi.Text = tb.Rows[0][cls_BoTuDienBenhNhan.col_Thon].ToString();
            }

            //LOAD BỆNH ÁN
            DataTable _tb2 = Get_BenhNhan(txtMaBN.Text);
            if (_tb2 != null && _tb2.Rows.Count > 1)
            {
            }
            if (_tb2 != null && _tb2.Rows.Count > 0)
            {
                // Sorting the merged visits newest first makes row 0 the latest visit, whose date
                // and department become the defaults.
                DataView dv = _tb2.DefaultView;
                dv.Sort = "NGAY desc";
                _sortedDT = dv.ToTable();
                string strSql = string.Format(
                           "select {0},{1} from {2}.{3}",
                           cls_BTDKP_BV.col_MaKP, cls_BTDKP_BV.col_TenKP, _acc.Get_User(), cls_BTDKP_BV.tb_TenBang);
                if (_sortedDT.Rows.Count > 0)
                {
                    strSql = strSql + " Where ";
                    for (int i = 0; i < _sortedDT.Rows.Count; i++)
                    {
                        strSql = strSql + string.Format(" MAKP = '{0}' OR ", _sortedDT.Rows[i]["MAKP"].ToString().Replace("'", "''"));
                    }
                    // The filter adds one clause per visit, joined with OR and with quotes
                    // doubled. For two visits the text ends " MAKP = 'K02' OR ", and cutting the
                    // last three characters removes the final "OR ".
                    strSql = strSql.Substring(0, strSql.Length - 3);
                    DataTable dt = _acc.Get_Data_Faster(strSql);
                    // The select box lists only departments that appear in this patient's visits.
                    this.slbTenKP.DataSource = dt;
                    DtNgayVV.Value = Convert.ToDateTime(_sortedDT.Rows[0]["NGAY"].ToString());
                    slbTenKP.SetTenByMa(_sortedDT.Rows[0]["MAKP"].ToString());

                }

            }
        }
        /// <summary>
        /// When a department is chosen, shows the date of the first row that Select returns for
        /// that code from _sortedDT.
        /// </summary>
        private void slbTenKP_HisSelectChange(object sender, EventArgs e)
        {
            if (_sortedDT != null && !string.IsNullOrEmpty(slbTenKP.txtMa.Text) && _sortedDT.Rows.Count > 0)
            {
                // Requires the chosen code to appear in _sortedDT, as it does for codes loaded by
                // txtMaBN_Leave.
                var filter = string.Format("MAKP = '{0}'", slbTenKP.txtMa.Text);
                DataRow[] drs = _sortedDT.Select(filter);
                DataRow dr = drs[0];
                DtNgayVV.Value = Convert.ToDateTime(dr["NGAY"].ToString());
            }
        }

        private void txtTenBN_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reloads the grid for the tu to den date range.
        /// </summary>
        private void btntonghop_Click(object sender, EventArgs e)
        {
            Load_grid();
        }

        /// <summary>
        /// Sets every row's check box to chkAll's state with the change handler detached, then
        /// rebuilds the three lists: from every row when checked, from none otherwise. For rows 12
        /// a.jpg and 15 b.doc of patient 47000123 this gives "12~15~", "a.jpg, b.doc, " and
        /// "47000123\a.jpg~47000123\b.doc~".
        /// </summary>
        private void chkAll_Click(object sender, EventArgs e)
        {
            try
            {
                dgvDinhKem.CellValueChanged -= dgvDinhKem_CellValueChanged;
                for (int i = 0; i < dgvDinhKem.RowCount; i++)
                {
                    this.dgvDinhKem.Rows[i].DataGridView["colCheck", i].Value = chkAll.Checked;
                }
                dgvDinhKem.CellValueChanged += dgvDinhKem_CellValueChanged;
                // The lists are reset first, so checking all after some single checks does not
                // repeat entries.
                _lstDuongDan = _lstID = _lstTen = "";
                if (chkAll.Checked == true)
                {
                    foreach (DataGridViewRow dr in dgvDinhKem.Rows)
                    {
                        _lstID += string.Format("{0}~", dr.Cells["col_ID"].Value.ToString());
                        _lstTen += string.Format("{0}, ", dr.Cells["col_TenFile"].Value.ToString());
                        _lstDuongDan += string.Format("{0}\\{1}~", dr.Cells["col_MaBN"].Value.ToString(), dr.Cells["col_TenFile"].Value.ToString());
                    }
                }
                else
                    _lstDuongDan = _lstID = _lstTen = "";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the scanner form for the current patient code. After it closes, every path GetHinh
        /// returns is added as a pending row, built as in btnFile_Click; a null result adds
        /// nothing.
        /// </summary>
        private void bntScan_Click(object sender, EventArgs e)
        {
            var _frm = new HIS_Scanner.frmScanner(txtMaBN.Text);
            _frm.ShowDialog();
            var path = _frm.GetHinh();
            if (path != null)
            {
                _TenFile = "";
                for (int i = 0; i < path.Length; i++)
                {
                    _TenFile = _TenFile + "," + Path.GetFileName(path[i]);
                    var _tb = (DataTable)this.dgvDinhKem.DataSource;
                    var dr = _tb.NewRow();
                    dr[cls_C_DINHKEM.col_TenFile.ToUpper()] = path[i];
                    dr[cls_C_DINHKEM.col_ID.ToUpper()] = -1;
                    dr[cls_C_DINHKEM.col_MaBN.ToUpper()] = txtMaBN.Text;
                    dr[cls_C_DINHKEM.col_TenKP.ToUpper()] = slbTenKP.txtTen.Text;
                    dr[cls_C_DINHKEM.col_TenBN.ToUpper()] = txtTenBN.Text;
                    dr[cls_C_DINHKEM.col_NgayVaoVien.ToUpper()] = DtNgayVV.Value.ToString();
                    dr[cls_C_DINHKEM.col_NamSinh.ToUpper()] = txtTuoi.Text;
                    dr[cls_C_DINHKEM.col_Phai.ToUpper()] = txtGtinh.Text == "Nam" ? "0" : "1";
                    dr[cls_C_DINHKEM.col_DiaChi.ToUpper()] = txtDchi.Text;
                    _tb.Rows.Add(dr);
                    _tb.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Keeps the checked-row lists in step with single check-box changes. It reads the row
        /// through SelectedRows[0], which under full-row, single selection is the clicked row.
        /// </summary>
        private void dgvDinhKem_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == dgvDinhKem.Columns["colCheck"].Index)
                {
                    if (dgvDinhKem.SelectedRows[0].Cells["colCheck"].Value.ToString() == "False")
                    {
                        // Matching is on whole entries, each read with the separator before and
                        // after it, so an ID or name that is part of another is not mistaken for it.
                        if (("~" + _lstID).Contains(string.Format("~{0}~", dgvDinhKem.SelectedRows[0].Cells["col_ID"].Value.ToString())))
                        {
                            // The added leading separator lets the first entry match too.
                            // Unchecking 5 in "5~15~" searches "~5~15~" for "~5~", which gives
                            // "~15~"; dropping the added "~" leaves "15~".
                            _lstID = ("~" + _lstID).Replace(string.Format("~{0}~", dgvDinhKem.SelectedRows[0].Cells["col_ID"].Value.ToString()), "~").Substring(1);
                            _lstTen = (", " + _lstTen).Replace(string.Format(", {0}, ", dgvDinhKem.SelectedRows[0].Cells["col_TenFile"].Value.ToString()), ", ").Substring(2);
                            _lstDuongDan = ("~" + _lstDuongDan).Replace(string.Format("~{0}\\{1}~", dgvDinhKem.SelectedRows[0].Cells["col_MaBN"].Value.ToString(),
                                    dgvDinhKem.SelectedRows[0].Cells["col_TenFile"].Value.ToString()), "~").Substring(1);
                        }
                    }
                    else
                    {
                        // A row already listed is not added again.
                        if (!("~" + _lstID).Contains(string.Format("~{0}~", dgvDinhKem.SelectedRows[0].Cells["col_ID"].Value.ToString())))
                        {
                            _lstID += string.Format("{0}~", dgvDinhKem.SelectedRows[0].Cells["col_ID"].Value.ToString());
                            _lstTen += string.Format("{0}, ", dgvDinhKem.SelectedRows[0].Cells["col_TenFile"].Value.ToString());
                            _lstDuongDan += string.Format("{0}\\{1}~", dgvDinhKem.SelectedRows[0].Cells["col_MaBN"].Value.ToString(),
                                    dgvDinhKem.SelectedRows[0].Cells["col_TenFile"].Value.ToString());
                        }
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills CboDuongdan with the active share entries, SYSPARAID as the value and SYSPARANAME
        /// as the text. KiemTraKetNoi later reads the same table back through the BindingSource.
        /// </summary>
        private void frm_DinhKem_Load(object sender, EventArgs e)
        {
            CboDuongdan.ValueMember = cls_TBL_OPTION.col_SYSPARAID;
            CboDuongdan.DisplayMember = cls_TBL_OPTION.col_SYSPARANAME;
            var dt = _api.Search(ref _userError, ref _systemError,
                                                    cls_TBL_OPTION.tb_TenBang,
                                                    null, -1,
                                                    null, true,
                                                    new Dictionary<string, string> { 
                                                        {cls_TBL_OPTION.col_MODULEID, _maNhomServer},
                                                        {cls_TBL_OPTION.col_ACTIVE, "1"} },
                                                    true
                                                        );
            try
            {
                CboDuongdan.DataSource = new BindingSource(dt, null);
            }
            finally
            {
                if (dt != null)
                    dt.Dispose();
            }

        }

        private void his_LabelX4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the stored gender code as text, "0" as "Nam" and anything else as "Nữ", without
        /// changing the bound value.
        /// </summary>
        private void dgvDinhKem_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dgvDinhKem.Columns[e.ColumnIndex].Name == "col_GioiTinh")
                e.Value = Convert.ToString(e.Value) == "0" ? "Nam" : "Nữ";
        }

        /// <summary>
        /// Connects to the share selected in CboDuongdan and, on success, sets filegoc; every file
        /// action calls it first and stops on false. SYSPARAID is the share path, GROUPID the user
        /// name, and VALUE the password, passed through DeScriptPass. Any existing connection is
        /// dropped, then net use runs, with credentials only when a user name is set, and the
        /// share's reachability is checked. With no selection it warns and focuses the combo; any
        /// other failure shows one message and returns false.
        /// </summary>
        private bool KiemTraKetNoi()
        {
            if (CboDuongdan.SelectedIndex == -1)
            {
                TA_MessageBox.MessageBox.Show("Xin chọn đường dẫn hợp lệ!", "Dữ liệu không hợp lệ.",
                                "Chấp nhận", MessageButton.OK, MessageIcon.Warning);
                CboDuongdan.Focus();
                return false;
            }
            else
            {
                var bus = new clsBUS();
                var goodNetworkPath = false;
                string serverName, userName, passWd;
                var dt = (CboDuongdan.DataSource as BindingSource).DataSource as DataTable;
                try
                {
                    var dr = dt.Select(cls_TBL_OPTION.col_SYSPARAID + "='" + Convert.ToString(CboDuongdan.SelectedValue) + "'");
                    serverName = Convert.ToString(dr[0][cls_TBL_OPTION.col_SYSPARAID]);
                    userName = Convert.ToString(dr[0][cls_TBL_OPTION.col_GROUPID]);
                    passWd = bus.DeScriptPass(Convert.ToString(dr[0][cls_TBL_OPTION.col_VALUE]));
                    PinvokeWindowsNetworking.disconnectRemote(serverName);
                    var param = "net use " + serverName + (string.IsNullOrWhiteSpace(userName) ?
                                              string.Empty : " /user:" + userName + " " + passWd);
                    bus.ExecuteCommand(param, 3000);
                    goodNetworkPath = bus.AccessibilityOfNetworkPath(serverName);
                    if (!goodNetworkPath)
                    {
                        throw new Exception();
                    }
                    // The trailing backslash lets callers append the patient code directly, as in
                    // filegoc + "47000123".
                    filegoc = serverName + "\\";
                    return true;
                }
                catch
                {
                    TA_MessageBox.MessageBox.Show("Kết nối đến server thất bại!" + Environment.NewLine + "Xin vui lòng thử lại.", "Kết nối thất bại.",
                                            "Chấp nhận.", MessageButton.OK, MessageIcon.Error);
                    return false;
                }
                finally
                {
                    if (dt != null)
                        dt.Dispose();
                }
            }
        }

        /// <summary>
        /// Shows a folder picker through the Office file dialog of the Excel interop library,
        /// starting in the working directory. Show returns -1 when the user confirms; any other
        /// result gives an empty string. The first chosen folder is written to path, replacing its
        /// content, and is returned.
        /// </summary>
        private string SelectFolder(string path)
        {
            // Open folder dialog
            var msApp = new Microsoft.Office.Interop.Excel.Application();
            var fd = msApp.get_FileDialog(Microsoft.Office.Core.MsoFileDialogType.msoFileDialogFolderPicker);
            fd.InitialFileName = Directory.GetCurrentDirectory();
            fd.ButtonName = "Select Folder";
            var results = fd.Show();
            if (results != -1)
            {
                return string.Empty;
            }
            else
            {
                var getFileName = fd.SelectedItems;
                var strFileName = getFileName.Cast<string>().ToArray();
                if (strFileName.Length > 0)
                {
                    File.CreateText(path).Close();
                    File.WriteAllText(path, strFileName[0]);
                    return strFileName[0];
                }
            }
            return string.Empty;
        }

    }
}
