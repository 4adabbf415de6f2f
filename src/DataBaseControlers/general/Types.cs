using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.general
{
    public partial class clsChangeHistory
    {
    }

    public partial class clsCodClsGorouhKala
    {
    }

    public partial class clsDefaultRibbonTab
    {
    }

    public partial class clsFishEdited
    {
    }

    public partial class clsForoushBTafkikMoien
    {
    }

    public partial class clsMyExtensionMethod
    {
    }

    public partial class clsReports
    {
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
    }
}
