// Copies of frmAddEditDeleteGoodsAttribute members that frmAddEditDeleteGoodsAttribute.2.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__Warehouse.F_GoodsAttribute
{
    partial class frmAddEditDeleteGoodsAttribute
    {
        /// <summary>
        /// Shows the saved message only when SaveData reports success.
        /// </summary>
        private bool DoSave()
        {
            if (SaveData())
            {
                this.showMessage(Resource1.SavedParticular);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Clears the name, the type and the two value boxes only. TxtOldID and the detail list
        /// keep their contents.
        /// </summary>
        private void SetEmpty()
        {
            txtName.ResetText();
            cmBoxType.Text = "";
            txtValue1.ResetText();
            txtValue2.ResetText();
        }
        private void DefineKey()
        {
        }
        private void EvaluateForm()
        {
        }
    }
}
