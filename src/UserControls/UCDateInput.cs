using System;
using System.Windows.Forms;
using Utilities;

namespace UserControls
{
    /// <summary>
    /// A date box: the date typed as yyyy/MM/dd, in the calendar TypeCodingDest names, between MinDateTime and
    /// MaxDateTime; TypeCoding is the calendar the screen stores it in.
    /// </summary>
    public class UCDateInput : MaskedTextBox
    {
        public UCDateInput()
        {
            Mask = "0000/00/00";
            RightToLeft = RightToLeft.No;
            Width = 90;
        }

        public DateTime MinDateTime { get; set; } = DateTime.MinValue;
        public DateTime MaxDateTime { get; set; } = DateTime.MaxValue;

        /// <summary>The calendar the date is stored in.</summary>
        public EnDateCoding TypeCoding { get; set; }

        /// <summary>The calendar the date is shown in.</summary>
        public EnDateCoding TypeCodingDest { get; set; }

        // marketer performance dialog
        public string GetControlName => Name;

        /// <summary>Shows today's Shamsi date.</summary>
        public void SetCurrentPersinaDate()
        {
            Text = PersianDate.TodayString;
        }
    }
}
