namespace DataBaseControlers
{
    public partial class clsFilterExpression
    {
        /// <summary>The condition of the filter the user applied last, as text ("" when none is applied).</summary>
        public static string Where { get; set; } = "";

        public static string GetWhere()
        {
            return Where ?? "";
        }
    }
}
