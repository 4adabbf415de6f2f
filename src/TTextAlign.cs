using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>
    /// Horizontal alignment of a template field's text. The setters cast it to HorizontalAlignment,
    /// so each value keeps that enum's number.
    /// </summary>
    public enum TTextAlign
    {
        Left = HorizontalAlignment.Left,
        Right = HorizontalAlignment.Right,
        Center = HorizontalAlignment.Center
    }
}
