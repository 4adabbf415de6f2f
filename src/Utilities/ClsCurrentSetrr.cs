using System;
using System.Collections.Generic;
using System.Linq;

namespace Utilities
{
    /// <summary>
    /// The settings of a screen in its current use (EnSetrr): the words it shows (lists), its options (setings) and
    /// the saved configuration of its grid columns (columns, with each column's data type in properties and the
    /// screens that showed it in views).
    /// </summary>
    public class ClsCurrentSetrr
    {
        public ClsCurrentSetrr(EnSetrr setrr)
        {
            Setrr = setrr;
            setings[SetingConstants.DateSearch_Method] = "1";
        }

        public EnSetrr Setrr { get; }

        public TextList lists { get; } = new TextList();
        public Dictionary<string, string> setings { get; } = new Dictionary<string, string>();
        public List<ClsColumnConfig> columns { get; } = new List<ClsColumnConfig>();
        public Dictionary<string, Type> properties { get; } = new Dictionary<string, Type>();
        public HashSet<string> views { get; } = new HashSet<string>();

        public static implicit operator ClsCurrentSetrr(EnSetrr setrr) => new ClsCurrentSetrr(setrr);

        /// <summary>The message when no record is selected to edit.</summary>
        public string InfMsgAskRecordEdit => "لطفا رکورد مورد نظر را انتخاب کنید";

        /// <summary>Words by key; a word with no entry is shown as its key.</summary>
        public class TextList : Dictionary<string, string>
        {
            public new string this[string key]
            {
                get { return TryGetValue(key, out string text) ? text : key; }
                set { base[key] = value; }
            }
        }

        // cost: the question before an empty list is printed
        public string InfMsgPrintF2 => "فهرست خالی است. باز هم چاپ شود؟";

        // whrep: parent goods finder: the images of a bar's standard buttons, and the screen's word of a key
        public ScreenIcons IconSetrr { get; } = new ScreenIcons();

        public string LoadMessage(string key)
        {
            return lists[key];
        }

        // credit standing of accounts: whether the program runs on a network, and the screen's settings key
        /// <summary>How the program is joined to a network; it runs on its own here.</summary>
        public EnSetrrMode EnSetrrMode
        {
            get { return EnSetrrMode.NotConnectToNetwork; }
        }

        /// <summary>The key of the screen's settings: its EnSetrr's name.</summary>
        public string SetrrKey
        {
            get { return Setrr.ToString(); }
        }

        /// <summary>The kind of fiscal year the screen reads (one kind here).</summary>
        public int DateType
        {
            get { return 0; }
        }
    }

    /// <summary>The images of a bar's standard buttons: blank placeholders (the program's own images are not here).</summary>
    public class ScreenIcons
    {
        private static Lazy<System.Drawing.Image> Blank() => new Lazy<System.Drawing.Image>(() => new System.Drawing.Bitmap(32, 32));

        public Lazy<System.Drawing.Image> SearchImage { get; } = Blank();
        public Lazy<System.Drawing.Image> SelectImage { get; } = Blank();
        public Lazy<System.Drawing.Image> OkImage { get; } = Blank();
        public Lazy<System.Drawing.Image> PrintImage { get; } = Blank();
        public Lazy<System.Drawing.Image> PrintPreViewImage { get; } = Blank();
        public Lazy<System.Drawing.Image> HomeImage { get; } = Blank();
        public Lazy<System.Drawing.Image> EndImage { get; } = Blank();
        public Lazy<System.Drawing.Image> SortImage { get; } = Blank();
        public Lazy<System.Drawing.Image> CheckBoxCheckAllImage { get; } = Blank();
        public Lazy<System.Drawing.Image> CheckBoxReverseImage { get; } = Blank();
        public Lazy<System.Drawing.Image> ExitImage { get; } = Blank();
    }

    /// <summary>The names of a screen's options in ClsCurrentSetrr.setings.</summary>
    public static class SetingConstants
    {
        /// <summary>How the search filters: "0" shows every row, "1" the rows holding the text sought.</summary>
        public const string DateSearch_Method = "DateSearch_Method";
    }

    /// <summary>The saved look of a grid column in one language: its title and the width it was last shown at.</summary>
    public class ClsColumnConfig
    {
        private readonly List<ClsColumnConfig> store;

        public ClsColumnConfig(string columnName, string culture, List<ClsColumnConfig> store)
        {
            ColumnName = columnName;
            Culture = culture;
            ColumnTitle = Elsanex.ClsMain.GetResourceStr(columnName);
            this.store = store;
        }

        public string ColumnName { get; }
        public string Culture { get; }
        public string ColumnTitle { get; set; }
        public int? RealDisplayWidth { get; set; }

        /// <summary>Keeps the configuration among the screen's saved columns (once).</summary>
        public void Insert()
        {
            if (store != null && !store.Contains(this))
                store.Add(this);
        }
    }
}
