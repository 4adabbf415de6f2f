/*
 * Builds a one-line filter bar over a DataGridView and hides the grid rows that fail the chosen
 * comparison. The constructor fills the column combo from the grid's visible columns and the
 * operand combo from Operands, and wires all three controls to ApplyFilter. ApplyFilter reads the
 * three controls, looks up the operand by index and runs each row's cell text through Passes. Rows
 * are only hidden or shown through their Visible flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace UserControls
{
    /// <summary>
    /// The filter bar of a list screen: the column to filter on (the grid's shown columns), the comparison and the
    /// text; the grid then shows only the rows whose cell in that column passes.
    /// </summary>
    public class FilterCombo : Panel
    {
        /// <summary>
        /// The operand combo's items follow this array's order, and ApplyFilter reads the operand
        /// by the combo's SelectedIndex, so the items and the array must stay in step.
        /// </summary>
        static readonly KeyValuePair<FilterOperand, string>[] Operands =
        {
            new KeyValuePair<FilterOperand, string>(FilterOperand.Equal, "برابر"),
            new KeyValuePair<FilterOperand, string>(FilterOperand.Contains, "شامل"),
            new KeyValuePair<FilterOperand, string>(FilterOperand.StartsWith, "شروع با"),
            new KeyValuePair<FilterOperand, string>(FilterOperand.EndsWith, "پایان با"),
            new KeyValuePair<FilterOperand, string>(FilterOperand.GreaterThanOrEqual, "بزرگتر یا برابر"),
            new KeyValuePair<FilterOperand, string>(FilterOperand.LessThanOrEqual, "کوچکتر یا برابر"),
            new KeyValuePair<FilterOperand, string>(FilterOperand.NotEqual, "نابرابر"),
        };

        readonly DataGridView grid;

        public ComboBox FilCtrlName_FilterComboBox { get; } = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150, Dock = DockStyle.Right };
        public ComboBox FilCtrlName_Operand { get; } = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 110, Dock = DockStyle.Right };
        public TextBox FilCtrlName_Search1 { get; } = new TextBox { Dock = DockStyle.Fill };

        public FilterCombo(DataGridView grid)
        {
            this.grid = grid;
            Dock = DockStyle.Top;
            Height = 24;
            RightToLeft = RightToLeft.Yes;
            // The Fill box is added first and the two right-docked combos after it. Docking then
            // puts the column combo at the right edge, the operand combo beside it, and the text
            // box in the space that is left.
            Controls.Add(FilCtrlName_Search1);
            Controls.Add(FilCtrlName_Operand);
            Controls.Add(FilCtrlName_FilterComboBox);
            FilCtrlName_Operand.Items.AddRange(Operands.Select(o => (object)o.Value).ToArray());
            FilCtrlName_FilterComboBox.DisplayMember = "HeaderText";
            // The columns are read only once, here. Columns added or made visible later are not
            // listed, and a null grid leaves the list empty.
            if (grid != null)
                FilCtrlName_FilterComboBox.Items.AddRange(grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToArray());
            // A change in any of the three controls filters again at once; ApplyFilter does
            // nothing until both a column and an operand are chosen.
            FilCtrlName_Search1.TextChanged += (s, e) => ApplyFilter();
            FilCtrlName_Operand.SelectedIndexChanged += (s, e) => ApplyFilter();
            FilCtrlName_FilterComboBox.SelectedIndexChanged += (s, e) => ApplyFilter();
        }

        /// <summary>Shows the rows that pass the filter; all of them while the text is empty.</summary>
        public void ApplyFilter()
        {
            var column = FilCtrlName_FilterComboBox.SelectedItem as DataGridViewColumn;
            if (grid == null || column == null || FilCtrlName_Operand.SelectedIndex < 0)
                return;
            string text = FilCtrlName_Search1.Text.Trim();
            FilterOperand operand = Operands[FilCtrlName_Operand.SelectedIndex].Key;
            // Binding is suspended while rows are hidden because a bound grid refuses to hide the
            // row at the currency manager's position.
            var manager = grid.DataSource == null ? null : (CurrencyManager)grid.BindingContext[grid.DataSource, grid.DataMember];
            manager?.SuspendBinding();
            foreach (DataGridViewRow row in grid.Rows)
                if (!row.IsNewRow)
                    row.Visible = text.Length == 0 || Passes(Convert.ToString(row.Cells[column.Index].Value), text, operand);
            manager?.ResumeBinding();
        }

        /// <summary>Whether the cell's text passes the comparison with the text given; numbers are compared as numbers.</summary>
        public static bool Passes(string cell, string text, FilterOperand operand)
        {
            // b is set to 0 up front because && skips the second TryParse when the cell does not
            // parse.
            decimal a, b = 0;
            bool numbers = decimal.TryParse(cell, NumberStyles.Any, CultureInfo.InvariantCulture, out a)
                && decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out b);
            // Numbers compare by value and anything else compares ordinally as text. For example,
            // cell "10" with text "9" parses on both sides, 10 is greater, and GreaterThanOrEqual
            // passes; an ordinal text comparison would have put "10" first.
            int order = numbers ? a.CompareTo(b) : string.CompareOrdinal(cell, text);
            switch (operand)
            {
                case FilterOperand.Equal: return order == 0;
                case FilterOperand.NotEqual: return order != 0;
                // Contains, StartsWith and EndsWith match characters and letter case exactly.
                case FilterOperand.Contains: return cell.Contains(text);
                case FilterOperand.StartsWith: return cell.StartsWith(text, StringComparison.Ordinal);
                case FilterOperand.EndsWith: return cell.EndsWith(text, StringComparison.Ordinal);
                case FilterOperand.GreaterThanOrEqual: return order >= 0;
                case FilterOperand.LessThanOrEqual: return order <= 0;
                // Operands the bar does not offer keep every row.
                default: return true;
            }
        }
    }
}
