using System.Linq;

namespace Elsanex
{
    public partial class clsPublicFunction
    {
        // orders (sefaresh): the goods of a warehouse with their stock and what is ordered of them, and the orders written
        /// <summary>The goods of the warehouse (of the group; 0: every group), one row each: code, name, unit, stock, the
        /// quantity ordered so far, the main unit and the order's quantity in the order unit and in the main unit (both 0,
        /// for the user to enter).</summary>
        public static System.Data.DataRow[] GetSysTeBitAmarGirisheSefaresh(int codeAnbar, int codeGorouhKala, long codeHesab)
        {
            var table = new System.Data.DataTable("GirisheSefaresh");
            foreach (var column in new[] { "CodeKala", "NameKala", "CodeVahedKala", "Mojodi", "Sefaresh", "VahedAsli", "VahedSefaresh", "QtySefaresh", "QtyKalaAsli" })
                table.Columns.Add(column, column == "NameKala" || column.StartsWith("Vahed") ? typeof(string) : column.StartsWith("Code") ? typeof(int) : typeof(decimal));
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                var ordered = db.GirisheSefareshes.ToList().GroupBy(o => o.CodeKala).ToDictionary(g => g.Key, g => g.Sum(o => o.Qty));
                foreach (var stock in Utilities.clsMojodi.Stock(0, codeAnbar, codeGorouhKala, ""))
                {
                    decimal sefaresh;
                    ordered.TryGetValue(stock.Code_Kala, out sefaresh);
                    table.Rows.Add(stock.Code_Kala, stock.Kala, 0, stock.Tedad, sefaresh, "", "", 0m, 0m);
                }
            }
            return table.Select();
        }

        /// <summary>Writes an order of the goods, in its main unit; only the order entry (editsefaresh) writes.</summary>
        public static void SetInsertGirisheSefaresh(int codeKala, decimal qtyAsli, string showOrEdit)
        {
            if (showOrEdit != "editsefaresh")
                return;
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                db.GirisheSefareshes.InsertOnSubmit(new DataBaseControlers.GirisheSefaresh { CodeKala = codeKala, Qty = qtyAsli });
                db.SubmitChanges();
            }
        }

        /// <summary>Changes the goods' order of the old quantity to the new one (writes it where there is none).</summary>
        public static void SetEditGirisheSefaresh(int codeKala, decimal qtyAsli, decimal oldQty, string showOrEdit)
        {
            if (showOrEdit != "editsefaresh")
                return;
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                var order = db.GirisheSefareshes.FirstOrDefault(o => o.CodeKala == codeKala && o.Qty == oldQty);
                if (order == null)
                    db.GirisheSefareshes.InsertOnSubmit(order = new DataBaseControlers.GirisheSefaresh { CodeKala = codeKala });
                order.Qty = qtyAsli;
                db.SubmitChanges();
            }
        }

        public partial class Common
        {
            /// <summary>The main unit's title and the quantity in it, of the last conversion (vq_prd_kala_unit_Select).</summary>
            public string US_UnitTitle { get; private set; }
            public decimal US_NewUnitQty { get; private set; }

            /// <summary>Turns a quantity of the goods in a unit into its main unit: the relation whose secondary unit it is
            /// says how many of it make one main unit; a unit with none is its own main unit.</summary>
            public void vq_prd_kala_unit_Select(int codeAnbar, int codeKala, int codeVahedKala, decimal qty)
            {
                using (var db = new DataBaseControlers.LinqDataBaseDataContext())
                {
                    var relation = db.GoodsUnitRelations.FirstOrDefault(r => r.UnitSecondaryID == codeVahedKala);
                    int main = relation != null && relation.UnitRelation.GetValueOrDefault() != 0 ? relation.UnitMainID : codeVahedKala;
                    var unit = db.GoodsUnits.FirstOrDefault(u => u.ID == main);
                    US_UnitTitle = unit == null ? "" : unit.NameGoodsUnit;
                    US_NewUnitQty = main == codeVahedKala ? qty : qty / (decimal)relation.UnitRelation.Value;
                }
            }
        }
    }
}
