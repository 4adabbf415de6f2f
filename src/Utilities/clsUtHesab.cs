namespace Utilities
{
    /// <summary>
    /// The layout of account codes: a general (Kol) code of two digits, a subsidiary (Moin) code
    /// that adds two (or three, under a general code of three digits), and a detail (Tafzil) code
    /// that adds three, as the account screens' mask "99/99/999" shows.
    /// </summary>
    public class clsUtHesab
    {
        public static clsUtHesab GetclsUtHesab() => new clsUtHesab();

        /// <summary>The number of digits of a code of the level.</summary>
        private int GetLenCode(EnTypeHesab level)
        {
            switch (level)
            {
                case EnTypeHesab.Kol: return 2;
                case EnTypeHesab.Moin: return 4;
                default: return 7;
            }
        }

        /// <summary>The input mask of a code box for the level.</summary>
        public string GetMaskStateCode(EnTypeHesab level)
        {
            switch (level)
            {
                case EnTypeHesab.Kol: return "99";
                case EnTypeHesab.Moin: return "99/999";
                default: return "99/99/999";
            }
        }

        /// <summary>
        /// The text of a code for a box of the level: empty for a negative code, else its digits,
        /// with leading zeros up to the level's length when withZero is set.
        /// </summary>
        public string EncodeCodeHesab(decimal code, EnTypeHesab level, bool withZero = false)
        {
            if (code < 0) return "";
            string text = decimal.Truncate(code).ToString();
            return withZero ? text.PadLeft(GetLenCode(level), '0') : text;
        }
    }
}
