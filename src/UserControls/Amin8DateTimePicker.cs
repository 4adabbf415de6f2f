using System;
using System.Windows.Forms;
using Utilities;

namespace UserControls
{
    /// <summary>The program's date picker: its value, and that value's year, month and day in the calendar it shows.</summary>
    public class Amin8DateTimePicker : DateTimePicker
    {
        public enum enPerson { Date_Minandar, Date_Time }

        public Amin8DateTimePicker()
        {
        }

        public Amin8DateTimePicker(DateTime value)
        {
            Value = value;
        }

        /// <summary>What the picker picks (a date, or a date and time).</summary>
        public enPerson person { get; set; }

        public enCalendarType CalendarType { get; set; } = enCalendarType.Persian;

        private PersianDate Persian
        {
            get { return new PersianDate(Value); }
        }

        public string GetDate
        {
            get { return CalendarType == enCalendarType.Persian ? Persian.Year.ToString() : Value.Year.ToString(); }
        }

        public string GetMonth
        {
            get { return CalendarType == enCalendarType.Persian ? Persian.Month.ToString() : Value.Month.ToString(); }
        }

        public string GetDay
        {
            get { return CalendarType == enCalendarType.Persian ? Persian.Day.ToString() : Value.Day.ToString(); }
        }
    }
}
