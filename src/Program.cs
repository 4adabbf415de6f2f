using System;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>
    /// The program's start: the splash frmStart while the program loads, then the MDI main window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(Start());
        }

        /// <summary>
        /// Shows the splash while the program loads and returns the main window, set as Global.gMainForm.
        /// </summary>
        public static frmMainDefualt Start()
        {
            using (var splash = new frmStart { LabelText = "در حال بارگذاری ..." })
            {
                splash.Show();
                splash.RefreshLabel(10);
                Global.gMainForm = new frmMainDefualt();
                splash.RefreshLabel(100);
            }
            return Global.gMainForm;
        }
    }
}
