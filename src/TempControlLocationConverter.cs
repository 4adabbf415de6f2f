namespace Elsanex
{
    /// <summary>
    /// Shows a TempControlLocation in the property grid as "X; Y" (centimetres), expandable into its
    /// two parts, and reads it back from that text: the same work as TempControlSizeConverter.
    /// </summary>
    public class TempControlLocationConverter : TempControlSizeConverter
    {
    }
}
