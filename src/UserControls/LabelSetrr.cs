namespace Elsanex
{
    /// <summary>How a screen prints its list: previewed first or sent straight to the printer.</summary>
    public class LabelSetrr
    {
        public bool PreviewLabel { get; set; }
    }
}
