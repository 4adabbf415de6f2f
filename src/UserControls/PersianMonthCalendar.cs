using System.Windows.Forms;

namespace UserControls
{
    /// <summary>The month calendar of the calendar screen (frmTaghvim), right to left.</summary>
    public class PersianMonthCalendar : MonthCalendar
    {
        public PersianMonthCalendar()
        {
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
        }
    }
}
