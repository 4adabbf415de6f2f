// Plain stand-in for GMap.NET's Windows Forms map control (GMap.NET.WindowsForms.GMapControl) and its
// overlays and markers: no map tiles are fetched; the control shows a plain panel with a grid of
// latitude and longitude lines and each marker drawn at its position, with its tooltip text. It
// zooms and centres on an overlay's markers, and pans and zooms with the mouse.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms.Markers;

namespace GMap.NET
{
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng) { Lat = lat; Lng = lng; }
        public double Lat { get; set; }
        public double Lng { get; set; }
        public override string ToString() => $"{Lat:0.#####}, {Lng:0.#####}";
    }
}

namespace GMap.NET.MapProviders
{
    /// <summary>A source of map tiles; the stand-in only names it.</summary>
    public class GMapProvider
    {
        internal GMapProvider(string name) { Name = name; }
        public string Name { get; }
        public override string ToString() => Name;
    }

    public static class GMapProviders
    {
        public static readonly GMapProvider EmptyProvider = new GMapProvider("None");
        public static readonly GMapProvider OpenStreetMap = new GMapProvider("OpenStreetMap");
        public static readonly GMapProvider GoogleMap = new GMapProvider("GoogleMap");
        public static readonly GMapProvider GoogleSatelliteMap = new GMapProvider("GoogleSatelliteMap");
        public static readonly GMapProvider GoogleHybridMap = new GMapProvider("GoogleHybridMap");
    }
}

namespace GMap.NET.WindowsForms
{
    public enum MarkerTooltipMode { OnMouseOver, Never, Always }

    /// <summary>A point shown on the map.</summary>
    public abstract class GMapMarker
    {
        protected GMapMarker(PointLatLng position) { Position = position; }
        public PointLatLng Position { get; set; }
        public object Tag { get; set; }
        public string ToolTipText { get; set; }
        public MarkerTooltipMode ToolTipMode { get; set; } = MarkerTooltipMode.OnMouseOver;
        public bool IsHitTestVisible { get; set; } = true;
        public bool IsVisible { get; set; } = true;
        public GMapOverlay Overlay { get; internal set; }
        protected internal virtual Color Color => Color.Red;
    }

    public class MarkerCollection : Collection<GMapMarker>
    {
        private readonly GMapOverlay overlay;
        internal MarkerCollection(GMapOverlay overlay) { this.overlay = overlay; }
        protected override void InsertItem(int index, GMapMarker item) { item.Overlay = overlay; base.InsertItem(index, item); overlay.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); overlay.Changed(); }
        protected override void ClearItems() { base.ClearItems(); overlay.Changed(); }
    }

    /// <summary>A named layer of markers.</summary>
    public class GMapOverlay
    {
        public GMapOverlay(string id) { Id = id; Markers = new MarkerCollection(this); }
        public string Id { get; }
        public bool IsVisibile { get; set; } = true;
        public MarkerCollection Markers { get; }
        public GMapControl Control { get; internal set; }
        internal void Changed() => Control?.Invalidate();
    }

    public class OverlayCollection : Collection<GMapOverlay>
    {
        private readonly GMapControl map;
        internal OverlayCollection(GMapControl map) { this.map = map; }
        protected override void InsertItem(int index, GMapOverlay item) { item.Control = map; base.InsertItem(index, item); map.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); map.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); map.Invalidate(); }
    }

    public class GMapControl : Control
    {
        private double zoom = 2;
        private Point dragFrom;
        private readonly ToolTip toolTip = new ToolTip();
        private GMapMarker hovered;

        public GMapControl()
        {
            Overlays = new OverlayCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.FromArgb(236, 240, 232);
        }

        public OverlayCollection Overlays { get; }
        public GMapProvider MapProvider { get; set; } = GMapProviders.EmptyProvider;
        /// <summary>
        /// Setting Position does not repaint this control, unlike GMap.NET, where the map moves at
        /// once. The new centre shows at the next Zoom set, drag or other repaint.
        /// ZoomAndCenterMarkers sets Zoom after Position, so its change shows.
        /// </summary>
        public PointLatLng Position { get; set; }
        public MouseButtons DragButton { get; set; } = MouseButtons.Right;
        public bool CanDragMap { get; set; } = true;
        /// <summary>
        /// This flag is only stored and no scale bar is ever drawn here, unlike GMap.NET, which
        /// draws map scale information when it is true.
        /// </summary>
        public bool MapScaleInfoEnabled { get; set; }
        public MarkerTooltipMode ShowToolTipMode { get; set; } = MarkerTooltipMode.OnMouseOver;
        public int MinZoom { get; set; } = 2;
        public int MaxZoom { get; set; } = 24;

        public double Zoom
        {
            get => zoom;
            set { zoom = Math.Max(MinZoom, Math.Min(MaxZoom, value)); Invalidate(); }
        }

        // Pixels per degree at the current zoom (256 pixels for the whole world at zoom 0).
        private double Scale => 256 * Math.Pow(2, zoom) / 360.0;

        /// <summary>
        /// Both latitude and longitude are scaled linearly by Scale here. GMap.NET's default
        /// Mercator projection stretches north–south distances, so points away from the equator
        /// land on other pixels than they would in the library. FromLocalToLatLng is the exact
        /// inverse of this linear mapping.
        /// </summary>
        public PointF FromLatLngToLocal(PointLatLng p) =>
            new PointF((float)(ClientSize.Width / 2.0 + (p.Lng - Position.Lng) * Scale),
                       (float)(ClientSize.Height / 2.0 - (p.Lat - Position.Lat) * Scale));

        public PointLatLng FromLocalToLatLng(int x, int y) =>
            new PointLatLng(Position.Lat - (y - ClientSize.Height / 2.0) / Scale, Position.Lng + (x - ClientSize.Width / 2.0) / Scale);

        /// <summary>Centres on the markers of the overlay with this id and zooms so all show.
        /// False when there is no such overlay or it has no markers.</summary>
        public bool ZoomAndCenterMarkers(string overlayId)
        {
            var markers = Overlays.Where(o => overlayId == null || o.Id == overlayId).SelectMany(o => o.Markers).ToList();
            if (markers.Count == 0) return false;
            double top = markers.Max(m => m.Position.Lat), bottom = markers.Min(m => m.Position.Lat);
            double left = markers.Min(m => m.Position.Lng), right = markers.Max(m => m.Position.Lng);
            Position = new PointLatLng((top + bottom) / 2, (left + right) / 2);
            double span = Math.Max(Math.Max(top - bottom, right - left), 1e-6);
            int fit = (int)Math.Floor(Math.Log(Math.Max(1, Math.Min(ClientSize.Width, ClientSize.Height) - 40) * 360.0 / 256 / span, 2));
            Zoom = fit;
            return true;
        }

        private GMapMarker MarkerAt(Point p) =>
            Overlays.Where(o => o.IsVisibile).SelectMany(o => o.Markers).LastOrDefault(m =>
            {
                if (!m.IsVisible || !m.IsHitTestVisible) return false;
                var q = FromLatLngToLocal(m.Position);
                return Math.Abs(q.X - p.X) <= 8 && q.Y - p.Y >= -4 && q.Y - p.Y <= 22;
            });

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Grid lines about every 100 pixels, at a round step of degrees.
            double step = Math.Pow(10, Math.Floor(Math.Log10(100 / Scale)));
            var tl = FromLocalToLatLng(0, 0);
            var br = FromLocalToLatLng(ClientSize.Width, ClientSize.Height);
            using (var pen = new Pen(Color.FromArgb(205, 212, 198)))
            {
                for (double lng = Math.Floor(tl.Lng / step) * step; lng <= br.Lng; lng += step)
                {
                    float x = FromLatLngToLocal(new PointLatLng(0, lng)).X;
                    g.DrawLine(pen, x, 0, x, ClientSize.Height);
                }
                for (double lat = Math.Floor(br.Lat / step) * step; lat <= tl.Lat; lat += step)
                {
                    float y = FromLatLngToLocal(new PointLatLng(lat, 0)).Y;
                    g.DrawLine(pen, 0, y, ClientSize.Width, y);
                }
            }
            foreach (var m in Overlays.Where(o => o.IsVisibile).SelectMany(o => o.Markers).Where(m => m.IsVisible))
            {
                var p = FromLatLngToLocal(m.Position);
                using (var b = new SolidBrush(m.Color))
                {
                    g.FillPolygon(b, new[] { new PointF(p.X, p.Y), new PointF(p.X - 6, p.Y - 12), new PointF(p.X + 6, p.Y - 12) });
                    g.FillEllipse(b, p.X - 7, p.Y - 20, 14, 14);
                }
                g.FillEllipse(Brushes.White, p.X - 3, p.Y - 16, 6, 6);
                bool always = m.ToolTipMode == MarkerTooltipMode.Always || ShowToolTipMode == MarkerTooltipMode.Always;
                if (always && !string.IsNullOrEmpty(m.ToolTipText))
                {
                    var size = g.MeasureString(m.ToolTipText, Font);
                    var box = new RectangleF(p.X + 10, p.Y - 20, size.Width + 4, size.Height + 2);
                    g.FillRectangle(Brushes.LightYellow, box);
                    g.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);
                    g.DrawString(m.ToolTipText, Font, Brushes.Black, box.X + 2, box.Y + 1);
                }
            }
            using (var b = new SolidBrush(ForeColor))
                g.DrawString($"{MapProvider?.Name}  {Position}  zoom {zoom:0}", Font, b, 4, ClientSize.Height - Font.Height - 4);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragFrom = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (CanDragMap && e.Button == DragButton && e.Button != MouseButtons.None)
            {
                Position = new PointLatLng(Position.Lat + (e.Y - dragFrom.Y) / Scale, Position.Lng - (e.X - dragFrom.X) / Scale);
                dragFrom = e.Location;
                Invalidate();
                return;
            }
            var m = MarkerAt(e.Location);
            if (m == hovered) return;
            hovered = m;
            if (m != null && m.ToolTipMode == MarkerTooltipMode.OnMouseOver && ShowToolTipMode != MarkerTooltipMode.Always)
                toolTip.Show(m.ToolTipText ?? "", this, e.X + 12, e.Y);
            else
                toolTip.Hide(this);
        }

        /// <summary>
        /// Each wheel event moves zoom by exactly one whole step about the current centre, whatever
        /// the size of the delta. GMap.NET's default instead zooms on the point under the mouse.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Zoom = zoom + Math.Sign(e.Delta);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace GMap.NET.WindowsForms.Markers
{
    public enum GMarkerGoogleType { green, yellow, red, blue, orange, purple, pink, lightblue, gray }

    /// <summary>A pin marker in one of the given colours.</summary>
    public class GMarkerGoogle : GMap.NET.WindowsForms.GMapMarker
    {
        private static readonly Color[] colors =
            { Color.Green, Color.Gold, Color.Red, Color.RoyalBlue, Color.Orange, Color.Purple, Color.HotPink, Color.LightSkyBlue, Color.Gray };

        public GMarkerGoogle(PointLatLng position, GMarkerGoogleType type) : base(position) { Type = type; }
        public GMarkerGoogleType Type { get; }
        protected internal override Color Color => colors[(int)Type % colors.Length];
    }
}
