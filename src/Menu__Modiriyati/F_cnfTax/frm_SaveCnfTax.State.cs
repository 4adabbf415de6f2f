using Utilities;

namespace Elsanex.Menu__Modiriyati.F_cnfTax
{
    public partial class frm_SaveCnfTax
    {
        /// <summary>Opens (true) or locks (false) the client ID and private key for editing.</summary>
        private void EditClientIDState(bool editable)
        {
            CanEditClientID = editable;
            TxtClientID.ReadOnly = !editable;
            TxtPrivatekey.ReadOnly = !editable;
        }

        /// <summary>The discount-rows check box shows the setting read from the database.</summary>
        private void setDoNotSendDiscountPercentInRows()
        {
            ChBoxDoNotSendRowsInGovTax.Checked = EDoNotSendRowsInGovTax == EnDoNotSendRowsInGovTax.DoNotSendDiscountPercentInRows;
        }
    }
}
