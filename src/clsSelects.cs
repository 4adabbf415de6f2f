using System.Linq;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>Looks up the names of the codes a user types in the parameter screens.</summary>
    public class clsSelects
    {
        public clsSelects(user pCurrentUser)
        {
            CurrentUser = pCurrentUser;
        }

        public user CurrentUser { get; private set; }

        /// <summary>The title of the purchase account (hesab) of this code; empty for an unknown code.</summary>
        public string HesabKharidVarriphyP(long codeHesab, int codeUser)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.hesabs.Where(p => p.code == codeHesab).Select(p => p.title).FirstOrDefault() ?? "";
        }
    }
}
