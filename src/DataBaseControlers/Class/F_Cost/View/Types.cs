using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers.Class.F_Cost.View
{
    public partial class clsViewComparCostBetweenDomain
    {
    }

    /// <summary>A good of the cost report that lay dormant: its last movement date, unit, quantity and whole cost (dbo.ViewCostSleepKala).</summary>
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.ViewCostSleepKala")]
    public partial class clsViewCostSleepKala
    {
        [global::System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public long CodeCala { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameCala { get; set; }
        /// <summary>The order the rows are read in, by code: "ASC" or "DESC".</summary>
        public string OrderField { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string SanadDate { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Vahed { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string CostReportRang { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string DtCostReportRang { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal YekhtelafDt { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal CostKolAvasekDt { get; set; }

        private List<clsViewCostSleepKala> records = new List<clsViewCostSleepKala>();
        private clsViewCostSleepKala current;

        /// <summary>Reads the rows of the view in the order of OrderField.</summary>
        public void Fill()
        {
            var rows = LinqDataBaseDataContext.CurrentContext.GetTable<clsViewCostSleepKala>();
            records = (OrderField != null && OrderField.StartsWith("DESC") ? rows.OrderByDescending(r => r.CodeCala) : rows.OrderBy(r => r.CodeCala)).ToList();
        }

        /// <summary>The rows read, as the list the grid binds.</summary>
        public Amin8BindingList<clsViewCostSleepKala> FinishRecord()
        {
            return new Amin8BindingList<clsViewCostSleepKala>(records);
        }

        /// <summary>Puts the position on the record.</summary>
        public void Seek(clsViewCostSleepKala record)
        {
            current = record;
        }

        /// <summary>The record at the position.</summary>
        public clsViewCostSleepKala ReadingRecord()
        {
            return current;
        }
    }

    public partial class clsViewCostStoneArea234
    {
    }

    public partial class clsViewZayatStonInLineDomain
    {
        public decimal MasrafTolid { get; set; }
        public string Name { get; set; }
        public decimal PercentZayat { get; set; }
        public long? TolidMojud { get; set; }
        public decimal Zayat { get; set; }
    }

    /// <summary>The waste of a stone of a cost domain's line, by work station (dbo.ViewZayatStonInLineWorkStation).</summary>
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.ViewZayatStonInLineWorkStation")]
    public partial class clsViewZayatStonInLineWorkStation
    {
        [global::System.Data.Linq.Mapping.Column(IsPrimaryKey = true, IsDbGenerated = true)] public long cls_ID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int CostDomain_ID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Name { get; set; }
        [global::System.Data.Linq.Mapping.Column] public long? TolidMojud { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal MasrafTolid { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal Zayat { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal PercentZayat { get; set; }

        public clsViewZayatStonInLineWorkStation()
        {
        }

        public clsViewZayatStonInLineWorkStation(bool isNew)
        {
        }

        /// <summary>The rows of the cost domain, as the list the grid binds.</summary>
        public Fennotro8BindingList<clsViewZayatStonInLineWorkStation> GetInLineWorkStation_Zayat(global::Utilities.EnSetrr eSetrr, int costDomainId)
        {
            return new Fennotro8BindingList<clsViewZayatStonInLineWorkStation>(LinqDataBaseDataContext.CurrentContext
                .GetTable<clsViewZayatStonInLineWorkStation>().Where(r => r.CostDomain_ID == costDomainId).OrderBy(r => r.cls_ID).ToList());
        }
    }
}
