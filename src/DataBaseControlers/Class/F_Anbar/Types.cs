using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers.Class.F_Anbar
{
    public partial class ClsViewSetPriceforWithCurrencyPrice
    {
        public decimal CodeCala { get; set; }
        public decimal CurrencyPrice { get; set; }
        public decimal CurrencyPriceForPr2 { get; set; }
        public decimal CurrencyPriceForPr3 { get; set; }
        public decimal CurrencyPriceForPr4 { get; set; }
        public decimal CurrencyPriceForPr5 { get; set; }
        public decimal CurrencyPriceForPr6 { get; set; }
        public decimal CurrencyPriceForPr7 { get; set; }
        public CurrencyPriceRecordList CurrencyPriceRecords { get; set; }
        public int CurrencyUnitsID { get; set; }
        public string EntityMablagh { get; set; }
        public decimal Expense { get; set; }
        public long GoodsDepotId { get; set; }
        public long GoodsID { get; set; }
        public long ID { get; set; }
        public string IDDepot { get; set; }
        public string LastHistoryCurrencyPrice { get; set; }
        public string NameCala { get; set; }
        public int NumberOfRandPrice { get; set; }
        public decimal ProfitPercentage { get; set; }
        public decimal ProfitPercentagePr2 { get; set; }
        public decimal ProfitPercentagePr3 { get; set; }
        public decimal ProfitPercentagePr4 { get; set; }
        public decimal ProfitPercentagePr5 { get; set; }
        public decimal ProfitPercentagePr6 { get; set; }
        public decimal ProfitPercentagePr7 { get; set; }
        public string RefPersonName { get; set; }
        public long UnitTypeID { get; set; }
        public System.Collections.Generic.List<DataBaseControlers.Class.F_Anbar.ClsViewSetPriceforWithCurrencyPrice> ViewSetPriceforWithCurrencyPrices { get; set; }

        // the goods item as the currency price list shows it: its name, its prices, its stock and the date its price was last set
        public string Name { get; set; }
        public decimal PriceNotMadeToMeasure { get; set; }
        public decimal FannIPrice { get; set; }
        public decimal md_PriceNakhaleh { get; set; }
        public decimal Qty { get; set; }
        public decimal Qty_WithOutPKH { get; set; }
        public decimal Qty_WithPKH { get; set; }
        public string DateSetPrice { get; set; }
    }

    /// <summary>A currency rate kept for a goods item, and when.</summary>
    public class S_WarehouseGoodsPriceHistory
    {
        public DateTime? Date { get; set; }
        public decimal? Value { get; set; }
    }

    /// <summary>The currency rates kept for a goods item, and the date of the last.</summary>
    public class CurrencyPriceRecordList : List<S_WarehouseGoodsPriceHistory>
    {
        public DateTime? Date
        {
            get { return this.Max(r => r.Date); }
        }
    }

    /// <summary>The goods as the currency price list shows them.</summary>
    public static class AmvFinalFactor
    {
        /// <summary>
        /// Each goods item with its sale price, its stock (received less issued), the rates kept for it (the last as
        /// its last rate) and the day its prices were last set from a rate (Persian).
        /// </summary>
        public static IEnumerable<ClsViewSetPriceforWithCurrencyPrice> ViewSetPriceforWithCurrencyPrice
        {
            get
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    var stock = db.Mojoudis.GroupBy(m => m.Code_Kala).Select(g => new { g.Key, Qty = g.Sum(m => m.Input - m.Output) }).ToList().ToDictionary(s => s.Key, s => s.Qty);
                    var history = db.viewHistoryCurrencyPrices.ToList().ToLookup(h => h.ID);
                    var set = db.CurrencyPriceKalas.Where(p => p.Level == 1).ToList().ToDictionary(p => p.CodeCala);
                    var units = db.CurrencyUnits.ToList().ToDictionary(u => u.ID, u => u.ENTITY);
                    return db.Kalas.ToList().Select(k =>
                    {
                        decimal qty;
                        stock.TryGetValue(k.idKala, out qty);
                        CurrencyPriceKala price;
                        set.TryGetValue(k.idKala, out price);
                        var records = new CurrencyPriceRecordList();
                        records.AddRange(history[k.idKala].OrderBy(h => h.Date).Select(h => new S_WarehouseGoodsPriceHistory { Date = h.Date, Value = h.Value }));
                        return new ClsViewSetPriceforWithCurrencyPrice
                        {
                            ID = k.idKala, GoodsID = k.idKala, CodeCala = k.idKala, GoodsDepotId = k.idKala, IDDepot = "0", Name = k.NameKala, NameCala = k.NameKala,
                            PriceNotMadeToMeasure = k.PriceForush, Qty = qty, Qty_WithOutPKH = qty, CurrencyPriceRecords = records,
                            LastHistoryCurrencyPrice = records.Count == 0 ? "" : records.Last().Value.ToString(),
                            DateSetPrice = price == null ? "" : global::Utilities.PersianDate.ToShamsi(price.DateSet),
                            CurrencyPrice = price == null ? 0 : price.CurrencyPrice, ProfitPercentage = price == null ? 0 : price.ProfitPercentage,
                            Expense = price == null ? 0 : price.Expense, CurrencyUnitsID = price == null ? 0 : price.CurrencyUnitsID, RefPersonName = k.NameKala,
                            EntityMablagh = price != null && units.ContainsKey(price.CurrencyUnitsID) ? units[price.CurrencyUnitsID] : ""
                        };
                    }).ToList();
                }
            }
        }
    }

    /// <summary>What an invoice print of a goods item is set up with: the item and the user who prints.</summary>
    public class SPrintofFactor
    {
        public long GoodsID { get; private set; }
        public DataBaseControlers.user User { get; private set; }

        public static SPrintofFactor GetInstancewith(long goodsID, DataBaseControlers.user user)
        {
            return new SPrintofFactor { GoodsID = goodsID, User = user };
        }
    }

    public partial class clsDBAnbar
    {
        public int Calaji { get; set; }
        public DataBaseControlers.user User { get; set; }

        private readonly global::Utilities.EnSetrr ESetrr;

        public clsDBAnbar(DataBaseControlers.user pCurrentUser, global::Utilities.EnSetrr pESetrr)
        {
            User = pCurrentUser;
            ESetrr = pESetrr;
        }

        /// <summary>
        /// Keeps the goods item's currency pricing: one row per level (the view's rows in level order, 1 to 7) with
        /// the rate, unit, profit percentage and expense; the item's earlier rows are replaced. False when there is
        /// nothing to keep.
        /// </summary>
        public bool SetCurrencyPrice(ClsViewSetPriceforWithCurrencyPrice view)
        {
            if (view == null || view.ViewSetPriceforWithCurrencyPrices == null || view.ViewSetPriceforWithCurrencyPrices.Count == 0) return false;
            using (var db = new LinqDataBaseDataContext())
            {
                int code = (int)view.CodeCala;
                db.CurrencyPriceKalas.DeleteAllOnSubmit(db.CurrencyPriceKalas.Where(p => p.CodeCala == code));
                int level = 0;
                foreach (var row in view.ViewSetPriceforWithCurrencyPrices)
                    db.CurrencyPriceKalas.InsertOnSubmit(new CurrencyPriceKala
                    {
                        CodeCala = code, Level = ++level, CurrencyUnitsID = view.CurrencyUnitsID, CurrencyPrice = row.CurrencyPrice,
                        ProfitPercentage = row.ProfitPercentage, Expense = row.Expense, DateSet = DateTime.Now
                    });
                db.viewHistoryCurrencyPrices.InsertOnSubmit(new viewHistoryCurrencyPrice { ID = code, Date = DateTime.Now, Value = view.CurrencyPrice });
                db.SubmitChanges();
            }
            return true;
        }

        /// <summary>
        /// Works out the sale prices of goods item Calaji from its kept currency pricing: rate plus the profit
        /// percentage, plus the expense, rounded to the given number of digits (3: to thousands). Level 1 always, and
        /// it becomes the item's sale price; levels 2 to 7 where their flag is set. False when the item has no pricing.
        /// </summary>
        public bool MianginGheymat(int numberOfRandPrice, bool pr2, bool pr3, bool pr4, bool pr5, bool pr6, bool pr7, DataBaseControlers.user pCurrentUser)
        {
            var levels = new[] { true, pr2, pr3, pr4, pr5, pr6, pr7 };
            decimal unit = (decimal)Math.Pow(10, Math.Max(0, numberOfRandPrice));
            using (var db = new LinqDataBaseDataContext())
            {
                var rows = db.CurrencyPriceKalas.Where(p => p.CodeCala == Calaji).ToList();
                if (rows.Count == 0) return false;
                foreach (var row in rows.Where(r => r.Level >= 1 && r.Level <= 7 && levels[r.Level - 1]))
                {
                    decimal price = row.CurrencyPrice * (1 + row.ProfitPercentage / 100m) + row.Expense;
                    row.Price = Math.Round(price / unit, MidpointRounding.AwayFromZero) * unit;
                    if (row.Level == 1)
                    {
                        var kala = db.Kalas.FirstOrDefault(k => k.idKala == Calaji);
                        if (kala != null) kala.PriceForush = row.Price;
                    }
                }
                db.SubmitChanges();
            }
            return true;
        }
    }
}
