using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace DataBaseControlers
{
    /// <summary>The settings of the import grids by member name, as text (for the grids' filters).</summary>
    internal static class MemberTexts
    {
        public static Dictionary<string, string> Of(object item)
        {
            return item.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0 && p.Name != "Properties")
                .ToDictionary(p => p.Name, p => Convert.ToString(p.GetValue(item, null)) ?? "");
        }
    }

    public partial class TableColumnSetting
    {
        /// <summary>The place of the column in the list of columns to import.</summary>
        public int Priority { get; set; }
        public string MaxLength { get; set; }
        public string IsIdentity { get; set; }
        public string IsForeignKey { get; set; }
        public string _ColumnName { get; set; }

        public Dictionary<string, string> Properties
        {
            get { return MemberTexts.Of(this); }
        }
    }

    public partial class clsViewImportExcel
    {
        public Dictionary<string, string> Properties
        {
            get { return MemberTexts.Of(this); }
        }
    }

    /// <summary>
    /// A row of a voucher read from a sheet: the voucher's number (_HRef) and date, the row's number (_HLines), its
    /// account, debit, credit and description, as the sheet's cells hold them.
    /// </summary>
    public partial class TFListAsnadResult
    {
        public string Date { get; set; }
        public string code { get; set; }
        public string bedeh { get; set; }
        public string bestan { get; set; }
        public string sharh { get; set; }

        /// <summary>The texts of the row's members; the import writes every property of a row, and a write here keeps them.</summary>
        public Dictionary<string, string> Properties
        {
            get { return MemberTexts.Of(this); }
            private set { }
        }

        /// <summary>
        /// Writes the row into the voucher of its number in the user's fiscal year (made, with the row's date, when
        /// the year has none of that number).
        /// </summary>
        public void Save()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                int year = Elsanex.Program.User == null ? PersianDate.Today.Year : Elsanex.Program.User.year_id;
                long? codeRooz = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [DorehId] = {0} AND [san_no] = {1}", year, _HRef).Cast<long?>().FirstOrDefault();
                if (codeRooz == null)
                {
                    db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES ({0}, {1}, {2}, {3}, {4})",
                        year, _HRef, Date, sharh, Elsanex.Program.User == null ? 0 : Elsanex.Program.User.ID);
                    codeRooz = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [DorehId] = {0} AND [san_no] = {1}", year, _HRef).First();
                }
                decimal account = code.ToDecimal(), debit = bedeh.ToDecimal(), credit = bestan.ToDecimal();
                string title = db.GetTable<hesab>().Where(h => h.code == account).Select(h => h.title).FirstOrDefault();
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [onvan], [bedeh], [bestan], [sharh], [NoeBorBes]) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7})",
                    codeRooz, _HLines, account, title, debit, credit, sharh, EtypeBorBes.bes.ToString());
            }
        }
    }
}
