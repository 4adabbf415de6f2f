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

        /// <summary>Lays the year, the level, the two stock boxes, the level choices and the price kind under each other.</summary>
        protected override void OnLoad(EventArgs e)
        {
            ClientSize = new System.Drawing.Size(460, 470);
            foreach (var panel in new[] { panel2, panel3, panel4, panel5 })
                panel.Dock = DockStyle.Top;
            panel2.Height = 30;
            panel3.Height = 120;
            panel4.Height = 70;
            panel5.Height = 70;
            ucMojodi1.Dock = DockStyle.Bottom;
            base.OnLoad(e);
        }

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
