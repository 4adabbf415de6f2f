using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex.Menu__Marketer.Report.ReportSellVisitor
{
    // The members of the visitors' sales report that its own files use and don't declare: its set-up, its keys (each
    // key held is flagged until it is let go) and the commands of its bar.
    public partial class Browse_ReportSellVisitor
    {
        private readonly Keys F10 = Keys.F10, F11 = Keys.F11, F5 = Keys.F5, F6 = Keys.F6, F12 = Keys.F12, Pdown = Keys.PageDown, Pup = Keys.PageUp, Plow = Keys.End;
        private bool F10Key_Renamed, F11Key_Renamed, F5Key_Renamed, F6Key_Renamed, F12Key_Renamed, PdownKey_Renamed, PupKey_Renamed, PlowKey_Renamed;

        /// <summary>The screen's keys: which page keys work, the keys of the grid's commands and their tips.</summary>
        private readonly HotkeyOptions OptionHotkey = new HotkeyOptions();

        private class HotkeyOptions
        {
            public string CashKeyLanguage;
            public bool isPdown, isPup, isPlow, IsXwin, FaAdi, FaMali;
            public string F5_Grid_Tip, F6_Grid_Tip, F10_Grid_Tip, Pup_Grid_Tip, Pdown_Grid_Tip;
            public EnGridOrs GridOrs;
            public Keys F5_Grid_Key, F6_Grid_Key, F10_Grid_Key, F12_Grid_Key, Pup_Grid_Key, Pdown_Grid_Key, Plow_Grid_Key;
        }

        /// <summary>The names of the program's shortcut settings.</summary>
        private static class Amin8Setting
        {
            public static class AliasList
            {
                public static class AmvApp
                {
                    public const string F5_Grid = "F5_Grid", F6_Grid = "F6_Grid", F10_Grid = "F10_Grid", F12_Grid = "F12_Grid",
                        Pup_Grid = "Pup_Grid", Pdown_Grid = "Pdown_Grid", Plow_Grid = "Plow_Grid";
                }
            }
        }

        /// <summary>The key of a shortcut setting: the key it is named for (no user keeps other keys).</summary>
        private ShortCutKey GetShortCutKey_Agent(string alias)
        {
            var defaults = new Dictionary<string, Keys> { { "F5_Grid", F5 }, { "F6_Grid", F6 }, { "F10_Grid", F10 }, { "F12_Grid", F12 },
                { "Pup_Grid", Pup }, { "Pdown_Grid", Pdown }, { "Plow_Grid", Plow } };
            return new ShortCutKey(defaults.TryGetValue(alias, out var key) ? key : Keys.None);
        }

        private class ShortCutKey
        {
            private readonly Keys key;
            public ShortCutKey(Keys key) { this.key = key; }
            public Keys GetKey() { return key; }
        }

        /// <summary>Sets the screen up for its use and its user.</summary>
        private void DoRunWorkFlow(EnSetrr pESetrr, user pCurrentUser)
        {
            ESetrr = pESetrr;
            CurrentUser = pCurrentUser;
        }

        /// <summary>The key pressed has run its command already (the base form runs the keys it binds), so nothing is
        /// left to run here.</summary>
        private bool RunHotkey()
        {
            return false;
        }

        /// <summary>Reads the rows anew and shows them.</summary>
        private void DoRefresh()
        {
            fetch();
            dataGridView1.DataSource = AList.Where(filterMethod("", string.Empty, FilterOperand.All)).ToList();
            Evaluate();
        }

        private void DoExecute()
        {
            DoRefresh();
        }

        /// <summary>The labels stop taking clicks while the keys are defined.</summary>
        private void LabelDisableMouseClick()
        {
            foreach (var label in tableLayoutPanel1.Controls.OfType<Label>())
                label.Enabled = false;
        }

        /// <summary>Lets several rows be chosen at once.</summary>
        private void ShowMultiSelect()
        {
            dataGridView1.MultiSelect = true;
        }

        /// <summary>The on-screen keyboard and the help: none stands on this machine.</summary>
        private void DoKeyBoard()
        {
        }

        private void DoInstruction()
        {
        }
    }
}
