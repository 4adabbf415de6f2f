using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// The goods item's add/edit screen, which the first commit holds only the callers of: the stock price list
    /// makes one for a new item (its code, empty for a new one) and disposes of it unshown.
    /// </summary>
    public class frmAddKala : Amin8Form
    {
        public frmAddKala(user pCurrentUser, EnSetrr eSetrr, string codeKala)
        {
            CurrentUser = pCurrentUser;
            ESetrr = eSetrr;
            CodeKala = codeKala;
        }

        public string CodeKala { get; }
    }
}
