using System;
using System.Configuration;

namespace Utilities
{
    /// <summary>
    /// The program's settings that the account screens are laid out by (appSettings "Setting.&lt;name&gt;"; a missing
    /// or unreadable one gives its default): the merge field of a general account, the floating levels, the credit
    /// ceiling, the account kind by amount, the account nature and the length of a general account's code.
    /// </summary>
    public class ClsProgramSetting
    {
        public static ClsProgramSetting Current { get; } = new ClsProgramSetting();

        static bool Flag(string name, bool defaultValue)
        {
            bool value;
            return bool.TryParse(ConfigurationManager.AppSettings["Setting." + name], out value) ? value : defaultValue;
        }

        static int Number(string name, int defaultValue)
        {
            int value;
            return int.TryParse(ConfigurationManager.AppSettings["Setting." + name], out value) ? value : defaultValue;
        }

        public class ShowPart
        {
            public bool Show { get; set; }
        }

        public class LevelAfloatPart
        {
            public bool Show { get; set; }
            public bool ShowLevel { get; set; }
            public bool ChooserMohitLevelAfloat { get; set; }
        }

        public class EtebarPart
        {
            public bool Show { get; set; }
            public EnEtebarPeriod Period { get; set; }
            public DateTime Date { get; set; } = DateTime.Today;
        }

        public class MohitMaliAmarPart
        {
            public bool ShowHesabKol { get; set; }
            public bool ChooserMohitHesabKol { get; set; }
        }

        public ShowPart StiDes { get; } = new ShowPart { Show = Flag("StiDes.Show", true) };

        public LevelAfloatPart LevelAfloat { get; } = new LevelAfloatPart
        {
            Show = Flag("LevelAfloat.Show", false),
            ShowLevel = Flag("LevelAfloat.ShowLevel", false),
            ChooserMohitLevelAfloat = Flag("LevelAfloat.ChooserMohitLevelAfloat", false)
        };

        public EtebarPart Etebar { get; } = new EtebarPart { Show = Flag("Etebar.Show", false) };

        public EnMaliAndAmar MaliAndAmar { get; set; } = EnMaliAndAmar.Mali;

        public MohitMaliAmarPart MohitMaliAmar { get; } = new MohitMaliAmarPart
        {
            ShowHesabKol = Flag("MohitMaliAmar.ShowHesabKol", false),
            ChooserMohitHesabKol = Flag("MohitMaliAmar.ChooserMohitHesabKol", false)
        };

        public int NumberCodeKol { get; set; } = Number("NumberCodeKol", 4);

        /// <summary>The name of a setting's item: K the general account, SE the credit ceiling, SM the floating levels;
        /// the credit ceiling of a financial account (kind 0) is in rials, of another in quantity.</summary>
        public static string MohitName(string key, int maliAndAmar)
        {
            switch (key)
            {
                case "K": return "حساب کل ";
                case "SE": return maliAndAmar == (int)EnMaliAndAmar.Mali ? "سقف اعتبار ریالی" : "سقف اعتبار تعدادی";
                case "SM": return "سطوح شناور";
                default: return key;
            }
        }
    }
}
