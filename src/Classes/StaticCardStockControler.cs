namespace Elsanex.Classes
{
    /// <summary>The look the lists share.</summary>
    public static class StaticCardStockControler
    {
        /// <summary>The width of a list's row header that shows the row's number.</summary>
        public static int RowHeaderNumberWidt = 50;
    }
}
