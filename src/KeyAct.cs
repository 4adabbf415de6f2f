using System;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>One key of a screen and what it does; with alt set, the key is pressed with Alt.</summary>
    public class KeyAct
    {
        public KeyAct(Keys key, Action action, bool alt = false)
        {
            Key = alt ? key | Keys.Alt : key;
            Action = action;
        }

        public Keys Key { get; private set; }
        public Action Action { get; private set; }
    }
}
