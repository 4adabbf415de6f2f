using System.Drawing;
using System.Linq;
using DataBaseControlers;

namespace Utilities
{
    /// <summary>Whether a user may use a screen's control, from the permissions kept per user, screen and control.</summary>
    public static class AccessControls
    {
        /// <summary>True unless a kept permission ("View", or "ReadOnly" when asked for that) of the user on the control says no.</summary>
        public static bool ACS_CONTROLS_SetPropertyforAllControlsAsReadOnly(user currentUser, string formName, string controlName, bool readOnly)
        {
            if (currentUser == null)
                return true;
            string permission = readOnly ? "ReadOnly" : "View";
            using (var db = new LinqDataBaseDataContext())
            {
                var row = db.GetTable<PermissionsColumn>().FirstOrDefault(p => p.UserID == currentUser.ID && p.FormName == formName
                    && p.ColumnName == controlName && p.Permission == permission);
                return row == null || row.Value;
            }
        }
    }

    /// <summary>Whether a user may do a job (a right) on a screen's control: every job for a user with all tools open,
    /// else as the kept permission of that right says; with none kept, viewing and running only.</summary>
    public static class AllowToAccess
    {
        public static bool Allow(string userName, string formName, string controlName, EnSetrr right, bool accessTools)
        {
            if (accessTools)
                return true;
            using (var db = new LinqDataBaseDataContext())
            {
                var current = db.user.FirstOrDefault(u => u.user_name == userName);
                string permission = right.ToString();
                var row = current == null ? null : db.GetTable<PermissionsColumn>().FirstOrDefault(p => p.UserID == current.ID && p.FormName == formName
                    && p.ColumnName == controlName && p.Permission == permission);
                return row != null ? row.Value : right == EnSetrr.RUN || right == EnSetrr.Browse;
            }
        }
    }

    /// <summary>The fonts the screens write with.</summary>
    public static class Fonts
    {
        public static readonly Font FontYekan14 = new Font("B Yekan", 14F);
    }

    /// <summary>The program's messages made from a name.</summary>
    public static class BaseResourceManager
    {
        /// <summary>"There is no active ..." for the thing named.</summary>
        public static string F_Chizi_faal_nist(string name)
        {
            return "هیچ " + name + " فعالی وجود ندارد";
        }
    }
}
