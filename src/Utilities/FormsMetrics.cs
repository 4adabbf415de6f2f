using System.Windows.Forms;

namespace Utilities
{
    /// <summary>The scale of the screen the forms are laid out for (1 at the size they were designed at).</summary>
    public static class FormsMetrics
    {
        public static float CurrentHeight
        {
            get { return Screen.PrimaryScreen == null ? 1F : System.Math.Max(1F, Screen.PrimaryScreen.WorkingArea.Height / 768F); }
        }
    }

    /// <summary>Places forms on the screen.</summary>
    public static class Do
    {
        /// <summary>Sets the form at the bottom of the screen's working area, centred across it.</summary>
        public static void PositonFromDown_Up(Form form)
        {
            var area = Screen.FromControl(form).WorkingArea;
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new System.Drawing.Point(area.Left + (area.Width - form.Width) / 2, area.Bottom - form.Height);
        }
    }
}
