using System;
using System.Linq;
using DataBaseControlers;

namespace Elsanex
{
    // The value of stock on hand for the monetary stock report.
    public partial class Amin8LevelAfloat
    {
        /// <summary>
        /// The value of the stock on hand (what came in less what went out, by table Mojoudi) at the goods' price: of the
        /// goods whose code the serial holds, of all goods when it holds none.
        /// </summary>
        public decimal MohasebeArzeshMojodi(string serial)
        {
            int code;
            bool one = int.TryParse((serial ?? "").Trim(), out code);
            using (var db = new LinqDataBaseDataContext())
            {
                var stock = db.Mojoudis.Where(m => !one || m.Code_Kala == code).ToList()
                    .GroupBy(m => m.Code_Kala).Select(g => new { Code = g.Key, Count = g.Sum(m => m.Input - m.Output) }).ToList();
                var prices = db.Kalas.ToList().ToDictionary(k => k.idKala, k => k.PriceForush);
                return stock.Sum(s => s.Count * (prices.ContainsKey(s.Code) ? prices[s.Code] : 0));
            }
        }
    }
}
