namespace Elsanex
{
    /// <summary>
    /// A field label placed on a form design (length, width, area, unit price, count, technical
    /// note): a label whose type names the field it shows.
    /// </summary>
    public class LabelFormDesign : System.Windows.Forms.Label
    {
    }
}
