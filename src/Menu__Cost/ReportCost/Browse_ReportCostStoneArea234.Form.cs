/*
 * Shows a cost report for one cost region in a breakdown grid and, on request, a second grid that
 * sets that region's measures beside those of other regions. The constructor only stores the
 * region ID, name and workstation view. Load configures the breakdown grid, which queries its rows
 * and binds them when any exist, and then wires the keyboard. The comparison grid is configured
 * and filled only by DoCompare (Ctrl+End), DoSearch or a data-error callback, and all of these
 * write ABListComparCostBetweenDomain, which the comparison grid setup also overwrites as a side
 * effect. Navigation, sort and selection act on the comparison grid when it contains focus and on
 * the breakdown grid otherwise, and key presses and bubble-bar buttons dispatch to the same Do
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers.Class.F_Cost;
using DevComponents.DotNetBar;
using DataBaseControlers.Class.F_Citys;
using Utilities;
using System.Web;
using DataBaseControlers;
using DataBaseControlers.Class.F_Anbar.View;
using DataBaseControlers.Class.F_Anbar;
using DataBaseControlers.Class.F_Cost.Access;
using DataBaseControlers.Class.F_Cost.View;

namespace Elsanex.Menu__Cost.ReportCost
{
    public partial class Browse_ReportCostStoneArea234 : Amin8Form
    {
        #region _ ADD LIST _
        /// <summary>
        /// Two grids share this form. ADGVCostStoneArea234 shows one region's breakdown, and
        /// ADGVViewComparCostBetweenDomain shows paired columns for two regions.
        /// </summary>
        bool showGotr;
        /// <summary>
        /// A field initializer, so the whole region table is read from the current data context
        /// while the form is constructed, before the constructor body runs. DoCompare walks this
        /// list, and it is not refreshed afterwards, so regions added later appear only in a newly
        /// opened form.
        /// </summary>
        List<clsViewCostDomain> ListViewCostDomain = LinqDataBaseDataContext.CurrentContext.GetTable<clsViewCostDomain>().ToList();
        /// <summary>
        /// Holds the breakdown rows. Both fetchCostStoneArea234 and DoCompare replace it, but only
        /// fetchCostStoneArea234 binds it, so after a comparison the field and the grid's data can
        /// refer to different list objects.
        /// </summary>
        Amin8BindingList<clsViewCostStoneArea234> lstbndKalaForoushBazaryab;
        /// <summary>
        /// Holds the comparison rows. DoCompare, fetchComparCostBetweenDomain and, through it,
        /// setGridComparCostBetweenDomain all assign it, so whichever runs last decides what a
        /// later binding shows.
        /// </summary>
        Amin8BindingList<clsViewComparCostBetweenDomain> ABListComparCostBetweenDomain;
        /// <summary>
        /// Used only to call selectAll; its own property values play no part in the query here.
        /// </summary>
        clsViewCostStoneArea234 view = new clsViewCostStoneArea234();
        /// <summary>
        /// Used only to call selectAllComparCostBetweenDomain for the comparison list.
        /// </summary>
        clsViewComparCostBetweenDomain viewComparCostBetweenDomain = new clsViewComparCostBetweenDomain();
        /// <summary>
        /// Read only as the title value in the caption that fetchComparCostBetweenDomain builds
        /// when the comparison comes back empty.
        /// </summary>
        string title;
        /// <summary>
        /// Drives every query on the form: the breakdown predicate, the region text passed to both
        /// comparison queries, and the comparison grid's CostDomain_ID filter value.
        /// </summary>
        int CostDomain_ID;
        /// <summary>
        /// Shown in bold in the empty-comparison caption.
        /// </summary>
        string nameDomain;
        #endregion _ ADD LIST _
        #region _ ADD COLUMN _

        #endregion _ ADD COLUMN _
        
        /// <summary>
        /// A CostDomain_ID of 0 means no region filter on the breakdown query. nameDomain and
        /// ViewCostWorkStation are used only to build the caption when the comparison query returns
        /// nothing.
        /// </summary>
        public Browse_ReportCostStoneArea234(EnSetrr pESetrr, user pCurrentUsers, int CostDomain_ID,string nameDomain, clsViewCostWorkStation ViewCostWorkStation)
        {
            // The designer controls must exist before anything touches the grids or the binding
            // sources; the constructor itself runs no query beyond the field initializer above.
            InitializeComponent();
            ESetrr = pESetrr;
            CurrentUser = pCurrentUsers;
            // The parameter shares the field's name, so this. is needed to assign the field rather
            // than the parameter itself; the same holds for the next two lines.
            this.CostDomain_ID = CostDomain_ID;
            this.nameDomain = nameDomain;
            this.ViewCostWorkStation = ViewCostWorkStation;
        }
        /// <summary>
        /// Its CostYear and Date are read without a null check when the comparison is empty, so a
        /// null here makes that path throw instead of showing the caption.
        /// </summary>
        clsViewCostWorkStation ViewCostWorkStation;
        /// <summary>
        /// Runs once when the form first loads, so the column setup, the first query and the key
        /// handler are all set up a single time per form.
        /// </summary>
        private void Browse_ReportCostStoneArea234_Load(object sender, EventArgs e)
        {
            // Only the breakdown grid is configured and filled on load. The comparison grid stays
            // empty until DoCompare or a search.
            setGridCostStoneArea234();
            // Called after the grid is configured, so the key handler is attached only once;
            // calling DefineKey again would attach a second handler and run each action twice per
            // key.
            DefineKey();
        }
        /// <summary>
        /// Shown fires after Load, when the form is visible and a control can take focus.
        /// </summary>
        private void Browse_ReportCostStoneArea234_Shown(object sender, EventArgs e)
        {
            // Putting focus on the breakdown grid means the focus-based actions (Home, End, sort,
            // select) start out on the breakdown grid until the user moves into the comparison
            // grid.
            ADGVCostStoneArea234.Focus();
        }

        #region _ ME METHODS _
        /// <summary>
        /// Per-user column settings must be applied before the Column calls. Code is the only
        /// listed column not marked read-only, but the list bound in fetchCostStoneArea234 already
        /// disallows edits.
        /// </summary>
        public void setGridCostStoneArea234()
        {
            // Loads the current user's saved column settings so the Column calls below work on the
            // user's layout.
            ADGVCostStoneArea234.ManageColumnsFromDataBase(CurrentUser.ID);
            // Code is made visible but, unlike the rest of the list, not marked read-only.
            ADGVCostStoneArea234.Column("Code")._setVisible();
            ADGVCostStoneArea234.Column("Derivative")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Color_Name")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("NameFaktor_Color")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Color_Price")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Thickness_Quantity")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("NameFaktor_Thickness_Quantity")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Thickness_Quantity_Price")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("NameFaktor_Thickness_Price")._setVisible().setReadOnly();
            // Thickness_Price is the only breakdown column given an explicit width here.
            ADGVCostStoneArea234.Column("Thickness_Price")._setWidth(90)._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("NameFaktor_Pyesh_Takht")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Pyesh_Takht")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("NameFaktor_Takht_Takht")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Takht_Takht")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("NameFaktor_Takht_Takhte_Paye")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Takht_Takhte_Paye_By_Meter")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Total_Takht_Takhte_Paye_By_Meter")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Kerf_Vaz_Meter")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Kerf_Vaz_Meter_Price")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Kerf_Mioni_Meter")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Kerf_Mioni_Meter_Price")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Sum_Meter")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Length_Meter")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Diamond_Stone_01")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Price_Diamond_Stone_01")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Diamond_Stone_02_03")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Price_Diamond_Stone_02_03")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Diamond_Mioni")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Price_Diamond_Mioni")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Diamond_Chafte")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Price_Diamond_Chafte")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Sum_All_Diamond")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("NameFaktor_Shekaf_Ferad")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Shekaf_Ferad")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("NameFaktor_Shekaf_Matlabi")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Shekaf_Matlabi")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Part_Polish_01")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Price_Part_Polish_01")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Part_Polish_02_03")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Price_Part_Polish_02_03")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Sum_All_Polish")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("NameFaktor_Salfone")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Salfone")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("NameFaktor_Chesban")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Chesban")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Extratime")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Extratime_Price")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("NameFaktor_Caparot")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Caparot")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("NameFaktor_JoziatMasraf")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("JoziatMasraf")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Rahandazi")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Rahandazi_type2")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Sum_Price_Rahandazi_type2")._setVisible().setReadOnly();

            // The battery-charge, 234-line, material, labour, utility and stone-cutting columns
            // below follow the same visible and read-only pattern as those above.
            ADGVCostStoneArea234.Column("Sharj_Baterry")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Sharj_Baterry_Type2")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Sum_Price_Sharj_Baterry_Type2")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Sum_All_Price_Sharj_Baterry")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("NameFaktor_T234_Line")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("T234_Line")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("NameFaktor_T234_Mehvar")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("T234_Mehvar")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("NameFaktor_T234_Meter")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("T234_Meter")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Sum_Price_234")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Sum_Price_Line234")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("PriceMateryalMasraf")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("PriceKargarMasraf")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("MasarefMaliBaBimeAziz")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Amount_Of_Usage_Water_Lit")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Price_Water")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("MasarefBarq")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Amount_Of_Usage_Barq")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Price_Barq")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("MasarefPool")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Amount_Of_Usage_Pool")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Price_Pool")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("MasarefKarbaraton")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Amount_Of_Usage_Karbaraton")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Price_Karbaraton")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Price_Masraf_Stonebori")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Sum_Price_Stonebori")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Sum_Price_All")._setVisible().setReadOnly();
            ADGVCostStoneArea234.Column("Per_Meter")._setVisible().setReadOnly();




            // RecordID is registered but left hidden.
            ADGVCostStoneArea234.Column("RecordID");
            // no captions are stored for the user: each column takes its caption from the string resource, under the screen's name
            foreach (var column in ADGVCostStoneArea234.ColumnProperties)
                column.HeaderText = ClsMain.GetResourceStr("Browse_ReportCostStoneArea234." + column.Name);
            // The grid's Tag is set before any data is bound; the comparison grid gets a different
            // Tag value at the matching step of its own setup.
            ADGVCostStoneArea234.Tag = "124";
            // Columns are configured before the query, so when the query returns nothing the grid
            // is still laid out, just with no new data source.
            fetchCostStoneArea234();
            // Any error while restoring the saved filter form is swallowed, so the grid still
            // opens with its data.
            try
            {
                // The saved filter, filter text and caption come from the same CandS values that
                // the comparison grid also uses.
                ADGVCostStoneArea234.FilterFormValue(CandS.Bazyab_Filter, CandS.Bazyab_FilterText, CandS.Bazyab_CaptionText);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Loads the breakdown for one region. Example: CostDomain_ID 3 filters with "3" and Equal,
        /// while 0 passes an empty value.
        /// </summary>
        private void fetchCostStoneArea234()
        {
            var predicate = filterMethodCostStoneArea234("CostDomain_ID", CostDomain_ID == 0 ? "" : CostDomain_ID.ToString(), FilterOperand.Equal);
            // selectAll returns a fresh list each time; replacing the field does not by itself
            // change what the grid shows, which happens only at the binding steps below.
            lstbndKalaForoushBazaryab = view.selectAll(predicate);
            // The list is made read-only before binding, so the grid cannot add, edit or remove
            // rows.
            lstbndKalaForoushBazaryab.AllowEdit = false;
            lstbndKalaForoushBazaryab.AllowNew = false;
            lstbndKalaForoushBazaryab.AllowRemove = false;
            // When the list is empty, a warning is shown and the grid keeps whatever it was bound
            // to before.
            if (lstbndKalaForoushBazaryab.Count == 0)
            {
                // The warning combines the form's Title with the ESetrr value; returning here
                // skips binding, so an empty region leaves the grid without this query's rows.
                AmvalMessage.Warning(Lan.DataError, Title + "\n" + ESetrr.ToString());
                return;
            }
            // List-change events are turned off before binding so that loading the data does not
            // raise them.
            BSCostStoneArea234.RaiseListChangedEvents = false;
            // The list is first attached to the binding source and only then is the source
            // attached to the grid, so the grid always sees the source already holding the new
            // list.
            BSCostStoneArea234.DataSource = lstbndKalaForoushBazaryab;
            ADGVCostStoneArea234.DataSource = BSCostStoneArea234;
        }
        /// <summary>
        /// Runs on Ctrl+End. It first repeats the breakdown query only to check that the region has
        /// rows, then queries the comparison against the other regions in ListViewCostDomain. The
        /// reloaded breakdown list is not rebound here.
        /// </summary>
        private void DoCompare()
        {
            // Same region predicate as fetchCostStoneArea234: for example CostDomain_ID 0 passes
            // an empty value and 5 passes "5" with Equal.
            var predicate = filterMethodCostStoneArea234("CostDomain_ID", CostDomain_ID == 0 ? "" : CostDomain_ID.ToString(), FilterOperand.Equal);
            // The field now points at the re-queried list while the breakdown grid stays bound to
            // the list fetchCostStoneArea234 bound at load.
            lstbndKalaForoushBazaryab = view.selectAll(predicate);
            lstbndKalaForoushBazaryab.AllowEdit = false;
            lstbndKalaForoushBazaryab.AllowNew = false;
            lstbndKalaForoushBazaryab.AllowRemove = false;
            // An empty breakdown stops the comparison before any region filter is built or any
            // comparison query runs.
            if (lstbndKalaForoushBazaryab.Count == 0)
            {
                AmvalMessage.Warning(Lan.DataError, Title + "\n" + ESetrr.ToString());
                return;
            }
            // True until the first region other than 1 is found. That region starts the filter and
            // triggers the first comparison-grid setup.
            var WithSetGrid = true;
            // The same predicate that fetchComparCostBetweenDomain builds, so both comparison
            // queries differ only in the extra filter text.
            var predicateview = filterMethod("amount", "", FilterOperand.Equal);
            // Stays empty when ListViewCostDomain is empty or holds only region 1, in which case
            // the comparison query runs with no extra region clause.
            string filter = string.Empty;
            foreach (var item in ListViewCostDomain)
            {
                // A null CostDomainID becomes 0, which is not 1, so such a region still adds a
                // clause; for example a null ID first in line gives " and CostDomain_ID = 0".
                int domainID = (int)item.CostDomainID.GetValueOrDefault();
                // Region ID 1 is never added to the comparison filter.
                if (domainID != 1)
                {
                    if (WithSetGrid)
                    {
                        // Example: regions 1, 3 and 5 give the filter " and CostDomain_ID = 3 or
                        // CostDomain_ID = 5", which is passed as-is to the query.
                        filter = " and CostDomain_ID" + " = " + domainID;
                        // The first qualifying region runs the full comparison grid setup, which
                        // itself queries and may show the empty-comparison caption and warning;
                        // when such a region exists the setup runs again after the main query, so
                        // it runs twice per DoCompare.
                        setGridComparCostBetweenDomain();
                        WithSetGrid = false;
                    }
                    else
                    {
                        // Each later region other than 1 appends another clause in list order; a
                        // region listed twice in ListViewCostDomain adds its clause twice.
                        filter += " or CostDomain_ID" + " = " + domainID;
                    }
                }
            }
            // The selected region goes in as text and the other regions as the extra filter
            // string. An empty filter adds no region clause.
            ABListComparCostBetweenDomain = viewComparCostBetweenDomain.selectAllComparCostBetweenDomain(CurrentUser.ID, predicateview, CostDomain_ID.ToString(), filter);
            // The comparison list is locked the same way as the breakdown list, so the grid cannot
            // add, change or remove rows.
            ABListComparCostBetweenDomain.AllowEdit = false;
            ABListComparCostBetweenDomain.AllowNew = false;
            ABListComparCostBetweenDomain.AllowRemove = false;
            // An empty comparison shows the warning and leaves the comparison grid bound to
            // whatever it held before.
            if (ABListComparCostBetweenDomain.Count == 0)
            {
                AmvalMessage.Warning(Lan.DataError, Title + "\n" + ESetrr.ToString());
                return;
            }
            // Runs even when the loop found no region other than 1, so the grid columns are always
            // configured before binding. It reloads the list without the other regions, so the
            // list of the regions compared is kept aside and bound.
            var compared = ABListComparCostBetweenDomain;
            setGridComparCostBetweenDomain();
            // Without restoring this reference, the list bound below would be the one the grid
            // setup just loaded, not the result of the region filter built above.
            ABListComparCostBetweenDomain = compared;
            // List-change events are turned off before binding, as for the breakdown grid.
            bSViewComparCostBetweenDomain.RaiseListChangedEvents = false;
            // Binding follows the same order as the breakdown grid: list into the binding source
            // first, then the source into the grid.
            bSViewComparCostBetweenDomain.DataSource = ABListComparCostBetweenDomain;
            ADGVViewComparCostBetweenDomain.DataSource = bSViewComparCostBetweenDomain;

        }
        /// <summary>
        /// Each measure appears twice, with the _CostDomain_id_1 and _CostDomain_id_2 suffixes,
        /// side by side for the two regions. Widths range from 100 to 300, and none of these
        /// columns is made visible here.
        /// </summary>
        public void setGridComparCostBetweenDomain()
        {
            // Reapplies the user's saved column settings each time the setup runs, which is once
            // or twice per DoCompare.
            ADGVViewComparCostBetweenDomain.ManageColumnsFromDataBase(CurrentUser.ID);
            // Only Code and Derivative receive _setVisible in this setup; every paired column
            // below only gets a width and read-only.
            ADGVViewComparCostBetweenDomain.Column("Code")._setVisible().setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Derivative")._setVisible().setReadOnly();
            // From here on, each measure's id_1 column is immediately followed by its id_2 column,
            // so the two regions' values sit side by side.
            ADGVViewComparCostBetweenDomain.Column("Color_Name_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Colot_Name_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Pyesh_Takht_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Pyesh_Takht_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Backup_Multi2_Takht_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Backup_Multi2_Takht_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Backup_Multi2_Takht_Backup_Multi_Paye_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Backup_Multi2_Takht_Backup_Multi_Paye_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Total_Backup_Multi2_Takht_Backup_Multi_Paye_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Total_Backup_Multi2_Takht_Backup_Multi_Paye_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Kerf_Vaz_Meter_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Kerf_Vaz_Meter_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Kerf_Mioni_Meter_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Kerf_Mioni_Meter_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sum_Meter_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sum_Meter_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Length_Meter_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Length_Meter_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Diamond_Stone_01_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Diamond_Stone_01_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Diamond_Stone_02_03_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Diamond_Stone_02_03_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Diamond_Stone_01_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Diamond_Stone_01_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Diamond_Stone_02_03_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Diamond_Stone_02_03_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Diamond_Mioni_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Diamond_Mioni_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Diamond_Mioni_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Diamond_Mioni_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Diamond_Chafte_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Diamond_Chafte_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Diamond_Chafte_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Diamond_Chafte_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sum_All_Diamond_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sum_All_Diamond_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Shekaf_Ferad_CostDomain_id_1")._setWidth(120).setReadOnly();
            // The id_2 column gets width 100 while its id_1 partner above gets 120.
            ADGVViewComparCostBetweenDomain.Column("Shekaf_Ferad_CostDomain_id_2")._setWidth(100).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Shekaf_Matlabi_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Shekaf_Matlabi_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Part_Polish_01_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Part_Polish_01_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Part_Polish_02_03_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Part_Polish_02_03_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Part_Polish_01_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Part_Polish_01_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Part_Polish_02_03_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Part_Polish_02_03_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sum_All_Polish_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sum_All_Polish_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Salfone_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Salfone_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Chesban_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Chesban_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Extratime_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Extratime_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Extratime_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Extratime_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Caparot_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Caparot_CostDomain_id_2")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("JoziatMasraf_CostDomain_id_1")._setWidth(120).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("JoziatMasraf_CostDomain_id_2")._setWidth(120).setReadOnly();
            // From the Rahandazi columns on, widths grow past 120: 150 for these, up to 300 for
            // the type-2 and battery columns below.
            ADGVViewComparCostBetweenDomain.Column("Rahandazi_CostDomain_id_1")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Rahandazi_CostDomain_id_2")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Rahandazi_type2_CostDomain_id_1")._setWidth(300).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Rahandazi_type2_CostDomain_id_2")._setWidth(300).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sum_Price_Rahandazi_type2_CostDomain_id_1")._setWidth(300).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sum_Price_Rahandazi_type2_CostDomain_id_2")._setWidth(300).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sharj_Baterry_CostDomain_id_1")._setWidth(200).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sharj_Baterry_CostDomain_id_2")._setWidth(200).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sharj_Baterry_Type2_CostDomain_id_1")._setWidth(300).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sharj_Baterry_Type2_CostDomain_id_2")._setWidth(300).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sum_Price_Sharj_Baterry_Type2_CostDomain_id_1")._setWidth(300).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sum_Price_Sharj_Baterry_Type2_CostDomain_id_2")._setWidth(300).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sum_All_Price_Sharj_Baterry_CostDomain_id_1")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sum_All_Price_Sharj_Baterry_CostDomain_id_2")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("T234_Line_CostDomain_id_1")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("T234_Line_CostDomain_id_2")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("T234_Mehvar_CostDomain_id_1")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("T234_Mehvar_CostDomain_id_2")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("T234_Meter_CostDomain_id_1")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("T234_Meter_CostDomain_id_2")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sum_Price_234_CostDomain_id_1")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sum_Price_234_CostDomain_id_2")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sum_Price_Line234_CostDomain_id_1")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sum_Price_Line234_CostDomain_id_2")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("PriceMateryalMasraf_CostDomain_id_1")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("PriceMateryalMasraf_CostDomain_id_2")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("PriceKargarMasraf_CostDomain_id_1")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("PriceKargarMasraf_CostDomain_id_2")._setWidth(150).setReadOnly();
            // The financial and utility columns use 200 for amounts of usage and cost items, and
            // 150 for most prices.
            ADGVViewComparCostBetweenDomain.Column("MasarefMaliBaBimeAziz_CostDomain_id_1")._setWidth(200).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("MasarefMaliBaBimeAziz_CostDomain_id_2")._setWidth(200).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Amount_Of_Usage_Water_Lit_CostDomain_id_1")._setWidth(200).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Amount_Of_Usage_Water_Lit_CostDomain_id_2")._setWidth(200).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Water_CostDomain_id_1")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Water_CostDomain_id_2")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("MasarefBarq_CostDomain_id_1")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("MasarefBarq_CostDomain_id_2")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Amount_Of_Usage_Barq_CostDomain_id_1")._setWidth(200).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Amount_Of_Usage_Barq_CostDomain_id_2")._setWidth(200).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Barq_CostDomain_id_1")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Barq_CostDomain_id_2")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("MasarefPool_CostDomain_id_1")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("MasarefPool_CostDomain_id_2")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Amount_Of_Usage_Pool_CostDomain_id_1")._setWidth(200).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Amount_Of_Usage_Pool_CostDomain_id_2")._setWidth(200).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Pool_CostDomain_id_1")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Pool_CostDomain_id_2")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("MasarefKarbaraton_CostDomain_id_1")._setWidth(200).setReadOnly();
            // The id_2 column gets width 220 while its id_1 partner above gets 200.
            ADGVViewComparCostBetweenDomain.Column("MasarefKarbaraton_CostDomain_id_2")._setWidth(220).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Amount_Of_Usage_Karbaraton_CostDomain_id_1")._setWidth(200).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Amount_Of_Usage_Karbaraton_CostDomain_id_2")._setWidth(200).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Karbaraton_CostDomain_id_1")._setWidth(200).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Karbaraton_CostDomain_id_2")._setWidth(200).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Masraf_Stonebori_CostDomain_id_1")._setWidth(200).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Masraf_Stonebori_CostDomain_id_2")._setWidth(200).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Price_Masraf_Stonebori_CostDomain_id_2")._setWidth(200).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sum_Price_Stonebori_CostDomain_id_1")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sum_Price_Stonebori_CostDomain_id_2")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sum_Price_All_CostDomain_id_1")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Sum_Price_All_CostDomain_id_2")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Per_Meter_CostDomain_id_1")._setWidth(150).setReadOnly();
            ADGVViewComparCostBetweenDomain.Column("Per_Meter_CostDomain_id_2")._setWidth(150).setReadOnly();





            // RecordID is registered but not made visible, as in the breakdown grid.
            ADGVViewComparCostBetweenDomain.Column("RecordID");
            // fetchComparCostBetweenDomain(true) reassigns ABListComparCostBetweenDomain without
            // binding it. The grid's CostDomain_ID filter value is set afterwards.
            ADGVViewComparCostBetweenDomain.Tag = "125";
            // Passing true loads the comparison list without binding it, so at this point the grid
            // still shows whatever it was bound to before the setup ran.
            fetchComparCostBetweenDomain(true);
            // The filter value is the region ID as text, for example "3" for region 3 and "0" when
            // no region was given.
            ADGVViewComparCostBetweenDomain.FilterData("CostDomain_ID").Value1 = CostDomain_ID.ToString();

            // A failure to restore the saved filter form is ignored, as for the breakdown grid.
            try
            {
                // Uses the same saved CandS filter values as the breakdown grid.
                ADGVViewComparCostBetweenDomain.FilterFormValue(CandS.Bazyab_Filter, CandS.Bazyab_FilterText, CandS.Bazyab_CaptionText);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// WithSetGrid true only loads the list, as during grid setup. False also binds it to the
        /// comparison grid. The extra region filter is always empty here.
        /// </summary>
        private void fetchComparCostBetweenDomain(bool WithSetGrid)
        {
            // An "amount" predicate with an empty value and Equal, the same one DoCompare builds.
            var predicate = filterMethod("amount", "", FilterOperand.Equal);
            // Unlike the breakdown query, a CostDomain_ID of 0 goes in here as "0" rather than an
            // empty value, and the extra region filter is an empty string.
            ABListComparCostBetweenDomain = viewComparCostBetweenDomain.selectAllComparCostBetweenDomain(CurrentUser.ID, predicate, CostDomain_ID.ToString(), "");
            ABListComparCostBetweenDomain.AllowEdit = false;
            ABListComparCostBetweenDomain.AllowNew = false;
            ABListComparCostBetweenDomain.AllowRemove = false;
            // Any empty result sets the caption and warns, even when called from grid setup with
            // WithSetGrid true, so DoCompare can show this warning before its own query has run.
            if (ABListComparCostBetweenDomain.Count == 0)
            {
                // When no comparison rows exist, the caption is built from the title, the region
                // name in bold, the region name looked up in Cost_Domains by CostDomain_ID, the
                // cost year in Persian digits, and the day, month and year of
                // ViewCostWorkStation.Date.
                Caption.SetCaption(CaptionEnum.قیمت_تمام_شده_مناطق, new background.Control_HighLightValue(ESetrr.ToString(), "?", EnHighLightState.None), new background.Control_HighLightValue(ESetrr.ToString(), title, EnHighLightState.None)
                , new background.Control_HighLightValue[1]{ new background.Control_HighLightValue("", nameDomain, EnHighLightState.Bold)}
                   , new DataBaseControlers.Class.F_Cost.Access.clsDBForProcedure(ESetrr).getValueOfStringColumnCountryVilage("Name", "Cost_Domains", "CostDomain_ID", CostDomain_ID, Identifier.IranCountry_ID)
                    , Class.NumberCustom.PersianValue(ViewCostWorkStation.CostYear.ToString()), AmvalMessage.YratlKhordad(ViewCostWorkStation.Date) + " " + PersianDate.MonthGet(ViewCostWorkStation.Date) + " " +
                     PersianDate.YearGet(ViewCostWorkStation.Date) + " " + Color.Red, EnFrm_nameForm.RptHF7);
                // The warning follows the caption; returning skips the binding below, so an empty
                // result never replaces the grid's current data.
                AmvalMessage.Warning(Lan.DataError, Title + "\n" + ESetrr.ToString());
                return;
            }
            // Only callers that pass false (DoSearch and the data-error handler) reach the
            // binding; grid setup passes true and leaves binding to its caller.
            if (!WithSetGrid)
            {
                // List-change events are turned off before binding, as in the other binding paths.
                bSViewComparCostBetweenDomain.RaiseListChangedEvents = false;
                bSViewComparCostBetweenDomain.DataSource = ABListComparCostBetweenDomain;
                ADGVViewComparCostBetweenDomain.DataSource = bSViewComparCostBetweenDomain;
            }
        }
        #endregion _ FORM METHODS _

        /// <summary>
        /// On a data error the comparison list is reloaded and rebound. Other list changes are
        /// ignored.
        /// </summary>
        private void Amin8DataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
            // Only EnDataError triggers a reload; every other EnGridSummaryCall value falls
            // through and does nothing.
            if (CallAs == EnGridSummaryCall.EnDataError)
            {
                // The reload uses the query with no extra region filter and binds it, replacing
                // any list DoCompare bound with its region clauses.
                fetchComparCostBetweenDomain(false);
                return;
            }
        }


        #region _ ME METHODS RDWand + ELSANEX KEY _
        /// <summary>
        /// Both grids are printed in order. An exception from the first grid skips the second and
        /// shows the error message.
        /// </summary>
        public void DoPrint(bool Preview)
        {
            // Both grids print inside one try, so a failure anywhere is reported once through
            // ErrorMessage.
            try
            {
                // The breakdown grid always prints first; the same Preview flag goes to both
                // grids.
                ADGVCostStoneArea234.printGrid(Preview);
                // Reached only if the breakdown print did not throw.
                ADGVViewComparCostBetweenDomain.printGrid(Preview);
            }
            catch (Exception ex)
            {
                // Only the exception's message text is shown; the exception is not rethrown.
                ErrorMessage(ex.Message);
            }
        }
        private void DoExit()
        {
            // Reached from Escape and from the mbtnExit button.
            this.Close();
        }
        /// <summary>
        /// The comparison grid is used when it holds focus, otherwise the breakdown grid. The
        /// direction check always reads the breakdown grid: right-to-left jumps to the top,
        /// left-to-right jumps to the end.
        /// </summary>
        private void DoHome()
        {
            // The direction of the breakdown grid decides the behaviour for both grids, whichever
            // of them holds focus.
            if (ADGVCostStoneArea234.RightToLeft == RightToLeft.Yes)
            {
                // ContainsFocus is true when the comparison grid or one of its child controls has
                // focus; otherwise the breakdown grid is the target.
                if (!ADGVViewComparCostBetweenDomain.ContainsFocus)
                {
                    ADGVCostStoneArea234.JumpToTop();
                }
                else
                {
                    ADGVViewComparCostBetweenDomain.JumpToTop();
                }
            }
            else
            {
                if (!ADGVViewComparCostBetweenDomain.ContainsFocus)
                {
                    ADGVCostStoneArea234.JumpToEnd();
                }
                else
                {
                    ADGVViewComparCostBetweenDomain.JumpToEnd();
                }
            }
        }
        /// <summary>
        /// Mirror of DoHome: right-to-left jumps to the end, left-to-right to the top.
        /// </summary>
        private void DoEnd()
        {
            // Same direction test as DoHome, with the jump targets swapped.
            if (ADGVCostStoneArea234.RightToLeft == RightToLeft.Yes)
            {
                if (!ADGVViewComparCostBetweenDomain.ContainsFocus)
                {
                    ADGVCostStoneArea234.JumpToEnd();
                }
                else
                {
                    ADGVViewComparCostBetweenDomain.JumpToEnd();
                }
            }
            else
            {
                if (!ADGVViewComparCostBetweenDomain.ContainsFocus)
                {
                    ADGVCostStoneArea234.JumpToTop();
                }
                else
                {
                    ADGVViewComparCostBetweenDomain.JumpToTop();
                }
            }
        }
        /// <summary>
        /// The sort, select and reverse-select actions below all pick the comparison grid only when
        /// it contains focus.
        /// </summary>
        private void DoSort()
        {
            // Both grids open their sort form with the same AmvalMessage.MessageSort text.
            if (!ADGVViewComparCostBetweenDomain.ContainsFocus)
            {
                ADGVCostStoneArea234.ShowSortForm(AmvalMessage.MessageSort);
            }
            else
            {
                ADGVViewComparCostBetweenDomain.ShowSortForm(AmvalMessage.MessageSort);
            }
        }
        /// <summary>
        /// Reloads the comparison list with no extra region filter and binds it. The breakdown grid
        /// is left unchanged.
        /// </summary>
        private void DoSearch()
        {
            // lab_search is shown here and not hidden again by any method in this file.
            lab_search.Visible = true;
            // Passing false both loads and binds the comparison list, so the comparison grid is
            // filled even if DoCompare never ran; its columns are configured only if
            // setGridComparCostBetweenDomain has run.
            fetchComparCostBetweenDomain(false);
        }
        private void DoSelectRow()
        {
            // With focus outside the comparison grid, the breakdown grid's current row selection
            // is toggled; selectRow is called with false for both grids.
            if (!ADGVViewComparCostBetweenDomain.ContainsFocus)
            {
                ADGVCostStoneArea234.selectRow(false);
            }
            else
            {
                ADGVViewComparCostBetweenDomain.selectRow(false);
            }
        }
        private void DoSelectAll()
        {
            // Selects every row of whichever grid is the target under the focus rule.
            if (!ADGVViewComparCostBetweenDomain.ContainsFocus)
            {
                ADGVCostStoneArea234.selectAll();
            }
            else
            {
                ADGVViewComparCostBetweenDomain.selectAll();
            }
        }
        private void DoReverseSelect()
        {
            // ReverseSelect is applied to the target grid only; the other grid's selection is left
            // as it is.
            if (!ADGVViewComparCostBetweenDomain.ContainsFocus)
            {
                ADGVCostStoneArea234.ReverseSelect();
            }
            else
            {
                ADGVViewComparCostBetweenDomain.ReverseSelect();
            }
        }
        /// <summary>
        /// Unlike the other browsers, plain End and Home navigate here, while Ctrl+End runs the
        /// comparison and Ctrl+Home calls Print. Each branch tests Control explicitly, so their
        /// order does not matter.
        /// </summary>
        private void DefineKey()
        {
            // With KeyPreview set, the form's KeyDown sees keys before the focused grid does, so
            // these shortcuts work even while a grid cell has focus.
            this.KeyPreview = true;
            // The handler is an anonymous delegate, so it cannot be detached by name; each call to
            // DefineKey adds another one.
            this.KeyDown += new KeyEventHandler(delegate(object sender, KeyEventArgs e)
            {
                // The Control test keeps plain End apart from Ctrl+End, which is handled further
                // down.
                if (e.KeyCode == Keys.End && e.Control == false)
                {
                    DoEnd();
                }
                else if (e.KeyCode == Keys.Home && e.Control == false)
                {
                    DoHome();
                }
                else if (e.KeyCode == Keys.Space && e.Control == true)
                {
                    // Ctrl+Space toggles the current row, Ctrl+A selects all and Ctrl+R reverses
                    // the selection, each on the grid chosen by focus.
                    DoSelectRow();
                }
                else if (e.KeyCode == Keys.A && e.Control == true)
                {
                    DoSelectAll();
                }
                else if (e.KeyCode == Keys.R && e.Control == true)
                {
                    DoReverseSelect();
                }
                else if (e.KeyCode == Keys.M && e.Control == true)
                {
                    // Ctrl+M opens the bubble bar popup at point (6, 10).
                    amin8BubbleBar1.Popup(new Point(6, 10));
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Escape closes the form whether or not Control is held.
                    DoExit();
                }
                else if (e.KeyCode == Keys.End && e.Control == true)
                {
                    // Ctrl+End starts the comparison between regions.
                    DoCompare();
                }
                else if (e.KeyCode == Keys.Home && e.Control == true)
                {
                    // Ctrl+Home calls DoPrintWithOutPreview, the same method BtnShow_Click calls.
                    DoPrintWithOutPreview();
                }
            });
        }
        #endregion
        /// <summary>
        /// Dispatch is by button Name. mbtnHelp does nothing, and unknown names are ignored.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // The cast assumes the sender is a ButtonItem; any other sender type throws
            // InvalidCastException before the dispatch.
            ButtonItem button = (ButtonItem)sender;
            if (button.Name == "mbtnSearch")
            {
                DoSearch();
            }
            else if (button.Name == "mbtnPrint")
            {
                // mbtnPrint prints both grids without preview and mbtnPrintPriview with preview,
                // through the same DoPrint.
                DoPrint(false);
            }
            else if (button.Name == "mbtnPrintPriview")
            {
                DoPrint(true);
            }
            else if (button.Name == "mbtnHelp")
            {

            }
            else if (button.Name == "mbtnExit")
            {
                DoExit();
            }
            else if (button.Name == "mbtnSortGrid")
            {
                // Sorting follows the focus rule of DoSort, so the grid sorted depends on which
                // grid held focus when the button was clicked.
                DoSort();
            }
        }

        /// <summary>
        /// Does the same as Ctrl+Home.
        /// </summary>
        private void BtnShow_Click(object sender, EventArgs e)
        {
            // Calls the same method as Ctrl+Home in DefineKey.
            DoPrintWithOutPreview();
        }
    }
}
