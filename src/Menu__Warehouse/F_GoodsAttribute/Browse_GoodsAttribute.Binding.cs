namespace Elsanex.Menu__Warehouse.F_GoodsAttribute
{
    // The rest of the goods attribute list: its main panel and the binding of its rows to the grid.
    public partial class Browse_GoodsAttribute
    {
        private UserControls.NewUCGroupPanel grpElsanex
        {
            get { return amin8GroupPanel1; }
        }

        /// <summary>Reads the rows again and binds them to the grid.</summary>
        private void BindingGrid()
        {
            fetch();
        }
    }
}
