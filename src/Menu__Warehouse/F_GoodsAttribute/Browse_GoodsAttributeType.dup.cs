// Copies of Browse_GoodsAttributeType members that Browse_GoodsAttributeType.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__Warehouse.F_GoodsAttribute
{
    partial class Browse_GoodsAttributeType
    {
        private void Browse_GoodsAttributeType_KeyDown(object sender, KeyEventArgs e)
        {

        }
        private void Browse_GoodsAttributeType_KeyUp(object sender, KeyEventArgs e)
        {


        }
        private void DoSort()
        {
            
        }
        private void DoPrint(Boolean Preview)
        {
            
        }
        private void DoPrintWithPreview()
        {
            
        }
        private void DoPrintWithOutPreview()
        {
            
        }
        private void DoSelectAll()
        {
            dataGridView1.SelectAll();
        }
    }
}
