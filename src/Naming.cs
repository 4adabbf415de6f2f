namespace Elsanex
{
    /// <summary>The messages of the start-up reminder settings.</summary>
    public static class Naming
    {
        public const string MsgActiveArzeshAfzodeInCash = "با ارزش افزوده فعال، مبلغ فروش تعیین شده باید کمتر از مبلغ خرید تعیین شده باشد";
        public const string MsgNotActiveArzeshAfzodeInCash = "بدون ارزش افزوده، مبلغ پایه باید کمتر از مبلغ خرید تعیین شده باشد";
    }

    /// <summary>The program's own settings that its screens hand on.</summary>
    public static class Amin8Control
    {
        /// <summary>The reminder of extended invoices.</summary>
        public static class Alfarahi
        {
            /// <summary>Sets how many days back the reminder of extended invoices looks.</summary>
            public static void Do_Back(int days)
            {
                DataBaseControlers.AppSetting.RuzModatFactor = days;
            }
        }
    }
}
