using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;

namespace Elsanex
{
    // The members of the visiting-schedule screen that its own files use and don't declare.
    public partial class FrmLevelAfloatScheduling
    {
        /// <summary>The column the visitors are counted under, the columns' settings and how the name columns size.</summary>
        private ClsColumnProperties ColPro__LevelAfloat = new ClsColumnProperties { txtPersianTitle = "بازاریاب" };
        private List<ClsColumnProperties> ColumnsProperties;
        private DataGridViewTriState ResizeColumnLook = DataGridViewTriState.True;

        /// <summary>The column the select-row button moves to (the first day's hours).</summary>
        private int NumberColumnCode = 0;

        /// <summary>The counted column's title, the group panel's text and the number of rows, as a deletion leaves them.</summary>
        private string ColumnHeaderText;
        private string GroupPanelText;
        private int NumberRows;

        /// <summary>The screen reads from right to left, as the program's language does.</summary>
        private bool FormIsRTL = true;

        /// <summary>The help file the help button shows.</summary>
        private HelpProvider HelpProvider = new HelpProvider();

        /// <summary>The search row of the list: a box for each of the grid's columns (pnlSearch, pnlSearchData), shown
        /// with its column; the search is made anew with nothing typed.</summary>
        private void ev_search(object sender, EventArgs e)
        {
            var search = newAmin8GroupPanel1.Controls["pnlSearch"];
            if (search == null)
            {
                search = new Panel { Name = "pnlSearch", Dock = DockStyle.Top, Height = 24 };
                search.Controls.Add(new sender_search { Name = "pnlSearchData", Dock = DockStyle.Fill });
                newAmin8GroupPanel1.Controls.Add(search);
            }
            var data = (sender_search)search.Controls["pnlSearchData"];
            data.Controls.Clear();
            foreach (DataGridViewColumn column in amin8DataGridView1.Columns)
                data.Controls.Add(new TextBox { Name = column.Name + "_sender_search", Width = column.Width, Dock = DockStyle.Right, Visible = column.Visible });
            foreach (string name in new[] { clsViewVisitorScheduling.IDLevelAfloatColumnName, clsViewVisitorScheduling.NameVisitorColumnName })
                if (data.Controls[name + "_sender_search"] == null)
                    data.Controls.Add(new TextBox { Name = name + "_sender_search", Dock = DockStyle.Right, Visible = amin8DataGridView1.Columns.Contains(name) && amin8DataGridView1.Columns[name].Visible });
            sender_search.Column = "";
            sender_search.Operand = "";
            sender_search.Operator = Utilities.FilterOperand.All;
        }
    }

    /// <summary>The boxes of a list's search row; the search last made (the column, the text and how it compares).</summary>
    public class sender_search : Panel
    {
        public static string Column { get; set; } = "";
        public static string Operand { get; set; } = "";
        public static Utilities.FilterOperand Operator { get; set; } = Utilities.FilterOperand.All;
    }

    /// <summary>The choices of the visiting-schedule screen's lists: how often a visitor reports where it is (minutes,
    /// byte values) and the least time between two visits (minutes, int values).</summary>
    public static class Combo
    {
        public class Item
        {
            public object Value { get; set; }
            public string Text { get; set; }
        }

        public static List<Item> GetComboTimeInterval()
        {
            return new byte[] { 1, 2, 5, 10, 15, 30, 60 }.Select(m => new Item { Value = m, Text = m + " دقیقه" }).ToList();
        }

        public static List<Item> GetComboMinDistance()
        {
            return new[] { 5, 10, 15, 20, 30, 45, 60 }.Select(m => new Item { Value = m, Text = m + " دقیقه" }).ToList();
        }
    }

    /// <summary>The layout and the rights of a screen.</summary>
    public static class Libraries
    {
        /// <summary>Lays the screen out from right to left (or left to right).</summary>
        public static void SetFormByRTLOrLTR(bool rtl, Form form)
        {
            form.RightToLeft = rtl ? RightToLeft.Yes : RightToLeft.No;
            form.RightToLeftLayout = rtl;
        }

        /// <summary>The user's rights on the screen: the administrator may do all; any other user only looks, so the
        /// panels where data is entered are shut.</summary>
        public static void SetRightsFormByListRights(Form form, user currentUser)
        {
            if (currentUser != null && currentUser.IsAdmin)
                return;
            foreach (var layout in form.Controls.OfType<TableLayoutPanel>())
                foreach (var panel in layout.Controls.OfType<Panel>())
                    panel.Enabled = false;
        }
    }

    /// <summary>A day's column of a visiting schedule: under the day's title, the hours (start - end) of the row's
    /// day, read from the row's properties that txtStartTime and txtEndTime name.</summary>
    public class Amin8DataGridViewDaysOfWeek : DataGridViewTextBoxColumn
    {
        public string txtStartTime { get; set; }
        public string txtEndTime { get; set; }
        public int txtStartTime_Width { get; set; }
        public int txtEndTime_Width { get; set; }
        public string txtStartTimeColumnHeaderText { get; set; }
        public string txtEndTimeColumnHeaderText { get; set; }
        public string DaysOfWeekHeaderText { get; set; }

        public string SubDayOfWeekHeaderText
        {
            get { return HeaderText; }
            set { HeaderText = value; }
        }

        public Amin8DataGridViewDaysOfWeek()
        {
            ReadOnly = true;
            CellTemplate = new DayCell();
        }

        private class DayCell : DataGridViewTextBoxCell
        {
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter,
                System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                var column = OwningColumn as Amin8DataGridViewDaysOfWeek;
                object item = rowIndex >= 0 && rowIndex < DataGridView.Rows.Count ? DataGridView.Rows[rowIndex].DataBoundItem : null;
                if (column == null || item == null)
                    return "";
                Func<string, string> read = name => name == null ? null : Convert.ToString(item.GetType().GetProperty(name)?.GetValue(item, null));
                string start = read(column.txtStartTime), end = read(column.txtEndTime);
                return string.IsNullOrEmpty(start) && string.IsNullOrEmpty(end) ? "" : start + " - " + end;
            }
        }
    }
}
