using System.Collections.Generic;
using System.Linq;
using DataBaseControlers;
using DataBaseControlers.Class.F_Reports.F_NewSoodVaZiyan;

namespace Elsanex
{
    /// <summary>The settings and figures the cost reports read.</summary>
    public static class PublicClass
    {
        /// <summary>Whether the reports are those of the Eghdam edition; they are passed on to the print as they are.</summary>
        public static bool IsEghdam { get; set; }

        /// <summary>The VAT percentage of each tax stuff record, that the selling goods' tax is figured at.</summary>
        public static Dictionary<int, byte> GetTariffCalcSellingGoods(user currentUser)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.TaxSeyadBBs.ToDictionary(t => t.ID, t => t.Vat);
        }

        /// <summary>"1" when value added tax is in use, else "0".</summary>
        public static string GetSalesTax(user currentUser)
        {
            return AppSetting.IsArzeshAfzoodeActive ? "1" : "0";
        }

        /// <summary>A voucher row's account and amounts.</summary>
        private class VoucherLine
        {
            public decimal code { get; set; }
            public decimal bedeh { get; set; }
            public decimal bestan { get; set; }
        }

        /// <summary>
        /// Adds to the report one row of the cost profit and loss figures from azTarikh to taTarikh: the materials'
        /// stock in the opening warehouse before the period, their purchases (inputs into it in the period), the
        /// materials available for use (the two together), the stock in the closing warehouse at the end and the
        /// materials used (available less closing), and the goods' stock in their opening warehouse before the period and
        /// in their closing warehouse at its end, each goods item at its first unit price; and from the period's vouchers
        /// the administrative and selling expenses (debit less credit of the expense accounts chosen and the accounts under
        /// them), the sales returns (group 62, debit less credit), as the income
        /// statement groups accounts, and the wages and overhead (debit less credit of the wage and overhead accounts and
        /// the accounts under them).
        /// </summary>
        public static void GetSoodVaZiyanCostReport(Reports.general report, string azTarikh, string taTarikh, int codeAnbarAvalDore, int codeAnbarPayanDore,
            int codeAnbarKalaAvalDore, int codeAnbarKalaPayanDore, user currentUser, bool isEghdam, decimal codeHesabDastmoz, decimal codeHesabSarbar,
            List<decimal> codeHesabHazine)
        {
            var view = new ClsViewNewSoodVaZiyan();
            using (var db = new LinqDataBaseDataContext())
            {
                var prices = db.Kalas.ToList().ToDictionary(k => k.idKala, k => k.FiAvalieye);
                var moves = db.Mojoudis.ToList();
                System.Func<Mojoudi, decimal> price = m => prices.TryGetValue(m.Code_Kala, out var p) ? p : 0;
                view.SumMojodiAghazin = moves.Where(m => m.Anbar_Code == codeAnbarAvalDore && string.CompareOrdinal(m.Tarikh ?? "", azTarikh ?? "") < 0)
                    .Sum(m => (m.Input - m.Output) * price(m));
                view.SumKharidMavadAvalie = moves.Where(m => m.Anbar_Code == codeAnbarAvalDore && InPeriod(m.Tarikh, azTarikh, taTarikh))
                    .Sum(m => m.Input * price(m));
                view.SumAmadVaZie = view.SumMojodiAghazin + view.SumKharidMavadAvalie;
                view.SumMojodiPayan = moves.Where(m => m.Anbar_Code == codeAnbarPayanDore && !After(m.Tarikh, taTarikh))
                    .Sum(m => (m.Input - m.Output) * price(m));
                view.SumGheymatTamamMavadMasrafi = view.SumAmadVaZie - view.SumMojodiPayan;
                view.SumMojodiAghazinKala = moves.Where(m => m.Anbar_Code == codeAnbarKalaAvalDore && string.CompareOrdinal(m.Tarikh ?? "", azTarikh ?? "") < 0)
                    .Sum(m => (m.Input - m.Output) * price(m));
                view.SumMojodiPayanKala = moves.Where(m => m.Anbar_Code == codeAnbarKalaPayanDore && !After(m.Tarikh, taTarikh))
                    .Sum(m => (m.Input - m.Output) * price(m));

                var lines = db.ExecuteQuery<VoucherLine>("SELECT r.[code], r.[bedeh], r.[bestan] FROM [dbo].[rooz] r INNER JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz] WHERE h.[Date] >= {0} AND h.[Date] <= {1}",
                    azTarikh ?? "", string.IsNullOrEmpty(taTarikh) ? "9999/99/99" : taTarikh).ToList();
                view.SumHazineEdari = lines.Where(l => codeHesabHazine.Any(c => l.code.ToString("0").StartsWith(c.ToString("0")))).Sum(l => l.bedeh - l.bestan);
                view.SumBrgahsatAzFroshGheyrTakhfif = lines.Where(l => l.code.ToString("0").StartsWith("62")).Sum(l => l.bedeh - l.bestan);
                view.SumDstmozKharj = lines.Where(l => l.code.ToString("0").StartsWith(codeHesabDastmoz.ToString("0"))).Sum(l => l.bedeh - l.bestan);
                view.SumSarbrKharj = lines.Where(l => l.code.ToString("0").StartsWith(codeHesabSarbar.ToString("0"))).Sum(l => l.bedeh - l.bestan);
            }
            report.ListSoodVaZiyanView.Add(view);
        }

        private static bool After(string tarikh, string taTarikh)
        {
            return !string.IsNullOrEmpty(taTarikh) && string.CompareOrdinal(tarikh ?? "", taTarikh) > 0;
        }

        private static bool InPeriod(string tarikh, string azTarikh, string taTarikh)
        {
            return string.CompareOrdinal(tarikh ?? "", azTarikh ?? "") >= 0 && !After(tarikh, taTarikh);
        }
    }

    /// <summary>The looks the screens' designer gives the bars.</summary>
    public static class Desinger
    {
        public static class Fennotro8Style
        {
            public const DevComponents.DotNetBar.eDotNetBarStyle OfficeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        }
    }

    /// <summary>The opening modes of a screen, as the screens ask them.</summary>
    public static class EnSetrrModes
    {
        /// <summary>Whether the screen is opened to insert a new record.</summary>
        public static bool Ins(this Utilities.EnSetrr setrr) =>
            setrr == Utilities.EnSetrr.Insert || setrr == Utilities.EnSetrr.Add || setrr == Utilities.EnSetrr.AddNew || setrr == Utilities.EnSetrr.New || setrr == Utilities.EnSetrr.NEW || setrr == Utilities.EnSetrr.N
            || setrr == Utilities.EnSetrr.NewRecord || setrr.HasFlag(Utilities.EnSetrr.ksetInsertNewRecord);
    }
}
