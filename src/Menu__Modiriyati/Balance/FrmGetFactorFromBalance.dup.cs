// Copies of FrmGetFactorFromBalance members that FrmGetFactorFromBalance.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__Modiriyati.Balance
{
    partial class FrmGetFactorFromBalance
    {
        private void btnEdit_Click(object sender, EventArgs e)
        {

        }
        private void SetNodesImageKey(string scaleIp)
        {

        }
        private void FetchTViewBalance()
        {
            TViewBalance.Fetch(objDBBalanceSetting.DataSet);
        }
        private void SetBindingList()
        {
            ABindingList = new Amin8BindingList<clsViewBalanceFactor>(ListViewBalanceFactor);
            bindingSource1.DataSource = ABindingList;
        }
        private void DefineKey()
        {

        }
        private void BtnDelList_Click(object sender, EventArgs e)
        {



            
        }
    }
}
