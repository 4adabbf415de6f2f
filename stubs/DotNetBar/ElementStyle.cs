// Plain stand-in for DotNetBar's style and colour helpers: ElementStyle (the look of a bar, a tab or a
// panel part; kept as plain properties that draw nothing), ColorHSL, MetroColorGenerator (blends two
// colours), MessageBoxEx (shows a Windows Forms message box) and UIA.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A colour of a style, set by value (Color) or by name (ColorName); it stands where a Color is read or given.</summary>
    public class ElementColor
    {
        public Color Color { get; set; }

        public string ColorName
        {
            get { return Color.Name; }
            set { Color = Color.FromName(value); }
        }

        public static implicit operator Color(ElementColor color) => color == null ? Color.Empty : color.Color;

        public static implicit operator ElementColor(Color color) => new ElementColor { Color = color };
    }

    public class ElementStyle
    {
        public string Class { get; set; }
        public Color BackColor { get; set; }
        public ElementColor BackColor2 { get; set; } = new ElementColor();
        public int BackColorGradientAngle { get; set; }
        public eGradientType BackColorGradientType { get; set; }
        public eBorderType Border { get; set; }
        public ElementColor BorderColor { get; set; } = new ElementColor();

        // The gradient's first colour, the second border colour and the text colour, as a designer sets them (.Color, .ColorName).
        public ElementColor BackColor1 { get; set; } = new ElementColor();
        public ElementColor BorderColor2 { get; set; } = new ElementColor();
        public ElementColor ForeColor { get; set; } = new ElementColor();
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public ElementColor BorderTopColor { get; set; } = new ElementColor();
        public ElementColor BorderBottomColor { get; set; } = new ElementColor();
        public ElementColor BorderLeftColor { get; set; } = new ElementColor();
        public ElementColor BorderRightColor { get; set; } = new ElementColor();
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public eCornerType CornerType { get; set; }
        public bool DrawBackground { get; set; } = true;
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public StringAlignment Alignment { get; set; }
        public ElementColor TextColor { get; set; } = new ElementColor();
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public eColorSchemePart BorderBottomColorSchemePart { get; set; }
        public eColorSchemePart BorderLeftColorSchemePart { get; set; }
        public eColorSchemePart BorderRightColorSchemePart { get; set; }
        public TextFormattingFlags TextFormatFlags { get; set; }
        public bool WordWrap { get; set; }
        public eStyleRightToLeft RightToLeft { get; set; }
        public Font Font { get; set; } = SystemFonts.DefaultFont;

        // Screens also give a tab's Style a whole DotNetBar look; the look is kept as a fresh style.
        public static implicit operator ElementStyle(eDotNetBarStyle style) => new ElementStyle();

        public Color LineColor1 { get; set; }

        public eBorderSide BorderSides { get; set; }
        public int BorderWidth { get; set; }
        public int CornerDiameter { get; set; }
        public Font TextFont { get; set; }
        public Image BackgroundImage { get; set; }
        public eTextTrimming TextTrimming { get; set; }
    }

    public class ColorHSL
    {
        public ColorHSL(float hue, float saturation, float luminance)
        {
            Hue = hue;
            Saturation = saturation;
            Luminance = luminance;
        }

        public float Hue { get; }
        public float Saturation { get; }
        public float Luminance { get; }
    }

    public class MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            CanvasColor = canvasColor;
            BaseColor = baseColor;
        }

        public Color CanvasColor { get; }
        public Color BaseColor { get; }
    }

    public static class MetroColorGenerator
    {
        /// <summary>The canvas colour moved towards the base colour by the given share (0 gives the canvas, 1 the base).</summary>
        public static Color Blend(MetroColorGeneratorParameters parameters, float amount)
        {
            Color a = parameters.CanvasColor, b = parameters.BaseColor;
            int Mix(int x, int y) => (int)System.Math.Round(x + (y - x) * amount);
            return Color.FromArgb(Mix(a.A, b.A), Mix(a.R, b.R), Mix(a.G, b.G), Mix(a.B, b.B));
        }
    }

    public static class MessageBoxEx
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);

        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) =>
            MessageBox.Show(text, caption, buttons);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton, MessageBoxOptions options) =>
            MessageBox.Show(text, caption, buttons, icon, defaultButton, options);
    }

    public static class UIA
    {
        public enum AllowEdit { No, Yes }
    }
}
