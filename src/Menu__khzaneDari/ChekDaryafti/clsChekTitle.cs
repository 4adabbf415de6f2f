using DataBaseControlers;

namespace Elsanex
{
    /// <summary>Titles of the cheque screens.</summary>
    public static class clsChekTitle
    {
        /// <summary>A screen title for the cheques of a detail (tafsili) account.</summary>
        public static string Tafsili(this string title, user currentUser)
        {
            return title + "تفصیلی";
        }
    }
}
