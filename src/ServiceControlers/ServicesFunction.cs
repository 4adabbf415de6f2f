using DataBaseControlers;
using Utilities;

namespace ServiceControlers
{
    /// <summary>Checks shared by the service classes: whether a user may do a job, and the outcome of a message.</summary>
    public static class ServicesFunction
    {
        /// <summary>
        /// Null when the user may do the job; else the message why not: no user at all (no activity
        /// aspect), or a user that isn't in the database (no permission). The flags show the message too.
        /// </summary>
        public static string IsUserCanDo(user currentUser, string noAspectMessage, bool showNoAspect, string noPermissionMessage, bool showNoPermission)
        {
            string mt = null;
            bool show = false;
            if (currentUser == null) { mt = noAspectMessage; show = showNoAspect; }
            else if (currentUser.ID <= 0) { mt = noPermissionMessage; show = showNoPermission; }
            if (mt != null && show)
                System.Windows.Forms.MessageBox.Show(mt);
            return mt;
        }

        public class clsOut<T>
        {
            /// <summary>OK when no message was made, else not allowed.</summary>
            public static EnMessageType GetEnMessageType(string mt)
            {
                return mt == null ? EnMessageType.OK : EnMessageType.غيرمجاز;
            }
        }
    }
}
