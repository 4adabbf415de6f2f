using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Elsanex.Menu__BuySale.ReportBuySell
{
    /// <summary>The modifier a screen's hot key is pressed with.</summary>
    [Flags]
    public enum KeyModifier
    {
        None = 0,
        Alt = 1,
        Control = 2,
        Shift = 4
    }

    /// <summary>A hot key of a screen and what it runs.</summary>
    public class HkeyEvent
    {
        public HkeyEvent(KeyModifier modifier, Keys key, Action action)
        {
            Modifier = modifier;
            Key = key;
            Action = action;
        }

        public KeyModifier Modifier { get; private set; }
        public Keys Key { get; private set; }
        public Action Action { get; private set; }

        public Keys KeyData
        {
            get
            {
                return Key | ((Modifier & KeyModifier.Alt) != 0 ? Keys.Alt : 0) | ((Modifier & KeyModifier.Control) != 0 ? Keys.Control : 0)
                    | ((Modifier & KeyModifier.Shift) != 0 ? Keys.Shift : 0);
            }
        }
    }

    /// <summary>Binds hot keys to the screen whose window handle is given, while that screen is open.</summary>
    public static class HotKeyManager
    {
        private static readonly Dictionary<IntPtr, HkeyEvent[]> registered = new Dictionary<IntPtr, HkeyEvent[]>();

        public static void RegisterHotKey(IntPtr handle, HkeyEvent[] events)
        {
            var screen = Control.FromHandle(handle) as Amin8Form;
            if (screen == null)
                return;
            registered[handle] = events;
            foreach (var e in events.Where(e => e != null))
                screen.AddKey(e.KeyData, () => { if (registered.ContainsKey(handle)) e.Action(); });
        }

        /// <summary>Frees the screen's hot keys (id: the first of them to free; all are freed).</summary>
        public static void UnRegisterHotKey(IntPtr handle, int id)
        {
            registered.Remove(handle);
        }
    }

    /// <summary>Shows or hides a control.</summary>
    public static class ClsFunction
    {
        public static void ControlVisible(Control control, bool visible)
        {
            control.Visible = visible;
        }
    }
}
