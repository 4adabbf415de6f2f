using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>The parts of the monthly profit-and-loss dialog that its InitializeComponent uses and does not make.</summary>
    public partial class frmSoodVaZiyanMah
    {
        private readonly ErrorProvider errorProvider1 = new ErrorProvider { RightToLeft = true };

        /// <summary>The dialog's title bar: its title is the window's caption.</summary>
        private Amin8Form userTools1 { get { return this; } }

        /// <summary>The user who opened the dialog.</summary>
        private DataBaseControlers.user User { get { return CurrentUser; } }

        private DialogKeys keys;

        /// <summary>The keys of the dialog, each running its action.</summary>
        private DialogKeys Keys { get { return keys ?? (keys = new DialogKeys(this)); } }

        /// <summary>Whether the box that must be filled holds a value.</summary>
        private static bool CheckIfImportant(Control box)
        {
            return !string.IsNullOrWhiteSpace(box.Text);
        }

        /// <summary>Opens the system's on-screen keyboard.</summary>
        private static void ShowKeyBorad()
        {
            try
            {
                System.Diagnostics.Process.Start("osk.exe");
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // no on-screen keyboard on this system
            }
        }

        private class DialogKeys
        {
            private readonly Amin8Form form;

            public DialogKeys(Amin8Form form)
            {
                this.form = form;
            }

            public void Add(System.Windows.Forms.Keys key, Action action)
            {
                form.AddKey(key, action);
            }
        }
    }
}
