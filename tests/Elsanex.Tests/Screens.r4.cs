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

        public static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true).Single()).PerformClick();
        }

        /// <summary>Runs the action on the first shown form of type T once the message loop that shows it runs.</summary>
        public static Timer WhenShown<T>(Action<T> action) where T : Form
        {
            return WhenShown(f => f is T, f => action((T)f));
        }

        /// <summary>Answers every message box shown (a question Yes, a message OK) and keeps its text, until disposed.</summary>
        public static Timer AnswerMessages(List<string> texts)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && IsMessageBox(f)).ToList())
                {
                    var field = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    texts.Add(field == null ? box.Text : Convert.ToString(field.GetValue(box)));
                    var yes = All(box).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.Text.Replace("&", "") == "Yes");
                    if (yes != null)
                        yes.PerformClick();
                    else
                        box.DialogResult = DialogResult.OK;
                    if (box.Visible)
                        box.Close();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Presses the button of the answer's text on every modal dialog (questions, messages) as it shows, or
        /// closes it where it has none (or no answer is given); each is told to the action.</summary>
        public static Timer CloseDialogs(Action<Form> seen = null, string answer = "OK")
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    seen?.Invoke(form);
                    var ok = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
                    if (ok != null)
                        ok.PerformClick();
                    else
                        form.Close();
                }
            };
            timer.Start();
            return timer;
        }
    }
}
