using System.Collections.Generic;
using DevComponents.DotNetBar;
using DataBaseControlers;
using Utilities;

namespace Elsanex.Classes
{
    /// <summary>A bar button registered under a fixed key for a user.</summary>
    public class BarItem
    {
        public string Key { get; set; }
        public ButtonItem Button { get; set; }
        public long UserKey { get; set; }
    }

    /// <summary>
    /// The buttons of a form's bar, each under its fixed key for the user: SettingForm keeps the form's list, so the
    /// buttons of a form and user can be found by their keys.
    /// </summary>
    public class BarItemSettings
    {
        private static readonly Dictionary<string, List<BarItem>> Forms = new Dictionary<string, List<BarItem>>();

        /// <summary>The key the form's buttons are kept under.</summary>
        public string FormID { get; set; } = "";

        public BarItem AddItem(string key, ButtonItem button, long userKey)
        {
            return new BarItem { Key = key, Button = button, UserKey = userKey };
        }

        public void SettingForm(EnSetrr setrr, user currentUser, string formID, List<BarItem> items)
        {
            lock (Forms)
                Forms[formID + "/" + (currentUser != null ? currentUser.prim_key1 : 0)] = items;
        }
    }
}
