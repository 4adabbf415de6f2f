using System;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace UserControls
{
    /// <summary>A screen's command that a key runs: the key it answers (ButtonKeyCode) and its Click.</summary>
    public class UCButtonPrim
    {
        public Keys KeyCode { get; set; }

        /// <summary>The key of the command, as the screen's click handler tells its commands apart.</summary>
        public Keys ButtonKeyCode => KeyCode;

        public event ClickEventHandler Click;

        /// <summary>Runs the command, as a click on it.</summary>
        public void PerformClick()
        {
            Click?.Invoke(this, new ClickEventArgs(null));
        }
    }

    /// <summary>A key of a screen (with Ctrl, Shift or Alt held, where set) that runs the command.</summary>
    public class UCKeyPrim : UCButtonPrim
    {
        public bool Ctrl { get; set; }
        public bool Shift { get; set; }
        public bool Alt { get; set; }

        /// <summary>The key with its modifiers, as the keyboard gives it.</summary>
        public Keys KeyData => KeyCode | (Ctrl ? Keys.Control : Keys.None) | (Shift ? Keys.Shift : Keys.None) | (Alt ? Keys.Alt : Keys.None);
    }
}

namespace Elsanex
{
    public static class FormNew
    {
        /// <summary>Opens a new copy of the screen, made by the constructor with the values given, in the window the
        /// screen is in, and closes the old one.</summary>
        public static Form GetNewForm(this Form parent, Utilities.EnSetrr setrr, DataBaseControlers.user currentUser, ConstructorInfo constructor, object[] values, Form old)
        {
            if (constructor == null)
                return null;
            var screen = (Form)constructor.Invoke(values);
            if (parent != null && parent.IsMdiContainer)
                screen.MdiParent = parent;
            screen.Show();
            old?.Close();
            return screen;
        }
    }
}
