/*
 * Turns each row into one text line made of its property values, read through reflection and
 * joined by three spaces, then prints the lines down the page inside the margins. Lines that do
 * not fit carry over to further pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace Utilities
{
    /// <summary>Prints a list straight to the printer: one line per row, its property values side by side.</summary>
    public static class PrintWithoutPreview
    {
        public static void PrintSimpleListWithoutPreview<T>(IEnumerable<T> rows)
        {
            var properties = typeof(T).GetProperties();
            // ToList builds every line before printing starts, so rows is enumerated only once.
            // The PrintPage handler can then index the lines across pages.
            var lines = rows.Select(r => string.Join("   ", properties.Select(p => Convert.ToString(p.GetValue(r))))).ToList();
            // The handler captures next and it keeps its value between PrintPage calls, so each
            // page resumes where the previous one stopped.
            int next = 0;
            using (var document = new PrintDocument())
            {
                document.PrintPage += (s, e) =>
                {
                    var font = SystemFonts.DefaultFont;
                    float y = e.MarginBounds.Top;
                    // A line is drawn only if all of it fits above the bottom margin. For example,
                    // with the margins at 100 and 1000 and a font height of 13, lines start at y =
                    // 100, 113 and so on, and the last one starts at the largest such y where y +
                    // 13 <= 1000.
                    while (next < lines.Count && y + font.Height <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                        y += font.Height;
                    }
                    e.HasMorePages = next < lines.Count;
                };
                document.Print();
            }
        }
    }
}
