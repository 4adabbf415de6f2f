namespace DataBaseControlers
{
    /// <summary>An account code that a floating-level title lists at one of its levels.</summary>
    public class ClsLevelAfloatHesab
    {
        public decimal CodeHesabIn { get; set; }
    }
}
