// Copies of BrowseSetSendGroupKalaInWeb members that BrowseSetSendGroupKalaInWeb.Form.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__EShop.Setting
{
    partial class BrowseSetSendGroupKalaInWeb
    {
        public Expression<Func<ClsViewSetSendGroupKalaInWeb, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return filterMethodHelp(propertyName, filterString, filterOperand);
        }
    }
}
