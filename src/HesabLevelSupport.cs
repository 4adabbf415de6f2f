using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>The services a screen may be opened for.</summary>
    public enum eSetrrFirstView
    {
        None,
        LabbayeEmtiazat
    }

    /// <summary>How the words of a search match a row: any of them, or every one.</summary>
    public enum LogicalOperatorString
    {
        AnyString,
        EveryString
    }

    /// <summary>How a grid is used: a lookup list or an editor.</summary>
    public enum GridState
    {
        LoolupEditor,
        Editor
    }

    public enum enFilteringOnGrid { None, Allowed }

    public enum enFilterType { Numeric, Text, Date }

    public enum enFilterCondition { Contains, Equals, BeginWith, EndWith }

    /// <summary>How the user may filter a grid's column (the column's Tag).</summary>
    public class ColumnFilter
    {
        public enFilteringOnGrid FilteringOnGrid { get; set; }
        public enFilterType FilterType { get; set; }
        public enFilterCondition FilterCondition { get; set; }
    }

    /// <summary>An action a hot key runs, and whether it is bound.</summary>
    public class ClHotkeyParam
    {
        public ClHotkeyParam(Action action, bool enabled)
        {
            Action = action;
            Enabled = enabled;
        }

        public Action Action { get; private set; }
        public bool Enabled { get; private set; }
    }

    /// <summary>The search a list of accounts with their floating levels is narrowed by.</summary>
    public class GrouppingClass
    {
        /// <summary>The search settings; none: the whole list.</summary>
        public clsViewHesabLevel FindeViewHesabLevel { get; set; }
    }

    /// <summary>The accounts with their floating levels.</summary>
    public static class VamViewHesabLevel
    {
        public static clsViewHesabLevel ClsClone(clsViewHesabLevel item)
        {
            return item == null ? null : (clsViewHesabLevel)item.GetType().GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(item, null);
        }

        /// <summary>
        /// Every account (dbo.hesab) by code, with its floating levels of levels 1, 2 and 3 (the ViewLevelAfloat
        /// rows of the account whose TAfloat is the level).
        /// </summary>
        public static Amin8BindingList<clsViewHesabLevel> Fetch()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var levels = db.ViewLevelAfloats.ToList();
                var list = new Amin8BindingList<clsViewHesabLevel>();
                foreach (var h in db.GetTable<viewhesab>().OrderBy(h => h.code).ToList())
                {
                    Func<int, ViewLevelAfloat> level = n => levels.FirstOrDefault(l => l.CodeHesab == (long)h.code && l.TAfloat == n);
                    ViewLevelAfloat l1 = level(1), l2 = level(2), l3 = level(3);
                    list.Add(new clsViewHesabLevel
                    {
                        code_hesab = h.code,
                        Onvan = h.onvan,
                        levelAfloatL1ID = l1 == null ? null : l1.IDLevelAfloat,
                        nameTypeLevelAfloatL1 = l1 == null ? null : l1.nameTypeLevelAfloat,
                        nameLevelAfloatL1 = l1 == null ? null : l1.NameLevel,
                        levelAfloatL2ID = l2 == null ? null : l2.IDLevelAfloat,
                        nameTypeLevelAfloatL2 = l2 == null ? null : l2.nameTypeLevelAfloat,
                        nameLevelAfloatL2 = l2 == null ? null : l2.NameLevel,
                        levelAfloatL3ID = l3 == null ? null : l3.IDLevelAfloat,
                        nameTypeLevelAfloatL3 = l3 == null ? null : l3.nameTypeLevelAfloat,
                        nameLevelAfloatL3 = l3 == null ? null : l3.NameLevel,
                        HesabMem = string.Join(" - ", new[] { l1, l2, l3 }.Where(l => l != null).Select(l => l.NameLevel))
                    });
                }
                return list;
            }
        }
    }

    /// <summary>Comparing a value the user searches for with a value of a row.</summary>
    public static class SearchCompare
    {
        /// <summary>The value as the user writes it: numbers without separators, Persian letters.</summary>
        public static string ToCompareable(this string text, Type type)
        {
            return type == typeof(string) ? text.ArabiantoIran() : text.Replace(",", "");
        }

        /// <summary>Whether the value holds the searched part (the search settings may not narrow it further).</summary>
        public static bool Contains(this string text, string part, clsViewHesabLevel settings)
        {
            return text.Contains(part);
        }
    }
}

namespace Elsanex
{
    /// <summary>The box a list's search words are written in.</summary>
    public class SearchWordBox : UserControl
    {
        public SearchWordBox()
        {
            ucTxtSearchWordBox = new TextBox { Dock = DockStyle.Fill };
            Controls.Add(ucTxtSearchWordBox);
            Height = ucTxtSearchWordBox.Height;
        }

        public TextBox ucTxtSearchWordBox { get; private set; }
    }

    /// <summary>Orders a grid's rows by the column the user picks.</summary>
    public class frmFilter : Form
    {
        public frmFilter(DataGridView grid)
        {
            Text = "مرتب سازی";
            RightToLeft = RightToLeft.Yes;
            var columns = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
            columns.Items.AddRange(grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray<object>());
            var ok = new Button { Text = "تایید", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(columns);
            Controls.Add(ok);
            AcceptButton = ok;
            Height = 120;
            ok.Click += (s, e) =>
            {
                var column = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible && c.HeaderText == (string)columns.SelectedItem);
                if (column != null)
                    grid.Sort(column, System.ComponentModel.ListSortDirection.Ascending);
            };
        }
    }
}

namespace Elsanex
{
    /// <summary>The controls a screen's keys move through, in order.</summary>
    public class CustomControlGroup : System.Collections.Generic.List<Control>
    {
    }
}
