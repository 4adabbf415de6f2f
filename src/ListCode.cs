namespace Elsanex
{
    /// <summary>One of the old account codes that a change of the monthly account turnover is given.</summary>
    public class ListCode
    {
    }
}
