using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace HIS_Scanner
{
    /// <summary>
    /// Acquires a page from the scanner each time Scan is pressed and saves it, named from the
    /// patient code, in a working folder; GetHinh gives the saved files.
    /// </summary>
    public class frmScanner : Form
    {
        private readonly string _maBN;
        private readonly List<string> _hinh = new List<string>();
        private readonly ListBox lstHinh = new ListBox { Location = new Point(12, 12), Size = new Size(300, 160) };
        private readonly Button btnScan = new Button { Text = "Scan", Location = new Point(156, 182), Size = new Size(75, 26) };
        private readonly Button btnDong = new Button { Text = "Đóng", Location = new Point(237, 182), Size = new Size(75, 26), DialogResult = DialogResult.OK };

        public frmScanner(string maBN)
        {
            _maBN = maBN;
            Text = "Scan";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(324, 220);
            Controls.AddRange(new Control[] { lstHinh, btnScan, btnDong });
            CancelButton = btnDong;
            btnScan.Click += btnScan_Click;
        }

        /// <summary>The paths of the saved pages in scan order, or null when none was saved.</summary>
        public string[] GetHinh()
        {
            return _hinh.Count == 0 ? null : _hinh.ToArray();
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            var image = new WIA.CommonDialog().ShowAcquireImage();
            if (image == null) return;
            var folder = Path.Combine(Path.GetTempPath(), "HIS_Scanner");
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, string.Format("{0}_{1:yyyyMMddHHmmss}_{2}.{3}", _maBN, DateTime.Now, _hinh.Count + 1, image.FileExtension));
            image.SaveFile(path);
            _hinh.Add(path);
            lstHinh.Items.Add(Path.GetFileName(path));
        }
    }
}
