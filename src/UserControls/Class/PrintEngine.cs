using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace UserControls.Class
{
    /// <summary>
    /// A mark the print engine looks for on the printed panel (the find text), with the key of what stands
    /// for it (the replacement): a panel's number or "Title".
    /// </summary>
    public class ClsObjectFindReplace : Control
    {
        public string FindText { get; }
        public string Replace { get; }

        public ClsObjectFindReplace(string findText, string replace)
        {
            FindText = findText;
            Replace = replace;
        }
    }

    /// <summary>A mark of the printed panel that a printed piece of it stands for.</summary>
    public class ClsFindPrint : ClsObjectFindReplace
    {
        public ClsFindPrint(string findText, string replace) : base(findText, replace) { }
    }

    /// <summary>An image to print in place of a mark: a picture of the control taken when the page is printed.</summary>
    public class ClsTakeImage
    {
        public Image Image { get; protected set; }
        public string FindText { get; }
        public string Replace { get; }
        public Control Source { get; }

        public ClsTakeImage(Image image, string findText, string replace, Control source)
        {
            Image = image;
            FindText = findText;
            Replace = replace;
            Source = source;
        }

        /// <summary>Draws the control on the image, at the image's size.</summary>
        public Image Take()
        {
            if (Source != null && Image != null && Source.Width > 0 && Source.Height > 0)
                using (var picture = new Bitmap(Source.Width, Source.Height))
                {
                    Source.DrawToBitmap(picture, new Rectangle(Point.Empty, Source.Size));
                    using (var g = Graphics.FromImage(Image))
                        g.DrawImage(picture, new Rectangle(Point.Empty, Image.Size));
                }
            return Image;
        }
    }

    public class ClsObjectTakeImage : ClsTakeImage
    {
        public ClsObjectTakeImage(Image image, string findText, string replace, Control source) : base(image, findText, replace, source) { }
    }

    /// <summary>
    /// Prints a panel as it is shown: its picture, scaled, on one page within the margins (in hundredths of an
    /// inch), in landscape or portrait, with a preview first when asked.
    /// </summary>
    public static class ClsPrintHelper3
    {
        public static void Print_With_FindAndReplaceControlwith_Page_Landscape_OrPortrait(Control panel, Image header, Control[] marks,
            ClsObjectFindReplace[] titles, ClsTakeImage[] images, float scale, float left, float right, float top, float bottom,
            int width, int height, bool landscape, bool preview = true)
        {
            foreach (var image in images ?? new ClsTakeImage[0])
                image.Take();
            var picture = new Bitmap(Math.Max(panel.Width, 1), Math.Max(panel.Height, 1));
            panel.DrawToBitmap(picture, new Rectangle(Point.Empty, picture.Size));
            var document = new PrintDocument();
            document.DefaultPageSettings.Landscape = landscape;
            document.DefaultPageSettings.Margins = new Margins((int)left, (int)right, (int)top, (int)bottom);
            document.PrintPage += (s, e) =>
            {
                var area = e.MarginBounds;
                float fit = Math.Min(Math.Min(area.Width / (float)picture.Width, area.Height / (float)picture.Height), scale > 0 ? scale * 2 : 1);
                e.Graphics.DrawImage(picture, area.Left, area.Top, picture.Width * fit, picture.Height * fit);
                e.HasMorePages = false;
            };
            if (preview)
                using (var dialog = new PrintPreviewDialog { Document = document })
                    dialog.ShowDialog();
            else
                document.Print();
        }
    }
}

namespace UserControls.PrintEngine_Class
{
    /// <summary>Prints a panel as it is shown on a landscape page, straight to the printer.</summary>
    public static class ClsPrintHelper2
    {
        public static void Print_With_FindAndReplaceControlwith_Landscape(Control panel, Image header, Control[] marks,
            Class.ClsObjectFindReplace[] titles, Class.ClsTakeImage[] images, float scale, float left, float right, float top, float bottom,
            int width, int height, bool landscape)
        {
            Class.ClsPrintHelper3.Print_With_FindAndReplaceControlwith_Page_Landscape_OrPortrait(panel, header, marks, titles, images,
                scale, left, right, top, bottom, width, height, true, false);
        }
    }
}
