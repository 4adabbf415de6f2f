/*
 * Opens the frm_SaveCnfTax dialog modally, but only after set_rrr on a new sanad returns true.
 */
namespace Elsanex.Menu__Modiriyati.F_cnfTax
{
    class clsCnfTax
    {
        internal void SaveCnfTax(Utilities.EnSetrr ESetrr, DataBaseControlers.user CurrentUsers)
        {
            clsPublicFunction.sanad aSnd = new clsPublicFunction.sanad();
            // CurrentUsers goes by ref, so set_rrr may replace the caller's user before the form
            // receives it.
            if (!aSnd.set_rrr(ref CurrentUsers, ESetrr, true, true, true)) return;
            frm_SaveCnfTax aFrm = new frm_SaveCnfTax(ESetrr, CurrentUsers);
            aFrm.ShowDialog();
            // A form shown with ShowDialog is not disposed on close, so it is released here.
            aFrm.Dispose();

        }
    }
}
