using System;

namespace Utilities
{
    /// <summary>The kind of business the program is set up for.</summary>
    public enum faaliat
    {
        Omoomi,
        Shahab,
        Kare_Sherkati,
    }

    /// <summary>
    /// The site's settings that the account lists read: the kind of business, whether the lists may be
    /// edited, which level table the detail accounts are kept in, and the notices shown for set dates. This
    /// program is set up for general business and has no notices.
    /// </summary>
    public class EsetSettings
    {
        public faaliat Faaliat { get; set; } = faaliat.Omoomi;

        /// <summary>Whether the user may edit the rows of an account list.</summary>
        public bool CanNavigatingHesabPardakht { get; set; }

        /// <summary>Whether the detail accounts' levels are kept in their final table (else in the temporary one).</summary>
        public bool FirstTimeUpdateMaintainTafsil { get; set; } = true;

        /// <summary>Whether the notice about the accounts of a set date is due.</summary>
        public bool IsAfter15Suarh25Ghamari { get; set; }

        public bool IsNasbyWithZarib1Point125() { return false; }
        public bool mahramaniKanoonSabitPollyBegin_11875() { return false; }
        public bool mahramaniKanoon915_5Sabit_Zarib1125() { return false; }

        public string MessegeFonatFane915_25OnSabtahae15Shadah25Ghamari { get; set; } = "";
        public string MessegeFonatFaneSabt_Sabit_1125pele1125_9_15Shew_Start_1125 { get; set; } = "";
        public string MessegeFonatFaneSabt_Sabit_315pele111ehtsab2Pele_Start_11875 { get; set; } = "";
        public string MessegeFonatFaneSabt_9_15shew15_Shew_1125_Start_11875 { get; set; } = "";
    }

    public static class Infrastructure
    {
        /// <summary>The day of a Persian date written "yyyy.MM.dd" (or with '/' or '-').</summary>
        public static DateTime ParseFaDate(string date)
        {
            return PersianDate.Parse(date.Replace('.', '/').Replace('-', '/')).ToDateTime();
        }
    }

    /// <summary>An error of the program that the user is told of in its own words.</summary>
    public class DalbenexException : Exception
    {
        public DalbenexException(string message) : base(message)
        {
        }
    }
}
