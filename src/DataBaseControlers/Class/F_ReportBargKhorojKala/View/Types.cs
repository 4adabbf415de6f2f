using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers.Class.F_ReportBargKhorojKala.View
{
    /// <summary>A row of a saved goods exit slip report (table dbo.ViewReportBargKhorojKala): the report's number, the
    /// account and invoice it lists and the floating level title it is under; Jam, PersonalName and dtpSelected carry what
    /// the dialog adds to a row.</summary>
    [Table(Name = "dbo.ViewReportBargKhorojKala")]
    public partial class ClsViewReportBargKhorojKala
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int ReportID { get; set; }
        [Column] public decimal PersonalCode { get; set; }
        [Column] public string FactorCode { get; set; }
        [Column] public string FactorDate { get; set; }
        [Column] public string FactorTaDate { get; set; }
        [Column] public int CodeTitleA { get; set; }
        [Column] public string TitleAb { get; set; }
        public string PersonalName { get; set; }
        public decimal Jam { get; set; }
        public DataTable dtpSelected { get; set; }

        /// <summary>Whether the invoice's day is within the bounds (eight digits or yyyy/mm/dd; an empty bound: none).</summary>
        public bool InDays(string from, string to)
        {
            string day = (FactorDate ?? "").Replace("/", "");
            return (string.IsNullOrEmpty(from) || string.CompareOrdinal(day, from.Replace("/", "")) >= 0)
                && (string.IsNullOrEmpty(to) || string.CompareOrdinal(day, to.Replace("/", "")) <= 0);
        }

        /// <summary>The rows as a table of their saved columns.</summary>
        public static DataTable ToTable(IEnumerable<ClsViewReportBargKhorojKala> rows)
        {
            var table = new DataTable(typeof(ClsViewReportBargKhorojKala).Name);
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("ReportID", typeof(int));
            table.Columns.Add("PersonalCode", typeof(decimal));
            table.Columns.Add("FactorCode", typeof(string));
            table.Columns.Add("FactorDate", typeof(string));
            table.Columns.Add("FactorTaDate", typeof(string));
            table.Columns.Add("CodeTitleA", typeof(int));
            table.Columns.Add("TitleAb", typeof(string));
            foreach (var r in rows)
                table.Rows.Add(r.ID, r.ReportID, r.PersonalCode, r.FactorCode, r.FactorDate, r.FactorTaDate, r.CodeTitleA, r.TitleAb);
            return table;
        }
    }

    /// <summary>The saved exit slip reports as loaded: how many rows there are.</summary>
    public partial class ViewReportBargKhorojKala
    {
        public static int RecordCount { get; set; }

        /// <summary>Reads the saved rows' count from the database of the connection string.</summary>
        public static void GetData(string connectionString)
        {
            using (var db = new LinqDataBaseDataContext())
                RecordCount = db.GetTable<ClsViewReportBargKhorojKala>().Count();
        }
    }
}
