using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>
    /// The marketers' performance over a period: a row per marketer (his sales, returns, their discounts and the net),
    /// and the totals of the period.
    /// </summary>
    public partial class ViewKarkerdKoliBazaryab : List<ViewKarkerdKoliBazaryab.Row>
    {
        public class Row
        {
            public int Code_Visitor { get; set; }
            public string Name_Visitor { get; set; }
            public decimal SumMablagForosh { get; set; }
            public decimal SumMablagBForosh { get; set; }
            public decimal SumMablagTakhfifForosh { get; set; }
            public decimal SumMablagTakhfifBForosh { get; set; }
            /// <summary>Sales less their discounts, less the returns net of their discounts.</summary>
            public decimal KhalesMablagForosh { get; set; }
        }

        /// <summary>
        /// The marketers' sales invoices and returns (ForoushBazaryab) from one date to the other (both included), on the
        /// floating levels picked (a level not picked takes all), of the customer's account, with a goods line of the
        /// goods group (0: all) and of the goods listed (none: all), of the kind (sale, return; null: both); the marketers' rows in code order and the totals: the
        /// quantity and amount sold, the number of sales invoices and the mean quantity of one.
        /// </summary>
        public static ViewKarkerdKoliBazaryab Select(string azTarikh, string taTarikh, ViewLevelAfloat level1, ViewLevelAfloat level2, ViewLevelAfloat level3, long codeHesab = 0, int codeGorouhKala = 0, List<decimal> listKala = null, bool? isBargasht = null)
        {
            long id1 = level1 == null ? 0 : level1.IDLevelAfloat, id2 = level2 == null ? 0 : level2.IDLevelAfloat, id3 = level3 == null ? 0 : level3.IDLevelAfloat;
            var ofGroup = LinqDataBaseDataContext.CurrentContext.GetTable<ForoushBazaryabKala>().Where(k => k.CodeGorouhKala == codeGorouhKala).Select(k => k.NumFactor + k.IsBargasht).ToList();
            var kalas = (listKala ?? new List<decimal>()).Select(c => (int)c).ToList();
            var ofKala = LinqDataBaseDataContext.CurrentContext.GetTable<ForoushBazaryabKala>().Where(k => kalas.Contains(k.CodeKala)).Select(k => k.NumFactor + k.IsBargasht).ToList();
            var invoices = LinqDataBaseDataContext.CurrentContext.GetTable<ForoushBazaryab>()
                .Where(f => f.Tarikh.CompareTo(azTarikh) >= 0 && f.Tarikh.CompareTo(taTarikh) <= 0 && (codeHesab == 0 || f.CodeHesab == codeHesab) && (isBargasht == null || f.IsBargasht == isBargasht)
                    && (id1 == 0 || f.IDLevel1 == id1) && (id2 == 0 || f.IDLevel2 == id2) && (id3 == 0 || f.IDLevel3 == id3)).ToList()
                .Where(f => (codeGorouhKala == 0 || ofGroup.Contains(f.NumFactor + f.IsBargasht)) && (kalas.Count == 0 || ofKala.Contains(f.NumFactor + f.IsBargasht))).ToList();
            var view = new ViewKarkerdKoliBazaryab();
            foreach (var visitor in invoices.GroupBy(f => f.CodeVisitor).OrderBy(g => g.Key))
            {
                var row = new Row
                {
                    Code_Visitor = visitor.Key,
                    Name_Visitor = visitor.First().NameVisitor,
                    SumMablagForosh = visitor.Where(f => !f.IsBargasht).Sum(f => f.Mablagh),
                    SumMablagBForosh = visitor.Where(f => f.IsBargasht).Sum(f => f.Mablagh),
                    SumMablagTakhfifForosh = visitor.Where(f => !f.IsBargasht).Sum(f => f.Takhfif),
                    SumMablagTakhfifBForosh = visitor.Where(f => f.IsBargasht).Sum(f => f.Takhfif),
                };
                row.KhalesMablagForosh = row.SumMablagForosh - row.SumMablagTakhfifForosh - (row.SumMablagBForosh - row.SumMablagTakhfifBForosh);
                view.Add(row);
            }
            var sales = invoices.Where(f => !f.IsBargasht).ToList();
            view.SumTedad = sales.Sum(f => f.Tedad);
            view.SumMablagBazaryab = sales.Sum(f => f.Mablagh);
            view.SumFaktor = sales.Count;
            view.AverageTedad = sales.Count == 0 ? 0 : view.SumTedad / sales.Count;
            view.SumMablagForosh = view.Sum(r => r.SumMablagForosh);
            view.SumMablagTakhfifForosh = view.Sum(r => r.SumMablagTakhfifForosh);
            view.SumMablagBForosh = view.Sum(r => r.SumMablagBForosh);
            view.SumMablagTakhfifBForosh = view.Sum(r => r.SumMablagTakhfifBForosh);
            view.SumKhalesMablagForosh = view.Sum(r => r.KhalesMablagForosh);
            return view;
        }
    }

    /// <summary>The captions of floating levels.</summary>
    public static class AFloatTools
    {
        /// <summary>The level's name ("" for no level).</summary>
        public static string GetCaption(ViewLevelAfloat level)
        {
            return level == null ? "" : level.NameLevel ?? "";
        }
    }
}

namespace Elsanex
{
    /// <summary>The reports' queries, by subject (the marketers' sales and returns).</summary>
    public static class Facade
    {
        public static class Method
        {
            public static class F_BargashtForosh
            {
                public static class F_BargashtForoshReports
                {
                    /// <summary>
                    /// The marketers' performance over the period on the floating levels picked, of the account, goods
                    /// group, goods and kind (sale, return; null: both) given. The marketers' sales rows hold no operation
                    /// kind, and the operations given (dtSelected) narrow nothing.
                    /// </summary>
                    public static DataBaseControlers.ViewKarkerdKoliBazaryab SelectFormKarkerdKoli(string azTarikh, string taTarikh, string txt, long codeHesab,
                        int codeGorouhKala, List<decimal> listKala, DataBaseControlers.ViewLevelAfloat level1, DataBaseControlers.ViewLevelAfloat level2,
                        DataBaseControlers.ViewLevelAfloat level3, DataTable dtSelected, bool? isBargasht = null)
                    {
                        return DataBaseControlers.ViewKarkerdKoliBazaryab.Select(azTarikh, taTarikh, level1, level2, level3, codeHesab, codeGorouhKala, listKala, isBargasht);
                    }
                }
            }
        }
    }
}
