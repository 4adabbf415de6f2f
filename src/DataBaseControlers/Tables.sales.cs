namespace DataBaseControlers
{
    public partial class user
    {
        /// <summary>The team whose saved column layouts the user's grids take (none kept in the database: 0).</summary>
        public int eTeam { get; set; }
    }
}
