using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>
    /// A screen's key table: each key (a plain key, or a modifier with a key) names the screen's method it calls.
    /// Define(key, Keys.None, ...) binds a plain key; Define(modifier, key, ...) a key with its modifier.
    /// </summary>
    public class KeyDown
    {
        private readonly List<Tuple<Keys, Control, string>> keys = new List<Tuple<Keys, Control, string>>();
        private readonly HashSet<Control> hooked = new HashSet<Control>();

        public void Define(Keys keyOrModifier, Keys key, Control control, string methodName)
        {
            keys.Add(Tuple.Create(key == Keys.None ? keyOrModifier : keyOrModifier | key, control, methodName));
            if (!hooked.Add(control))
                return;
            var form = control as Form;
            if (form != null)
                form.KeyPreview = true;
            control.KeyDown += (sender, e) => Handle(control, e);
        }

        /// <summary>Calls the method bound to the pressed keys on the control's screen; true when one was bound.</summary>
        public bool Handle(Control control, KeyEventArgs e)
        {
            Tuple<Keys, Control, string> bound = keys.Find(k => k.Item2 == control && k.Item1 == e.KeyData);
            if (bound == null)
                return false;
            e.Handled = true;
            MethodInfo method = control.GetType().GetMethod(bound.Item3, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method.Invoke(control, null);
            return true;
        }
    }

    /// <summary>Drops a key's repeats: a request that comes within the interval of the one before is dropped.</summary>
    public class TimerKeyDownHandler
    {
        private DateTime last = DateTime.MinValue;

        public int Interval { get; set; } = 200;

        /// <summary>True when the request comes too soon after the last one and is to be dropped.</summary>
        public bool HandleRequest(bool request)
        {
            DateTime now = DateTime.Now;
            bool tooSoon = (now - last).TotalMilliseconds < Interval;
            if (request)
                last = now;
            return tooSoon;
        }
    }
}
