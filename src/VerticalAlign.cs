namespace Elsanex
{
    /// <summary>Vertical alignment of a template field inside its control: top, middle or bottom.</summary>
    public enum VerticalAlign
    {
        Top,
        Center,
        Bottom
    }
}
