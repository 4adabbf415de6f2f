using DataBaseControlers;

namespace USERINFO
{
    /// <summary>How the program names the user who works on a screen.</summary>
    public static class USERINFO
    {
        /// <summary>The user's name and family name, else the login name.</summary>
        public static string GetAbout(user currentUser)
        {
            if (currentUser == null)
                return string.Empty;
            string name = ((currentUser.Name ?? "") + " " + (currentUser.Family ?? "")).Trim();
            return name.Length > 0 ? name : currentUser.user_name;
        }
    }
}
