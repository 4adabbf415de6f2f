namespace UserControls
{
    /// <summary>The characters a text box takes.</summary>
    public enum AmIn { All }
}
