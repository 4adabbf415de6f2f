namespace Elsanex
{
    /// <summary>The kind of control a screen's key definition or layout refers to.</summary>
    public enum ControlType
    {
        ucButton
    }
}
