namespace Elsanex
{
    /// <summary>The goods level the monetary stock report sums by: the second goods, the goods, or the root group.</summary>
    public enum TypeMojoudiRiyali
    {
        Kala2,
        Kala1,
        Root
    }
}
