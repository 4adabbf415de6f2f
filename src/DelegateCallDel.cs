namespace Elsanex
{
    /// <summary>An action a screen runs for a key (see AmKeys).</summary>
    public delegate void DelegateCallDel();
}
