// Copies of Browse_ReportCostStoneArea234 members that Browse_ReportCostStoneArea234.Form.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__Cost.ReportCost
{
    partial class Browse_ReportCostStoneArea234
    {
        public Expression<Func<clsViewCostStoneArea234, bool>> filterMethodCostStoneArea234(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return filterMethodHelp(propertyName, filterString, filterOperand);
        }
        public Expression<Func<clsViewComparCostBetweenDomain, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return filterMethodHelp(propertyName, filterString, filterOperand);
        }
    }
}
