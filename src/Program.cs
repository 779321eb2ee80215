using Common;
using System;
using System.Windows.Forms;

namespace SimplePackingDesktop
{
    public static class Program
    {
        /// <summary>The project, loaded once per process by the work screen.</summary>
        public static Project Project { get; set; }

        /// <summary>The marking module.</summary>
        public static global::HonestSign.HonestSignModule HonestSign { get; } = new global::HonestSign.HonestSignModule();

        [STAThread]
        public static void Main()
        {
            BSLogs.Logger.LogFileName = () => Settings.Instance.LogFileName;
            // Written with its defaults on first use, so that the file is there to be edited.
            _ = WorkStatusSettings.Instance;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
