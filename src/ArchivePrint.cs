using System.Configuration;
using System.Data;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>The archive query the user works in: its number, the centre it is kept for, and how many centres
    /// the user has.</summary>
    public static class QueryData
    {
        public static int _countr { get; set; }
        public static int QueryID { get; set; }
        public static string ConcourseRegCode { get; set; }
        public static int ConcourseToOshareCode { get; set; }
    }

    /// <summary>The name of the field a question of the screen is about.</summary>
    public static class DialogQuestion
    {
        public static string MyCurrCntrlName { get; set; }
    }

    /// <summary>The servers the program prints through.</summary>
    public static class Serversclass
    {
        /// <summary>The print server's name (setting "PrintServer"), "" when the records print here.</summary>
        public static string GetPrintFactor()
        {
            return ConfigurationManager.AppSettings["PrintServer"] ?? "";
        }
    }

    /// <summary>An archive record's values, shown and printed.</summary>
    public static class ForoshDataBases
    {
        /// <summary>A stored value as the field shows it.</summary>
        public static string GetSLValue(string stored)
        {
            return stored ?? "";
        }

        /// <summary>Prints the record's values under the query's name (preview: in the report window first).</summary>
        public static DialogResult frmPrint4(bool preview, int bayganiId, string queryName)
        {
            DataTable values = DBRoozHeader.Query("SELECT [fk_TxtBoxTypeValue], [tblval] FROM [dbo].[bayganivalue] WHERE [bayganiid] = @p0", bayganiId);
            values.TableName = "bayganivalue";
            var report = new Stubs.Reports.PlainReport { Title = queryName };
            report.AddData(values.TableName, values);
            DataBaseControlers.Class.F_Cost.clsCnfPrintList.Show(report, preview);
            return DialogResult.OK;
        }

        /// <summary>The same print in the other layout.</summary>
        public static DialogResult frmPrint3(bool preview, int bayganiId, string queryName)
        {
            return frmPrint4(preview, bayganiId, queryName);
        }
    }

    /// <summary>The print of an archive record through the print server: this machine prints it itself.</summary>
    public class frmPrintDialogS : Form
    {
        private readonly int bayganiId;
        private readonly string queryName;
        private readonly bool preview;

        public frmPrintDialogS(int bayganiId, int userId, string queryName, string printerName, bool preview)
        {
            this.bayganiId = bayganiId;
            this.queryName = queryName;
            this.preview = preview;
        }

        /// <summary>What went wrong, "" when the record printed.</summary>
        public string Message { get; private set; } = "";

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            DialogResult = ForoshDataBases.frmPrint4(preview, bayganiId, queryName);
        }
    }
}
