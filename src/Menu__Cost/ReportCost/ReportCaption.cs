using System.Collections.Generic;
using System.Linq;

namespace Elsanex
{
    /// <summary>The titles of the messages the report screens show.</summary>
    public static class Lan
    {
        /// <summary>The title of the warning shown when a report finds no rows.</summary>
        public const string DataError = "اطلاعاتی یافت نشد";
    }

    /// <summary>The captions a report can be given.</summary>
    public enum CaptionEnum { قیمت_تمام_شده_مناطق }

    /// <summary>How a value of a caption is marked.</summary>
    public enum EnHighLightState { None, Bold }

    /// <summary>The report forms a caption is set for.</summary>
    public enum EnFrm_nameForm { RptHF7 }

    /// <summary>The ids the program knows by name.</summary>
    public static class Identifier
    {
        /// <summary>The country the cost domains belong to.</summary>
        public const int IranCountry_ID = 1;
    }

    /// <summary>The saved state of the marketers' filter form, restored on the report grids.</summary>
    public static class CandS
    {
        public static string Bazyab_Filter { get; set; }
        public static string Bazyab_FilterText { get; set; }
        public static string Bazyab_CaptionText { get; set; }
    }
}

namespace Elsanex.Class
{
    /// <summary>Numbers as a Persian reader sees them.</summary>
    public static class NumberCustom
    {
        /// <summary>The text with its digits written in Persian digits: "1403" gives "۱۴۰۳".</summary>
        public static string PersianValue(string value)
        {
            return new string((value ?? "").Select(c => c >= '0' && c <= '9' ? (char)('۰' + (c - '0')) : c).ToArray());
        }
    }
}

namespace Elsanex.background
{
    /// <summary>A value of a caption: its title, its text and how it is marked.</summary>
    public class Control_HighLightValue
    {
        public string Title { get; }
        public string Value { get; }
        public EnHighLightState State { get; }

        public Control_HighLightValue(string title, string value, EnHighLightState state)
        {
            Title = title;
            Value = value;
            State = state;
        }
    }
}

namespace Elsanex.Menu__Cost.ReportCost
{
    /// <summary>The captions set for the report forms, by form.</summary>
    public static class Caption
    {
        public static Dictionary<EnFrm_nameForm, string> Texts { get; } = new Dictionary<EnFrm_nameForm, string>();

        /// <summary>Sets the form's caption: the caption's name, then each value's text and the other parts, one line each.</summary>
        public static void SetCaption(CaptionEnum caption, background.Control_HighLightValue first, background.Control_HighLightValue second, background.Control_HighLightValue[] values, string domain, string year, string date, EnFrm_nameForm form)
        {
            var parts = new List<string> { caption.ToString().Replace('_', ' ') };
            parts.AddRange(new[] { first, second }.Concat(values).Select(v => v.Value));
            parts.AddRange(new[] { domain, year, date });
            Texts[form] = string.Join("\n", parts);
        }
    }
}
