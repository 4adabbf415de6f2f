using System;
using System.Linq;
using System.Windows.Forms;

namespace Elsanex.Tests
{
    public static partial class Screens
    {
        /// <summary>Runs the action, handing the modal window it opens to the fill and then, unless the fill closed it, accepting it
        /// (its OK, or Yes on a question).</summary>
        public static void Accepting(Action<Form> fill, Action action)
        {
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (box == null)
                    return;
                timer.Stop();
                fill(box);
                if (box.DialogResult == DialogResult.None)
                    (box.AcceptButton as Button ?? box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes")).PerformClick();
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }
    }
}
