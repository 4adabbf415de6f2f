using System.Linq;

namespace DataBaseControlers
{
    /// <summary>Reads the floating levels (dbo.levelafloat) for the user's screens.</summary>
    public partial class clsDBLevelAfloats
    {
        public clsDBLevelAfloats(user currentUser)
        {
            CurrentUser = currentUser;
        }

        public user CurrentUser { get; set; }

        public clsDBLevelAfloats(user currentUser, string service) : this(currentUser) { }

        /// <summary>The number of floating levels of this type.</summary>
        public int GetCountLevel(global::Utilities.EnTypeAfloat type)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<levelafloat>().Count(l => l.typeafloat == (byte)type);
        }
    }
}
