// Copies of frmAddNewTaxStuff members that frmAddNewTaxStuff.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__Modiriyati.F_TaxStuff
{
    partial class frmAddNewTaxStuff
    {
        private void DoPre()
        {
            
        }
        private void DoNext()
        {
            
        }
        private void SetDefault()
        {
            // A new record starts with number 0.
            if (EStatus == EnSetrr.Add)
                txtID.Text = "0";
        }
    }
}
