namespace AttachFile
{
    partial class frm_ServerLuuHinh
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_ServerLuuHinh));
            this.txtMayChu = new E00_Control.his_TextboxX();
            this.lblMayChu = new E00_Control.his_LabelX(this.components);
            this.lblTenDangNhap = new E00_Control.his_LabelX(this.components);
            this.lblMatKhau = new E00_Control.his_LabelX(this.components);
            this.txtTenDangNhap = new E00_Control.his_TextboxX();
            this.txtMatKhau = new E00_Control.his_TextboxX();
            this.dgvDanhSach = new E00_Control.his_DataGridView();
            this.lblGhiChu = new E00_Control.his_LabelX(this.components);
            this.txtGhiChu = new E00_Control.his_TextboxX();
            this.lblSuDung = new E00_Control.his_LabelX(this.components);
            this.swbSuDung = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.lblTenMayChu = new E00_Control.his_LabelX(this.components);
            this.txtTenMayChu = new E00_Control.his_TextboxX();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBtnSua = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.colBtnXoa = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.colMayChu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTenMayChu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTenDangNhap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMatKhau = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGhiChu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSuDung = new DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
            this.pnlButton.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.pnlControl2.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDanhSach)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCount
            // 
            this.lblCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // txtTimKiem
            // 
            this.txtTimKiem.Border.Class = "TextBoxBorder";
            this.txtTimKiem.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTimKiem.TabIndex = 7;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Location = new System.Drawing.Point(2, 135);
            // 
            // lblKetQua
            // 
            this.lblKetQua.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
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
            this.pnlControl2.Controls.Add(this.swbSuDung);
            this.pnlControl2.Controls.Add(this.lblMatKhau);
            this.pnlControl2.Controls.Add(this.lblTenDangNhap);
            this.pnlControl2.Controls.Add(this.lblSuDung);
            this.pnlControl2.Controls.Add(this.lblGhiChu);
            this.pnlControl2.Controls.Add(this.lblTenMayChu);
            this.pnlControl2.Controls.Add(this.lblMayChu);
            this.pnlControl2.Controls.Add(this.txtMatKhau);
            this.pnlControl2.Controls.Add(this.txtTenDangNhap);
            this.pnlControl2.Controls.Add(this.txtGhiChu);
            this.pnlControl2.Controls.Add(this.txtTenMayChu);
            this.pnlControl2.Controls.Add(this.txtMayChu);
            this.pnlControl2.Size = new System.Drawing.Size(1016, 80);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.dgvDanhSach);
            this.pnlMain.Location = new System.Drawing.Point(2, 163);
            this.pnlMain.Size = new System.Drawing.Size(1016, 335);
            // 
            // txtMayChu
            // 
            this.txtMayChu.BackColor = System.Drawing.Color.White;
            this.txtMayChu.Border.Class = "TextBoxBorder";
            this.txtMayChu.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMayChu.Location = new System.Drawing.Point(116, 11);
            this.txtMayChu.Name = "txtMayChu";
            this.txtMayChu.Size = new System.Drawing.Size(154, 20);
            this.txtMayChu.TabIndex = 1;
            // 
            // lblMayChu
            // 
            this.lblMayChu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMayChu.IsNotNull = true;
            this.lblMayChu.Location = new System.Drawing.Point(55, 8);
            this.lblMayChu.Name = "lblMayChu";
            this.lblMayChu.Size = new System.Drawing.Size(55, 23);
            this.lblMayChu.TabIndex = 1;
            this.lblMayChu.Text = "Máy chủ:<span style=\"margin:0px 0px 0px 0px;\"><font color=\"#ED1C24\">*</font></span>";
            this.lblMayChu.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblTenDangNhap
            // 
            this.lblTenDangNhap.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTenDangNhap.IsNotNull = false;
            this.lblTenDangNhap.Location = new System.Drawing.Point(303, 8);
            this.lblTenDangNhap.Name = "lblTenDangNhap";
            this.lblTenDangNhap.Size = new System.Drawing.Size(99, 23);
            this.lblTenDangNhap.TabIndex = 1;
            this.lblTenDangNhap.Text = "Tên đăng nhập:";
            this.lblTenDangNhap.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblMatKhau
            // 
            this.lblMatKhau.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMatKhau.IsNotNull = false;
            this.lblMatKhau.Location = new System.Drawing.Point(303, 34);
            this.lblMatKhau.Name = "lblMatKhau";
            this.lblMatKhau.Size = new System.Drawing.Size(99, 23);
            this.lblMatKhau.TabIndex = 1;
            this.lblMatKhau.Text = "Mật khẩu:";
            this.lblMatKhau.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtTenDangNhap
            // 
            this.txtTenDangNhap.BackColor = System.Drawing.Color.White;
            this.txtTenDangNhap.Border.Class = "TextBoxBorder";
            this.txtTenDangNhap.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTenDangNhap.Location = new System.Drawing.Point(408, 11);
            this.txtTenDangNhap.Name = "txtTenDangNhap";
            this.txtTenDangNhap.Size = new System.Drawing.Size(154, 20);
            this.txtTenDangNhap.TabIndex = 3;
            // 
            // txtMatKhau
            // 
            this.txtMatKhau.BackColor = System.Drawing.Color.White;
            this.txtMatKhau.Border.Class = "TextBoxBorder";
            this.txtMatKhau.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMatKhau.Location = new System.Drawing.Point(408, 37);
            this.txtMatKhau.Name = "txtMatKhau";
            this.txtMatKhau.Size = new System.Drawing.Size(154, 20);
            this.txtMatKhau.TabIndex = 4;
            this.txtMatKhau.UseSystemPasswordChar = true;
            // 
            // dgvDanhSach
            // 
            this.dgvDanhSach.AllowUserToAddRows = false;
            this.dgvDanhSach.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvDanhSach.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDanhSach.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.5F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDanhSach.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDanhSach.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDanhSach.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colBtnSua,
            this.colBtnXoa,
            this.colMayChu,
            this.colTenMayChu,
            this.colTenDangNhap,
            this.colMatKhau,
            this.colGhiChu,
            this.colSuDung});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDanhSach.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDanhSach.GridColor = System.Drawing.Color.Thistle;
            this.dgvDanhSach.Location = new System.Drawing.Point(0, 0);
            this.dgvDanhSach.MultiSelect = false;
            this.dgvDanhSach.Name = "dgvDanhSach";
            this.dgvDanhSach.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDanhSach.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvDanhSach.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDanhSach.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDanhSach.Size = new System.Drawing.Size(1016, 335);
            this.dgvDanhSach.TabIndex = 8;
            this.dgvDanhSach.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDanhSach_CellClick);
            this.dgvDanhSach.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvDanhSach_CellFormatting);
            this.dgvDanhSach.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvDanhSach_RowPostPaint);
            this.dgvDanhSach.SelectionChanged += new System.EventHandler(this.dgvDanhSach_SelectionChanged);
            // 
            // lblGhiChu
            // 
            this.lblGhiChu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblGhiChu.IsNotNull = false;
            this.lblGhiChu.Location = new System.Drawing.Point(623, 8);
            this.lblGhiChu.Name = "lblGhiChu";
            this.lblGhiChu.Size = new System.Drawing.Size(99, 23);
            this.lblGhiChu.TabIndex = 1;
            this.lblGhiChu.Text = "Ghi chú:";
            this.lblGhiChu.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.BackColor = System.Drawing.Color.White;
            this.txtGhiChu.Border.Class = "TextBoxBorder";
            this.txtGhiChu.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtGhiChu.Location = new System.Drawing.Point(728, 11);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.Size = new System.Drawing.Size(154, 20);
            this.txtGhiChu.TabIndex = 5;
            // 
            // lblSuDung
            // 
            this.lblSuDung.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSuDung.IsNotNull = false;
            this.lblSuDung.Location = new System.Drawing.Point(623, 34);
            this.lblSuDung.Name = "lblSuDung";
            this.lblSuDung.Size = new System.Drawing.Size(99, 23);
            this.lblSuDung.TabIndex = 1;
            this.lblSuDung.Text = "Sử dụng:";
            this.lblSuDung.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // swbSuDung
            // 
            this.swbSuDung.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.swbSuDung.Location = new System.Drawing.Point(728, 37);
            this.swbSuDung.Name = "swbSuDung";
            this.swbSuDung.OffText = "KHÔNG";
            this.swbSuDung.OnText = "CÓ";
            this.swbSuDung.Size = new System.Drawing.Size(75, 22);
            this.swbSuDung.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.swbSuDung.TabIndex = 6;
            this.swbSuDung.Click += new System.EventHandler(this.swbSuDung_Click);
            // 
            // lblTenMayChu
            // 
            this.lblTenMayChu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTenMayChu.IsNotNull = true;
            this.lblTenMayChu.Location = new System.Drawing.Point(35, 34);
            this.lblTenMayChu.Name = "lblTenMayChu";
            this.lblTenMayChu.Size = new System.Drawing.Size(75, 23);
            this.lblTenMayChu.TabIndex = 1;
            this.lblTenMayChu.Text = "Tên máy chủ:<font color=\"#ED1C24\">*</font>";
            this.lblTenMayChu.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtTenMayChu
            // 
            this.txtTenMayChu.BackColor = System.Drawing.Color.White;
            this.txtTenMayChu.Border.Class = "TextBoxBorder";
            this.txtTenMayChu.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTenMayChu.Location = new System.Drawing.Point(116, 37);
            this.txtTenMayChu.Name = "txtTenMayChu";
            this.txtTenMayChu.Size = new System.Drawing.Size(154, 20);
            this.txtTenMayChu.TabIndex = 2;
            // 
            // colID
            // 
            this.colID.HeaderText = "ID";
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            this.colID.Visible = false;
            // 
            // colBtnSua
            // 
            this.colBtnSua.HeaderText = "";
            this.colBtnSua.Image = ((System.Drawing.Image)(resources.GetObject("colBtnSua.Image")));
            this.colBtnSua.Name = "colBtnSua";
            this.colBtnSua.ReadOnly = true;
            this.colBtnSua.Text = null;
            this.colBtnSua.Width = 40;
            // 
            // colBtnXoa
            // 
            this.colBtnXoa.HeaderText = "";
            this.colBtnXoa.Image = ((System.Drawing.Image)(resources.GetObject("colBtnXoa.Image")));
            this.colBtnXoa.Name = "colBtnXoa";
            this.colBtnXoa.ReadOnly = true;
            this.colBtnXoa.Text = null;
            this.colBtnXoa.Width = 40;
            // 
            // colMayChu
            // 
            this.colMayChu.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colMayChu.HeaderText = "Máy chủ";
            this.colMayChu.Name = "colMayChu";
            this.colMayChu.ReadOnly = true;
            this.colMayChu.Width = 86;
            // 
            // colTenMayChu
            // 
            this.colTenMayChu.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colTenMayChu.HeaderText = "Tên máy";
            this.colTenMayChu.Name = "colTenMayChu";
            this.colTenMayChu.ReadOnly = true;
            this.colTenMayChu.Width = 88;
            // 
            // colTenDangNhap
            // 
            this.colTenDangNhap.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colTenDangNhap.HeaderText = "Tên đăng nhập";
            this.colTenDangNhap.Name = "colTenDangNhap";
            this.colTenDangNhap.ReadOnly = true;
            this.colTenDangNhap.Width = 118;
            // 
            // colMatKhau
            // 
            this.colMatKhau.HeaderText = "Mật khẩu";
            this.colMatKhau.Name = "colMatKhau";
            this.colMatKhau.ReadOnly = true;
            this.colMatKhau.Visible = false;
            // 
            // colGhiChu
            // 
            this.colGhiChu.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colGhiChu.HeaderText = "Ghi chú";
            this.colGhiChu.Name = "colGhiChu";
            this.colGhiChu.ReadOnly = true;
            // 
            // colSuDung
            // 
            this.colSuDung.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colSuDung.Checked = true;
            this.colSuDung.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.colSuDung.CheckValue = "N";
            this.colSuDung.HeaderText = "Sử dụng";
            this.colSuDung.Name = "colSuDung";
            this.colSuDung.ReadOnly = true;
            this.colSuDung.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSuDung.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colSuDung.Width = 80;
            // 
            // frm_ServerLuuHinh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1020, 500);
            this.KeyPreview = true;
            this.Name = "frm_Server1";
            this.Text = "Danh mục máy chủ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frm_Server1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm_Server1_KeyDown);
            this.pnlButton.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.pnlControl2.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDanhSach)).EndInit();
            this.ResumeLayout(false);

        }

        private E00_Control.his_TextboxX txtMayChu;
        private E00_Control.his_LabelX lblMayChu;
        private E00_Control.his_LabelX lblMatKhau;
        private E00_Control.his_LabelX lblTenDangNhap;
        private E00_Control.his_TextboxX txtMatKhau;
        private E00_Control.his_TextboxX txtTenDangNhap;
        private E00_Control.his_DataGridView dgvDanhSach;
        private E00_Control.his_LabelX lblGhiChu;
        private E00_Control.his_TextboxX txtGhiChu;
        private DevComponents.DotNetBar.Controls.SwitchButton swbSuDung;
        private E00_Control.his_LabelX lblSuDung;
        private E00_Control.his_LabelX lblTenMayChu;
        private E00_Control.his_TextboxX txtTenMayChu;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn colBtnSua;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn colBtnXoa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMayChu;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTenMayChu;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTenDangNhap;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMatKhau;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGhiChu;
        private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn colSuDung;
    }
}
