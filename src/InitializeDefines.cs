using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>The keys of a dialog, by slot: a key bound to a button clicks it wherever the focus is (the form
    /// previews its keys); a key bound to another control moves the focus on from it (Up: back).</summary>
    public class InitializeKeyDefines
    {
        private readonly KeyValuePair<Control, Keys>[] bindings;

        public InitializeKeyDefines(int count)
        {
            bindings = new KeyValuePair<Control, Keys>[count];
        }

        public void Add(int index, Control control, Keys key)
        {
            bool first = bindings.All(b => b.Key == null);
            bindings[index] = new KeyValuePair<Control, Keys>(control, key);
            var form = control.FindForm();
            if (control is IButtonControl)
            {
                if (form != null && first)
                    form.KeyDown += Form_KeyDown;
            }
            else
                control.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == key && form != null)
                    {
                        form.SelectNextControl(control, key != Keys.Up, true, true, true);
                        e.Handled = true;
                    }
                };
        }

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            var binding = bindings.FirstOrDefault(b => b.Key is IButtonControl && b.Value == e.KeyCode);
            if (binding.Key == null)
                return;
            e.Handled = true;
            ((IButtonControl)binding.Key).PerformClick();
        }
    }

    /// <summary>The level (tafsili) settings a screen's level boxes start with: its mode, its user and whether
    /// they are filled on leaving.</summary>
    public class InitializeLevelAfloat
    {
        public InitializeLevelAfloat(EnSetrr setrr, user currentUser, bool fillOnLeave)
        {
            Setrr = setrr;
            CurrentUser = currentUser;
            FillOnLeave = fillOnLeave;
        }

        public EnSetrr Setrr { get; }
        public user CurrentUser { get; }
        public bool FillOnLeave { get; }
    }
}
