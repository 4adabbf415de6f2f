using System.Data;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>An invoice's number, kind, date, other party, description, amount and the voucher it is posted to (CodeRooz).</summary>
    public partial class headerfactor
    {
        [System.Data.Linq.Mapping.Column] public int Factor { get; set; }
        [System.Data.Linq.Mapping.Column] public string FactorType { get; set; }
        [System.Data.Linq.Mapping.Column] public string Tarikh { get; set; }
        [System.Data.Linq.Mapping.Column] public string NameTarafHesab { get; set; }
        [System.Data.Linq.Mapping.Column] public string Sharh { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal Mablagh { get; set; }
        [System.Data.Linq.Mapping.Column] public long? CodeRooz { get; set; }
    }

    // The accounting queries, computed over the tables of Schema.sql (blocks "-- accounting").
    public partial class LinqDataBaseDataContext
    {
        /// <summary>
        /// The invoices dated from azTarikh to taTarikh that no voucher holds (no CodeRooz, or one whose voucher is gone),
        /// in date and number order, with the columns BrowseListFactorNoSanad shows.
        /// </summary>
        public DataTable ListFactorNoSanad(string azTarikh, string taTarikh)
        {
            var vouchers = ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader]").ToList();
            var table = new DataTable("ListFactorNoSanad");
            foreach (string column in new[] { "codeFaktor", "NameKala", "shrh", "NumberFactor", "facturtype", "Abalam", "Vaziyat" })
                table.Columns.Add(column, column == "Abalam" ? typeof(decimal) : column == "codeFaktor" || column == "NumberFactor" ? typeof(int) : typeof(string));
            foreach (var f in headerfactor.Where(f => f.Tarikh.CompareTo(azTarikh) >= 0 && f.Tarikh.CompareTo(taTarikh) <= 0).ToList()
                .Where(f => f.CodeRooz == null || !vouchers.Contains(f.CodeRooz.Value)).OrderBy(f => f.Tarikh).ThenBy(f => f.Factor))
                table.Rows.Add(f.ID, f.NameTarafHesab, f.Sharh, f.Factor, f.FactorType, f.Mablagh, f.CodeRooz == null ? "بدون سند" : "سند حذف شده");
            return table;
        }
    }
}
