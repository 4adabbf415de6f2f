using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Stubs.Reports;

namespace Utilities
{
    /// <summary>How a report's rows are refreshed before it is made: read anew when first shown.</summary>
    public enum enRefresh { fetViewCoveredFirstSet }

    /// <summary>What the grids' refresh hears: while ExcMethodEevent is set, cells are written by the program, not the user.</summary>
    public static class RfrshData
    {
        public static bool ExcMethodEevent;
        public const enRefresh fetViewCoveredFirstSet = enRefresh.fetViewCoveredFirstSet;
    }

    /// <summary>A report ready to print: its title and the rows it is made of.</summary>
    public class Pack : IDisposable
    {
        public string Title;
        public DataTable Rows;

        public void Dispose()
        {
            if (Rows != null)
                Rows.Dispose();
            Rows = null;
        }
    }

    /// <summary>Who asks for a report.</summary>
    public class MojodiReportUser
    {
        public int IdKarbar { get { return Elsanex.Program.User == null ? 0 : Elsanex.Program.User.ID; } }
    }

    /// <summary>Makes the stock value report's pack from the rows a grid shows.</summary>
    public class MojodiReportServer
    {
        public int iduser { get { return Elsanex.Program.User == null ? 0 : Elsanex.Program.User.ID; } }

        /// <summary>The pack of the grid's visible columns and rows under the title; null when the grid shows no rows.</summary>
        public Pack CreateReportMojoudiRiyaliKala(DataGridView grid, string title)
        {
            var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
            if (rows.Count == 0)
                return null;
            var columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var t = new DataTable("Mojoudi");
            foreach (var c in columns)
                t.Columns.Add(c.HeaderText ?? c.Name);
            foreach (var r in rows)
                t.Rows.Add(columns.Select(c => (object)Convert.ToString(r.Cells[c.Index].Value)).ToArray());
            return new Pack { Title = title, Rows = t };
        }

        /// <summary>The rows a report of the pack is filled with.</summary>
        public DataTable flMojodiCalcssssss(Pack pack)
        {
            return pack.Rows;
        }
    }

    /// <summary>Whether a report is previewed or printed.</summary>
    public class Printing23
    {
        public enum typeDone { Preview, Print }
        public readonly typeDone Done;

        public Printing23(typeDone done)
        {
            Done = done;
        }
    }

    /// <summary>A request to make a report: its pack, how its rows are filled, and whether it is previewed or printed.</summary>
    public class RefreshDataReport23
    {
        public Printing23 f_print;
        public Pack f_pack;
        public Func<Pack, DataTable> f_pFilltable, f_pFilltableOther, f_pFilltableKhoda;
        public string f_pCountDataExecut, f_mainTableName, f_pCallerType, f_historySelect;
        public int f_IdUser, f_IdKarbar, f_hashcode;
        public bool f_RalatedMasterAmdan, f_RalatedMasterCodeingRequested, f_RalatedMasterListTableRequested, f_DetailExsistCalculationRefresh, f_DataBaseRefPossibility;
        public enRefresh f_refreshEnum;
        public Form f_formhost;
        /// <summary>The rows the report is made of, once refreshed.</summary>
        public DataTable Rows;

        public static class ClsCtrl
        {
            /// <summary>Fills the request's rows from its pack.</summary>
            public static void refreshDocumentRow(RefreshDataReport23 r)
            {
                r.Rows = r.f_pFilltable == null ? r.f_pack.Rows : r.f_pFilltable(r.f_pack);
            }

            /// <summary>Makes the report of the rows under the pack's title, and previews or prints it.</summary>
            public static PlainReport CreateReport(RefreshDataReport23 r)
            {
                var report = new PlainReport { Title = r.f_pack.Title };
                report.AddData(r.f_mainTableName, r.Rows);
                if (r.f_print.Done == Printing23.typeDone.Preview)
                    report.CreateWindow().ShowDialog(r.f_formhost);
                else
                    report.Print();
                return report;
            }
        }
    }
}
