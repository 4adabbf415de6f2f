using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>
    /// The program's start: the splash frmStart while the database opens, the login, then the MDI main window.
    /// </summary>
    public static class Program
    {
        /// <summary>The user who logged in, with his company and fiscal year.</summary>
        public static user User;

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            OpenDatabase();
            Global.gLoginForm = new frmLogin();
            if (Global.gLoginForm.ShowDialog() == DialogResult.OK)
                Application.Run(Start(StaticVariables.clsSettings.UserName, StaticVariables.clsSettings.Password));
        }

        /// <summary>
        /// Shows the splash while the database opens; a first start creates it with its first rows.
        /// </summary>
        public static void OpenDatabase()
        {
            using (var splash = new frmStart { LabelText = "در حال بارگذاری ...", FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.CenterScreen })
            {
                splash.Show();
                splash.RefreshLabel(10);
                Application.DoEvents();
                LinqDataBaseDataContext.OpenDatabase();
                splash.RefreshLabel(100);
            }
        }

        /// <summary>
        /// Logs the user in and returns the main window, set as Global.gMainForm; null when the user name or
        /// the password is wrong.
        /// </summary>
        public static frmMainDefualt Start(string userName, string password)
        {
            using (var db = new LinqDataBaseDataContext())
                User = db.Login(userName, password);
            if (User == null)
                return null;
            Global.gMainForm = new frmMainDefualt();
            Global.gMainForm.Text = string.Format("Elsanex - {0} {1} ({2}) - {3} {4} - سال مالی {5}",
                User.Name, User.Family, User.user_name, User.Moassese_Name, User.Branch_Name, User.year_id);
            return Global.gMainForm;
        }

        /// <summary>The language the program's texts are in.</summary>
        public static string LanguageDescription = "فارسی";

        /// <summary>Whether the goods of the invoices go through warehouses (the database holds warehouses).</summary>
        public static bool HavActiveAnbar()
        {
            using (var db = new LinqDataBaseDataContext())
                return db.Anbars.Any();
        }

        /// <summary>The font whose glyphs the screens' bar buttons show as their symbols.</summary>
        public static System.Drawing.Font Ks { get; } = new System.Drawing.Font("Tahoma", 12f);

        /// <summary>Where screens write the errors they catch.</summary>
        public static readonly ErrHandle errHandle = new ErrHandle();

        /// <summary>Which vouchers the accounting screens work on: all of them.</summary>
        public static DataBaseControlers.DorehControlMode CurrentModeHesabdary = DataBaseControlers.DorehControlMode.AllMode;

        /// <summary>The folder of the pictures the screens save (beside the database, in the user's application data).</summary>
        public static string PicPath
        {
            get { return System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Elsanex", "Pictures"); }
        }
    }

    /// <summary>Writes a caught error, with where it came from, to the program's log.</summary>
    public class ErrHandle
    {
        public void WriteError(string message, string source)
        {
            Utilities.LogManager.AddToExceptionLog(message, source);
        }
    }
}
