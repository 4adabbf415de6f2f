/*
 * Draws a DataGridView's visible columns and rows onto print pages through CreateDetailArea. Each
 * call fills one page area: first the header lines (first page only), then a caption row, then as
 * many whole rows as fit. The field nextRow carries the position from one call to the next. The
 * method returns true while rows remain; after the last row it draws the footer and resets, so a
 * later print starts again from the top.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace Elsanex
{
    /// <summary>
    /// Prints a grid as it is shown: its visible columns, right to left when the grid is, with their
    /// headers on each page, then its rows, page after page.
    /// </summary>
    public class DataGridToScreenprint : IBasePrintable
    {
        private readonly DataGridView grid;
        private readonly bool rightToLeft;
        /// <summary>
        /// This is the index of the next grid row to print. A value of 0 also marks the first page,
        /// which is when the header lines are drawn.
        /// </summary>
        private int nextRow;

        public DataGridToScreenprint(DataGridView grid, bool rightToLeft)
        {
            this.grid = grid;
            this.rightToLeft = rightToLeft;
        }

        /// <summary>Prints the grid in its own direction.</summary>
        public DataGridToScreenprint(DataGridView grid) : this(grid, grid.RightToLeft == RightToLeft.Yes)
        {
        }

        private string[] headerLines = new string[0];
        private string footerLine;
        private readonly System.Collections.Generic.Dictionary<string, Tuple<int, string>> printColumns = new System.Collections.Generic.Dictionary<string, Tuple<int, string>>();

        /// <summary>Lines printed over the table, on its first page.</summary>
        public void ExtraRepotHeader(string[] lines)
        {
            headerLines = lines ?? new string[0];
        }

        /// <summary>A line printed under the table, after its last row.</summary>
        public void ExtraRepotFooter(string line)
        {
            footerLine = line;
        }

        /// <summary>Prints the grid's column under the caption, that wide (-1: as wide as it shows).</summary>
        public void HideHeadertext(DataGridView grid, string column, int width, string caption)
        {
            // A later call for the same column replaces the earlier one. The width only matters in
            // proportion to the other columns' widths.
            printColumns[column] = Tuple.Create(width, caption);
        }

        private string Caption(DataGridViewColumn c)
        {
            Tuple<int, string> printed;
            return printColumns.TryGetValue(c.Name, out printed) ? printed.Item2 : c.HeaderText;
        }

        private int Width(DataGridViewColumn c)
        {
            Tuple<int, string> printed;
            // A negative width falls back to the grid's own column width. A width of 0 is kept,
            // and that column then gets no space.
            return printColumns.TryGetValue(c.Name, out printed) && printed.Item1 >= 0 ? printed.Item1 : c.Width;
        }

        public bool CreateDetailArea(CreateAreaEventArgs e)
        {
            var columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            if (rightToLeft)
                columns.Reverse();
            // Math.Max keeps the divisor at least 1 when no columns are visible or all widths are
            // 0.
            int total = Math.Max(1, columns.Sum(c => Width(c)));
            // Every line (header, caption or row) is one font height plus 6 tall, and text is not
            // wrapped.
            int height = grid.Font.Height + 6, y = e.Bounds.Y;
            var lineFormat = new StringFormat { Alignment = StringAlignment.Center, FormatFlags = rightToLeft ? StringFormatFlags.DirectionRightToLeft : 0 };
            if (nextRow == 0)
                foreach (string line in headerLines)
                {
                    e.Graph.DrawString(line ?? "", grid.Font, Brushes.Black, new RectangleF(e.Bounds.X, y, e.Bounds.Width, height), lineFormat);
                    y += height;
                }
            Action<Func<DataGridViewColumn, string>> drawLine = text =>
            {
                int x = e.Bounds.X;
                foreach (var c in columns)
                {
                    // Widths are scaled to the page. For example, columns 100 and 300 wide on an
                    // 800-wide area give 100*800/400=200 and 600. Integer division rounds each
                    // width down, so a row can end slightly short of the right edge.
                    int w = Width(c) * e.Bounds.Width / total;
                    var cell = new Rectangle(x, y, w, height);
                    e.Graph.DrawRectangle(Pens.Black, cell);
                    using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                        e.Graph.DrawString(text(c), grid.Font, Brushes.Black, cell, format);
                    x += w;
                }
                y += height;
            };
            // The caption row is repeated at the top of every page, before any data rows.
            drawLine(Caption);
            // A row is started only if it fits entirely inside the bounds.
            while (nextRow < grid.Rows.Count && y + height <= e.Bounds.Bottom)
            {
                var row = grid.Rows[nextRow++];
                // FormattedValue gives the text as the grid shows it. Cells are found by column
                // Index, while the order on paper follows DisplayIndex.
                drawLine(c => Convert.ToString(row.Cells[c.Index].FormattedValue));
            }
            if (nextRow < grid.Rows.Count)
                return true;
            if (!string.IsNullOrEmpty(footerLine))
                e.Graph.DrawString(footerLine, grid.Font, Brushes.Black, new RectangleF(e.Bounds.X, y, e.Bounds.Width, height), lineFormat);
            // Resetting here makes the next print begin with the header lines and the first row.
            nextRow = 0;
            return false;
        }
    }
}
