using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>
    /// Binds a screen's usual keys to its actions: set parent and the actions, then Attach; or make it
    /// with the screen and Add each key. Escape runs Escapefunction, or CancelExecutefunction when no
    /// Escapefunction is set.
    /// </summary>
    public class KeyDefiner
    {
        private readonly Dictionary<Keys, Action> keys = new Dictionary<Keys, Action>();
        private Form attachedTo;

        public KeyDefiner()
        {
        }

        public KeyDefiner(Form pParent)
        {
            parent = pParent;
            Attach();
        }

        public Form parent { get; set; }

        public Action Executefunction { get; set; }
        public Action CancelExecutefunction { get; set; }
        public Action Escapefunction { get; set; }
        public Action Homefunction { get; set; }
        public Action EndKeyfunction { get; set; }
        public Action InsertKey { get; set; }
        public Action DeleteKey { get; set; }
        public Action F2 { get; set; }
        public Action Functionkey5 { get; set; }
        public Action AltS { get; set; }
        public Action CtrlF { get; set; }
        public Action CtrlUpKey { get; set; }
        public Action CtrlDownKey { get; set; }

        /// <summary>Binds the key now (the screen must be attached).</summary>
        public void Add(KeyAct keyAct)
        {
            Bind(keyAct.Key, keyAct.Action);
        }

        /// <summary>Binds the actions that are set to their keys on parent.</summary>
        public void Attach()
        {
            if (parent == null)
                return;
            if (attachedTo != parent)
            {
                attachedTo = parent;
                if (!(parent is Amin8Form))
                {
                    parent.KeyPreview = true;
                    parent.KeyDown += Parent_KeyDown;
                }
            }
            Bind(Keys.Enter, Executefunction);
            Bind(Keys.Escape, Escapefunction ?? CancelExecutefunction);
            Bind(Keys.Home, Homefunction);
            Bind(Keys.End, EndKeyfunction);
            Bind(Keys.Insert, InsertKey);
            Bind(Keys.Delete, DeleteKey);
            Bind(Keys.F2, F2);
            Bind(Keys.F5, Functionkey5);
            Bind(Keys.Alt | Keys.S, AltS);
            Bind(Keys.Control | Keys.F, CtrlF);
            Bind(Keys.Control | Keys.Up, CtrlUpKey);
            Bind(Keys.Control | Keys.Down, CtrlDownKey);
        }

        private void Bind(Keys key, Action action)
        {
            if (action == null || parent == null)
                return;
            Amin8Form screen = parent as Amin8Form;
            if (screen != null)
                screen.AddKey(key, action);
            else
                keys[key] = action;
        }

        private void Parent_KeyDown(object sender, KeyEventArgs e)
        {
            Action action;
            if (!e.Handled && keys.TryGetValue(e.KeyData, out action))
            {
                e.Handled = true;
                action();
            }
        }

        private readonly Dictionary<Keys, Action> commands = new Dictionary<Keys, Action>();

        /// <summary>Binds the key to the action; CheckCommand runs it.</summary>
        public void AddKey(Keys key, Action action)
        {
            commands[key] = action;
        }

        /// <summary>The program's keys for ticking all rows to print (Ctrl+A) and clearing them (Ctrl+Shift+A).</summary>
        public void AddKey(Utilities.EnShortcutKey key, Action action)
        {
            AddKey(key == Utilities.EnShortcutKey.SelectAllSelectPrinter ? Keys.Control | Keys.A : Keys.Control | Keys.Shift | Keys.A, action);
        }

        /// <summary>Runs the action bound to the key by AddKey; true when there is one.</summary>
        public bool CheckCommand(Keys key)
        {
            Action action;
            if (!commands.TryGetValue(key, out action))
                return false;
            action();
            return true;
        }
    }
}
