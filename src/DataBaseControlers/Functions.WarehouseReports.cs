using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    // Warehouse reports (goods tree): the stored procedures their screens call.
    public partial class LinqDataBaseDataContext
    {
        /// <summary>Every goods item with the goods group its group code names, by goods code; an item whose group is
        /// not there keeps its code with an empty group name.</summary>
        public List<clsViewTreeGoodsReport> spGetAllKala__Goods_Report()
        {
            var groups = GorouheKalas.ToList().ToDictionary(g => g.idGorouheKala);
            return Kalas.OrderBy(k => k.idKala).ToList().Select(k => new clsViewTreeGoodsReport
            {
                PropCodeCala = k.idKala,
                Name = k.NameKala,
                PropCodeType = k.CodeGorouh,
                PropNameType = groups.ContainsKey(k.CodeGorouh) ? groups[k.CodeGorouh].NameGorouheKala : "",
                PropHideID = k.idKala
            }).ToList();
        }
    }

    public partial class clsViewFindParentKala
    {
        /// <summary>The goods items of these codes, by code (the goods carry no unit or size here, so those stay empty).</summary>
        public static Amin8BindingList<clsViewFindParentKala> SelectBySP(int[] kalaCodes)
        {
            var codes = kalaCodes.Distinct().ToList();
            return new Amin8BindingList<clsViewFindParentKala>(LinqDataBaseDataContext.CurrentContext.Kalas.Where(k => codes.Contains(k.idKala))
                .OrderBy(k => k.idKala).ToList().Select(k => new clsViewFindParentKala { vNamadKala = k.idKala.ToString(), vNameKala = k.NameKala, vNameVahedAsli = "" }));
        }
    }

    /// <summary>A type's parent (null for a first-level one).</summary>
    public partial class type
    {
        private EntityRef<type> _type1;

        [Association(Storage = "_type1", ThisKey = "parentId", OtherKey = "idtype", IsForeignKey = true)]
        public type type1
        {
            get { return _type1.Entity; }
            set { _type1.Entity = value; }
        }
    }
}
