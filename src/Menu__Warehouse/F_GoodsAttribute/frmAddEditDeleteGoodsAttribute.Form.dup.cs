// Copies of frmAddEditDeleteGoodsAttribute members that frmAddEditDeleteGoodsAttribute.Form.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__Warehouse.F_GoodsAttribute
{
    partial class frmAddEditDeleteGoodsAttribute
    {
        private void DefineKey()
        {
        }
        private void EvaluateForm()
        {
        }
    }
}
