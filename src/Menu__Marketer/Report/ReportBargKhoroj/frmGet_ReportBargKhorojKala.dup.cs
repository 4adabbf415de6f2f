// Copies of frmGet_ReportBargKhorojKala members that frmGet_ReportBargKhorojKala.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__Marketer.Report.ReportBargKhoroj
{
    partial class frmGet_ReportBargKhorojKala
    {
        private void frmGet_ReportBargKhorojKala_Load(object sender, EventArgs e)
        {

        }
        private void txtCodeHesab_Leave(object sender, EventArgs e)
        {
            laNameHesab.Text = GetNameHesab(sender, txtCodeHesab);
        }
        /// <summary>
        /// Enter then presses OK.
        /// </summary>
        private void DefineKey()
        {
            btnOK.Focus();
            AcceptButton = btnOK;
        }
        private void SetDefault()
        {

        }
        private void TxtReportID_KeyDown(object sender, KeyEventArgs e)
        {
            
        }
    }
}
