// Plain stand-in for DevExpress XtraGauges' model parts (scales, needles, range bars, labels, points):
// they hold the settings the screens give them, and GaugeControl draws from them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win.Gauges.Circular;

namespace DevExpress.XtraGauges.Base
{
    /// <summary>A gauge that a GaugeControl shows.</summary>
    public interface IGauge
    {
        string Name { get; set; }
        CircularGauge AsCircular();
    }
}

namespace DevExpress.XtraGauges.Core.Base
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGauges.Core.Drawing
{
    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class PointFloatCollection : List<PointFloat>
    {
        public PointFloatCollection() { }
        public PointFloatCollection(PointFloat[] points) : base(points) { }
    }
}

namespace DevExpress.XtraGauges.Core.Model
{
    /// <summary>A part of a gauge model.</summary>
    public interface IBaseGaugeModel
    {
        string Name { get; set; }
    }

    /// <summary>Base of the gauge parts: a name and the designer's init calls.</summary>
    public abstract class GaugeComponent : IBaseGaugeModel, ISupportInitialize
    {
        /// <summary>Raised when a shown value or text changes, so gauge controls draw again.</summary>
        internal static event EventHandler Changed;
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public abstract class BaseScaleComponent : GaugeComponent
    {
        public float MinValue { get; set; }
        public float MaxValue { get; set; } = 100;
        private float value;
        public float Value { get => value; set { this.value = value; OnChanged(); } }
    }

    /// <summary>A coloured band of a scale from StartValue to EndValue.</summary>
    public abstract class BaseRangeBarShape : GaugeComponent
    {
        private float startValue, endValue;
        public float StartValue { get => startValue; set { startValue = value; OnChanged(); } }
        public float EndValue { get => endValue; set { endValue = value; OnChanged(); } }
        public float DesignTimeStartValue { get; set; }
        public float DesignTimeEndValue { get; set; }
        public float StartOffset { get; set; }
        public float EndOffset { get; set; }
        public string Text { get; set; }
        public bool ShowBorder { get; set; }
        public RangeAppearance AppearanceRange { get; } = new RangeAppearance();
    }

    public class CircularScaleRangeShape { }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseBorderWidth { get; set; }
        public bool UseColor { get; set; }
    }

    public class RangeAppearance
    {
        public Color BorderColor { get; set; } = Color.SteelBlue;
        public int BorderWidth { get; set; } = 4;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class FillAppearance
    {
        public Color BackColor { get; set; } = Color.WhiteSmoke;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class BackgroundElement
    {
        public FillAppearance AppearanceFill { get; } = new FillAppearance();
        public Core.Drawing.PointFloatCollection PointScaleFactors { get; set; }
    }
}

namespace DevExpress.XtraGauges.Win.Base
{
    /// <summary>A text shown on a gauge.</summary>
    public class LabelComponent : GaugeComponent
    {
        private string text;
        public string Text { get => text; set { text = value; OnChanged(); } }
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.Circular
{
    public class ArcScaleComponent : BaseScaleComponent
    {
        public float StartAngle { get; set; } = -225;
        public float EndAngle { get; set; } = 45;
        public float RangeBarOffset { get; set; }
        public ArcScaleBackgroundLayerComponent Background { get; set; }
        public List<BaseRangeBarShape> RangeBars { get; } = new List<BaseRangeBarShape>();
    }

    public class ArcScaleBackgroundLayerComponent : GaugeComponent
    {
        public ArcScaleComponent ArcScale { get; set; }
        public BackgroundElement BackgroundElement { get; } = new BackgroundElement();
    }

    public class ArcScaleNeedleComponent : GaugeComponent
    {
        public ArcScaleComponent ArcScale { get; set; }
    }

    public class ArcScaleSpindleCapComponent : GaugeComponent
    {
        public ArcScaleComponent ArcScale { get; set; }
    }

    /// <summary>A range bar on an arc scale.</summary>
    public class CircularScaleLevelBarComponent : BaseRangeBarShape
    {
        public CircularScaleRangeShape Shape { get; set; }
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.Digital
{
    internal static class NamespaceMarker { }
}
