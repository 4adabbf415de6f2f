/*
 * Turns a control into a one-page print job. The control is drawn once into a bitmap. Each print
 * pass then draws that bitmap scaled into the page margins, under a centred right-to-left title
 * when one is given. The preview path shows the job in a maximized dialog, and the direct path
 * sends it untitled to the default printer. Both paths dispose the document, which also frees the
 * bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Elsanex.Classes
{
    /// <summary>
    /// Prints a chart: the control drawn as a picture under its title, fitted to the page.
    /// </summary>
    public static class Printing
    {
        /// <summary>Shows the printed page in a preview window, from which the user prints it.</summary>
        public static void PrintChart_WithPreview(Control chart, string title, bool landscape)
        {
            using (PrintDocument document = ChartDocument(chart, title, landscape))
            using (PrintPreviewDialog preview = new PrintPreviewDialog { Document = document, RightToLeftLayout = true, RightToLeft = RightToLeft.Yes })
            {
                ((Form)preview).WindowState = FormWindowState.Maximized;
                preview.ShowDialog();
            }
        }

        /// <summary>Sends the chart straight to the default printer.</summary>
        public static void PrintChart_WithoutPreview(Control chart, bool landscape)
        {
            using (PrintDocument document = ChartDocument(chart, null, landscape))
                document.Print();
        }

        static PrintDocument ChartDocument(Control chart, string title, bool landscape)
        {
            // A control with no width or height would give an empty bitmap, so it falls back to
            // 800 by 500. The next line resizes the control itself.
            Size size = chart.Width > 0 && chart.Height > 0 ? chart.Size : new Size(800, 500);
            chart.Size = size;
            Bitmap picture = new Bitmap(size.Width, size.Height);
            chart.DrawToBitmap(picture, new Rectangle(Point.Empty, size));

            PrintDocument document = new PrintDocument { DocumentName = string.IsNullOrEmpty(title) ? chart.Name : title };
            document.DefaultPageSettings.Landscape = landscape;
            document.PrintPage += (sender, e) =>
            {
                Rectangle area = e.MarginBounds;
                if (!string.IsNullOrEmpty(title))
                {
                    using (Font font = new Font("Tahoma", 12, FontStyle.Bold))
                    using (StringFormat format = new StringFormat(StringFormatFlags.DirectionRightToLeft) { Alignment = StringAlignment.Center })
                    {
                        int height = (int)Math.Ceiling(e.Graphics.MeasureString(title, font, area.Width, format).Height);
                        e.Graphics.DrawString(title, font, Brushes.Black, new RectangleF(area.X, area.Y, area.Width, height), format);
                        // The picture area begins below the measured title plus a 10-pixel gap,
                        // and it loses that much height.
                        area = new Rectangle(area.X, area.Y + height + 10, area.Width, area.Height - height - 10);
                    }
                }
                // The smaller ratio keeps the aspect ratio. For a 700 by 1000 area and an 800 by
                // 500 picture, the scale is min(0.875, 2) = 0.875, which gives 700 by 437.5. A
                // small chart is enlarged the same way.
                float scale = Math.Min((float)area.Width / picture.Width, (float)area.Height / picture.Height);
                e.Graphics.DrawImage(picture, area.X, area.Y, picture.Width * scale, picture.Height * scale);
                e.HasMorePages = false;
            };
            // The bitmap must live as long as the document, because every preview or print pass
            // draws it again.
            document.Disposed += (sender, e) => picture.Dispose();
            return document;
        }
    }
}
