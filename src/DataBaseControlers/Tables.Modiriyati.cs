using System.Linq;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    // Tables and views of the management screens (Schema.sql, block "-- management").

    public partial class LinqDataBaseDataContext
    {
        /// <summary>The cash-register terminals, read once into memory, so that a screen may filter and order them by any property.</summary>
        public IQueryable<clsViewPOSSetting> clsViewPOSSettings { get { return GetTable<clsViewPOSSetting>().ToList().AsQueryable(); } }
    }

    /// <summary>A cash-register (POS) terminal: its name, its address and the address of the system it serves, its code and short name (view dbo.ViewPOSSetting).</summary>
    [Table(Name = "dbo.ViewPOSSetting")]
    public partial class clsViewPOSSetting
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public string ProName { get; set; }
        [Column] public string POS_IP { get; set; }
        [Column] public string System_IP { get; set; }
        [Column] public int POS_Code { get; set; }
        [Column] public string POS_CodeName { get; set; }
    }

    /// <summary>A column that a chart design (tblchktemplate) picks from a report's columns, in its order.</summary>
    [Table(Name = "dbo.tblChartField")]
    public partial class tblChartField
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ChartField_ID { get; set; }
        [Column] public int ChkTemplate_ID { get; set; }
        [Column] public int ColumnCode { get; set; }
        [Column] public string Title { get; set; }
        [Column] public string SelectedTable { get; set; }
        [Column] public string SelectedData { get; set; }
        [Column] public int Sort { get; set; }
    }
}

namespace DataBaseControlers
{
    /// <summary>The columns of a cash-register terminal (table dbo.possetting).</summary>
    public partial class possetting
    {
        [Column] public string ProName { get; set; }
        [Column] public string POS_IP { get; set; }
        [Column] public string System_IP { get; set; }
        [Column] public int POS_Code { get; set; }
        [Column] public string POS_CodeName { get; set; }
    }
}

namespace DataBaseControlers.Controlers
{
    /// <summary>The rows of the substations' list.</summary>
    public class Controller_T_Substation<T> where T : substation, new()
    {
        public IEnumerable<T> GetRows()
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<substation>().ToList().Select(s => new T { SubstationID = s.SubstationID, SubstationName = s.SubstationName }).ToList();
        }
    }

    /// <summary>The cities or townships that match the condition, in the order given.</summary>
    public class Controller_T_ViewCities<T> where T : clsViewCityTownships
    {
        public IEnumerable<T> GetRows<TKey>(System.Linq.Expressions.Expression<System.Func<T, bool>> where, System.Linq.Expressions.Expression<System.Func<T, TKey>> order)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<T>().Where(where).OrderBy(order).ToList();
        }
    }
}
