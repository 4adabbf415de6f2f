// Copies of Browse_CostUsedMaterialInMonth members that Browse_CostUsedMaterialInMonth.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__Cost
{
    partial class Browse_CostUsedMaterialInMonth
    {
        /// <summary>
        /// Only WorkStationName and KalaName can be searched. Any other property returns null. The
        /// rows are already in memory, so Contains is a case-sensitive string match. A row whose
        /// name is null throws when the filter is evaluated.
        /// </summary>
        public Expression<Func<clsViewCostUsedMaterialInMonth, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            switch (propertyName)
            {
                case "WorkStationName":
                    return filterOperand == FilterOperand.FilterContaining ?
                    P => P.WorkStationName.Contains(filterString) :
                    P => P.WorkStationName.StartsWith(filterString);
                case "KalaName":
                    return filterOperand == FilterOperand.FilterContaining ?
                    P => P.KalaName.Contains(filterString) :
                    P => P.KalaName.StartsWith(filterString);

            }
            return null;
        }
        /// <summary>
        /// Dispatch is by item Name, so these strings must match the button names in the bubble
        /// bar. Unlisted names do nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (e.Item.Name)
            {
                case "btnHome":
                    {
                        this.DoHome();
                        break;
                    }
                case "btnEnd":
                    {
                        this.DoEnd();
                        break;
                    }
                case "btnExit":
                    {
                        this.DoExit();
                        break;
                    }
                case "btnSort":
                    {
                        this.DoSort();
                        break;
                    }
                case "btnSearch":
                    {
                        this.DoSearch();
                        break;
                    }
                case "btnPrintPreview":
                    {
                        this.DoPrintPreviesF2();
                        break;
                    }
                case "btnPrint":
                    {
                        this.DoPrintF2();
                        break;
                    }

            }
        }
    }
}
