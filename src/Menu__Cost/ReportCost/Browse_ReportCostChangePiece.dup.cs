// Copies of Browse_ReportCostChangePiece members that Browse_ReportCostChangePiece.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__Cost.ReportCost
{
    partial class Browse_ReportCostChangePiece
    {
        private void frmCostDomain_Shown(object sender, EventArgs e)
        {
        }
    }
}
