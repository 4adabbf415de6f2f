namespace Elsanex.Classes.GeneralMethods
{
    /// <summary>Helpers the browse screens share.</summary>
    public static class GeneralMethods
    {
        /// <summary>The number of rows of the list, as the screen's count label shows it (none: 0).</summary>
        public static string getRecordsCount(System.Collections.ICollection list)
        {
            return (list == null ? 0 : list.Count).ToString();
        }
    }
}
