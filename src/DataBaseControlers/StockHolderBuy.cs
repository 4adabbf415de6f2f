using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>A shareholder's purchase (table dbo.stockholderbuy): the goods, its letter code, the quantity and
    /// the price, for the shareholder ID_StockHolder, in the use ID_Setrr of the screen that entered it.</summary>
    [Table(Name = "dbo.stockholderbuy")]
    public partial class ViewStockHolderBuy
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int RecIndex { get; set; }
        [Column] public int ID_StockHolder { get; set; }
        [Column(DbType = "Int NOT NULL")] public global::Utilities.EnSetrr ID_Setrr { get; set; }
        [Column] public string NameGood { get; set; }
        [Column] public string CodeFarsiLetter { get; set; }
        [Column] public decimal UnitNumber { get; set; }
        [Column] public decimal PriceBuy { get; set; }

        /// <summary>The purchases of one shareholder (of all shareholders where idStockHolder is 0), in the order they were entered.</summary>
        public static List<ViewStockHolderBuy> ViwStockHolderBuy_Fetch(global::Utilities.AccessStockHolderBuy access, int idStockHolder, global::Utilities.EnStockHolderBuy kind)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                return db.GetTable<ViewStockHolderBuy>().Where(p => idStockHolder == 0 || p.ID_StockHolder == idStockHolder).OrderBy(p => p.RecIndex).ToList();
            }
        }
    }
}
