using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Utilities;

namespace DataBaseControlers
{
    /// <summary>A voucher row of an account in its debit or credit list: date, voucher number, amounts and description.</summary>
    public class CheckWasLoadedResult
    {
        public string EnDateDarPar { get; set; }
        public decimal Serial { get; set; }
        public decimal bed { get; set; }
        public decimal bes { get; set; }
        public decimal MandehMoin { get; set; }
        public string TedDay { get; set; }
        public string RasMoeen { get; set; }
        public string sharh { get; set; }
    }

    /// <summary>The rows of an account's debit or credit list.</summary>
    public class CheckWasLoadedResults : List<CheckWasLoadedResult>
    {
        public CheckWasLoadedResults(IEnumerable<CheckWasLoadedResult> rows) : base(rows)
        {
        }

        /// <summary>A reader over the rows, a column a property.</summary>
        public IDataReader GetDataReader()
        {
            var table = new DataTable("RasBedBes");
            table.SmartLoad(this);
            return table.CreateDataReader();
        }
    }

    // An account's debit or credit list, computed over dbo.rooz and dbo.roozheader.
    public partial class LinqDataBaseDataContext
    {
        /// <summary>
        /// The voucher rows of the account dated from date1 (all before it too, when the two dates are the same:
        /// the list up to a day) to date2, in date and voucher order: the debit rows (bedOrBes "Bed") or the credit
        /// rows ("Bes"). The dates are Persian ("yyyy/MM/dd"). How gives the way the caller reads them.
        /// </summary>
        public CheckWasLoadedResults CheckWasLoaded(long codeHesab, string how, string bedOrBes, string nameHesab, string date1, string date2)
        {
            var rows = ExecuteQuery<CheckWasLoadedRow>("SELECT h.[Date], h.[san_no], r.[bedeh], r.[bestan], r.[sharh] FROM [dbo].[rooz] r INNER JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz] WHERE r.[code] = {0}", codeHesab)
                .Where(r => string.CompareOrdinal(r.Date, date2) <= 0 && (date1 == date2 || string.CompareOrdinal(r.Date, date1) >= 0))
                .Where(r => bedOrBes == Constant.BesKarName ? r.bestan > 0 : r.bedeh > 0)
                .OrderBy(r => r.Date, StringComparer.Ordinal).ThenBy(r => r.san_no);
            return new CheckWasLoadedResults(rows.Select(r => new CheckWasLoadedResult { EnDateDarPar = r.Date, Serial = r.san_no, bed = r.bedeh, bes = r.bestan, sharh = r.sharh }));
        }
    }

    /// <summary>An account of the balance sheet: its debit, credit and balance (debit less credit) to the day.</summary>
    public class BalanceSheetRow
    {
        public long code { get; set; }
        public string title { get; set; }
        public decimal bedeh { get; set; }
        public decimal bestan { get; set; }
        public decimal mandeh { get; set; }
    }

    // ERN_SP_BalanceSheetBed / ERN_SP_BalanceSheetBes, computed over dbo.hesab, dbo.rooz and dbo.roozheader.
    public partial class LinqDataBaseDataContext
    {
        /// <summary>
        /// The account and the accounts under it, in code order, with their debit, credit and balance up to the day
        /// ("yyyy/MM/dd"): those whose debit balance (bedOrBes "Bed") or credit balance ("Bes") is above the amount
        /// (0 when none is given).
        /// </summary>
        public List<BalanceSheetRow> ERN_SP_BalanceSheet(string bedOrBes, string codeHesab, string taTarikh, string rasBesBeshtarAz)
        {
            decimal above;
            decimal.TryParse(rasBesBeshtarAz, out above);
            long code = long.Parse(codeHesab);
            return GetuspListBedBehkar(code, true, null, false, false, taTarikh, taTarikh, null, null).Concat(GetuspListBedBehkar(code, false, null, false, false, taTarikh, taTarikh, null, null))
                .Select(a => new BalanceSheetRow { code = a.code, title = a.name, bedeh = a.mablaghmmbedehkar, bestan = a.mablaghmmbestankar, mandeh = a.mandeh })
                .Where(a => (bedOrBes == "Bed" ? a.mandeh : -a.mandeh) > above).ToList();
        }
    }

    public class CheckWasLoadedRow
    {
        public string Date { get; set; }
        public decimal san_no { get; set; }
        public decimal bedeh { get; set; }
        public decimal bestan { get; set; }
        public string sharh { get; set; }
    }
}
