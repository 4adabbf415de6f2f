namespace DataBaseControlers
{
    /// <summary>An account code that a floating-level title lists at one of its levels.</summary>
    public class ClsLevelAfloatHesab
    {
        public decimal CodeHesabIn { get; set; }
    }

    /// <summary>The status of the area-to-shop assignments that the relation list shows.</summary>
    public enum enumfilteragentstatus
    {
        FilterStatus = 1
    }
}
