using System;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>The user's display settings (gauge ranges, colours, formats), from the program's settings
    /// (appSettings); a setting that is missing or unreadable gives the default the screen passes.</summary>
    public static class RegistryData
    {
        private static string Get(string key) => ConfigurationManager.AppSettings[key];

        public static float GetNumberKey(string key, float defaultValue) =>
            ClsNumber.TryParse(Get(key), out var v) ? (float)v : defaultValue;

        public static bool GetBoolKey(string key, bool defaultValue) =>
            bool.TryParse(Get(key), out var v) ? v : defaultValue;

        /// <summary>A colour written as a name ("Red") or as "R,G,B".</summary>
        public static Color GetColor(string key, Color defaultValue)
        {
            string s = Get(key);
            if (string.IsNullOrWhiteSpace(s)) return defaultValue;
            var parts = s.Split(',');
            if (parts.Length == 3 && int.TryParse(parts[0], out var r) && int.TryParse(parts[1], out var g) && int.TryParse(parts[2], out var b))
                return Color.FromArgb(r, g, b);
            var c = Color.FromName(s.Trim());
            return c.IsKnownColor ? c : defaultValue;
        }
    }

    public static class Numeric
    {
        /// <summary>The gauge's decimals, not below zero.</summary>
        public static Task<int> ValidateGuageDecimalPlaces(int places) => Task.FromResult(Math.Max(places, 0));
    }

    /// <summary>Key handling shared by the screens.</summary>
    public static class clsUtilities
    {
        /// <summary>Enter moves to the next control, as the program's screens expect of their fields.</summary>
        public static void Key_Down(KeyEventArgs e, Form form)
        {
            if (e.KeyCode == Keys.Enter && !e.Control && !e.Alt && !(form.ActiveControl is TextBoxBase t && t.Multiline))
            {
                form.SelectNextControl(form.ActiveControl, !e.Shift, true, true, true);
                e.Handled = e.SuppressKeyPress = true;
            }
        }

        /// <summary>Whether the text shows the filter text (a Contains filter of a list); empty text shows nothing.</summary>
        public static bool compare(string text, string filter)
        {
            return text != null && text.IndexOf(filter ?? "", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>Key up on a screen: its keys are all taken on key down, so nothing is left to do.</summary>
        public static void Key_Up(KeyEventArgs e, Form form)
        {
        }

        /// <summary>A list screen closing: it keeps nothing that must be saved or released.</summary>
        public static void CloserForm(object sender, FormClosingEventArgs e, Form form)
        {
        }

        /// <summary>Refills the lists the screens share: the program keeps no such lists, each screen reads its own.</summary>
        public static void ReFillList()
        {
        }
    }
}
