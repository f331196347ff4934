using DevComponents.DotNetBar;
using E00_Control;
using E00_ControlNew;
namespace AttachFile
{
    partial class frm_DinhKem
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_DinhKem));
            this.lblMaBN = new E00_Control.his_LabelX(this.components);
            this.txtMaBN = new E00_Control.his_TextboxX();
            this.lblTenKP = new E00_Control.his_LabelX(this.components);
            this.slbTenKP = new E00_ControlNew.usc_SelectBox();
            this.btnFile = new E00_Control.his_ButtonX2();
            this.txtTenBN = new E00_Control.his_TextboxX();
            this.lblTenBN = new E00_Control.his_LabelX(this.components);
            this.lblNgayVaoVien = new E00_Control.his_LabelX(this.components);
            this.DtNgayVV = new E00_Control.his_DateTimeInput();
            this.his_LabelX1 = new E00_Control.his_LabelX(this.components);
            this.txtTuoi = new E00_Control.his_TextboxX();
            this.txtGtinh = new E00_Control.his_TextboxX();
            this.his_LabelX2 = new E00_Control.his_LabelX(this.components);
            this.txtDchi = new E00_Control.his_TextboxX();
            this.his_LabelX3 = new E00_Control.his_LabelX(this.components);
            this.btntonghop = new E00_Control.his_ButtonX2();
            this.dgvDinhKem = new E00_Control.his_DataGridView();
            this.col_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Edit = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.btnRun = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.btnDownload = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.col_MaBN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_TenBN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_TenFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_TenKP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_NgayVaoVien = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_NamSinh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_GioiTinh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Diachi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Old = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.den = new System.Windows.Forms.DateTimePicker();
            this.tu = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.his_LabelX4 = new E00_Control.his_LabelX(this.components);
            this.bntScan = new E00_Control.his_ButtonX2();
            this.his_LabelX5 = new E00_Control.his_LabelX(this.components);
            this.CboDuongdan = new E00_Control.his_ComboboxX();
            this.pnlButton.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.pnlControl2.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DtNgayVV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDinhKem)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCount
            // 
            this.lblCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // txtTimKiem
            // 
            // 
            // 
            // 
            this.txtTimKiem.Border.Class = "TextBoxBorder";
            this.txtTimKiem.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTimKiem.Location = new System.Drawing.Point(611, 2);
            // 
            // btnTimKiem
            // 
            this.btnTimKiem.Location = new System.Drawing.Point(818, 2);
            // 
            // pnlButton
            // 
            this.pnlButton.Size = new System.Drawing.Size(844, 53);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Location = new System.Drawing.Point(2, 176);
            this.pnlSearch.Size = new System.Drawing.Size(844, 28);
            // 
            // lblKetQua
            // 
            this.lblKetQua.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblKetQua.Location = new System.Drawing.Point(473, 4);
            this.lblKetQua.Size = new System.Drawing.Size(134, 18);
            // 
            // btnThoat
            // 
            this.btnThoat.Location = new System.Drawing.Point(357, 2);
            // 
            // btnBoQua
            // 
            this.btnBoQua.Location = new System.Drawing.Point(286, 2);
            // 
            // btnLuu
            // 
            this.btnLuu.Location = new System.Drawing.Point(215, 2);
            // 
            // btnXoa
            // 
            this.btnXoa.Location = new System.Drawing.Point(144, 2);
            // 
            // pnlControl2
            // 
            this.pnlControl2.Controls.Add(this.CboDuongdan);
            this.pnlControl2.Controls.Add(this.bntScan);
            this.pnlControl2.Controls.Add(this.his_LabelX5);
            this.pnlControl2.Controls.Add(this.his_LabelX4);
            this.pnlControl2.Controls.Add(this.den);
            this.pnlControl2.Controls.Add(this.tu);
            this.pnlControl2.Controls.Add(this.label6);
            this.pnlControl2.Controls.Add(this.label7);
            this.pnlControl2.Controls.Add(this.btntonghop);
            this.pnlControl2.Controls.Add(this.txtDchi);
            this.pnlControl2.Controls.Add(this.his_LabelX3);
            this.pnlControl2.Controls.Add(this.txtGtinh);
            this.pnlControl2.Controls.Add(this.his_LabelX2);
            this.pnlControl2.Controls.Add(this.txtTuoi);
            this.pnlControl2.Controls.Add(this.his_LabelX1);
            this.pnlControl2.Controls.Add(this.DtNgayVV);
            this.pnlControl2.Controls.Add(this.lblNgayVaoVien);
            this.pnlControl2.Controls.Add(this.txtTenBN);
            this.pnlControl2.Controls.Add(this.lblTenBN);
            this.pnlControl2.Controls.Add(this.slbTenKP);
            this.pnlControl2.Controls.Add(this.lblTenKP);
            this.pnlControl2.Controls.Add(this.txtMaBN);
            this.pnlControl2.Controls.Add(this.btnFile);
            this.pnlControl2.Controls.Add(this.lblMaBN);
            this.pnlControl2.Size = new System.Drawing.Size(844, 121);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.chkAll);
            this.pnlMain.Controls.Add(this.dgvDinhKem);
            this.pnlMain.Location = new System.Drawing.Point(2, 204);
            this.pnlMain.Size = new System.Drawing.Size(844, 277);
            // 
            // lblMaBN
            // 
            // 
            // 
            // 
            this.lblMaBN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMaBN.IsNotNull = true;
            this.lblMaBN.Location = new System.Drawing.Point(8, 24);
            this.lblMaBN.Name = "lblMaBN";
            this.lblMaBN.Size = new System.Drawing.Size(90, 25);
            this.lblMaBN.TabIndex = 0;
            this.lblMaBN.Text = "Mã bệnh nhân:<font color=\"#ED1C24\"></font><font color=\"#ED1C24\">*</font>";
            this.lblMaBN.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtMaBN
            // 
            this.txtMaBN.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtMaBN.Border.Class = "TextBoxBorder";
            this.txtMaBN.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMaBN.Enabled = false;
            this.txtMaBN.Location = new System.Drawing.Point(90, 29);
            this.txtMaBN.Name = "txtMaBN";
            this.txtMaBN.Size = new System.Drawing.Size(224, 20);
            this.txtMaBN.TabIndex = 4;
            this.txtMaBN.TextChanged += new System.EventHandler(this.txtMaBN_TextChanged);
            this.txtMaBN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMaBN_KeyDown);
            this.txtMaBN.Leave += new System.EventHandler(this.txtMaBN_Leave);
            // 
            // lblTenKP
            // 
            this.lblTenKP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTenKP.IsNotNull = false;
            this.lblTenKP.Location = new System.Drawing.Point(359, 25);
            this.lblTenKP.Name = "lblTenKP";
            this.lblTenKP.Size = new System.Drawing.Size(78, 23);
            this.lblTenKP.TabIndex = 6;
            this.lblTenKP.Text = "Khoa phòng:";
            this.lblTenKP.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // slbTenKP
            // 
            this.slbTenKP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.slbTenKP.DataSource = null;
            this.slbTenKP.Enabled = false;
            this.slbTenKP.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.slbTenKP.his_AddNew = false;
            this.slbTenKP.his_ColMa = null;
            this.slbTenKP.his_ColTen = null;
            this.slbTenKP.his_FontSize = 10F;
            this.slbTenKP.his_lblText = "Mã:";
            this.slbTenKP.his_lblTitle1_Bold = false;
            this.slbTenKP.his_lblTitle1_text = "labelX1";
            this.slbTenKP.his_lblTitle1_Visible = false;
            this.slbTenKP.his_lblTitle1_Width = 0;
            this.slbTenKP.his_lblVisible = false;
            this.slbTenKP.his_lblWidth = 0;
            this.slbTenKP.his_ShowCount = 10;
            this.slbTenKP.his_TabLocation = 0;
            this.slbTenKP.his_TenReadonly = false;
            this.slbTenKP.his_TenVisible = true;
            this.slbTenKP.his_txtWidth = 0;
            this.slbTenKP.his_XoaMa = true;
            this.slbTenKP.Location = new System.Drawing.Point(443, 27);
            this.slbTenKP.Margin = new System.Windows.Forms.Padding(0);
            this.slbTenKP.Name = "slbTenKP";
            this.slbTenKP.Size = new System.Drawing.Size(397, 23);
            this.slbTenKP.TabIndex = 7;
            slbTenKP.HisSelectChange += new E00_ControlNew.EventHandler(this.slbTenKP_HisSelectChange);
            // 
            // btnFile
            // 
            this.btnFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFile.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnFile.Enabled = false;
            this.btnFile.Location = new System.Drawing.Point(443, 75);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(70, 21);
            this.btnFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnFile.TabIndex = 1;
            this.btnFile.Text = "Chọn file";
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // txtTenBN
            // 
            this.txtTenBN.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtTenBN.Border.Class = "TextBoxBorder";
            this.txtTenBN.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTenBN.Enabled = false;
            this.txtTenBN.Location = new System.Drawing.Point(90, 51);
            this.txtTenBN.Name = "txtTenBN";
            this.txtTenBN.Size = new System.Drawing.Size(224, 20);
            this.txtTenBN.TabIndex = 9;
            this.txtTenBN.TextChanged += new System.EventHandler(this.txtTenBN_TextChanged);
            // 
            // lblTenBN
            // 
            this.lblTenBN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTenBN.IsNotNull = false;
            this.lblTenBN.Location = new System.Drawing.Point(8, 49);
            this.lblTenBN.Name = "lblTenBN";
            this.lblTenBN.Size = new System.Drawing.Size(79, 23);
            this.lblTenBN.TabIndex = 8;
            this.lblTenBN.Text = "Tên bệnh nhân:";
            this.lblTenBN.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblNgayVaoVien
            // 
            this.lblNgayVaoVien.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNgayVaoVien.IsNotNull = false;
            this.lblNgayVaoVien.Location = new System.Drawing.Point(359, 5);
            this.lblNgayVaoVien.Name = "lblNgayVaoVien";
            this.lblNgayVaoVien.Size = new System.Drawing.Size(78, 23);
            this.lblNgayVaoVien.TabIndex = 10;
            this.lblNgayVaoVien.Text = "Ngày vào viện:";
            this.lblNgayVaoVien.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // DtNgayVV
            // 
            // 
            // 
            // 
            this.DtNgayVV.BackgroundStyle.Class = "DateTimeInputBackground";
            this.DtNgayVV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.DtNgayVV.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.DtNgayVV.ButtonDropDown.Visible = true;
            this.DtNgayVV.CustomFormat = "dd/MM/yyyy";
            this.DtNgayVV.Enabled = false;
            this.DtNgayVV.Format = DevComponents.Editors.eDateTimePickerFormat.Long;
            this.DtNgayVV.IsPopupCalendarOpen = false;
            this.DtNgayVV.Location = new System.Drawing.Point(443, 5);
            // 
            // 
            // 
            this.DtNgayVV.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.DtNgayVV.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.DtNgayVV.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DtNgayVV.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.DtNgayVV.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.DtNgayVV.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.DtNgayVV.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.DtNgayVV.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.DtNgayVV.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DtNgayVV.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.DtNgayVV.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.DtNgayVV.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DtNgayVV.MonthCalendar.DisplayMonth = new System.DateTime(2015, 6, 1, 0, 0, 0, 0);
            this.DtNgayVV.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.DtNgayVV.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.DtNgayVV.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.DtNgayVV.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.DtNgayVV.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.DtNgayVV.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DtNgayVV.MonthCalendar.TodayButtonVisible = true;
            this.DtNgayVV.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.DtNgayVV.Name = "DtNgayVV";
            this.DtNgayVV.Size = new System.Drawing.Size(95, 20);
            this.DtNgayVV.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.DtNgayVV.TabIndex = 1;
            // 
            // his_LabelX1
            // 
            this.his_LabelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.his_LabelX1.IsNotNull = false;
            this.his_LabelX1.Location = new System.Drawing.Point(8, 72);
            this.his_LabelX1.Name = "his_LabelX1";
            this.his_LabelX1.Size = new System.Drawing.Size(79, 23);
            this.his_LabelX1.TabIndex = 11;
            this.his_LabelX1.Text = "Tuổi:";
            this.his_LabelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtTuoi
            // 
            this.txtTuoi.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtTuoi.Border.Class = "TextBoxBorder";
            this.txtTuoi.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTuoi.Enabled = false;
            this.txtTuoi.Location = new System.Drawing.Point(90, 73);
            this.txtTuoi.Name = "txtTuoi";
            this.txtTuoi.Size = new System.Drawing.Size(76, 20);
            this.txtTuoi.TabIndex = 12;
            // 
            // txtGtinh
            // 
            this.txtGtinh.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtGtinh.Border.Class = "TextBoxBorder";
            this.txtGtinh.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtGtinh.Enabled = false;
            this.txtGtinh.Location = new System.Drawing.Point(230, 73);
            this.txtGtinh.Name = "txtGtinh";
            this.txtGtinh.Size = new System.Drawing.Size(84, 20);
            this.txtGtinh.TabIndex = 14;
            // 
            // his_LabelX2
            // 
            this.his_LabelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.his_LabelX2.IsNotNull = false;
            this.his_LabelX2.Location = new System.Drawing.Point(184, 72);
            this.his_LabelX2.Name = "his_LabelX2";
            this.his_LabelX2.Size = new System.Drawing.Size(48, 23);
            this.his_LabelX2.TabIndex = 13;
            this.his_LabelX2.Text = "Giới tính:";
            // 
            // txtDchi
            // 
            this.txtDchi.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtDchi.Border.Class = "TextBoxBorder";
            this.txtDchi.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDchi.Enabled = false;
            this.txtDchi.Location = new System.Drawing.Point(90, 95);
            this.txtDchi.Name = "txtDchi";
            this.txtDchi.Size = new System.Drawing.Size(224, 20);
            this.txtDchi.TabIndex = 16;
            // 
            // his_LabelX3
            // 
            this.his_LabelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.his_LabelX3.IsNotNull = false;
            this.his_LabelX3.Location = new System.Drawing.Point(8, 94);
            this.his_LabelX3.Name = "his_LabelX3";
            this.his_LabelX3.Size = new System.Drawing.Size(79, 23);
            this.his_LabelX3.TabIndex = 15;
            this.his_LabelX3.Text = "Địa chỉ:";
            this.his_LabelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btntonghop
            // 
            this.btntonghop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btntonghop.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btntonghop.Location = new System.Drawing.Point(594, 75);
            this.btntonghop.Name = "btntonghop";
            this.btntonghop.Size = new System.Drawing.Size(70, 21);
            this.btntonghop.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btntonghop.TabIndex = 1;
            this.btntonghop.Text = "Tổng hợp";
            this.btntonghop.Click += new System.EventHandler(this.btntonghop_Click);
            // 
            // dgvDinhKem
            // 
            this.dgvDinhKem.AllowUserToAddRows = false;
            this.dgvDinhKem.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvDinhKem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDinhKem.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDinhKem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDinhKem.ColumnHeadersHeight = 28;
            this.dgvDinhKem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDinhKem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_ID,
            this.colCheck,
            this.Edit,
            this.btnRun,
            this.btnDownload,
            this.col_MaBN,
            this.col_TenBN,
            this.col_TenFile,
            this.col_TenKP,
            this.col_NgayVaoVien,
            this.col_NamSinh,
            this.col_GioiTinh,
            this.col_Diachi,
            this.col_Old});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDinhKem.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDinhKem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDinhKem.GridColor = System.Drawing.Color.Thistle;
            this.dgvDinhKem.Location = new System.Drawing.Point(0, 0);
            this.dgvDinhKem.MultiSelect = false;
            this.dgvDinhKem.Name = "dgvDinhKem";
            this.dgvDinhKem.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDinhKem.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvDinhKem.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDinhKem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDinhKem.Size = new System.Drawing.Size(844, 277);
            this.dgvDinhKem.TabIndex = 0;
            this.dgvDinhKem.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDinhKem_CellClick);
            this.dgvDinhKem.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvDinhKem_CellFormatting);
            this.dgvDinhKem.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDinhKem_CellValueChanged);
            // 
            // col_ID
            // 
            this.col_ID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_ID.DataPropertyName = "ID";
            this.col_ID.HeaderText = "ID";
            this.col_ID.Name = "col_ID";
            this.col_ID.ReadOnly = true;
            this.col_ID.Visible = false;
            this.col_ID.Width = 20;
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "";
            this.colCheck.Name = "colCheck";
            this.colCheck.ReadOnly = true;
            this.colCheck.Width = 30;
            // 
            // Edit
            // 
            this.Edit.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.Edit.HeaderText = "";
            this.Edit.HoverImage = ((System.Drawing.Image)(resources.GetObject("Edit.HoverImage")));
            this.Edit.Image = ((System.Drawing.Image)(resources.GetObject("Edit.Image")));
            this.Edit.Name = "Edit";
            this.Edit.ReadOnly = true;
            this.Edit.Text = null;
            this.Edit.Width = 40;
            // 
            // btnRun
            // 
            this.btnRun.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnRun.HeaderText = "";
            this.btnRun.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnRun.HoverImage")));
            this.btnRun.Image = ((System.Drawing.Image)(resources.GetObject("btnRun.Image")));
            this.btnRun.Name = "btnRun";
            this.btnRun.ReadOnly = true;
            this.btnRun.Text = null;
            this.btnRun.Width = 40;
            // 
            // btnDownload
            // 
            this.btnDownload.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDownload.HeaderText = "";
            this.btnDownload.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnDownload.HoverImage")));
            this.btnDownload.Image = ((System.Drawing.Image)(resources.GetObject("btnDownload.Image")));
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.ReadOnly = true;
            this.btnDownload.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.btnDownload.Text = null;
            this.btnDownload.Width = 40;
            // 
            // col_MaBN
            // 
            this.col_MaBN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_MaBN.DataPropertyName = "MABN";
            this.col_MaBN.HeaderText = "Mã bệnh nhân";
            this.col_MaBN.Name = "col_MaBN";
            this.col_MaBN.ReadOnly = true;
            this.col_MaBN.Visible = false;
            this.col_MaBN.Width = 120;
            // 
            // col_TenBN
            // 
            this.col_TenBN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_TenBN.DataPropertyName = "TENBN";
            this.col_TenBN.HeaderText = "Tên bệnh nhân";
            this.col_TenBN.Name = "col_TenBN";
            this.col_TenBN.ReadOnly = true;
            this.col_TenBN.Width = 150;
            // 
            // col_TenFile
            // 
            this.col_TenFile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_TenFile.DataPropertyName = "TENFILE";
            this.col_TenFile.HeaderText = "File";
            this.col_TenFile.MinimumWidth = 150;
            this.col_TenFile.Name = "col_TenFile";
            this.col_TenFile.ReadOnly = true;
            // 
            // col_TenKP
            // 
            this.col_TenKP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_TenKP.DataPropertyName = "TENKP";
            this.col_TenKP.HeaderText = "Khoa phòng";
            this.col_TenKP.Name = "col_TenKP";
            this.col_TenKP.ReadOnly = true;
            this.col_TenKP.Width = 180;
            // 
            // col_NgayVaoVien
            // 
            this.col_NgayVaoVien.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_NgayVaoVien.DataPropertyName = "NgayVaoVien";
            this.col_NgayVaoVien.HeaderText = "Ngày";
            this.col_NgayVaoVien.Name = "col_NgayVaoVien";
            this.col_NgayVaoVien.ReadOnly = true;
            this.col_NgayVaoVien.Width = 130;
            // 
            // col_NamSinh
            // 
            this.col_NamSinh.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_NamSinh.DataPropertyName = "NAMSINH";
            this.col_NamSinh.HeaderText = "Tuổi";
            this.col_NamSinh.Name = "col_NamSinh";
            this.col_NamSinh.ReadOnly = true;
            this.col_NamSinh.Width = 70;
            // 
            // col_GioiTinh
            // 
            this.col_GioiTinh.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_GioiTinh.DataPropertyName = "PHAI";
            this.col_GioiTinh.HeaderText = "Giới tính";
            this.col_GioiTinh.Name = "col_GioiTinh";
            this.col_GioiTinh.ReadOnly = true;
            this.col_GioiTinh.Width = 70;
            // 
            // col_Diachi
            // 
            this.col_Diachi.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_Diachi.DataPropertyName = "DIACHI";
            this.col_Diachi.HeaderText = "Địa chỉ";
            this.col_Diachi.Name = "col_Diachi";
            this.col_Diachi.ReadOnly = true;
            this.col_Diachi.Width = 160;
            // 
            // col_Old
            // 
            this.col_Old.DataPropertyName = "OLD";
            this.col_Old.HeaderText = "OLD file";
            this.col_Old.Name = "col_Old";
            this.col_Old.ReadOnly = true;
            this.col_Old.Visible = false;
            // 
            // den
            // 
            this.den.CustomFormat = "dd/MM/yyyy";
            this.den.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.den.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.den.Location = new System.Drawing.Point(230, 6);
            this.den.Name = "den";
            this.den.Size = new System.Drawing.Size(84, 21);
            this.den.TabIndex = 24;
            // 
            // tu
            // 
            this.tu.CustomFormat = "dd/MM/yyyy";
            this.tu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tu.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tu.Location = new System.Drawing.Point(90, 6);
            this.tu.Name = "tu";
            this.tu.Size = new System.Drawing.Size(88, 21);
            this.tu.TabIndex = 22;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(192, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 23);
            this.label6.TabIndex = 23;
            this.label6.Text = "đến:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(31, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 23);
            this.label7.TabIndex = 21;
            this.label7.Text = "Từ ngày:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.BackColor = System.Drawing.Color.Blue;
            this.chkAll.Location = new System.Drawing.Point(50, 6);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(15, 14);
            this.chkAll.TabIndex = 1;
            this.chkAll.UseVisualStyleBackColor = false;
            this.chkAll.Click += new System.EventHandler(this.chkAll_Click);
            // 
            // his_LabelX4
            // 
            this.his_LabelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.his_LabelX4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.his_LabelX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.his_LabelX4.IsNotNull = false;
            this.his_LabelX4.Location = new System.Drawing.Point(359, 46);
            this.his_LabelX4.Name = "his_LabelX4";
            this.his_LabelX4.Size = new System.Drawing.Size(78, 25);
            this.his_LabelX4.TabIndex = 25;
            this.his_LabelX4.Text = "Server lưu trữ: ";
            this.his_LabelX4.TextAlignment = System.Drawing.StringAlignment.Far;
            this.his_LabelX4.Click += new System.EventHandler(this.his_LabelX4_Click);
            // 
            // bntScan
            // 
            this.bntScan.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bntScan.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.bntScan.Enabled = false;
            this.bntScan.Location = new System.Drawing.Point(519, 75);
            this.bntScan.Name = "bntScan";
            this.bntScan.Size = new System.Drawing.Size(70, 21);
            this.bntScan.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bntScan.TabIndex = 28;
            this.bntScan.Text = "Scan";
            this.bntScan.Click += new System.EventHandler(this.bntScan_Click);
            // 
            // his_LabelX5
            // 
            this.his_LabelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.his_LabelX5.IsNotNull = false;
            this.his_LabelX5.Location = new System.Drawing.Point(359, 71);
            this.his_LabelX5.Name = "his_LabelX5";
            this.his_LabelX5.Size = new System.Drawing.Size(78, 25);
            this.his_LabelX5.TabIndex = 27;
            this.his_LabelX5.Text = "Đính kèm: ";
            this.his_LabelX5.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // CboDuongdan
            // 
            this.CboDuongdan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CboDuongdan.DisplayMember = "Text";
            this.CboDuongdan.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CboDuongdan.Enabled = false;
            this.CboDuongdan.FormattingEnabled = true;
            this.CboDuongdan.ItemHeight = 14;
            this.CboDuongdan.Location = new System.Drawing.Point(443, 52);
            this.CboDuongdan.Name = "CboDuongdan";
            this.CboDuongdan.Size = new System.Drawing.Size(397, 20);
            this.CboDuongdan.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.CboDuongdan.TabIndex = 29;
            // 
            // frm_DinhKem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(848, 483);
            this.Name = "frm_DinhKem";
            this.Text = "Đính kèm file";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frm_DinhKem_Load);
            this.pnlButton.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.pnlControl2.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DtNgayVV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDinhKem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DateTimePicker den;
        private System.Windows.Forms.DateTimePicker tu;
        private his_TextboxX txtMaBN;
        private his_ButtonX2 btnFile;
        private his_LabelX lblMaBN;
        private his_TextboxX txtTenBN;
        private his_LabelX lblTenBN;
        private usc_SelectBox slbTenKP;
        private his_LabelX lblTenKP;
        private his_DateTimeInput DtNgayVV;
        private his_LabelX lblNgayVaoVien;
        private his_TextboxX txtTuoi;
        private his_LabelX his_LabelX1;
        private his_TextboxX txtGtinh;
        private his_LabelX his_LabelX2;
        private his_TextboxX txtDchi;
        private his_LabelX his_LabelX3;
        private his_ButtonX2 btntonghop;
        private  his_DataGridView dgvDinhKem;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chkAll;
        private his_LabelX his_LabelX4;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn Edit;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn btnRun;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn btnDownload;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_MaBN;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_TenBN;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_TenFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_TenKP;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_NgayVaoVien;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_NamSinh;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_GioiTinh;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Diachi;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Old;
        private his_LabelX his_LabelX5;
        private his_ButtonX2 bntScan;
        private his_ComboboxX CboDuongdan;
    }
}
