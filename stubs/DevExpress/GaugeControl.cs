// Plain stand-in for DevExpress XtraGauges' GaugeControl and CircularGauge: a control that draws each
// circular gauge plainly (its arc, range bars, needle at the scale's value, and labels), side by side.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGauges.Base;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win.Base;
using DevExpress.XtraGauges.Win.Gauges.Circular;

namespace DevExpress.XtraGauges.Win.Gauges.Circular
{
    public class CircularGauge : IGauge, IBaseGaugeModel
    {
        public string Name { get; set; }
        public Color BackColor { get; set; } = Color.Transparent;
        public Rectangle Bounds { get; set; }
        public List<BaseScaleComponent> Scales { get; } = new List<BaseScaleComponent>();
        public List<ArcScaleBackgroundLayerComponent> BackgroundLayers { get; } = new List<ArcScaleBackgroundLayerComponent>();
        public List<LabelComponent> Labels { get; } = new List<LabelComponent>();
        public List<ArcScaleNeedleComponent> Needles { get; } = new List<ArcScaleNeedleComponent>();
        public List<ArcScaleSpindleCapComponent> SpindleCaps { get; } = new List<ArcScaleSpindleCapComponent>();

        /// <summary>The gauge's (first) arc scale, made when it has none.</summary>
        public ArcScaleComponent Single
        {
            get
            {
                var s = Scales.OfType<ArcScaleComponent>().FirstOrDefault();
                if (s == null) Scales.Add(s = new ArcScaleComponent());
                return s;
            }
        }

        internal GaugeControl Owner { get; set; }

        public CircularGauge AsCircular() => this;

        /// <summary>Takes in the parts of the given models and shows the gauge again.</summary>
        public void AddRange(IBaseGaugeModel[] models)
        {
            foreach (var m in models)
            {
                if (m is CircularGauge g && g != this)
                {
                    Scales.AddRange(g.Scales); Labels.AddRange(g.Labels); Needles.AddRange(g.Needles);
                }
                else if (m is BaseScaleComponent sc) Scales.Add(sc);
                else if (m is LabelComponent l) Labels.Add(l);
                else if (m is ArcScaleNeedleComponent n) Needles.Add(n);
            }
            Owner?.Invalidate();
        }

        internal void Draw(Graphics g, Rectangle r, Font font, Color foreColor)
        {
            if (BackColor.A > 0) using (var b = new SolidBrush(BackColor)) g.FillRectangle(b, r);
            int labelH = font.Height * Math.Max(1, Labels.Count);
            int d = Math.Max(10, Math.Min(r.Width, r.Height - labelH) - 8);
            var dial = new Rectangle(r.X + (r.Width - d) / 2, r.Y + 4, d, d);
            var scale = Single;
            var back = scale.Background ?? BackgroundLayers.FirstOrDefault();
            using (var b = new SolidBrush(back?.BackgroundElement.AppearanceFill.BackColor ?? Color.WhiteSmoke))
                g.FillEllipse(b, dial);
            g.DrawEllipse(Pens.Gray, dial);
            float sweep = scale.EndAngle - scale.StartAngle;
            var arc = Rectangle.Inflate(dial, -d / 10, -d / 10);
            using (var p = new Pen(foreColor, 2)) g.DrawArc(p, arc, scale.StartAngle, sweep);
            foreach (var bar in scale.RangeBars)
            {
                float a0 = Angle(scale, bar.StartValue), a1 = Angle(scale, bar.EndValue);
                if (a1 == a0) continue;
                using (var p = new Pen(bar.AppearanceRange.BorderColor, Math.Max(1, bar.AppearanceRange.BorderWidth)))
                    g.DrawArc(p, Rectangle.Inflate(arc, -4, -4), a0, a1 - a0);
            }
            double rad = Angle(scale, scale.Value) * Math.PI / 180;
            var c = new PointF(dial.X + d / 2f, dial.Y + d / 2f);
            float len = arc.Width / 2f - 4;
            using (var p = new Pen(Color.Firebrick, 3) { EndCap = LineCap.Triangle })
                g.DrawLine(p, c, new PointF(c.X + (float)(len * Math.Cos(rad)), c.Y + (float)(len * Math.Sin(rad))));
            g.FillEllipse(Brushes.DimGray, c.X - 5, c.Y - 5, 10, 10);
            using (var b = new SolidBrush(foreColor))
            using (var sf = new StringFormat { Alignment = StringAlignment.Center })
            {
                g.DrawString(scale.Value.ToString("0.##"), font, b, new RectangleF(dial.X, dial.Bottom - d / 4f, d, font.Height), sf);
                float y = dial.Bottom + 2;
                foreach (var l in Labels)
                {
                    g.DrawString(l.Text ?? "", font, b, new RectangleF(r.X, y, r.Width, font.Height), sf);
                    y += font.Height;
                }
            }
        }

        private static float Angle(BaseScaleComponent scale, float value)
        {
            var s = (ArcScaleComponent)scale;
            float span = s.MaxValue - s.MinValue;
            float f = span == 0 ? 0 : Math.Max(0, Math.Min(1, (value - s.MinValue) / span));
            return s.StartAngle + f * (s.EndAngle - s.StartAngle);
        }
    }
}

namespace DevExpress.XtraGauges.Win
{
    public class GaugeCollection : List<IGauge>
    {
        private readonly GaugeControl owner;
        internal GaugeCollection(GaugeControl owner) { this.owner = owner; }

        public new void AddRange(IEnumerable<IGauge> gauges)
        {
            foreach (var g in gauges) { if (g is CircularGauge c) c.Owner = owner; Add(g); }
            owner.Invalidate();
        }
    }

    /// <summary>Shows its gauges side by side, each in an equal cell.</summary>
    public class GaugeControl : Control
    {
        public GaugeControl()
        {
            Gauges = new GaugeCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            GaugeComponent.Changed += PartChanged;
        }

        public GaugeCollection Gauges { get; }

        private void PartChanged(object sender, EventArgs e) { if (IsHandleCreated) Invalidate(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) GaugeComponent.Changed -= PartChanged;
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var gauges = Gauges.Select(x => x.AsCircular()).Where(x => x != null).ToList();
            if (gauges.Count == 0) return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int cols = gauges.Count, rows = 1;
            while (ClientSize.Width / cols < ClientSize.Height / rows / 2 && cols > 1) { rows++; cols = (gauges.Count + rows - 1) / rows; }
            int w = ClientSize.Width / cols, h = ClientSize.Height / rows;
            for (int i = 0; i < gauges.Count; i++)
                gauges[i].Draw(e.Graphics, new Rectangle(i % cols * w, i / cols * h, w, h), Font, ForeColor);
        }
    }
}
