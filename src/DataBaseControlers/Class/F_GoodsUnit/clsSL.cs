using System;
using System.Linq;

namespace DataBaseControlers.Class.F_GoodsUnit
{
    /// <summary>Reads the goods units of a database for the goods unit screens.</summary>
    public partial class clsSL : IDisposable
    {
        /// <summary>The goods units, in code order, each with the name of the unit it depends on.</summary>
        public Amin8BindingList<clsViewGoodsUnit> GetListViewGoodsUnit(string dataBase)
        {
            using (var db = new LinqDataBaseDataContext(dataBase))
            {
                var units = db.GoodsUnits.OrderBy(u => u.CodeGoodsUnit).ToList();
                return new Amin8BindingList<clsViewGoodsUnit>(units.Select(u => ToView(u, units.FirstOrDefault(m => m.CodeGoodsUnit == u.CodeGoodsUnitMain))));
            }
        }

        /// <summary>The main goods unit (the one that depends on itself), or an empty one when there is none.</summary>
        public clsViewGoodsUnit GetMainGoodsUnit(string dataBase)
        {
            using (var db = new LinqDataBaseDataContext(dataBase))
            {
                var main = db.GoodsUnits.Where(u => u.CodeGoodsUnitMain == u.CodeGoodsUnit).OrderBy(u => u.CodeGoodsUnit).FirstOrDefault();
                return main == null ? new clsViewGoodsUnit() : ToView(main, main);
            }
        }

        private static clsViewGoodsUnit ToView(GoodsUnit unit, GoodsUnit mainUnit)
        {
            return new clsViewGoodsUnit
            {
                ID = unit.ID,
                CodeGoodsUnit = unit.CodeGoodsUnit,
                CodeGoodsUnitMain = unit.CodeGoodsUnitMain,
                NameGoodsUnit = unit.NameGoodsUnit,
                EnNameGoodsUnit = unit.EnNameGoodsUnit,
                GoodsUnitName = mainUnit != null ? mainUnit.NameGoodsUnit : null
            };
        }

        public void Dispose()
        {
        }
    }
}
