namespace Elsanex
{
    /// <summary>The kind of value a template text field holds: a number or a string of characters.</summary>
    public enum TextBoxType
    {
        عدد,
        آرایه
    }
}
