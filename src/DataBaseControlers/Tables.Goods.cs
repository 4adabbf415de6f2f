using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    // Columns and tables of the goods screens (Schema.sql, block "-- warehouse: goods").

    public partial class user
    {
        /// <summary>Whether the user's goods lists show every goods item, not only those of his stock invoices.</summary>
        [Column] public bool? SeeAllGoodsByStockInvoice { get; set; }

        /// <summary>The user's role: the administrator is a manager, any other user an employee.</summary>
        public int idPermission { get { return (int)(IsAdmin ? DataBaseControlers.idPermission.Manager : DataBaseControlers.idPermission.Employee); } }

        /// <summary>The name of the user, as the screens show whose access they work under.</summary>
        public string namedastress { get { return ((Name ?? "") + " " + (Family ?? "")).Trim(); } }
    }

    public partial class ViewLevelAfloat
    {
        /// <summary>The level's ID and name under the names that the balancing-code dialog gives them.</summary>
        public long LvlAfloatCode { get { return IDLevelAfloat; } set { IDLevelAfloat = value; } }
        public string LvlAfloatOnvan { get { return nameLevelAfloat; } set { nameLevelAfloat = value; } }
    }
}
