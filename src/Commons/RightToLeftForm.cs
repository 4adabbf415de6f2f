namespace Elsanex.Commons
{
    /// <summary>The direction a control takes apart from its screen's: None keeps its own.</summary>
    public enum RightToLeftForm
    {
        None,
        Yes,
        No,
    }
}
