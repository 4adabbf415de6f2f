using System.Collections.Generic;

namespace Elsanex
{
    /// <summary>The browse screens' buttons by key: N gives the button's name, S its caption.</summary>
    public static class R
    {
        private static readonly Dictionary<string, string[]> buttons = new Dictionary<string, string[]>
        {
            { "FT", new[] { "mbtnSearch", "جستجو" } },
            { "Sort", new[] { "mbtnSort", "مرتب سازی" } },
            { "Cancel", new[] { "mbtnExit", "خروج" } },
            { "Design", new[] { "mbtnDesign", "طراحی" } },
            { "Send", new[] { "mbtnSetValue", "انتخاب" } },
            { "Save", new[] { "mbtnSave", "ذخیره" } },
        };

        public static string N(string key)
        {
            return buttons.ContainsKey(key) ? buttons[key][0] : "mbtn" + key;
        }

        public static string S(string key)
        {
            return buttons.ContainsKey(key) ? buttons[key][1] : key;
        }
    }

    /// <summary>The organisation's settings, as the configuration file holds them.</summary>
    public static class OOrg
    {
        public static System.Collections.Specialized.NameValueCollection Settings
        {
            get { return System.Configuration.ConfigurationManager.AppSettings; }
        }
    }
}

namespace MyResources
{
    /// <summary>The images of the browse screens' buttons ("_" + button code), from the program's resources.</summary>
    public static class ButtonImage
    {
        public static System.Resources.ResourceManager ResourceManager
        {
            get { return Elsanex.Properties.Resources.ResourceManager; }
        }
    }
}
