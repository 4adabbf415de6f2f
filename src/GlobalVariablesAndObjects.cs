using System.Collections.Generic;
using System.Data;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>What the screens share while the program runs: the shareholder worked on, the description of the
    /// tables the lists show, and the report chosen to print.</summary>
    public static class GlobalVariablesAndObjects
    {
        /// <summary>The shareholder being worked on (none until a screen sets it).</summary>
        public static stockholder CurrentActiveStockHolder { get; set; }

        private static DataSet baseTables;

        /// <summary>The columns of the tables the lists show: a table per enTableName, a row per column (FieldName, Caption).</summary>
        public static DataSet dsBaseTable
        {
            get
            {
                if (baseTables == null)
                {
                    var stockholders = new DataTable(Utilities.enTableName.Stockholders.ToString());
                    stockholders.Columns.Add("FieldName");
                    stockholders.Columns.Add("Caption");
                    stockholders.Rows.Add("ID", "کد");
                    stockholders.Rows.Add("Fld_NameMember", "نام سهامدار");
                    stockholders.Rows.Add("Fld_FatherName", "نام پدر");
                    stockholders.Rows.Add("Fld_MelliCode", "کد ملی");
                    stockholders.Rows.Add("Fld_Date", "تاریخ");
                    stockholders.Rows.Add("Fld_PhoneMobile", "تلفن همراه");
                    stockholders.Rows.Add("Fld_Address", "نشانی");
                    stockholders.Rows.Add("Fld_Authenticity", "سهام");
                    stockholders.Rows.Add("OwnerPercentage", "درصد مالکیت");
                    baseTables = new DataSet();
                    baseTables.Tables.Add(stockholders);
                }
                return baseTables;
            }
        }

        /// <summary>The report to print and the viewer it is shown in.</summary>
        public static string currentReport { get; set; }
        public static string currentReportViewer { get; set; }

        public static class reportStore
        {
            public const string StockHolder = "سهامداران";
        }

        public static class reportViewerStore
        {
            public const string StockHolder = "StockHolder";
        }
    }

    /// <summary>Prints or previews the chosen report (GlobalVariablesAndObjects.currentReport) with the rows given.</summary>
    public static class printReports
    {
        public static List<stockholder> ListStockHolderS { get; set; }

        public static void PreviewReport()
        {
            using (var report = Report())
                report.ShowPreviewDialog();
        }

        public static void PrintReport()
        {
            using (var report = Report())
                report.Print();
        }

        private static DevExpress.XtraReports.UI.XtraReport Report()
        {
            return new DevExpress.XtraReports.UI.XtraReport { DisplayName = GlobalVariablesAndObjects.currentReport, DataSource = ListStockHolderS };
        }
    }
}
