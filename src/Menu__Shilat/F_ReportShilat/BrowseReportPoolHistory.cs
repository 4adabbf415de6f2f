using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex.Menu__Shilat.F_ReportShilat
{
    /// <summary>
    /// The fishery pool history report, opened by the fishery menu class after its conditions dialog. The first
    /// commit holds neither this screen nor its query: it shows the conditions it is given over an empty grid.
    /// </summary>
    public class BrowseReportPoolHistory : Amin8Form
    {
        public BrowseReportPoolHistory(EnSetrr pESetrr, user pCurrentUser, string pFromDate, string pToDate, decimal pPoolID, long pPeriodID, long pPursuitID)
            : base(pESetrr, pCurrentUser)
        {
            FromDate = pFromDate; ToDate = pToDate; PoolID = pPoolID; PeriodID = pPeriodID; PursuitID = pPursuitID;
            Text = "گزارش تاریخچه استخر";
            RightToLeft = RightToLeft.Yes;
            Size = new System.Drawing.Size(800, 500);
            Controls.Add(new DataGridView { Name = "dataGridView1", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false });
            Controls.Add(new Label
            {
                Name = "lblConditions", Dock = DockStyle.Top, AutoSize = false, Height = 24,
                Text = "از تاریخ " + FromDate + " تا تاریخ " + ToDate + "  استخر " + PoolID + "  دوره " + PeriodID + "  پیگیری " + PursuitID
            });
        }

        public string FromDate { get; private set; }
        public string ToDate { get; private set; }
        public decimal PoolID { get; private set; }
        public long PeriodID { get; private set; }
        public long PursuitID { get; private set; }
    }
}
