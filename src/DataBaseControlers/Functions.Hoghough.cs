using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers.Class.F_TaxStuff;
using Microsoft.Reporting.WinForms;
using Utilities;

namespace DataBaseControlers
{
    /// <summary>The tax office's goods and service codes (dbo.TaxStuff), read and written on the database the connection string names.</summary>
    public static class TFListTaxStuff
    {
        /// <summary>Every code, in code order.</summary>
        public static List<clsListTaxStuff> GetListTaxStuffs(string connectionString)
        {
            using (var db = new LinqDataBaseDataContext(connectionString))
                return db.GetTable<TaxStuff>().OrderBy(t => t.ID).ToList().Select(t => new clsListTaxStuff
                { ID = t.ID, DescriptionOfID = t.DescriptionOfID, Date = t.Date, Type = t.Type, Vat = t.Vat }).ToList();
        }

        /// <summary>Adds the code, or writes it over the code of the same number.</summary>
        public static void InsertTaxStuff(clsListTaxStuff item, string connectionString)
        {
            using (var db = new LinqDataBaseDataContext(connectionString))
            {
                var row = db.GetTable<TaxStuff>().FirstOrDefault(t => t.ID == item.ID);
                if (row == null)
                    db.GetTable<TaxStuff>().InsertOnSubmit(row = new TaxStuff { ID = item.ID });
                row.DescriptionOfID = item.DescriptionOfID;
                row.Date = item.Date;
                row.Type = item.Type;
                row.Vat = item.Vat;
                db.SubmitChanges();
            }
        }

        /// <summary>Deletes every code.</summary>
        public static void TruncateTaxStuff(string connectionString)
        {
            using (var db = new LinqDataBaseDataContext(connectionString))
                db.ExecuteCommand("DELETE FROM [dbo].[TaxStuff]");
        }
    }

    public static class TFDataBase
    {
        /// <summary>Writes what the shared context still holds, after a screen changed the database.</summary>
        public static void CommitAccessFilePerst(user currentUser)
        {
            LinqDataBaseDataContext.CurrentContext.SubmitChanges();
        }
    }

    public static class TFlibrary
    {
        /// <summary>The messages of the tax codes screen; each one's text is the caption stored under its name.</summary>
        public enum TaxStuffSuccessfulEditMessages { Delete, ImportNot, FindFilesSuccess, ImportSuccessful, FindImportFiles }

        public enum ReturnSanadMessages { DoNotFindAnyRecords }

        /// <summary>The tax codes as a report, in a window of its own.</summary>
        public static void ReportTaKhfif4(user currentUser, EnSetrr setrr)
        {
            var viewer = new ReportViewer { Dock = DockStyle.Fill };
            viewer.LocalReport.DataSources.Add(new ReportDataSource("TaxStuff", TFListTaxStuff.GetListTaxStuffs(LinqDataBaseDataContext.ConnectionString)));
            var window = new Form { Text = "کدهای کالا و خدمات مالیاتی", RightToLeft = RightToLeft.Yes, Width = 800, Height = 600 };
            window.Controls.Add(viewer);
            viewer.RefreshReport();
            window.Show();
        }
    }
}

namespace DataBaseControlers
{
    public partial class LinqDataBaseDataContext
    {
        /// <summary>Procedure spp_PrintStructure, run before the daily payroll sheet prints (Browse_SpreadSheettDay gives
        /// 0,0): the rows of the print, each employee's payroll days per cost centre (MarkazRoozHoghough), in employee
        /// and cost centre order, of the employees whose codes lie from the first to the second (0: no bound).</summary>
        public List<MarkazRoozHoghough> spp_PrintStructure(int fromCode, int toCode)
        {
            long code;
            return MarkazRoozHoghoughs.ToList()
                .Where(r => long.TryParse(r.CODE_PRSL, out code) ? (fromCode == 0 || code >= fromCode) && (toCode == 0 || code <= toCode) : fromCode == 0 && toCode == 0)
                .OrderBy(r => long.TryParse(r.CODE_PRSL, out code) ? code : long.MaxValue).ThenBy(r => r.CODE_PRSL).ThenBy(r => r.CODE_MARKAZ).ToList();
        }
    }
}
