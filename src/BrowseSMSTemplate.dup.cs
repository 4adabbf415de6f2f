// Copies of BrowseSMSTemplate members that BrowseSMSTemplate.cs also held; the copies built stand in the class's other files.
namespace Elsanex
{
    partial class BrowseSMSTemplate
    {
        /// <summary>
        /// DoEnter
        /// </summary>
        private void DoEnter()
        {
        }
        /// <summary>
        /// SetGrid
        /// </summary>
        private void SetGrid()
        {
            grdSMSTemplate.SetDetailProperty<viewSMSTemplate>(TblDB);

            // The lambdas only name the view properties, so renaming a property breaks the build
            // instead of silently unbinding a column.
            ColTemplate_ID.DataField = Utilities.GetPropertyName<viewSMSTemplate>(() => VSMSTemplate.Template_Id);
            ColTemplate_Name.DataField = Utilities.GetPropertyName<viewSMSTemplate>(() => VSMSTemplate.Template_Name);
            ColTemplate_Text.DataField = Utilities.GetPropertyName<viewSMSTemplate>(() => VSMSTemplate.Template_Text);
            grdSMSTemplate.AmincolumnProperties.AddRange(ColumnProperties);
            grdSMSTemplate.Final();

            // This query is deferred under LINQ to SQL, so rows are read from the database when
            // the binding source enumerates it.
            bndSMSTemplate.DataSource = (from p in TblDB.viewSMSTemplates select p);
        }
        /// <summary>
        /// Fetch
        /// </summary>
        private void Fetch()
        {
            // With an empty grid nothing is reloaded and the form is not repainted.
            if (grdSMSTemplate.RowCount == 0)
                return;
            grdSMSTemplate.Fetch();
            this.Refresh();
        }
        /// <summary>
        /// DoGridSetting
        /// </summary>
        private void DoGridSetting()
        {
            ShowGridSetting(grdSMSTemplate);
        }
    }
}
