using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class.F_Shilat
{
    public partial class clsDBHelpForUseFoods
    {
    }

    public partial class clsDBHelpForUseFoodsAnbar
    {
    }

    public partial class clsDBSelectsShilat
    {
    }

    public partial class clsViewFoodCoefficient
    {
        public string codeFish { get; set; }
        public string CodeFish { get; set; }
        public string codeFood { get; set; }
        public string CodeFood { get; set; }
        public string CodeKala2 { get; set; }
        public string FCR { get; set; }
        public string FCR1 { get; set; }
        public decimal FeedingCount { get; set; }
        public long ID { get; set; }
        public string IDFish { get; set; }
        public string IDFood { get; set; }
        public string NameFish { get; set; }
        public string NameFood { get; set; }
        public string NameKala2 { get; set; }
        public string SizeFood { get; set; }
        public string WaterHeat { get; set; }
    }

    public partial class clsViewReportBiometryHistory
    {
        public long BranchCode { get; set; }
        public long MaliCode { get; set; }
        public string MaliName { get; set; }
        public long MantagheCode { get; set; }
        public string SampleComment { get; set; }
        public int SampleCount { get; set; }
        public string ServiceCommandName { get; set; }
    }

    public partial class clsViewReportMedicinesFoodNeed
    {
        public string CalaGroupName { get; set; }
        public string CalaTypeName { get; set; }
        public string CodeKala { get; set; }
        public string NameKala { get; set; }
        public string PurchaseMeasure { get; set; }
        public string ShobeName { get; set; }
        public string Shomarker2 { get; set; }
    }
}
