namespace Utilities
{
    /// <summary>A grid layout the designer gives a grid.</summary>
    public class GridEXLayout
    {
    }
}
