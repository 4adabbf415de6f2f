namespace Elsanex
{
    /// <summary>The labels of the cost billing screens, under their keys.</summary>
    public static class Folder_Billingالتكاليف
    {
        public static string الأحجام_خلال_السنة { get { return ClsMain.GetResourceStr("الأحجام_خلال_السنة"); } }
        public static string الأحجام_في_الأسبوع { get { return ClsMain.GetResourceStr("الأحجام_في_الأسبوع"); } }
    }
}
