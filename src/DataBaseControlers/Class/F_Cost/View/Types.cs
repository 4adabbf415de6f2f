using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class.F_Cost.View
{
    public partial class clsViewComparCostBetweenDomain
    {
    }

    public partial class clsViewCostSleepKala
    {
        public long CodeCala { get; set; }
        public string NameCala { get; set; }
        public string OrderField { get; set; }
        public string SanadDate { get; set; }
        public string Vahed { get; set; }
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

    public partial class clsViewZayatStonInLineWorkStation
    {
        public long cls_ID { get; set; }
    }
}
