using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DevComponents.DotNetBar;

namespace Utilities
{
    /// <summary>A button of a screen, named as the screen names it, and the keys that press it.</summary>
    public class KeyDefine
    {
        public KeyDefine(Control owner, string buttonName)
        {
            Owner = owner;
            ButtonName = buttonName;
        }

        public Control Owner { get; private set; }
        public string ButtonName { get; private set; }
        public List<keyItem> GetKeys { get; } = new List<keyItem>();

        /// <summary>Presses the button: a control of the screen with that name (in any case), else a button of
        /// one of its bars; false when the screen has none.</summary>
        public bool Press()
        {
            var button = Owner.Controls.Find(ButtonName, true).OfType<IButtonControl>().FirstOrDefault();
            if (button != null)
            {
                button.PerformClick();
                return true;
            }
            foreach (var bar in Bars(Owner))
                foreach (BubbleBarTab tab in bar.Tabs)
                    foreach (BaseItem item in tab.Buttons)
                        if (string.Equals(item.Name, ButtonName, StringComparison.OrdinalIgnoreCase))
                        {
                            item.PerformClick();
                            return true;
                        }
            return false;
        }

        private static IEnumerable<BubbleBar> Bars(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is BubbleBar)
                    yield return (BubbleBar)c;
                foreach (var bar in Bars(c))
                    yield return bar;
            }
        }
    }

    /// <summary>The keys a screen always answers to: each key of a definition added presses its button.</summary>
    public class KeyDefineCollection : Collection<KeyDefine>
    {
        private readonly Elsanex.Amin8Form form;

        public KeyDefineCollection(Elsanex.Amin8Form form)
        {
            this.form = form;
        }

        protected override void InsertItem(int index, KeyDefine item)
        {
            base.InsertItem(index, item);
            foreach (var key in item.GetKeys)
                form.AddKey(key.Key, () => item.Press());
        }
    }
}
