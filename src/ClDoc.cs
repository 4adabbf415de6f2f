namespace Elsanex
{
    /// <summary>Dates as documents write them.</summary>
    public static class ClDoc
    {
        /// <summary>The date as "yyyy/MM/dd" (Persian or Gregorian as given: the numbers are written as they are).</summary>
        public static string MakeDate(int year, int month, int day, bool isDatePersian)
        {
            return year.ToString("0000") + "/" + month.ToString("00") + "/" + day.ToString("00");
        }
    }
}
