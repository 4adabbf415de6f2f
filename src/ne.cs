namespace Elsanex
{
    /// <summary>The names the marketer performance dialog reads its lists and lookups under.</summary>
    public static class ne
    {
        /// <summary>The direct goods (kala-ye mostaghim): the goods the dialog lists to choose from.</summary>
        public const string Food_Mostaghim = "Food_Mostaghim";

        /// <summary>The account lookup, and the field of the account's name in its rows.</summary>
        public static class CodeHesab
        {
            public const string GetNameField = "title";
        }
    }
}
