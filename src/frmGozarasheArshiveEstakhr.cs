using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// The fishery archive report of food and medicine use, opened by the fishery menu class after its conditions
    /// dialog. The first commit holds neither this screen nor its query: it shows the conditions it is given over an
    /// empty grid.
    /// </summary>
    public class frmGozarasheArshiveEstakhr : Amin8Form
    {
        public frmGozarasheArshiveEstakhr(user pCurrentUser, EnSetrr pESetrr, string pReportType, string pFromDate, string pToDate,
            long pPeriodID, long pPursuitID, decimal pPoolID, clsDBFishery.ObjectType pObjectType, long pFoodOrMedicineID)
            : base(pESetrr, pCurrentUser)
        {
            ReportType = pReportType; FromDate = pFromDate; ToDate = pToDate; PeriodID = pPeriodID; PursuitID = pPursuitID;
            PoolID = pPoolID; ObjectType = pObjectType; FoodOrMedicineID = pFoodOrMedicineID;
            Text = "گزارش مصرف غذا و دارو";
            RightToLeft = RightToLeft.Yes;
            Size = new System.Drawing.Size(800, 500);
            Controls.Add(new DataGridView { Name = "dataGridView1", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false });
            Controls.Add(new Label
            {
                Name = "lblConditions", Dock = DockStyle.Top, AutoSize = false, Height = 24,
                Text = "از تاریخ " + FromDate + " تا تاریخ " + ToDate + "  استخر " + PoolID + "  دوره " + PeriodID + "  پیگیری " + PursuitID
                    + "  غذا یا دارو " + FoodOrMedicineID
            });
        }

        public string ReportType { get; private set; }
        public string FromDate { get; private set; }
        public string ToDate { get; private set; }
        public long PeriodID { get; private set; }
        public long PursuitID { get; private set; }
        public decimal PoolID { get; private set; }
        public clsDBFishery.ObjectType ObjectType { get; private set; }
        public long FoodOrMedicineID { get; private set; }
    }
}
