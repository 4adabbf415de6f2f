using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Elsanex.Tests
{
    public static partial class Screens
    {
        /// <summary>Starts the program, clicks the menu item and checks the screen it opens.</summary>
        public static void Opens<T>(Func<frmMainDefualt, ToolStripMenuItem> area, string caption, Action<T> check = null) where T : Form
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                area(main).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<T>().Single();
                Assert.True(screen.Visible);
                if (check != null)
                    check(screen);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>Clicks the menu item (or runs the click given) while a timer answers the dialog it opens (of type D).</summary>
        public static void ClickAnswering<D>(ToolStripMenuItem area, string caption, Action<D> answer, Action click = null) where D : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<D>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
            try { (click ?? (() => area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick()))(); }
            finally { timer.Dispose(); }
        }

        /// <summary>Closes every modal dialog (a message) as it shows; each is told to the action.</summary>
        public static Timer CloseDialogs(Action<Form> seen)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    seen(form);
                    form.Close();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Clicks the button, closing each message it shows; the messages' texts.</summary>
        public static List<string> ClickClosingMessages(Form screen, string button)
        {
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var m in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        texts.Add(System.Convert.ToString(m.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(m)));
                        m.Close();
                    }
                };
                timer.Start();
                Find<Button>(screen, button).PerformClick();
            }
            return texts;
        }
    }
}
