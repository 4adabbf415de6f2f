// Stand-in for the desktop alert library (ClassLibrary1.DesktopAlert over Jungler.AutomatedUIUtil.Alerting): a
// small window with a message that closes by itself after its time. The effects are kept and not drawn.
using System.Drawing;
using System.Windows.Forms;

namespace Jungler.AutomatedUIUtil.Alerting
{
    public enum AlertEffects
    {
        None,
        Slide,
        Fade,
        Pop
    }
}

namespace ClassLibrary1.DesktopAlert
{
    public static class DesktopAlertx2
    {
        public static Jungler.AutomatedUIUtil.Alerting.AlertEffects Effect { get; set; }

        /// <summary>Shows the text in the colour for the time (ms), at the foot of the screen.</summary>
        public static void Show(Color color, int milliseconds, string text)
        {
            var alert = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                Size = new Size(320, 60),
                BackColor = color,
                RightToLeft = RightToLeft.Yes
            };
            alert.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter });
            var area = Screen.PrimaryScreen.WorkingArea;
            alert.Location = new Point(area.Right - alert.Width, area.Bottom - alert.Height);
            var timer = new Timer { Interval = milliseconds <= 0 ? 1 : milliseconds };
            timer.Tick += (s, e) => { timer.Dispose(); alert.Close(); };
            alert.Show();
            timer.Start();
        }
    }
}
