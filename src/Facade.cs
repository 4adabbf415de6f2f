namespace Elsanex
{
    /// <summary>A report screen's access point to the rows of view T (the screens name it as an alias only).</summary>
    public class Facade<T>
    {
    }
}
