namespace Elsanex
{
    /// <summary>The texts of the reserved invoices screen (BrowseReservedFactor): plain labels made from their keys.</summary>
    public static class BrowseReservedFactor_Txt
    {
        public const string SearchWatermark = "جستجو";
        /// <summary>{0}: the number of invoices to pick.</summary>
        public const string ErrEqual = "باید {0} فاکتور انتخاب شود";
        /// <summary>{0}: the number of invoices to pick; {1}: their status.</summary>
        public const string ErrNoEqual = "باید {0} فاکتور ({1}) انتخاب شود";
        /// <summary>{0}: the invoices picked, without repeats.</summary>
        public const string RealyEqual = "{0} فاکتور بدون تکرار انتخاب شده است";
        /// <summary>{0}: the invoices still missing; {1}: the invoices picked, without repeats.</summary>
        public const string RealyNoEqual = "{0} فاکتور کم است؛ {1} فاکتور بدون تکرار انتخاب شده است";
    }
}
