// Stand-in for Excel's folder picker (Microsoft.Office.Interop.Excel, Microsoft.Office.Core):
// no Excel here, so the picker is the Windows Forms folder dialog.
using System.Windows.Forms;

namespace Microsoft.Office.Core
{
    public enum MsoFileDialogType { msoFileDialogFolderPicker = 4 }

    public class FileDialog
    {
        public string InitialFileName { get; set; }
        public string ButtonName { get; set; }
        public string[] SelectedItems { get; private set; } = new string[0];

        /// <summary>Returns -1 when a folder is chosen, else 0.</summary>
        public int Show()
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = InitialFileName, Description = ButtonName })
            {
                if (dialog.ShowDialog() != DialogResult.OK) return 0;
                SelectedItems = new[] { dialog.SelectedPath };
                return -1;
            }
        }
    }
}

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Core.FileDialog get_FileDialog(Core.MsoFileDialogType fileDialogType)
        {
            return new Core.FileDialog();
        }
    }
}
