namespace Utilities
{
    /// <summary>Names the account lists pass between them.</summary>
    public static class Constant
    {
        /// <summary>The debit side of an account ("Bed") and its credit side ("Bes"), as the balance sheet dialogs name them.</summary>
        public const string BedKarName = "Bed";
        public const string BesKarName = "Bes";

        /// <summary>How a list's rows are read: as a reader over the rows, or loaded row by row.</summary>
        public const string SelectStoredProcedure = "Select";
        public const string FillStoredProcedure = "Fill";
    }
}
