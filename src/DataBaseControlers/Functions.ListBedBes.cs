using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace DataBaseControlers
{
    /// <summary>An account's last voucher dates: of a credit row (DocDate1) and of a debit row (DocDate2).</summary>
    public class LastDateSaleBuyResult
    {
        public long moeinOrTafziliCode { get; set; }
        public string DocDate1 { get; set; }
        public string DocDate2 { get; set; }
    }

    /// <summary>A document of an account: a voucher row's date (docdate and endDoc as "dd/MM/yyyy", EndDoc as "yyyy/MM/dd").</summary>
    public class rktdoc
    {
        public long moeinOrTafziliCode { get; set; }
        public string docdate { get; set; }
        public string endDoc { get; set; }
        public string EndDoc { get; set; }
    }

    /// <summary>A voucher row's account, amounts and the voucher's date.</summary>
    public class VoucherLineAmount
    {
        public decimal code { get; set; }
        public decimal bedeh { get; set; }
        public decimal bestan { get; set; }
        public string Date { get; set; }
    }

    // The debtor/creditor list of an account, computed over dbo.hesab, dbo.rooz and dbo.roozheader.
    public partial class LinqDataBaseDataContext
    {
        private List<VoucherLineAmount> VoucherLineAmounts()
        {
            return ExecuteQuery<VoucherLineAmount>("SELECT r.[code], r.[bedeh], r.[bestan], h.[Date] FROM [dbo].[rooz] r INNER JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz]").ToList();
        }

        /// <summary>
        /// The accounts under the account (only the account itself with onlyCode), in code order, each with its
        /// debit and credit in the period date1..date2 (mablaghm...) and up to date2 (mablaghmm..., its balance).
        /// The dates are Persian ("yyyy/MM/dd"), as the vouchers keep them.
        /// </summary>
        public IQueryable<viewListBedBes> GetuspListBedBehkar(long codeHesab, bool onlyCode, string titleLevelAfloat, bool onlyMoinin, bool onlyTafzel,
            string date1, string date2, string expLevelAfloat, string tableLevelAfloat)
        {
            var accounts = GetTable<hesab>().Where(h => onlyCode ? h.code == codeHesab : h.Code_Hesab_kol == codeHesab).OrderBy(h => h.code).ToList();
            var lines = VoucherLineAmounts().Where(l => string.CompareOrdinal(l.Date, date2) <= 0).ToLookup(l => l.code);
            return accounts.Select((h, i) =>
            {
                var upTo = lines[h.code].ToList();
                var period = upTo.Where(l => string.CompareOrdinal(l.Date, date1) >= 0).ToList();
                return new viewListBedBes
                {
                    RNumber = i + 1,
                    code = (long)h.code,
                    name = h.title,
                    mablaghmbedehkar = period.Sum(l => l.bedeh),
                    mablaghmbestankar = period.Sum(l => l.bestan),
                    mablaghmmbedehkar = upTo.Sum(l => l.bedeh),
                    mablaghmmbestankar = upTo.Sum(l => l.bestan),
                };
            }).ToList().AsQueryable();
        }

        /// <summary>Each account's last voucher dates: of a credit row (DocDate1) and of a debit row (DocDate2).</summary>
        public IQueryable<LastDateSaleBuyResult> GetLastDateSaleBuy()
        {
            return VoucherLineAmounts().GroupBy(l => l.code).Select(g => new LastDateSaleBuyResult
            {
                moeinOrTafziliCode = (long)g.Key,
                DocDate1 = g.Where(l => l.bestan > 0).Select(l => l.Date).OrderByDescending(d => d, StringComparer.Ordinal).FirstOrDefault(),
                DocDate2 = g.Where(l => l.bedeh > 0).Select(l => l.Date).OrderByDescending(d => d, StringComparer.Ordinal).FirstOrDefault(),
            }).ToList().AsQueryable();
        }

        /// <summary>The documents of the accounts: one a voucher row, dated as the voucher.</summary>
        public IQueryable<rktdoc> rktdocs
        {
            get
            {
                return VoucherLineAmounts().Select(l =>
                {
                    DateTime date = PersianDate.TryParse(l.Date, out PersianDate d) ? d.ToDateTime() : DateTime.MinValue;
                    return new rktdoc
                    {
                        moeinOrTafziliCode = (long)l.code,
                        docdate = date.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture),
                        endDoc = date.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture),
                        EndDoc = date.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture),
                    };
                }).ToList().AsQueryable();
            }
        }
    }

    public static class QueryableBindingLists
    {
        /// <summary>The rows of the query as a binding list.</summary>
        public static Amin8BindingList<T> ToAmin8BindingList<T>(this IQueryable<T> query)
        {
            return new Amin8BindingList<T>(query.ToList());
        }
    }
}

namespace DataBaseControlers
{
    public partial class viewListBedBes
    {
        /// <summary>The account's balance up to the end of the period: debit less credit.</summary>
        public decimal mandeh
        {
            get { return mablaghmmbedehkar - mablaghmmbestankar; }
        }

        public decimal tashMandehModat
        {
            get { return mablaghmtashbedehkar - mablaghmtasbestankar; }
        }
    }

    public partial class clsDravirix
    {
        /// <summary>
        /// Checks the deposits (sepordeh) due for payment before a debtor list is shown; the program keeps no
        /// deposits, so there is none to check.
        /// </summary>
        public void Check_For_Sepordeh_Pay()
        {
        }
    }
}
