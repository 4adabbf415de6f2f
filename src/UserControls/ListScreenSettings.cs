using System.Collections.Generic;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>The tables whose rows a list screen edits.</summary>
    public static class BL
    {
        public enum enTName { ClienteleClubTownship }
    }

    /// <summary>What a screen is doing with its rows.</summary>
    public enum FrmMode { EnList, EnNew, EnEdit }

    /// <summary>The parts of a grid's summary: of the cells selected (count, sum, average) and of all rows.</summary>
    public enum SummaryResult { Count, Sum, Avrage, AllCount, AllSum, AllAvrage }

    /// <summary>The summaries the grids give their screens, by the kind of change (EnGridSummaryCall); a change no
    /// grid summed reads as zeros.</summary>
    public static class ApplicationSummary
    {
        public static SummaryTable CellSelectedSummary { get; } = new SummaryTable();

        public class SummaryTable
        {
            readonly Dictionary<string, Dictionary<SummaryResult, decimal>> summaries = new Dictionary<string, Dictionary<SummaryResult, decimal>>();

            public Dictionary<SummaryResult, decimal> this[string call]
            {
                get
                {
                    Dictionary<SummaryResult, decimal> summary;
                    if (!summaries.TryGetValue(call, out summary))
                    {
                        summary = new Dictionary<SummaryResult, decimal>();
                        foreach (SummaryResult part in System.Enum.GetValues(typeof(SummaryResult)))
                            summary[part] = 0;
                        summaries[call] = summary;
                    }
                    return summary;
                }
            }
        }
    }

    /// <summary>The list screens' settings: the rows changed and not yet saved, by table, and the grids' saved column
    /// widths.</summary>
    public static class UISetting
    {
        static Dictionary<BL.enTName, List<object>> modifiedLists;

        /// <summary>Makes the lists of changed rows, once.</summary>
        public static void Initialize()
        {
            if (modifiedLists == null)
                modifiedLists = new Dictionary<BL.enTName, List<object>>();
        }

        /// <summary>The rows of the table changed and not yet saved.</summary>
        public static List<object> ModifiedList(BL.enTName table)
        {
            Initialize();
            List<object> list;
            if (!modifiedLists.TryGetValue(table, out list))
                modifiedLists[table] = list = new List<object>();
            return list;
        }

        /// <summary>Forgets the changed rows of the table (a fresh load).</summary>
        public static void ModifiedList_Clear(BL.enTName table)
        {
            ModifiedList(table).Clear();
        }

        /// <summary>Gives the grid the column widths the screen's user saved for the screen.</summary>
        public static void GetSetting(Form screen, DataGridView grid)
        {
            var user = (screen as Amin8Form)?.CurrentUser ?? Program.User;
            Utilities.GeneralFun.SetGridSize(grid, screen.Name, user == null ? 0 : user.ID);
        }
    }
}
