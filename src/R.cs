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
            { "Add", new[] { "mbtnAdd", "جدید" } },
            { "Edit", new[] { "mbtnEdit", "اصلاح" } },
            { "Delete", new[] { "mbtnDelete", "حذف" } },
            { "GroupSend", new[] { "mbtnGroupPrint", "ارسال گروهی" } },
        };

        public static string N(string key)
        {
            return buttons.ContainsKey(key) ? buttons[key][0] : "mbtn" + key;
        }

        public static string S(string key)
        {
            return buttons.ContainsKey(key) ? buttons[key][1] : key;
        }

        // SMS services: the program's messages by their codes, and the question before a deletion
        public static void MesgShow(string code)
        {
            UserControls.UCMessageBox.Show(ClsMain.GetResourceStr(code), "پیام");
        }

        /// <summary>Whether the user confirms deleting the record of that name.</summary>
        public static bool MesgDelete(string name)
        {
            return UserControls.UCMessageBox.Show("آیا " + name + " حذف شود؟", "حذف", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes;
        }
    }

    /// <summary>The organisation's settings, as the configuration file holds them.</summary>
    public static class OOrg
    {
        public static System.Collections.Specialized.NameValueCollection Settings
        {
            get { return System.Configuration.ConfigurationManager.AppSettings; }
        }

        // SMS services: the service a list handed back, and the program's database
        public static int PrintText { get; set; }

        public static DataBaseControlers.LinqDataBaseDataContext myDB
        {
            get { return new DataBaseControlers.LinqDataBaseDataContext(); }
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
