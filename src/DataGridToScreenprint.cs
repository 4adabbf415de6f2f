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
        private int nextRow;

        public DataGridToScreenprint(DataGridView grid, bool rightToLeft)
        {
            this.grid = grid;
            this.rightToLeft = rightToLeft;
        }

        public bool CreateDetailArea(CreateAreaEventArgs e)
        {
            var columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            if (rightToLeft)
                columns.Reverse();
            int total = Math.Max(1, columns.Sum(c => c.Width));
            int height = grid.Font.Height + 6, y = e.Bounds.Y;
            Action<Func<DataGridViewColumn, string>> drawLine = text =>
            {
                int x = e.Bounds.X;
                foreach (var c in columns)
                {
                    int w = c.Width * e.Bounds.Width / total;
                    var cell = new Rectangle(x, y, w, height);
                    e.Graph.DrawRectangle(Pens.Black, cell);
                    using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                        e.Graph.DrawString(text(c), grid.Font, Brushes.Black, cell, format);
                    x += w;
                }
                y += height;
            };
            drawLine(c => c.HeaderText);
            while (nextRow < grid.Rows.Count && y + height <= e.Bounds.Bottom)
            {
                var row = grid.Rows[nextRow++];
                drawLine(c => Convert.ToString(row.Cells[c.Index].FormattedValue));
            }
            if (nextRow < grid.Rows.Count)
                return true;
            nextRow = 0;
            return false;
        }
    }
}
