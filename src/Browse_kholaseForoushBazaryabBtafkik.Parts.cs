using System;
using System.Drawing;
using System.Linq;
using DataBaseControlers;

namespace Elsanex
{
    // The members of the visitors' sales summary per street that its own file uses and doesn't declare.
    public partial class Browse_kholaseForoushBazaryabBtafkik
    {
        /// <summary>The user the report is for, and the key its shortcuts are kept under.</summary>
        private user currentUsers;
        private string CommandKey;

        private void ShowException(Exception ex)
        {
            ShowError(ex);
        }

        /// <summary>The help of the screen: none is kept on this machine.</summary>
        private void ShowHelpForm(string title)
        {
        }
    }

    /// <summary>The images of the screens' bar buttons (blank placeholders, 32 by 32).</summary>
    public static class UI_Pics
    {
        private static Bitmap Blank() => new Bitmap(32, 32);
        public static Bitmap Print32Pic => Blank();
        public static Bitmap Cancel32Pic => Blank();
        public static Bitmap Home32Pic => Blank();
        public static Bitmap End32Pic => Blank();
        public static Bitmap Find32Pic => Blank();
        public static Bitmap ShortUp32Pic => Blank();
        public static Bitmap CheckCircle32Pic => Blank();
        public static Bitmap CheckAll32Pic => Blank();
        public static Bitmap CheckReverse32Pic => Blank();
        public static Bitmap helpForm32Pic => Blank();
    }

    /// <summary>The name of a warehouse (store) by its code; "" when there is none.</summary>
    public static class esmAnbar
    {
        public static string getEsmAnbar(int code)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<store>().Where(s => s.Code == code).Select(s => s.Name).FirstOrDefault() ?? "";
        }
    }

    /// <summary>The title of an account by its code; "" when there is none.</summary>
    public static class esmHesab
    {
        public static string getEsmHesab(decimal code)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.viewhesabs.Where(h => h.code == code).Select(h => h.onvan).FirstOrDefault() ?? "";
        }
    }

    /// <summary>The database the screens' shortcut keys are kept for: its name, from the connection string.</summary>
    public static class DBConnectionClass
    {
        public static string DBCode()
        {
            return new System.Data.Common.DbConnectionStringBuilder { ConnectionString = LinqDataBaseDataContext.ConnectionString ?? "" }
                .TryGetValue("Data Source", out var source) ? System.IO.Path.GetFileNameWithoutExtension(Convert.ToString(source)) + "." : "";
        }
    }

    /// <summary>The report printing of a screen: the report's definition file.</summary>
    public class Rpt_PrintManager
    {
        public string ReportName { get; set; }
    }

    /// <summary>Reads a report definition (RDLC) into a local report (the report stand-in shows its parameters and data).</summary>
    public static class UPTran
    {
        public static Microsoft.Reporting.WinForms.LocalReport GetRdlc(string path)
        {
            return new Microsoft.Reporting.WinForms.LocalReport { ReportPath = path };
        }
    }
}
