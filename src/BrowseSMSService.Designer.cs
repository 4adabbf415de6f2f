namespace Elsanex
{
    partial class BrowseSMSService
    {
        // The bar's buttons by name: those the screen's keys define (DefineKey, MyButton.Add) are made and set here
        // when the screen defines its keys.
        private DevComponents.DotNetBar.BubbleButton mbtnColumnSetting, mbtnExportToWord, mbtnExportToExcel, mbtnHome, mbtnEnd,
            mbtnAdd, mbtnEdit, mbtnDelete, mbtnExit, mbtnSort, mbtnSearch, mbtnSave;

        // The list's order: the field the sort dialog opens on, and the direction.
        private string SortField, Field;
        private string SortOrder;

        // The screen lays out its grid and reads the services when it opens.
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            SetGrid();
            Fetch();
        }
    }
}
