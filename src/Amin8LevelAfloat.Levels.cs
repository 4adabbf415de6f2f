using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    /// <summary>What the report dialogs read from the level picker: the picked levels' IDs and which level names the report.</summary>
    public partial class Amin8LevelAfloat
    {
        private List<long> listIDLevel1 = new List<long>();
        private List<long> listIDLevel2 = new List<long>();
        private List<long> listIDLevel3 = new List<long>();

        /// <summary>The ID of the level-1 floating level once one is picked; before that, the list the screen set.</summary>
        public List<long> ListIDLevel1
        {
            get { return vLevelAfloat1 != null ? GetList(EnLevel.One) : listIDLevel1; }
            set { listIDLevel1 = value ?? new List<long>(); }
        }

        public List<long> ListIDLevel2
        {
            get { return vLevelAfloat2 != null ? GetList(EnLevel.Two) : listIDLevel2; }
            set { listIDLevel2 = value ?? new List<long>(); }
        }

        public List<long> ListIDLevel3
        {
            get { return vLevelAfloat3 != null ? GetList(EnLevel.Three) : listIDLevel3; }
            set { listIDLevel3 = value ?? new List<long>(); }
        }

        /// <summary>On leaving a level's box: picks the floating level whose code (CodeHesab, as SetControlsValue shows it) is typed there; none when there is none.</summary>
        private void PickLevel(EnLevel level, int n, Amin8TextBox box)
        {
            long code = box.GetLong;
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                var row = code == 0 ? null : db.ViewLevelAfloats.FirstOrDefault(v => v.CodeHesab == code);
                if (row != null && SetViewLevelAfloat(level, row.IDLevelAfloat, true))
                    SetControlsValue(n);
                else
                    cleanLevel(n);
            }
        }

        /// <summary>"1", "2" or "3": the first level that holds a name, as OnvanConcatLevel picks it; empty when none does.</summary>
        public string TitleExpLevelAfloat
        {
            get
            {
                if (labNameLevel1.Text.Trim() != "...") return "1";
                if (labNameLevel2.Text.Trim() != "...") return "2";
                return labNameLevel3.Text.Trim() != "..." ? "3" : "";
            }
        }

        /// <summary>The name of that level.</summary>
        public string ExpLevelAfloat
        {
            get { return TitleExpLevelAfloat.Length == 0 ? "" : OnvanConcatLevel; }
        }

        /// <summary>The bar of buttons the picker's keys run beside the screen's.</summary>
        public Amin8BubbleBar ControlAfloat { get; set; }

        /// <summary>The screen the picker stands on.</summary>
        public new Control Container { get; set; }

        /// <summary>The captions of the three levels.</summary>
        public string Title1 { get { return labLevel1.Text; } set { labLevel1.Text = value; } }
        public string Title2 { get { return labLevel2.Text; } set { labLevel2.Text = value; } }
        public string Title3 { get { return labLevel3.Text; } set { labLevel3.Text = value; } }

        // sales2: purchase/sale report dialog: the picker made for a screen's setting, and each level's picked IDs
        public Amin8LevelAfloat(EnSetrr pESetrr) : this()
        {
            _ESetrr = pESetrr;
        }

        /// <summary>The IDs picked on one level.</summary>
        public class LevelPick
        {
            public LevelPick(List<long> ids)
            {
                LevelIDList = ids;
            }

            public List<long> LevelIDList { get; private set; }
        }

        public LevelPick LevelAfloat1 { get { return new LevelPick(ListIDLevel1); } }
        public LevelPick LevelAfloat2 { get { return new LevelPick(ListIDLevel2); } }
        public LevelPick LevelAfloat3 { get { return new LevelPick(ListIDLevel3); } }

        /// <summary>The codes written in the three level boxes.</summary>
        public string CodeLevel1 { get { return LevelCode1; } set { txtLevel1.Text = value; } }
        public string CodeLevel2 { get { return LevelCode2; } set { txtLevel2.Text = value; } }
        public string CodeLevel3 { get { return LevelCode3; } set { txtLevel3.Text = value; } }

        /// <summary>The group of controls the screen's keys move through, the picker's among them.</summary>
        public CustomControlGroup CustCtrlGroup { get; set; }

        private int levelCount = 3;

        /// <summary>How many of the three levels the picker shows.</summary>
        public int LevelCount
        {
            get { return levelCount; }
            set
            {
                levelCount = value;
                labLevel3.Visible = txtLevel3.Visible = labNameLevel3.Visible = value >= 3;
                labLevel2.Visible = txtLevel2.Visible = labNameLevel2.Visible = value >= 2;
            }
        }

        /// <summary>Whether the chart of accounts has a third level.</summary>
        public bool ExistLevel3 { get; set; }

        /// <summary>The title and name of the level the report names (TitleExpLevelAfloat, ExpLevelAfloat).</summary>
        public string Title { get { return TitleExpLevelAfloat; } }
        public string Exp { get { return ExpLevelAfloat; } }

        /// <summary>The codes picked in the three levels.</summary>
        public string Level1 { get { return LevelCode1; } }
        public string Level2 { get { return LevelCode2; } }
        public string Level3 { get { return LevelCode3; } }

        /// <summary>The floating level title the picker works under.</summary>
        public int CodeTitleAfloat { get; private set; }

        /// <summary>Sets the floating level title the picker works under, and shows its name as the picker's header.</summary>
        public void ControlerLevelsAfloat(int codeTitle, string nameTitle)
        {
            CodeTitleAfloat = codeTitle;
            TextHeader = nameTitle;
        }

        /// <summary>Sets the picker's default: the three levels' captions, and its code boxes cleared when asked.</summary>
        public void SetDefault(bool clean, int code, bool enabled, string title1, string title2, string title3, string exp,
            bool enabledL1, bool enabledL2, bool enabledL3)
        {
            Title1 = title1 ?? "";
            Title2 = title2 ?? "";
            Title3 = title3 ?? "";
            if (clean)
                txtLevel1.Text = txtLevel2.Text = txtLevel3.Text = "";
            Enabled = enabled;
        }

        /// <summary>The levels a report dialog offers (title, code), the first one taken while no level is picked.</summary>
        public LevelChoices ComboData { get; } = new LevelChoices();

        /// <summary>The offered level whose code is written in the first level box; the first offered one when none is.</summary>
        private KeyValuePair<string, object> SelectedChoice
        {
            get
            {
                string code = LevelCode1;
                var picked = ComboData.FirstOrDefault(c => c.Value + "" == code);
                return picked.Key != null ? picked : ComboData.FirstOrDefault();
            }
        }

        public string SelectedTitle { get { return SelectedChoice.Key ?? ""; } }
        public string SelectedCode { get { return SelectedChoice.Value + ""; } }
        public string codeLevelAfloat { get { return SelectedCode; } }

        /// <summary>Which side an invoice row's amount is read from for commission ("Bestankar", "Bedehkar"), and which keys stand before the levels.</summary>
        public string NameOfCost { get; set; } = "Bestankar";
        public bool BestankarAfloat { get; set; }
        public bool BdeHkarAfloat { get; set; }
        public bool CodeKalaAfloat { get; set; }
        public bool BarcodeAfloat { get; set; }
        public bool SerialAfloat { get; set; }

        // chart parameters: the table the levels are read for, the name of the level picked and its IDs
        public string TableLevels { get; set; }

        public string TitleLevels
        {
            get { return ExpLevelAfloat; }
        }

        public string ValueLevels
        {
            get { return string.Join(",", new[] { ListIDLevel1, ListIDLevel2, ListIDLevel3 }.FirstOrDefault(l => l.Count > 0) ?? new List<long>()); }
        }

        public class LevelChoices : List<KeyValuePair<string, object>>
        {
            public void Add(string title, object code)
            {
                Add(new KeyValuePair<string, object>(title, code));
            }
        }

        // floating-level balance report: the range the report runs over, and each level's code box and tree
        public string AzTarikh { get; set; }
        public string TaTarikh { get; set; }
        public int AzSanad { get; set; }
        public int TaSanad { get; set; }
        public Amin8TextBox txtIDLevel1 { get { return txtLevel1; } }
        public Amin8TextBox txtIDLevel2 { get { return txtLevel2; } }
        public Amin8TextBox txtIDLevel3 { get { return txtLevel3; } }

        /// <summary>The items of each level as a tree; no node is picked while the picker lists none.</summary>
        public TreeView trvLevel1 { get; } = new TreeView();
        public TreeView trvLevel2 { get; } = new TreeView();
        public TreeView trvLevel3 { get; } = new TreeView();
    }
}
