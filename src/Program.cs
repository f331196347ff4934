using System;
using System.Windows.Forms;

namespace AttachFile
{
    static class Program
    {
        /// <summary>Opens the attachments screen; with "server", the storage servers screen.</summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(args.Length > 0 && args[0] == "server" ? (Form)new frm_ServerLuuHinh() : new frm_DinhKem());
        }
    }
}
