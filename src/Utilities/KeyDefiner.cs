using System;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// Binds a screen's keys to its actions: the screen sets the actions it has, then Attach makes its form
    /// run them on those keys (Enter, Escape, Home, End, Insert, Delete, F2, F5, Alt+S, Ctrl+F, Ctrl+Up, Ctrl+Down).
    /// </summary>
    public class KeyDefiner
    {
        public Form parent;
        public Action Executefunction;
        public Action CancelExecutefunction;
        public Action Escapefunction;
        public Action Homefunction;
        public Action EndKeyfunction;
        public Action InsertKey;
        public Action DeleteKey;
        public Action F2;
        public Action Functionkey5;
        public Action AltS;
        public Action CtrlF;
        public Action CtrlUpKey;
        public Action CtrlDownKey;

        public void Attach()
        {
            parent.KeyPreview = true;
            parent.KeyDown += Parent_KeyDown;
        }

        private void Parent_KeyDown(object sender, KeyEventArgs e)
        {
            Action action = ActionOf(e.KeyData);
            if (action == null)
                return;
            action();
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        /// <summary>The action bound to a key with its modifiers; Escape runs Escapefunction, else CancelExecutefunction.</summary>
        public Action ActionOf(Keys key)
        {
            switch (key)
            {
                case Keys.Enter: return Executefunction;
                case Keys.Escape: return Escapefunction ?? CancelExecutefunction;
                case Keys.Home: return Homefunction;
                case Keys.End: return EndKeyfunction;
                case Keys.Insert: return InsertKey;
                case Keys.Delete: return DeleteKey;
                case Keys.F2: return F2;
                case Keys.F5: return Functionkey5;
                case Keys.Alt | Keys.S: return AltS;
                case Keys.Control | Keys.F: return CtrlF;
                case Keys.Control | Keys.Up: return CtrlUpKey;
                case Keys.Control | Keys.Down: return CtrlDownKey;
            }
            return null;
        }
    }
}
