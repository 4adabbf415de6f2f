namespace Utilities
{
    /// <summary>Values the screens share: the search text the user last gave the goods lists, and how its terms join.</summary>
    public static class Amin8Variable
    {
        public static class ClsFilter
        {
            /// <summary>The search text, its terms joined by '+' (empty: no filter).</summary>
            public static string propFilterstr { get; set; } = "";

            /// <summary>How the terms match: 0 any term in a code, 1 also in the name, 2 a term in each code, 3 in each code and the name.</summary>
            public static int propIntUnionIntersect { get; set; }
        }

        /// <summary>The Arabic letter forms of the text turned into the Persian ones.</summary>
        public static string ReplaceArabicCharacters(string text)
        {
            return text.ArabiantoIran();
        }
    }
}
