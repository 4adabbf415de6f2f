// Plain stand-in for the AnalogClock control (AnalogClock.Clock): a round clock face whose hands show
// the current time, redrawn every second. The AnalogClockControl namespaces, which screens import
// without using any of their types, hold only a marker.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AnalogClock
{
    public class Clock : Control
    {
        private readonly Timer timer = new Timer { Interval = 1000 };

        public Clock()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Size = new Size(150, 150);
            timer.Tick += (s, e) => Invalidate();
            timer.Start();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int d = Math.Min(ClientSize.Width, ClientSize.Height) - 4;
            if (d < 10) return;
            var c = new PointF(ClientSize.Width / 2f, ClientSize.Height / 2f);
            float r = d / 2f;
            using (var pen = new Pen(ForeColor, 2))
            using (var brush = new SolidBrush(ForeColor))
            {
                g.DrawEllipse(pen, c.X - r, c.Y - r, d, d);
                for (int i = 0; i < 60; i++)
                {
                    float inner = i % 5 == 0 ? r * 0.85f : r * 0.93f;
                    double a = i * Math.PI / 30;
                    g.DrawLine(i % 5 == 0 ? pen : Pens.Gray, Point(c, inner, a), Point(c, r * 0.98f, a));
                }
                DateTime now = DateTime.Now;
                double sec = now.Second, min = now.Minute + sec / 60, hour = now.Hour % 12 + min / 60;
                using (var hourPen = new Pen(ForeColor, 5) { EndCap = LineCap.Round })
                using (var minPen = new Pen(ForeColor, 3) { EndCap = LineCap.Round })
                {
                    g.DrawLine(hourPen, c, Point(c, r * 0.5f, hour * Math.PI / 6));
                    g.DrawLine(minPen, c, Point(c, r * 0.75f, min * Math.PI / 30));
                }
                g.DrawLine(Pens.Red, c, Point(c, r * 0.85f, sec * Math.PI / 30));
                g.FillEllipse(brush, c.X - 4, c.Y - 4, 8, 8);
            }
        }

        // The point at distance len from the centre, at angle a clockwise from twelve o'clock.
        private static PointF Point(PointF c, float len, double a) =>
            new PointF(c.X + (float)(len * Math.Sin(a)), c.Y - (float)(len * Math.Cos(a)));

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace AnalogClockControl { internal static class NamespaceMarker { } }
namespace AnalogClockControl.Class { internal static class NamespaceMarker { } }
