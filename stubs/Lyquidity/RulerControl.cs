// Plain stand-in for Lyquidity's ruler control (Lyquidity.UtilityLibrary.Controls.RulerControl): a
// strip with a tick every 10 pixels and a number every 100, along its longer side.
using System.Drawing;
using System.Windows.Forms;

namespace Lyquidity.UtilityLibrary.Controls
{
    /// <summary>
    /// Draws along the longer side a tick every 10 pixels, longer at each 50 and 100, with a number
    /// at each 100.
    /// </summary>
    public class RulerControl : Control
    {
        public RulerControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool horizontal = ClientSize.Width >= ClientSize.Height;
            int length = horizontal ? ClientSize.Width : ClientSize.Height;
            int depth = horizontal ? ClientSize.Height : ClientSize.Width;
            using (var pen = new Pen(ForeColor))
            using (var brush = new SolidBrush(ForeColor))
                for (int i = 0; i < length; i += 10)
                {
                    int tick = i % 100 == 0 ? depth / 2 : i % 50 == 0 ? depth / 3 : depth / 5;
                    if (horizontal) e.Graphics.DrawLine(pen, i, depth - tick, i, depth);
                    else e.Graphics.DrawLine(pen, depth - tick, i, depth, i);
                    if (i % 100 == 0 && i > 0)
                        e.Graphics.DrawString((i / 100).ToString(), Font, brush, horizontal ? i + 1 : 1, horizontal ? 1 : i + 1);
                }
        }
    }
}
