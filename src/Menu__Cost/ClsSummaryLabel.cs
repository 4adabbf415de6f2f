using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// The sums of a grid's columns written in a label: a heading, then for each column given its caption and the
    /// sum of its values over the rows the grid shows, anew each time the rows change.
    /// </summary>
    public class ClsSummaryLabel
    {
        private class Item
        {
            public string Column, Caption;
            public DataGridView Grid;
            public Label Label;
            public System.Drawing.Color Color;
        }

        private readonly List<Item> items = new List<Item>();
        private string heading = "";

        public void HeaderLString(int x, int width, string caption, string before, string after)
        {
            heading = caption;
        }

        /// <summary>Adds the column's sum to the label and writes the label.</summary>
        public void ItemLString(string column, int gridWidth, int x, string caption, DataGridView grid, EnFormatNumericRight format,
            bool sum, System.Drawing.Color color, Label label)
        {
            items.RemoveAll(i => i.Column == column && i.Grid == grid);
            items.Add(new Item { Column = column, Caption = caption.Trim(), Grid = grid, Label = label, Color = color });
            Write(grid);
        }

        /// <summary>Writes the sums anew after the grid's rows changed.</summary>
        public void ListChanged(DataGridView grid, EnGridSummaryCall callAs)
        {
            Write(grid);
        }

        private void Write(DataGridView grid)
        {
            foreach (var label in items.Where(i => i.Grid == grid).Select(i => i.Label).Distinct())
            {
                label.ForeColor = items.First(i => i.Label == label).Color;
                label.Text = heading + " " + string.Join("   ", items.Where(i => i.Label == label && i.Grid.Columns.Contains(i.Column))
                    .Select(i => i.Caption + ": " + string.Format("{0:n0}", UserControls.GridSums.Sum(i.Grid, i.Column))));
            }
        }
    }
}
