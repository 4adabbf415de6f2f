using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.general
{
    public partial class clsChangeHistory
    {
        public static string GetInstance { get; set; }
    }

    public partial class clsCodClsGorouhKala
    {
        public static string GetInstance { get; set; }
    }

    public enum clsDefaultRibbonTab
    {
        Edit, View
    }

    public partial class clsFishEdited
    {
        public static string GetInstance { get; set; }
    }

    public partial class clsForoushBTafkikMoien
    {
        public static string GetInstance { get; set; }
    }

    public partial class clsMyExtensionMethod
    {
    }

    public partial class clsReports
    {
        public static string GetInstance { get; set; }
    }

    public partial class clsViewChangeHistory
    {
        public int CauseChange { get; set; }
        public long Code { get; set; }
        public DateTime Date { get; set; }
        public string DescribtionBacker { get; set; }
        public string DescribtionProgrammer { get; set; }
        public string DescribtionUser { get; set; }
        public string Name { get; set; }
        public bool RowVisible { get; set; }
    }

    public partial class clsViewFishEdited
    {
    }

    public partial class clsViewForoushBTafkikMoien
    {
        public decimal MablaghKhaleesFakharbTotal { get; set; }
        public decimal SumPriceAvamel { get; set; }
    }
}
