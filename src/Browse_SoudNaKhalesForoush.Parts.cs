using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>The rights on the program's reports, and the site's own interface (none of the customer-specific ones here).</summary>
    public static class ManagementUser
    {
        public enum Reports { SodNaKhalesForoush }

        /// <summary>Whether the user may see the report: every user may look at the reports.</summary>
        public static bool ReportPermission(user currentUser, Reports report)
        {
            return currentUser != null;
        }

        public static void NotAccessWork()
        {
            UserControls.UCMessageBox.Show("شما به این گزارش دسترسی ندارید", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static class HelperInterFace
        {
            public static bool IsInterFaceAbbas { get { return false; } }
            public static bool IsInterFaceShams { get { return false; } }
            public static bool IsInterFaceShamimKish { get { return false; } }
            public static bool IsInterFaceHekmat { get { return false; } }
        }
    }

    /// <summary>The owner (the company) whose database this is.</summary>
    public static class Middle
    {
        public static class UserUnion
        {
            public static int ownerId
            {
                get
                {
                    using (var db = new LinqDataBaseDataContext())
                    {
                        company c = db.companies.FirstOrDefault();
                        return c == null ? 0 : c.ID;
                    }
                }
            }
        }
    }

    /// <summary>The totals row of a report: one row at its foot that sums each number column.</summary>
    public static class CalculatTotal
    {
        public const string TotalCaption = "جمع";

        public static void CalcultorRowfoot(DataView dv)
        {
            if (dv == null || dv.Count == 0)
                return;
            DataTable table = dv.Table;
            DataRow total = table.NewRow();
            foreach (DataColumn column in table.Columns)
            {
                if (column.DataType == typeof(decimal))
                    total[column] = dv.Cast<DataRowView>().Sum(r => r[column.ColumnName] is decimal ? (decimal)r[column.ColumnName] : 0M);
                else if (column.DataType == typeof(string) && total[column] == System.DBNull.Value && column.Ordinal == 1)
                    total[column] = TotalCaption;
            }
            table.Rows.Add(total);
        }
    }

    /// <summary>The notice of a report that found no rows.</summary>
    public class checkGhoseOrder : UserControl
    {
    }

    /// <summary>The report designs of the gross profit: of the warehouse, of purchases, of sales.</summary>
    public static class rprsZarariAnbar { public const string Value = "rprsZarariAnbar"; }

    public static class rprsZarariSharid { public const string Value = "rprsZarariSharid"; }

    public static class rprsZarariForoshande { public const string Value = "rprsZarariForoshande"; }
}
