using System;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>The keys a screen binds to its actions.</summary>
    public static class clsElsanex
    {
        /// <summary>The screen runs each handler on its keys (before its fields do).</summary>
        public static void DefineKey(Form form, KeyEventHandler[] handlers)
        {
            form.KeyPreview = true;
            foreach (var handler in handlers)
                form.KeyDown += handler;
        }

        /// <summary>A handler that runs the action on that key and keeps the key from the field.</summary>
        public static KeyEventHandler keyEvent(Keys key, Action action)
        {
            return (s, e) =>
            {
                if (e.KeyData != key)
                    return;
                action();
                e.Handled = true;
            };
        }
    }

    /// <summary>The fiscal years, as the report dialogs ask for the current one.</summary>
    public static class USERS
    {
        public static class HDS
        {
            public static class ManageYears
            {
                /// <summary>The fiscal year the user works in.</summary>
                public static int Current_Year
                {
                    get { return Program.User == null ? 0 : Program.User.year_id; }
                }
            }
        }
    }

    /// <summary>What the user picked for the session: the bank account (shoemare) the bank's reports are about (0: none).</summary>
    public static class UserInformation
    {
        public static int Code_Bank { get; set; }
    }
}
