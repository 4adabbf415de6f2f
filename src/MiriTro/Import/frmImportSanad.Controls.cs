using System.Windows.Forms;

namespace Elsanex.MiriTro.Import
{
    public partial class frmImportSanad
    {
        /// <summary>The vouchers take the next numbers themselves (the sheet's numbers are not written).</summary>
        private readonly CheckBox chkAutoNumber = new CheckBox { Name = "chkAutoNumber", Text = "شماره گذاری خودکار", AutoSize = true };

        /// <summary>The hints over the screen's buttons.</summary>
        private readonly ToolTip ToolTip1 = new ToolTip();
    }
}
