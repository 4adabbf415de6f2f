using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>The calendars a date is stored or shown in.</summary>
    public enum EnDateCoding
    {
        Shamsi,
        Miladi,
    }

    /// <summary>The calendars a screen stores and shows its dates in: the program keeps Shamsi dates.</summary>
    public static class EnSetrrDates
    {
        public static EnDateCoding DateCoding(this EnSetrr setrr) => EnDateCoding.Shamsi;

        public static EnDateCoding DateCodingForShow(this EnSetrr setrr) => EnDateCoding.Shamsi;

        /// <summary>Gives the screen the face of the program's language: right to left unless the language is English.</summary>
        public static void SetFaceToComponent(this EnSetrr setrr, Form form)
        {
            form.RightToLeft = Language.CurrentLanguage != "انگلیسی" ? RightToLeft.Yes : RightToLeft.No;
        }

        /// <summary>The title of the screen's function: the label kept under the screen's name.</summary>
        public static string getFunctionTitle(this EnSetrr setrr, string formName)
        {
            return Elsanex.ClsMain.GetResourceStr(formName);
        }

        /// <summary>Whether the screen speaks English: the program's language is English.</summary>
        public static bool English(this EnSetrr setrr) => Language.CurrentLanguage == "انگلیسی";
    }

    /// <summary>The outcome of a check and the message it gives.</summary>
    public class Results
    {
        public EnResult EnResult { get; set; }
        public string MessageResults { get; set; }
    }

    public static class UtilityDateTime
    {
        /// <summary>The latest date a date box may take: the last the Shamsi calendar holds.</summary>
        public static DateTime GetMaxDataTime(List<Control> controls, object from, object to)
        {
            return new PersianCalendar().MaxSupportedDateTime.Date;
        }
    }
}
