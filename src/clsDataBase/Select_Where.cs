namespace clsDataBase
{
    /// <summary>The conditions the lookups read their rows under.</summary>
    public static class Select_Where
    {
        /// <summary>Active rows only.</summary>
        public static string Select_Where_Active()
        {
            return "Active = 1";
        }
    }
}
