using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using E00_Control;

namespace E00_ControlNew
{
    public delegate void EventHandler(object sender, EventArgs e);

    /// <summary>
    /// A code box and a name box over a table (his_ColMa and his_ColTen, else its first two
    /// columns). Typing in the name box lists the matching rows; choosing one, or typing a known
    /// code, fills both boxes and raises HisSelectChange.
    /// </summary>
    public class usc_SelectBox : UserControl
    {
        public his_TextboxX txtMa;
        public his_TextboxX txtTen;
        private readonly Label _lblMa = new Label { TextAlign = ContentAlignment.MiddleLeft };
        private readonly ListBox _lstChon = new ListBox { Visible = false, IntegralHeight = false };
        private DataTable _dataSource;
        private int _lblWidth, _txtWidth;

        public event EventHandler HisSelectChange;

        public usc_SelectBox()
        {
            txtMa = new his_TextboxX();
            txtTen = new his_TextboxX();
            Controls.AddRange(new Control[] { _lblMa, txtMa, txtTen });
            txtMa.Leave += (sender, e) =>
            {
                var row = FindRow(txtMa.Text);
                if (row != null) Choose(row);
            };
            txtTen.TextChanged += (sender, e) => { if (txtTen.Focused) ShowList(); };
            txtTen.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Down && _lstChon.Visible && _lstChon.Items.Count > 0) _lstChon.Focus();
                if (e.KeyCode == Keys.Return && _lstChon.Visible && _lstChon.Items.Count > 0) Choose(((DataRowView)_lstChon.Items[0]).Row);
            };
            _lstChon.Click += (sender, e) => ChooseSelected();
            _lstChon.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Return) ChooseSelected(); };
            txtTen.Leave += (sender, e) => { if (!_lstChon.Focused) _lstChon.Visible = false; };
            his_ShowCount = 10;
            his_lblText = "Mã:";
        }

        public DataTable DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; _lstChon.Visible = false; }
        }

        public string his_ColMa { get; set; }
        public string his_ColTen { get; set; }
        /// <summary>The most rows the list shows.</summary>
        public int his_ShowCount { get; set; }
        public bool his_AddNew { get; set; }
        public float his_FontSize { get; set; }
        public bool his_lblTitle1_Bold { get; set; }
        public string his_lblTitle1_text { get; set; }
        public bool his_lblTitle1_Visible { get; set; }
        public int his_lblTitle1_Width { get; set; }
        public int his_TabLocation { get; set; }
        public bool his_XoaMa { get; set; }

        public string his_lblText
        {
            get { return _lblMa.Text; }
            set { _lblMa.Text = value; }
        }

        public bool his_lblVisible
        {
            get { return _lblMa.Visible; }
            set { _lblMa.Visible = value; PerformLayout(); }
        }

        public int his_lblWidth
        {
            get { return _lblWidth; }
            set { _lblWidth = value; PerformLayout(); }
        }

        /// <summary>The code box's width; 0 gives it a quarter of the control.</summary>
        public int his_txtWidth
        {
            get { return _txtWidth; }
            set { _txtWidth = value; PerformLayout(); }
        }

        public bool his_TenReadonly
        {
            get { return txtTen.ReadOnly; }
            set { txtTen.ReadOnly = value; }
        }

        public bool his_TenVisible
        {
            get { return txtTen.Visible; }
            set { txtTen.Visible = value; PerformLayout(); }
        }

        /// <summary>Puts the code and name of the row with this code in the boxes.</summary>
        public void SetTenByMa(string ma)
        {
            var row = FindRow(ma);
            txtMa.Text = row == null ? ma : Convert.ToString(row[ColMa]);
            txtTen.Text = row == null ? "" : Convert.ToString(row[ColTen]);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var left = 0;
            if (_lblMa.Visible)
            {
                _lblMa.SetBounds(0, 0, _lblWidth > 0 ? _lblWidth : 30, Height);
                left = _lblMa.Width;
            }
            var codeWidth = _txtWidth > 0 ? _txtWidth : (Width - left) / 4;
            txtMa.SetBounds(left, 0, txtTen.Visible ? codeWidth : Width - left, Height);
            txtTen.SetBounds(left + codeWidth + 2, 0, Math.Max(0, Width - left - codeWidth - 2), Height);
        }

        private string ColMa
        {
            get { return string.IsNullOrEmpty(his_ColMa) ? _dataSource.Columns[0].ColumnName : his_ColMa; }
        }

        private string ColTen
        {
            get { return string.IsNullOrEmpty(his_ColTen) ? _dataSource.Columns[1].ColumnName : his_ColTen; }
        }

        private DataRow FindRow(string ma)
        {
            return _dataSource == null ? null
                : _dataSource.Rows.Cast<DataRow>().FirstOrDefault(row => Convert.ToString(row[ColMa]) == ma);
        }

        /// <summary>Lists, below the boxes, the rows whose code or name holds the typed text.</summary>
        private void ShowList()
        {
            var form = FindForm();
            if (_dataSource == null || form == null) return;
            var text = txtTen.Text.Trim().ToLower();
            var view = new DataView(_dataSource);
            var rows = view.Cast<DataRowView>().Where(row => Convert.ToString(row[ColTen]).ToLower().Contains(text)
                || Convert.ToString(row[ColMa]).ToLower().Contains(text)).Take(his_ShowCount).ToArray();
            _lstChon.DisplayMember = ColTen;
            _lstChon.Items.Clear();
            _lstChon.Items.AddRange(rows);
            if (_lstChon.Parent != form) form.Controls.Add(_lstChon);
            var location = form.PointToClient(txtTen.PointToScreen(new Point(0, txtTen.Height)));
            _lstChon.SetBounds(location.X, location.Y, txtTen.Width, Math.Max(1, rows.Length) * _lstChon.ItemHeight + 4);
            _lstChon.Visible = rows.Length > 0;
            _lstChon.BringToFront();
        }

        private void ChooseSelected()
        {
            if (_lstChon.SelectedItem != null) Choose(((DataRowView)_lstChon.SelectedItem).Row);
        }

        private void Choose(DataRow row)
        {
            txtMa.Text = Convert.ToString(row[ColMa]);
            txtTen.Text = Convert.ToString(row[ColTen]);
            _lstChon.Visible = false;
            if (HisSelectChange != null) HisSelectChange(this, EventArgs.Empty);
        }
    }
}
