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

    /// <summary>A feed conversion ratio as the coefficients' screen lists it: the fish, the food and the weight goods
    /// item (by code and name), the food's size, feedings and water temperature it holds for, and the ratio (FCR).
    /// The fish's and food's codes stand also under the names the screen reads them by (codeFish, IDFish, FishID...).</summary>
    public partial class clsViewFoodCoefficient
    {
        public int ID { get; set; }
        public int CodeFish { get; set; }
        public int codeFish { get { return CodeFish; } set { CodeFish = value; } }
        public int IDFish { get { return CodeFish; } set { CodeFish = value; } }
        public int FishID { get { return CodeFish; } }
        public string NameFish { get; set; }
        public int CodeFood { get; set; }
        public int codeFood { get { return CodeFood; } set { CodeFood = value; } }
        public int IDFood { get { return CodeFood; } set { CodeFood = value; } }
        public int FoodID { get { return CodeFood; } }
        public string NameFood { get; set; }
        public int CodeKala2 { get; set; }
        public int GoodsS2ID { get { return CodeKala2; } }
        public string NameKala2 { get; set; }
        public float SizeFood { get; set; }
        public float FeedingCount { get; set; }
        public float WaterHeat { get; set; }
        public float FCR { get; set; }
        public float FCR1 { get { return FCR; } set { FCR = value; } }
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
