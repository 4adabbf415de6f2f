using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Utilities
{
    // The access fields of the payroll lists: the columns a user's access adds to a list (as its edit column),
    // the access commands they stand for and the tools that turn them into grid columns.

    /// <summary>An access field: a column a list shows for an access command (Name, caption GString, field TF,
    /// filter Flt, position HPos, level Lvl, its images, and the command's parts AC).</summary>
    public class Af
    {
        public string AC { get; set; }
        public AccessLevels.ColumnDataOrigins CDO { get; set; }
        public string DT { get; set; }
        public AccessLevels.DataTransferOrientation DTO { get; set; }
        public AccessLevels.EntryFields EF { get; set; }
        public object GField { get; set; }
        public string Flt { get; set; }
        public object GInpVal { get; set; }
        public string GString { get; set; }
        public int HPos { get; set; }
        public int Lvl { get; set; }
        public string Name { get; set; }
        public bool Rq { get; set; }
        public bool RqU { get; set; }
        public string TF { get; set; }
        public Image PreRenderImage { get; set; }
        public Image CellEditImage { get; set; }

        public bool ShouldSerializePreRenderImage() { return PreRenderImage != null; }
        public bool ShouldSerializeCellEditImage() { return CellEditImage != null; }
    }

    public static class AccessLevels
    {
        /// <summary>The actions of the payroll lists a user may be given: a list's part, then the action ("_Edit").</summary>
        public enum AccessCommands { BrowsePart_Edit, BrowseRelationBimehHoghoughRiz_Edit }

        /// <summary>Where a column's data comes from (EMPTY: it has none).</summary>
        public enum ColumnDataOrigins { NONE, EMPTY }
        public enum DataTransferOrientation { NONE }
        public enum EntryFields { NONE }
    }

    /// <summary>The access fields the last transduction gave, added to each list before its own.</summary>
    public static class LevelsTransduce
    {
        public static List<Af> lstReturn { get; } = new List<Af>();
    }

    /// <summary>The working settings of the payroll screens: their language and working year.</summary>
    public static class WVars
    {
        public static string CLanguage { get; set; } = "fa";
        public static int CWorkingSal { get { return PersianDate.Today.Year; } }
    }

    /// <summary>The options of a list's query (its callers set none).</summary>
    public class Visualgo
    {
    }

    /// <summary>Turns access commands into the parts, captions and grid columns of a list.</summary>
    public static class ShardTools
    {
        private static readonly Dictionary<string, string> Actions = new Dictionary<string, string> { { "Edit", "ویرایش" } };

        /// <summary>The parts of the command: the list, then the action.</summary>
        public static string TransduceParts(DataBaseControlers.user currentUser, AccessLevels.AccessCommands command)
        {
            return string.Join("/", command.ToString().Split('_'));
        }

        public static string TransducePartsEnglish(DataBaseControlers.user currentUser, AccessLevels.AccessCommands command)
        {
            return TransduceParts(currentUser, command);
        }

        /// <summary>The caption of the command's action in the language ("fa" or "en").</summary>
        public static string TransduceResource(DataBaseControlers.user currentUser, AccessLevels.AccessCommands command, string language)
        {
            string action = command.ToString().Split('_').Last();
            return language == "fa" && Actions.ContainsKey(action) ? Actions[action] : action;
        }

        /// <summary>Adds a column to the grid for each access field it lacks: its caption, at its position, showing its image.</summary>
        public static void TransduceColumns(DataGridView grid, List<Af> fields)
        {
            foreach (Af field in fields.Where(f => !string.IsNullOrEmpty(f.Name) && !grid.Columns.Contains(f.Name)))
            {
                var column = new DataGridViewImageColumn { Name = field.Name, HeaderText = field.GString, Image = field.CellEditImage ?? field.PreRenderImage, Width = 40 };
                grid.Columns.Add(column);
                column.DisplayIndex = Math.Min(field.HPos, grid.Columns.Count - 1);
            }
        }

        /// <summary>As above, for a list of those rows.</summary>
        public static void TransduceColumns(DataGridView grid, List<Af> fields, object rows)
        {
            TransduceColumns(grid, fields);
        }

        /// <summary>An action that numbers the level panel's items anew from 1, in order (items the user's read right added keep their mark).</summary>
        public static Action RefreshCounterShowLevel(object items, AccessLevels.AccessCommands command)
        {
            return () =>
            {
                int level = 0;
                foreach (var item in (items as IEnumerable<clsHoghough.ShowLevelAfloatDataSource>) ?? Enumerable.Empty<clsHoghough.ShowLevelAfloatDataSource>())
                    if (item.ShowLevel >= 0)
                        item.ShowLevel = ++level;
            };
        }

        /// <summary>Hides the columns whose values are no plain data (numbers, texts, dates, flags) that a cell can show.</summary>
        public static void DynamicTypeNotTransduce(DataGridView grid)
        {
            foreach (DataGridViewColumn column in grid.Columns)
                if (column.ValueType != null && !column.ValueType.IsPrimitive && !column.ValueType.IsEnum && Nullable.GetUnderlyingType(column.ValueType) == null
                    && column.ValueType != typeof(string) && column.ValueType != typeof(decimal) && column.ValueType != typeof(DateTime) && !typeof(Image).IsAssignableFrom(column.ValueType))
                    column.Visible = false;
        }
    }
}

namespace DataBaseControlers
{
    /// <summary>Runs a method of the screen on a key.</summary>
    public partial class aTextBoxCaller
    {
        private readonly Action action;

        public aTextBoxCaller(Action action)
        {
            this.action = action;
        }

        public void Call()
        {
            action();
        }
    }

    /// <summary>Presses the button of that name of the bar on a key.</summary>
    public partial class aBubButtonCaller
    {
        private readonly DevComponents.DotNetBar.BubbleBar bar;
        private readonly string name;

        public aBubButtonCaller(DevComponents.DotNetBar.BubbleBar bar, string name)
        {
            this.bar = bar;
            this.name = name;
        }

        public void Call()
        {
            foreach (DevComponents.DotNetBar.BubbleBarTab tab in bar.Tabs)
                foreach (DevComponents.DotNetBar.BubbleButton button in tab.Buttons)
                    if (button.Name == name && button.Visible && button.Enabled)
                    {
                        button.PerformClick();
                        return;
                    }
        }
    }
}

namespace DataLayer
{
    /// <summary>The payroll rights of the users.</summary>
    public class DataLayer
    {
        /// <summary>The cost centre the user may read on the payroll lists: the administrator reads them all (""), other users none (null).</summary>
        public object HogRead(DataBaseControlers.user currentUser, Utilities.AccessLevels.AccessCommands command, Utilities.DameHogh part)
        {
            return currentUser != null && currentUser.IsAdmin ? "" : null;
        }
    }
}
