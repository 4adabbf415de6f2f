/*
 * Shows a grid of rows from the ViewZayatStonInLineDomain view for one cost domain, with footer
 * labels for totals. The constructor stores the domain ID and name, builds the layout and hooks
 * Load, Shown, the toolbar and the grid's list-changed event. Shown then calls setGrid before
 * fetch, so the named columns exist before the list is bound. fetch reloads the cached view,
 * queries the domain's non-deleted rows and binds them through BindingSource1, after which each
 * list change recomputes the totals. Keys and toolbar buttons route to the same Do* actions, and
 * the select-all button's caption records which selection action comes next.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq.Expressions;
using DataBaseControlers.Class.F_Cost.View;
using DevComponents.DotNetBar;
using Utilities;
using UserControls;
using DataBaseControlers;
using UserControls.UserControlClass;
using System.Globalization;
namespace Elsanex.Menu__Cost.ReportCost
{
    /// <summary>
    /// Browse form for one cost domain, opened with that domain's ID and display name.
    /// </summary>
    public class Browse_ZayatStonInLineDomain : Amin8Form
    {
        /// <summary>
        /// The list behind BindingSource1. fetch replaces it, and Amin8DataGridView1_OnListChanged
        /// sums its rows once fetch has assigned it.
        /// </summary>
        Amin8BindingList<clsViewZayatStonInLineDomain> lstbndKalaForoushBazaryab;
        /// <summary>
        /// Compared with each row's CostDomainType_ID in both queries of fetch, so only this
        /// domain's rows are listed.
        /// </summary>
        int CostDomain_ID;
        /// <summary>
        /// Inserted into the form title, which fetch and its refresh handler both set.
        /// </summary>
        string nameDomain;
        clsViewZayatStonInLineDomain view;
        string title;
        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView Amin8DataGridView1;
        private UCLabel lab_search;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private BindingSource BindingSource1;
        private UCTableLayoutPanel amin8TableLayoutPanel1;
        private UCLabel labSumTolid;
        private UCLabel la4;
        private UCLabel labSumMasraf;
        private UCLabel la2;
        private UCLabel la5;
        private UCLabel la6;
        private UCLabel labSumPercent;
        private UCLabel labSumZayat;
        private BubbleButton mbtnDeleteAll;
        #region "-------------------------------------------- InitializeComponent"

        /// <summary>
        /// Stores the domain before InitializeComponent and DefineKey run. No data is read here;
        /// loading waits for the Shown event.
        /// </summary>
        public Browse_ZayatStonInLineDomain(EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers, int CostDomain_ID, string nameDomain)
            : base(pESetrr, pCurrentUsers)
        {
            
           

            this.CostDomain_ID = CostDomain_ID;
            this.nameDomain = nameDomain;
            InitializeComponent();
            this.DefineKey();
            // Load only styles the footer, while Shown builds the columns and fetches, so data is
            // first read when the form is displayed.
            this.Load += new EventHandler(Browse_ZayatStonInLineDomain_Load);
            this.Shown += new EventHandler(Browse_ZayatStonInLineDomain_Shown);
            amin8BubbleBar1.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);


            // Every change to the grid's list recomputes the footer totals.
            this.Amin8DataGridView1.OnListChanged += new ListChanged(Amin8DataGridView1_OnListChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: the grid sits in a group panel under the search label, a table
        /// of footer labels docks at the bottom and the bubble bar docks at the top. The fill panel
        /// is added first and the bar last. WinForms docks the last-added control first, so the bar
        /// and footer claim their edges and the panel fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new BubbleBarTab(this.components);
            this.newAmin8GroupPanel1 = new NewUCGroupPanel();
            this.Amin8DataGridView1 = new NewAmin8DataGridView();
            this.BindingSource1 = new BindingSource(this.components);
            this.amin8TableLayoutPanel1 = new UCTableLayoutPanel();
            this.la2 = new UCLabel();
            this.labSumTolid = new UCLabel();
            this.la4 = new UCLabel();
            this.labSumMasraf = new UCLabel();
            this.la5 = new UCLabel();
            this.labSumZayat = new UCLabel();
            this.la6 = new UCLabel();
            this.labSumPercent = new UCLabel();
            this.lab_search = new UCLabel();
            this.mbtnDeleteAll = new BubbleButton { Name = "mbtnDeleteAll", Text = "انتخاب همه" };
            this.newAmin8GroupPanel1.SuspendLayout();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.Add(this.mbtnDeleteAll);
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            // 
            // Amin8DataGridView1
            // 
            this.Amin8DataGridView1.DataSource = this.BindingSource1;
            this.Amin8DataGridView1.Dock = DockStyle.Fill;
            this.Amin8DataGridView1.Name = "Amin8DataGridView1";
            // 
            // lab_search
            // 
            this.lab_search.Dock = DockStyle.Top;
            this.lab_search.Name = "lab_search";
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.Amin8DataGridView1);
            this.newAmin8GroupPanel1.Controls.Add(this.lab_search);
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            // 
            // labels
            // 
            this.la2.Name = "la2";
            this.labSumTolid.Name = "labSumTolid";
            this.la4.Name = "la4";
            this.labSumMasraf.Name = "labSumMasraf";
            this.la5.Name = "la5";
            this.labSumZayat.Name = "labSumZayat";
            this.la6.Name = "la6";
            this.labSumPercent.Name = "labSumPercent";
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.Controls.Add(this.la2);
            this.amin8TableLayoutPanel1.Controls.Add(this.labSumTolid);
            this.amin8TableLayoutPanel1.Controls.Add(this.la4);
            this.amin8TableLayoutPanel1.Controls.Add(this.labSumMasraf);
            this.amin8TableLayoutPanel1.Controls.Add(this.la5);
            this.amin8TableLayoutPanel1.Controls.Add(this.labSumZayat);
            this.amin8TableLayoutPanel1.Controls.Add(this.la6);
            this.amin8TableLayoutPanel1.Controls.Add(this.labSumPercent);
            this.amin8TableLayoutPanel1.Dock = DockStyle.Bottom;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            // 
            // Browse_ZayatStonInLineDomain
            // 
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_ZayatStonInLineDomain";
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region "-------------------------------------------- Form event handlers"
        /// <summary>
        /// Gives the footer table the shared background image, aligned middle-right, with white
        /// drawn as transparent.
        /// </summary>
        private void Browse_ZayatStonInLineDomain_Load(object sender, EventArgs e)
        {
            

            amin8TableLayoutPanel1.BackgroundImage = Amin8MasterPage.bmpBkControl;
            amin8TableLayoutPanel1.ImageAlign = ContentAlignment.MiddleRight;
            amin8TableLayoutPanel1.ImageTransparentColor = Color.White;
        }
        private void Browse_ZayatStonInLineDomain_Shown(object sender, EventArgs e)
        {
            this.setGrid();
            this.fetch();
        

        }
        #endregion

        #region "---------------------------------------------------------- آماده سازی گرید"
        /// <summary>
        /// Rebuilds the columns from scratch, and every column goes through the same five steps.
        /// First it creates a ClsColumnProperties for the property name and type, using the current
        /// culture and CurrentSetrr's column, property and view settings. It then takes the header
        /// from the config's ColumnTitle and the width from RealDisplayWidth, adds the column to
        /// the grid, and finally calls Insert on the config.
        /// </summary>
        public void setGrid()
        {
            Amin8DataGridView1.Columns.Clear();

            ClsColumnProperties ColPro__ShomarehMogazeh = new ClsColumnProperties("ShomarehMogazeh", CultureInfo.CurrentCulture.ToString(), typeof(string), Amin8DataGridView1, CurrentSetrr.columns, CurrentSetrr.properties, CurrentSetrr.views);
            ColPro__ShomarehMogazeh.ColumnHeaderText = ColPro__ShomarehMogazeh.ColumnConfig.ColumnTitle;
            // A config with no RealDisplayWidth gives width 0 rather than a null.
            ColPro__ShomarehMogazeh.ColumnWidth = ColPro__ShomarehMogazeh.ColumnConfig.RealDisplayWidth ?? 0;
            ColPro__ShomarehMogazeh.Add();
            ColPro__ShomarehMogazeh.ColumnConfig.Insert();
            //------------------------------------------------------------------

            ClsColumnProperties ColPro__TarikhEtmam = new ClsColumnProperties("TarikhEtmam", CultureInfo.CurrentCulture.ToString(), typeof(string), Amin8DataGridView1, CurrentSetrr.columns, CurrentSetrr.properties, CurrentSetrr.views);
            ColPro__TarikhEtmam.ColumnHeaderText = ColPro__TarikhEtmam.ColumnConfig.ColumnTitle;
            ColPro__TarikhEtmam.ColumnWidth = ColPro__TarikhEtmam.ColumnConfig.RealDisplayWidth ?? 0;
            ColPro__TarikhEtmam.Add();
            ColPro__TarikhEtmam.ColumnConfig.Insert();
            //------------------------------------------------------------------
            ClsColumnProperties ColPro__Ghataat = new ClsColumnProperties("Ghataat", CultureInfo.CurrentCulture.ToString(), typeof(int), Amin8DataGridView1, CurrentSetrr.columns, CurrentSetrr.properties, CurrentSetrr.views);
            ColPro__Ghataat.ColumnHeaderText = ColPro__Ghataat.ColumnConfig.ColumnTitle;
            ColPro__Ghataat.ColumnWidth = ColPro__Ghataat.ColumnConfig.RealDisplayWidth ?? 0;
            ColPro__Ghataat.Add();
            ColPro__Ghataat.ColumnConfig.Insert();
            //------------------------------------------------------------------

            ClsColumnProperties ColPro__TolidMojud = new ClsColumnProperties("TolidMojud", CultureInfo.CurrentCulture.ToString(), typeof(double), Amin8DataGridView1, CurrentSetrr.columns, CurrentSetrr.properties, CurrentSetrr.views);
            ColPro__TolidMojud.ColumnHeaderText = ColPro__TolidMojud.ColumnConfig.ColumnTitle;
            ColPro__TolidMojud.ColumnWidth = ColPro__TolidMojud.ColumnConfig.RealDisplayWidth ?? 0;
            ColPro__TolidMojud.Add();
            ColPro__TolidMojud.ColumnConfig.Insert();
            //------------------------------------------------------------------

            ClsColumnProperties ColPro__MasrafTolid = new ClsColumnProperties("MasrafTolid", CultureInfo.CurrentCulture.ToString(), typeof(double), Amin8DataGridView1, CurrentSetrr.columns, CurrentSetrr.properties, CurrentSetrr.views);
            ColPro__MasrafTolid.ColumnHeaderText = ColPro__MasrafTolid.ColumnConfig.ColumnTitle;
            ColPro__MasrafTolid.ColumnWidth = ColPro__MasrafTolid.ColumnConfig.RealDisplayWidth ?? 0;
            ColPro__MasrafTolid.Add();
            ColPro__MasrafTolid.ColumnConfig.Insert();
            //------------------------------------------------------------------

            ClsColumnProperties ColPro__PercentZayat = new ClsColumnProperties("PercentZayat", CultureInfo.CurrentCulture.ToString(), typeof(double), Amin8DataGridView1, CurrentSetrr.columns, CurrentSetrr.properties, CurrentSetrr.views);
            ColPro__PercentZayat.ColumnHeaderText = ColPro__PercentZayat.ColumnConfig.ColumnTitle;
            ColPro__PercentZayat.ColumnWidth = ColPro__PercentZayat.ColumnConfig.RealDisplayWidth ?? 0;
            ColPro__PercentZayat.Add();
            ColPro__PercentZayat.ColumnConfig.Insert();
            //------------------------------------------------------------------

            ClsColumnProperties ColPro__Zayat = new ClsColumnProperties("Zayat", CultureInfo.CurrentCulture.ToString(), typeof(double), Amin8DataGridView1, CurrentSetrr.columns, CurrentSetrr.properties, CurrentSetrr.views);
            ColPro__Zayat.ColumnHeaderText = ColPro__Zayat.ColumnConfig.ColumnTitle;
            ColPro__Zayat.ColumnWidth = ColPro__Zayat.ColumnConfig.RealDisplayWidth ?? 0;
            ColPro__Zayat.Add();
            ColPro__Zayat.ColumnConfig.Insert();
            //------------------------------------------------------------------

            ClsColumnProperties ColPro__RowVersion = new ClsColumnProperties("RowVersion", CultureInfo.CurrentCulture.ToString(), typeof(byte[]), Amin8DataGridView1, CurrentSetrr.columns, CurrentSetrr.properties, CurrentSetrr.views);
            ColPro__RowVersion.ColumnHeaderText = ColPro__RowVersion.ColumnConfig.ColumnTitle;
            ColPro__RowVersion.ColumnWidth = ColPro__RowVersion.ColumnConfig.RealDisplayWidth ?? 0;
            ColPro__RowVersion.Add();
            ColPro__RowVersion.ColumnConfig.Insert();
            //------------------------------------------------------------------


            this.Amin8DataGridView1.SetGridPara();

            // Hides the grid toolbar's new, save, last and delete buttons.
            this.Amin8DataGridView1.NewToolStripButton.Visible = false;
            this.Amin8DataGridView1.SaveToolStripButton.Visible = false;
            this.Amin8DataGridView1.LastToolStripButton.Visible = false;
            this.Amin8DataGridView1.DeleteToolStripButton.Visible = false;
            // Runs after every column has been added, so widths are fitted across the complete
            // set.
            this.Amin8DataGridView1.AdaptColumnsToWidth();

            // These lookups by name depend on setGrid having just added the columns. Setting
            // NullValue to null means a null cell formats with no replacement value.
            Amin8DataGridView1.Columns["TarikhEtmam"].DefaultCellStyle.NullValue = null;
            Amin8DataGridView1.Columns["Ghataat"].DefaultCellStyle.NullValue = null;
            Amin8DataGridView1.Columns["TolidMojud"].DefaultCellStyle.NullValue = null;
            Amin8DataGridView1.Columns["MasrafTolid"].DefaultCellStyle.NullValue = null;
            Amin8DataGridView1.Columns["PercentZayat"].DefaultCellStyle.NullValue = null;
            Amin8DataGridView1.Columns["Zayat"].DefaultCellStyle.NullValue = null;
          
  
        }
        #endregion

        #region "----------------------------------------------------------- واکشی داده ها"
        /// <summary>
        /// Loads the domain's rows. The cached view is reloaded first so the query sees current
        /// data, and the title is set from nameDomain. The list then gets a refresh handler that
        /// repeats those steps and applies the current search text.
        /// </summary>
        private void fetch()
        {
            this.Amin8DataGridView1.Rows.Clear();

            // Builds a list on which every add and remove is cancelled, with editing, filtering
            // through filterMethod, sorting and summaries switched on. The field is then
            // reassigned from the query below.
            lstbndKalaForoushBazaryab = new Amin8BindingList<clsViewZayatStonInLineDomain>().WithAdding((sender, e) => e.Value = new clsViewZayatStonInLineDomain(CurrentUser, DataBase.AminDataSet, LinqDataBaseDataContext.CurrentContext), (sender, e) => e.Cancel = true).WithRemoving((sender, e) => e.Cancel = true).WithEditing().WithFiltering(filterMethod).WithSorting().WithSummaries();

            // Forces the cached copy of the view to reload before it is queried.
            DataBase.LocalForceRefreshByTableName(true, "ViewZayatStonInLineDomain");
            title = "   آمار زایات اشتون در خط تولید"+" "+"" + nameDomain+" در بازه زمانی فعالیت مکانیزه";
            this.Text = title;
            // Keeps rows with IsDeleted false whose CostDomainType_ID equals the domain passed to
            // the constructor. A domain with no rows gives an empty list, whose zero totals leave
            // the footer labels unchanged.
            lstbndKalaForoushBazaryab = LinqDataBaseDataContext.CurrentContext.ViewZayatStonInLineDomains.Where(v => v.IsDeleted == false).Where(v => v.CostDomainType_ID == CostDomain_ID).ToSuperBindingList();
            // Each filter request is marked OperationType.Filter, whereas BrowseSetSendKalaInWeb
            // marks its own ReloadAndFilter.
            lstbndKalaForoushBazaryab.BeforeFiltering += (sender, e) => e.FilterAction = OperationType.Filter;

            // On refresh, the cached view is reloaded and the title is set again before the
            // non-deleted rows of the domain are read.
            lstbndKalaForoushBazaryab.RefreshRequested += (sender, e) =>
            {
                DataBase.LocalForceRefreshByTableName(true, "ViewZayatStonInLineDomain");
                title = "   آمار زایات اشتون در خط تولید" + " " + "" + nameDomain + " در بازه زمانی فعالیت مکانیزه";
                this.Text = title;
                // The reloaded rows pass through the expression filterMethod builds from
                // TextFind's text, with an empty property name and the EqualTo operand.
                return LinqDataBaseDataContext.CurrentContext.ViewZayatStonInLineDomains.Where(v => !v.IsDeleted).Where(v => v.CostDomainType_ID == CostDomain_ID).ToSuperList(filterMethod("", TextFind.Text, FilterOperand.EqualTo));
            };

            // The grid reads the list through BindingSource1. ResetBindings(false) refreshes the
            // shown values without re-reading the column schema.
            BindingSource1.DataSource = lstbndKalaForoushBazaryab;
            BindingSource1.ResetBindings(false);
        }
        #endregion
        /// <summary>
        /// Recomputes the footer from the list on every change. TolidMojud, MasrafTolid and Zayat
        /// are summed and rounded to whole numbers, and PercentZayat is averaged. For example, rows
        /// with TolidMojud 10.4 and 20.3 sum to 30.7, which converts to 31.
        /// </summary>
        private void Amin8DataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {


            List<long> lstSelectedRecIndexes = new List<long>();
            // lstSelectedRecIndexes is created empty just above, so the Count == 0 test holds for
            // every row and q is the full list.
            var q = lstbndKalaForoushBazaryab.Where(w => lstSelectedRecIndexes.Count == 0);
            long Tolidmojoud = Convert.ToInt64(q.Sum(z => z.TolidMojud));
            long masraf_tolid = Convert.ToInt64(q.Sum(z => z.MasrafTolid));
            long valZayatDomain = Convert.ToInt64(q.Sum(z => z.Zayat));
            // The Any check makes an empty list give 0 instead of calling Average on no rows.
            double valdaroonzayat_persent = q.Any() ? Convert.ToDouble(q.Average(z => z.PercentZayat)) : 0;

                // Each label is written only for a nonzero value, so a total of zero leaves
                // whatever the label showed before.
                if (Tolidmojoud != 0)
                {
                    labSumTolid.Text = FormatingExtensions.ToLongFormat(Tolidmojoud);
                }
                if (masraf_tolid != 0)
                {
                    labSumMasraf.Text = FormatingExtensions.ToLongFormat(masraf_tolid);
                }
                if (valZayatDomain != 0)
                {
                    labSumZayat.Text = FormatingExtensions.ToLongFormat(valZayatDomain);
                }
                if (valdaroonzayat_persent != 0)
                {
                    // The mean is rounded to two decimals and passed as a string. For example,
                    // averaging 12.345 and 7.5 gives 9.9225, which is passed on as "9.92".
                    labSumPercent.Text = FormatingExtensions.ToLongFormat("" + Math.Round(valdaroonzayat_persent, 2));
                }
        }
        #region "----------------------------------------- FilterFuture"
        /// <summary>
        /// Used by the list's filtering and by the refresh handler. It hands the property name,
        /// text and operand to the inherited ResolveExpression and returns that expression.
        /// </summary>
        public Expression<Func<clsViewZayatStonInLineDomain, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return ResolveExpression<clsViewZayatStonInLineDomain>(propertyName, filterString, filterOperand);
        }
        #endregion

        #region "-------------------------------------------------------------------- گزارشات رو به جلو"
        /// <summary>
        /// F8 and the print button both call this with true, so the preview path is the one reached
        /// from the form.
        /// </summary>
        public void DoPrint(bool Preview)
        {
            if (Preview)
                this.DoPrintWithPreview();
            else
                this.DoPrintWithOutPreview();
        }
        private void DoPrintWithPreview()
        {
          
        }
        private void DoPrintWithOutPreview()
        {
            
        }
        #endregion

        #region "-------------------------------------------------------------------- Actions"
        private void DoExit()
        {
            // Escape and the exit button both end here.
            this.Close();
        }
        /// <summary>
        /// Moves the grid to its first row; DoEnd moves it to the last.
        /// </summary>
        private void DoHome()
        {
            Amin8DataGridView1.ListHome();
        }
        private void DoEnd()
        {
            Amin8DataGridView1.ListEnd();
        }
        /// <summary>
        /// Sorts by whichever grid column is current.
        /// </summary>
        private void DoSort()
        {
            Amin8DataGridView1.SortByCurrentColumn();
        }
        /// <summary>
        /// Filters only when StartsChange(true) on the list returns true, and the DateSearch_Method
        /// setting picks the filter. "0" keeps every row, and "1" keeps rows whose Name contains
        /// TextFind's text, treating a null Name as empty. Any other value applies no filter.
        /// </summary>
        private void DoSearch()
        {
            if (lstbndKalaForoushBazaryab.StartsChange(true))
            {
                if (CurrentSetrr.setings[SetingConstants.DateSearch_Method] == "0")
                {
                    Expression<Func<clsViewZayatStonInLineDomain, bool>> filterMethod = y => true;

                    lstbndKalaForoushBazaryab.Filter(filterMethod);
                }
                else if (CurrentSetrr.setings[SetingConstants.DateSearch_Method] == "1")
                {
                    Expression<Func<clsViewZayatStonInLineDomain, bool>> filterMethod = y => (TextFind.Text == null || (y.Name ?? "").Contains(TextFind.Text));


                    lstbndKalaForoushBazaryab.Filter(filterMethod);
                }

            }
            // The find button's caption changes even when StartsChange declined and no filter was
            // applied.
            Amin8DataGridView1.FindToolStripButton.Text = "حذف جستجو";
        }
        private void DoSelectRow()
        {
            // Toggles the first selected row; with none selected (or no rows) there is nothing to toggle.
            if (Amin8DataGridView1.SelectedRows.Count > 0)
                Amin8DataGridView1.SelectedRows[0].Selected = !Amin8DataGridView1.SelectedRows[0].Selected;
        }
        /// <summary>
        /// The select-all button's caption doubles as state. After selecting all, the caption names
        /// the opposite action, and DoReverseSelect sets it back.
        /// </summary>
        private void DoSelectAll()
        {
            Amin8DataGridView1.SelectAll();
            mbtnDeleteAll.Text = "عدم انتخاب";
        }
        private void DoReverseSelect()
        {
            Amin8DataGridView1.ReverseSelect();
            mbtnDeleteAll.Text = "انتخاب همه";
        }
        #endregion

        #region "-------------------------------------------------------------------- Define Key"
        /// <summary>
        /// One KeyDown handler on the form maps keys to the toolbar's actions. F6 searches, F7
        /// sorts, F8 previews printing, F9 and F10 go to the first and last rows, F11 runs the
        /// select toggle, F12 toggles the selected row, and Escape closes.
        /// </summary>
        private void DefineKey()
        {
            this.KeyDown += (sender, e) =>
            {
                switch (e.KeyCode)
                {
                    case Keys.F6:
                        this.DoSearch();
                        break;
                    case Keys.F7:
                        this.DoSort();
                        break;
                    case Keys.F8:
                        this.DoPrint(true);
                        break;
                    case Keys.F9:
                        this.DoHome();
                        break;
                    case Keys.F10:
                        this.DoEnd();
                        break;
                    case Keys.F11:
                        // The caption set in InitializeComponent means select all comes next; any
                        // other caption means reverse the selection.
                        if (mbtnDeleteAll.Text == "انتخاب همه")
                            this.DoSelectAll();
                        else
                            this.DoReverseSelect();
                        break;
                    case Keys.F12:
                        this.DoSelectRow();
                        break;
                    case Keys.F2:
                        // F2 is marked handled and does nothing else.
                        e.Handled = true;
                        break;

                    case Keys.Escape:
                        this.DoExit();
                        break;
                }
            };
        }
        #endregion

        #region "-------------------------------------------------------------------- ToolBar"
        /// <summary>
        /// Dispatches on the clicked button's Name to the same actions the keys use. Names without
        /// a case are ignored.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case "mbtnExit":
                    this.DoExit();
                    break;
                case "mbtnSearch":
                    this.DoSearch();
                    break;
                case "mbtnSort":
                    this.DoSort();
                    break;
                case "mbtnPrint":
                    this.DoPrint(true);
                    break;
                case "mbtnHome":
                    this.DoHome();
                    break;
                case "mbtnEnd":
                    this.DoEnd();
                    break;
                // Uses the same caption test as F11 to pick select-all or reverse.
                case "mbtnDeleteAll":
                    if (mbtnDeleteAll.Text == "انتخاب همه")
                        this.DoSelectAll();
                    else
                        this.DoReverseSelect();
                    break;
                case "mbtnDeleteRow":
                    this.DoSelectRow();
                    break;
            }
        }
        #endregion
    }
}
