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
        public int codeFish { get; set; }
        public string CodeFish { get; set; }
        public int codeFood { get; set; }
        public string CodeFood { get; set; }
        public string CodeKala2 { get; set; }
        public string FCR { get; set; }
        public string FCR1 { get; set; }
        public double FeedingCount { get; set; }
        public int ID { get; set; }
        public string IDFish { get; set; }
        public string IDFood { get; set; }
        public string NameFish { get; set; }
        public string NameFood { get; set; }
        public string NameKala2 { get; set; }
        public double SizeFood { get; set; }
        public double WaterHeat { get; set; }
    }

    public partial class clsViewReportBiometryHistory
    {
    }

    public partial class clsViewReportMedicinesFoodNeed
    {
    }
}
