// Stands in for the goods print window and its helpers, which the first commit lacks: it shows the picked
// goods' rows through the Crystal Reports stand-in. Named in README.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>The window a list screen's report is shown and printed in.</summary>
    public class frm_Print_CCTED : Form
    {
        public frm_Print_CCTED(string title, object printSettings, user currentUser, EnSetrr setrr)
        {
            Text = title;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            WindowState = FormWindowState.Maximized;
            Controls.Add(CRV);
        }

        public CrystalReportViewer CRV { get; } = new CrystalReportViewer { Dock = DockStyle.Fill };

        public ConnectionManager CDPManager { get; } = new ConnectionManager();

        /// <summary>The connection the printed report reads through (the report is filled from the program's database, so it is only noted).</summary>
        public class ConnectionManager
        {
            public string ConnectionString { get; private set; }

            public void ConfirmConnection(string connectionString)
            {
                ConnectionString = connectionString;
            }
        }
    }

    /// <summary>The factor the amounts of a report are taken at, for the kind of factors applied.</summary>
    public static class ClsCalcurator
    {
        public static decimal GetFaktorForParam(ApplyAvamelType type)
        {
            return 1;
        }
    }
}

namespace Elsanex.KarGuiRptFolder
{
    /// <summary>The goods lists' reports.</summary>
    public static class ClsExtCalaList
    {
        /// <summary>The parameters of a goods list report: its period, account, group, the goods picked and its titles.</summary>
        public class VparamKarGoriRpt
        {
            public string App { get; set; }
            public string ListSelectedValue { get; set; }
            public CDate AzTarikh { get; set; }
            public CDate TaTarikh { get; set; }
            public string Cchlx_CoName { get; set; }
            public int CAzTakh { get; set; }
            public int CAzMasouliat { get; set; }
            public int CodeGorouhHesabMoeen { get; set; }
            public int CodeGorouhKala { get; set; }
            public long CodeHesab { get; set; }
            public string ColcMablaghAvarezKhales { get; set; }
            public string ColcTaybackMablaghAvarezKhales { get; set; }
            public string ColcTedadMojody { get; set; }
            public string title1 { get; set; }
            public string title2 { get; set; }
            public string title3 { get; set; }
            public string title4 { get; set; }
            public string title5 { get; set; }
            public string title6 { get; set; }
            public string TotalType { get; set; }
        }

        /// <summary>
        /// The report of the marketer's net sales of the goods picked (every goods item when none is picked): their rows,
        /// the company and the period as its parameters.
        /// </summary>
        public static ReportDocument GetCrv_KhalesZaribMozoo_karkerdBazaryab(bool TBol, VparamKarGoriRpt param, decimal cal, string label1Title, string label2Title,
            string label3Title, string label4Title, string label5Title, string label6Title, string label7Title, string label8Title, string label9Title,
            string label10Title, string label11Title, string label12Title)
        {
            var picked = (param.ListSelectedValue ?? "").Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            var rows = LinqDataBaseDataContext.CurrentContext.GetTable<VewKhalesKarkerdBazryab>().ToList().Where(r => picked.Count == 0 || picked.Contains(r.code_cala)).ToList();
            var report = new ReportDocument();
            report.SetDataSource(rows);
            report.SetParameterValue("Title", param.Cchlx_CoName);
            report.SetParameterValue("SubTitle", "از تاریخ " + param.AzTarikh + " تا تاریخ " + param.TaTarikh);
            return report;
        }
    }
}
