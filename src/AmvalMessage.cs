namespace Elsanex
{
    /// <summary>The texts of the browse screens' messages and dialogs.</summary>
    public static class AmvalMessage
    {
        /// <summary>The title of the sort dialog.</summary>
        public const string MessageSort = "مرتب سازی";
    }
}
