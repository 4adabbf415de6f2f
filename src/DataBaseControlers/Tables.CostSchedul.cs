using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;

namespace DataBaseControlers.Class.F_Cost
{
    /// <summary>A planned (budgeted) item of a cost area's production schedule: the goods, the factor it belongs to,
    /// the planned quantity, its real and least selling price, and whether the user marked it as returned
    /// consumption (ZaribMasrafBargashti) (table dbo.F_Schedul_detail).</summary>
    [Table(Name = "dbo.F_Schedul_detail")]
    public partial class ClsF_Schedul_detail
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public long ID { get; set; }
        [Column] public long SchedulDomainID { get; set; }
        [Column] public long Code_Kala { get; set; }
        [Column] public string KalaName { get; set; }
        [Column] public string Tarikh { get; set; }
        [Column] public int Factor { get; set; }
        [Column] public decimal TedadBudjeh { get; set; }
        [Column] public decimal RealPrice { get; set; }
        [Column] public decimal MinSellPrice { get; set; }
        [Column] public int ZaribMasrafBargashti { get; set; }
        [Column] public int UpdateBy { get; set; }
        [Column] public DateTime? UpdateDate { get; set; }
    }

    /// <summary>What a cost report is asked for: the cost area (all areas where it is ClsGlobal.IntNullVar) and the
    /// date range, with who asks and from where.</summary>
    public class ClsF_Cost
    {
        public ClsF_Cost(int id, string name, int userID, DateTime date, string serverName, long costDomainID, int type, string description, string azTarikh, string taTarikh)
        {
            ID = id; Name = name; UserID = userID; Date = date; ServerName = serverName;
            CostDomainID = costDomainID; Type = type; Description = description; AzTarikh = azTarikh; TaTarikh = taTarikh;
        }

        public int ID { get; private set; }
        public string Name { get; private set; }
        public int UserID { get; private set; }
        public DateTime Date { get; private set; }
        public string ServerName { get; private set; }
        public long CostDomainID { get; private set; }
        public int Type { get; private set; }
        public string Description { get; private set; }
        public string AzTarikh { get; private set; }
        public string TaTarikh { get; private set; }
    }

    public partial class clsViewSortedKalaByLevelFloat
    {
        public int LineRadif { get; set; }
        public long Code_Kala { get; set; }
        public string KalaName { get; set; }
        public string Tarikh { get; set; }
        public int Factor { get; set; }
        public decimal TedadBudjeh { get; set; }
        public decimal MinSellPrice { get; set; }
    }

    // estimated vs actual by floating levels: the planned items of a cost area, sorted by their least selling price
    public partial class clsDBSelectCost
    {
        private readonly LinqDataBaseDataContext db = new LinqDataBaseDataContext();

        /// <summary>The planned items of the cost area between the report's dates and in the factor range (where
        /// taFactor is 0, every factor), sorted by least selling price.</summary>
        public List<clsViewSortedKalaByLevelFloat> DetailCostStonByTedad(ClsF_Cost cost, long costDomainID, int azFactor, int taFactor, bool all)
        {
            return Rows(cost, db.GetTable<ClsF_Schedul_detail>().Where(d => d.SchedulDomainID == costDomainID)
                .Where(d => taFactor == 0 || (d.Factor >= azFactor && d.Factor <= taFactor)));
        }

        /// <summary>The planned items of the report's cost area (of every area where it is IntNullVar) between its dates.</summary>
        public List<clsViewSortedKalaByLevelFloat> DetailCostStonByKardex(ClsF_Cost cost)
        {
            var rows = db.GetTable<ClsF_Schedul_detail>().AsQueryable();
            if (cost.CostDomainID != CoreLib.ClsGlobal.IntNullVar)
                rows = rows.Where(d => d.SchedulDomainID == cost.CostDomainID);
            return Rows(cost, rows);
        }

        private static List<clsViewSortedKalaByLevelFloat> Rows(ClsF_Cost cost, IQueryable<ClsF_Schedul_detail> rows)
        {
            var list = rows.ToList()
                .Where(d => string.IsNullOrEmpty(cost.AzTarikh) || string.CompareOrdinal(d.Tarikh, cost.AzTarikh) >= 0)
                .Where(d => string.IsNullOrEmpty(cost.TaTarikh) || string.CompareOrdinal(d.Tarikh, cost.TaTarikh) <= 0)
                .OrderBy(d => d.MinSellPrice).ThenBy(d => d.ID)
                .Select(d => new clsViewSortedKalaByLevelFloat
                {
                    ID = d.ID, CostDomainID = d.SchedulDomainID, Code_Kala = d.Code_Kala, KalaName = d.KalaName, Tarikh = d.Tarikh,
                    Factor = d.Factor, TedadBudjeh = d.TedadBudjeh, RealPrice = d.RealPrice, MinSellPrice = d.MinSellPrice, Masvat = d.ZaribMasrafBargashti
                }).ToList();
            for (int i = 0; i < list.Count; i++)
                list[i].LineRadif = i + 1;
            return list;
        }

        public T Select_Table_FirstOrDefault<T>(Expression<Func<T, bool>> match) where T : class
        {
            return db.GetTable<T>().FirstOrDefault(match);
        }

        /// <summary>Saves the changes of a row read through Select_Table_FirstOrDefault.</summary>
        public void Update_objectby_id<T>(T row) where T : class
        {
            db.SubmitChanges();
        }
    }
}
