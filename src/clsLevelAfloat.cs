namespace Elsanex
{
    /// <summary>The floating levels (tafsili accounts) a screen adds, edits and lists.</summary>
    public partial class clsLevelAfloat
    {
    }
}
