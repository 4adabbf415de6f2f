/*
 * Shows the non-deleted rows of ViewSetSendKalaInWeb in a grid with a record-count footer, with
 * search, sort and selection actions on keys and a toolbar. Load calls fetch(true), which builds
 * the columns in SetGrid, reloads the cached view and binds a new list. That list's
 * RefreshRequested handler queries the view, and its filter requests are marked ReloadAndFilter.
 * Each list change runs Evaluate, which rewrites the count label from AList and the grid's
 * selection. Adding and removing rows are cancelled while mbtnDeleteRow stays invisible, and one
 * key handler serves both the form and the grid.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Anbar;
using DataBaseControlers.Class.F_Anbar.View;
using DataBaseControlers.Class.F_Sabt;
using DataBaseControlers.Class.F_Prs;
using DataBaseControlers.Class;
using Utilities;
using UserControls;
using UserControls.UserControlClass;
using System.Data;
using System.Globalization;
using DataBaseControlers.Class.F_Benak;
using DataBaseControlers.Class.F_Site;
using DataBaseControlers.Class.F_Sanad;
using DataBaseControlers.Class.F_Fct;

namespace Elsanex.Menu__EShop.Setting
{
    /// <summary>
    /// Browse form over the whole view. It takes only the settings and user, so rows are not
    /// limited to any one subset.
    /// </summary>
    public class BrowseSetSendKalaInWeb : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
        /// <summary>
        /// Created with Visible false and not added to the bar. Its Visible value is what the
        /// list's add and remove handlers test.
        /// </summary>
        private DevComponents.DotNetBar.BubbleButton mbtnDeleteRow;
        private NewUCGroupPanel amin8GroupPanel1;
        private Panel panel1;
        private UCTableLayoutPanel tableLayoutPanel1;
        private UCLabel laStatus;
        private UCLabel labSumCount;
        public UCLabel lab_Search;
        private NewAmin8DataGridView dataGridView1;
        private BindingSource bindingSource1;
        /// <summary>
        /// Built in fetch. Evaluate and DoShowInfo read its Count, and DoSearch filters it.
        /// </summary>
        private Amin8BindingList<ClsViewSetSendKalaInWeb> AList;
        private ClsViewSetSendKalaInWeb view;
        private ClsColumnProperties ColPro__CodeType;
        private ClsColumnProperties ColPro__nameType;
        private ClsColumnProperties ColPro__code;
        private ClsColumnProperties ColPro__RecordID;
        private ClsColumnProperties ColPro__TimeSend;
        private ClsColumnProperties ColPro__DateSend;
        private ClsColumnProperties ColPro__name;
        private ClsColumnProperties ColPro__TypeShow;
        private ClsColumnProperties ColPro__RowVersion;

        public DataBaseControlers.Class.F_Anbar.View.ClsViewSetSendKalaInWeb ViewSetSendKalaInWeb { get; set; }

        /// <summary>
        /// Wires the handlers, then hides the grid toolbar's new, delete, save and
        /// record-navigation buttons before any data is loaded.
        /// </summary>
        public BrowseSetSendKalaInWeb(EnSetrr pESetrr, DataBaseControlers.user pCurrentUser)
          : base(pESetrr, pCurrentUser)
        {
            InitializeComponent();
            this.DefineKey();
            this.Load += new EventHandler(this.BrowseSetSendKalaInWeb_Load);
            this.Shown += new EventHandler(this.BrowseSetSendKalaInWeb_Shown);
            amin8BubbleBar1.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // Every change to the grid's list refreshes the count footer through Evaluate.
            dataGridView1.OnListChanged += new ListChanged(this.dataGridView1_OnListChanged);

            dataGridView1.NewToolStripButton.Visible = false;
            dataGridView1.DeleteToolStripButton.Visible = false;
            dataGridView1.SaveToolStripButton.Visible = false;
            dataGridView1.FirstToolStripButton.Visible = false;
            dataGridView1.PreviousToolStripButton.Visible = false;
            dataGridView1.NextToolStripButton.Visible = false;
            dataGridView1.LastToolStripButton.Visible = false;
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
        /// Builds the control tree: the grid fills a group panel, a bottom panel holds a table with
        /// the status, count and search labels, and the bar docks at the top. The last-added
        /// control is docked first, so the bar and bottom panel claim their edges before the group
        /// panel fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            this.mbtnDeleteRow = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnDeleteRow", Visible = false };
            this.amin8GroupPanel1 = new NewUCGroupPanel();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.bindingSource1 = new BindingSource(this.components);
            this.panel1 = new Panel();
            this.tableLayoutPanel1 = new UCTableLayoutPanel();
            this.laStatus = new UCLabel();
            this.labSumCount = new UCLabel();
            this.lab_Search = new UCLabel();
            this.amin8GroupPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mbtnDeleteAll
            // 
            this.mbtnDeleteAll.Name = "mbtnDeleteAll";
            this.mbtnDeleteAll.Text = "انتخاب همه";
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
            // dataGridView1
            // 
            this.dataGridView1.DataSource = this.bindingSource1;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.amin8GroupPanel1.Dock = DockStyle.Fill;
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            // 
            // laStatus
            // 
            this.laStatus.Name = "laStatus";
            // 
            // labSumCount
            // 
            this.labSumCount.Name = "labSumCount";
            // 
            // lab_Search
            // 
            this.lab_Search.Name = "lab_Search";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.laStatus);
            this.tableLayoutPanel1.Controls.Add(this.labSumCount);
            this.tableLayoutPanel1.Controls.Add(this.lab_Search);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Name = "panel1";
            // 
            // BrowseSetSendKalaInWeb
            // 
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseSetSendKalaInWeb";
            this.amin8GroupPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region "-------------------------------------------- Form event handlers"
        /// <summary>
        /// Columns and data are ready during Load, before the form is first shown.
        /// </summary>
        private void BrowseSetSendKalaInWeb_Load(object sender, EventArgs e)
        {
            fetch(true);
        }
        private void BrowseSetSendKalaInWeb_Shown(object sender, EventArgs e)
        {
        }
        #endregion

        #region "------------------------------------------------------------------------- ToolBar"
        /// <summary>
        /// Dispatches on the clicked button's Name to the actions the keys also use.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case "mbtnExit":
                    DoExit();
                    break;
                case "mbtnSearch":
                    // The find button's caption holds the search state. With its plain search
                    // caption, the button searches, and DoSearch then changes the caption. With
                    // any other caption, the button removes the filter, resets the bindings,
                    // restores the caption and returns focus to the grid.
                    if (dataGridView1.FindToolStripButton.Text == "جستجو")
                    {
                        this.DoSearch();
                    }
                    else
                    {
                        dataGridView1.RemoveFilter();
                        // Makes the grid show the unfiltered rows without rebuilding its columns.
                        bindingSource1.ResetBindings(false);
                        dataGridView1.FindToolStripButton.Text = "جستجو";
                       

                        dataGridView1.Select();
                    }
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
                case "mbtnDeleteAll":
                    break;
                case "mbtnDeleteRow":
                    this.DoSelectRow();
                    break;
                case "mbtnInfo":
                    this.DoShowInfo();
                    break;
                case "mbtnBarCode":
                    break;
                case "mbtnSendToBarcodeCount":
                    break;
                case "mbtnAction":
                    break;
            }
        }
        #endregion

        #region "-------------------------------------------------------------------- GridView"
        /// <summary>
        /// Every kind of list change recomputes the footer the same way.
        /// </summary>
        private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
            Evaluate();
        }
        #endregion
        #region "--------------------------------------------------------------------------- Fetch"
       
        /// <summary>
        /// Writes the count label as the selected count, a listed word, a connecting word, the
        /// total and another listed word. With 50 rows and none selected, both numbers are 50; with
        /// 3 rows selected, the first becomes 3 and the second stays 50.
        /// </summary>
        private void Evaluate()
        {
            // Skips the footer while AList has not yet been assigned.
            if (AList != null)
            {
                int selectedCount;

                // No selection counts as all rows.
                if (dataGridView1.SelectedRowsCount == 0)
                    selectedCount = AList.Count;
                else
                    selectedCount = dataGridView1.SelectedRowsCount;

                labSumCount.Text = selectedCount + " " + CurrentSetrr.lists["တီး"] + " از " + AList.Count + " " + CurrentSetrr.lists["رکورد نمایش داده شده"];
            }
        }

        /// <summary>
        /// Builds the columns only when isLoade is true, then reloads the cached view and binds a
        /// new list. The one call, from Load, passes true.
        /// </summary>
        void fetch(bool isLoade)
        {
            if (isLoade == true)
            {
                SetGrid();
            }
          
                // Reloads the cached view so the list's queries read current data.
                DataBase.LocalForceRefreshByTableName(true, "ViewSetSendKalaInWeb");

                // The add handler creates a ClsViewSetSendKalaInWeb for the current user, data set
                // and context. Both add and remove are cancelled whenever mbtnDeleteRow is
                // invisible. Editing, filtering through filterMethod and summaries are switched
                // on, but sorting is not configured on this list.
                AList = new Amin8BindingList<ClsViewSetSendKalaInWeb>()
                    .WithAdding((sender, e) => e.Value = new ClsViewSetSendKalaInWeb(CurrentUser, DataBase.AminDataSet, LinqDataBaseDataContext.CurrentContext),
                        (sender, e) => { if (mbtnDeleteRow.Visible == false) e.Cancel = true; })
                    .WithRemoving((sender, e) => { if (mbtnDeleteRow.Visible == false) e.Cancel = true; })
                    .WithEditing()
                    .WithFiltering(filterMethod)
                    .WithSummaries();
              
            // Each filter request is marked OperationType.ReloadAndFilter.
            AList.BeforeFiltering += (sender, e) => e.FilterAction = OperationType.ReloadAndFilter;
            // Supplies rows on request: it reloads the cached view and drops deleted rows. The
            // rest pass through the expression filterMethod builds for property Expr1, TextFind's
            // text and the EqualTo operand.
            AList.RefreshRequested += (sender, e) =>
            {
                DataBase.LocalForceRefreshByTableName(true, "ViewSetSendKalaInWeb");
                return LinqDataBaseDataContext.CurrentContext.ViewSetSendKalaInWebs.Where(v => !v.IsDeleted)
                    .ToSuperList(filterMethod("Expr1", TextFind.Text, FilterOperand.EqualTo));
            };


            // Binds AList through bindingSource1. ResetBindings(false) refreshes values without
            // re-reading the schema.
            bindingSource1.DataSource = AList;
            bindingSource1.ResetBindings(false);
        }
        /// <summary>
        /// Hands the property name, text and operand to the inherited ResolveExpression and returns
        /// that expression, for both list filtering and the refresh query.
        /// </summary>
        public Expression<Func<ClsViewSetSendKalaInWeb, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return ResolveExpression<ClsViewSetSendKalaInWeb>(propertyName, filterString, filterOperand);
        }
        #endregion
        #region "------------------------------------------------------------------ Grid Setting"
        /// <summary>
        /// Defines the grid's columns from scratch, in display order. Each column gets a
        /// ClsColumnProperties built from the property name and type, the current culture and
        /// CurrentSetrr's settings. Its header comes from ColumnTitle and its width from
        /// RealDisplayWidth, or 0 when that is null. It is then added to the grid, and Insert is
        /// called on its config.
        /// </summary>
        private void SetGrid()
        {




            dataGridView1.Columns.Clear();
            dataGridView1.AutoGenerateColumns = false; // the grid shows the columns named below, not the view's others (ID, IsDeleted, Expr1)

            ColPro__CodeType = new ClsColumnProperties("CodeType", CultureInfo.CurrentCulture.ToString(), typeof(int), dataGridView1, CurrentSetrr.columns, CurrentSetrr.properties, CurrentSetrr.views);
            ColPro__CodeType.ColumnHeaderText = ColPro__CodeType.ColumnConfig.ColumnTitle;
            ColPro__CodeType.ColumnWidth = ColPro__CodeType.ColumnConfig.RealDisplayWidth ?? 0;
            ColPro__CodeType.Add();
            ColPro__CodeType.ColumnConfig.Insert();
            //-------------------------------------------------------------------------------
            ColPro__nameType = new ClsColumnProperties("nameType", CultureInfo.CurrentCulture.ToString(), typeof(string), dataGridView1, CurrentSetrr.columns, CurrentSetrr.properties, CurrentSetrr.views);
            ColPro__nameType.ColumnHeaderText = ColPro__nameType.ColumnConfig.ColumnTitle;
            ColPro__nameType.ColumnWidth = ColPro__nameType.ColumnConfig.RealDisplayWidth ?? 0;
            ColPro__nameType.Add();
            ColPro__nameType.ColumnConfig.Insert();
            //-------------------------------------------------------------------------------
            ColPro__code = new ClsColumnProperties("code", CultureInfo.CurrentCulture.ToString(), typeof(string), dataGridView1, CurrentSetrr.columns, CurrentSetrr.properties, CurrentSetrr.views);
            ColPro__code.ColumnHeaderText = ColPro__code.ColumnConfig.ColumnTitle;
            ColPro__code.ColumnWidth = ColPro__code.ColumnConfig.RealDisplayWidth ?? 0;
            ColPro__code.Add();
            ColPro__code.ColumnConfig.Insert();
            //-------------------------------------------------------------------------------
            ColPro__RecordID = new ClsColumnProperties("RecordID", CultureInfo.CurrentCulture.ToString(), typeof(string), dataGridView1, CurrentSetrr.columns, CurrentSetrr.properties, CurrentSetrr.views);
            ColPro__RecordID.ColumnHeaderText = ColPro__RecordID.ColumnConfig.ColumnTitle;
            ColPro__RecordID.ColumnWidth = ColPro__RecordID.ColumnConfig.RealDisplayWidth ?? 0;
            ColPro__RecordID.Add();
            ColPro__RecordID.ColumnConfig.Insert();
            //-------------------------------------------------------------------------------
            ColPro__TimeSend = new ClsColumnProperties("TimeSend", CultureInfo.CurrentCulture.ToString(), typeof(string), dataGridView1, CurrentSetrr.columns, CurrentSetrr.properties, CurrentSetrr.views);
            ColPro__TimeSend.ColumnHeaderText = ColPro__TimeSend.ColumnConfig.ColumnTitle;
            ColPro__TimeSend.ColumnWidth = ColPro__TimeSend.ColumnConfig.RealDisplayWidth ?? 0;
            ColPro__TimeSend.Add();
            ColPro__TimeSend.ColumnConfig.Insert();
            //-------------------------------------------------------------------------------
            ColPro__DateSend = new ClsColumnProperties("DateSend", CultureInfo.CurrentCulture.ToString(), typeof(string), dataGridView1, CurrentSetrr.columns, CurrentSetrr.properties, CurrentSetrr.views);
            ColPro__DateSend.ColumnHeaderText = ColPro__DateSend.ColumnConfig.ColumnTitle;
            ColPro__DateSend.ColumnWidth = ColPro__DateSend.ColumnConfig.RealDisplayWidth ?? 0;
            ColPro__DateSend.Add();
            ColPro__DateSend.ColumnConfig.Insert();
            //-------------------------------------------------------------------------------
            ColPro__name = new ClsColumnProperties("name", CultureInfo.CurrentCulture.ToString(), typeof(string), dataGridView1, CurrentSetrr.columns, CurrentSetrr.properties, CurrentSetrr.views);
            ColPro__name.ColumnHeaderText = ColPro__name.ColumnConfig.ColumnTitle;
            ColPro__name.ColumnWidth = ColPro__name.ColumnConfig.RealDisplayWidth ?? 0;
            ColPro__name.Add();
            ColPro__name.ColumnConfig.Insert();
            //-------------------------------------------------------------------------------
            ColPro__TypeShow = new ClsColumnProperties("TypeShow", CultureInfo.CurrentCulture.ToString(), typeof(string), dataGridView1, CurrentSetrr.columns, CurrentSetrr.properties, CurrentSetrr.views);
            ColPro__TypeShow.ColumnHeaderText = ColPro__TypeShow.ColumnConfig.ColumnTitle;
            ColPro__TypeShow.ColumnWidth = ColPro__TypeShow.ColumnConfig.RealDisplayWidth ?? 0;
            ColPro__TypeShow.Add();
            ColPro__TypeShow.ColumnConfig.Insert();
            //-------------------------------------------------------------------------------
            ColPro__RowVersion = new ClsColumnProperties("RowVersion", CultureInfo.CurrentCulture.ToString(), typeof(string), dataGridView1, CurrentSetrr.columns, CurrentSetrr.properties, CurrentSetrr.views);
            ColPro__RowVersion.ColumnHeaderText = ColPro__RowVersion.ColumnConfig.ColumnTitle;
            ColPro__RowVersion.ColumnWidth = ColPro__RowVersion.ColumnConfig.RealDisplayWidth ?? 0;
            ColPro__RowVersion.Add();
            ColPro__RowVersion.ColumnConfig.Insert();
            //-------------------------------------------------------------------------------
            dataGridView1.SetGridPara();
            dataGridView1.AdaptColumnsToWidth();
            // A click selects a whole row, which is the unit DoSelectRow toggles and Evaluate
            // counts.
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

           
        }
        #endregion

        #region "--------------------------------------------------------------------------- Actions"
        /// <summary>
        /// Sorts by the current column, then resets the bindings so the grid redraws in the new
        /// order.
        /// </summary>
        private void DoSort()
        {
           
            dataGridView1.SortByCurrentColumn();
            bindingSource1.ResetBindings(false);
        }
        /// <summary>
        /// Filters only when AList.StartsChange(true) returns true. DateSearch_Method "0" keeps
        /// every row, "1" keeps rows whose Expr1 contains TextFind's text, and any other value
        /// applies no filter. The find caption is switched either way, and that caption is what the
        /// toolbar toggle tests.
        /// </summary>
        private void DoSearch()
        {
               if (AList.StartsChange(true))
                {
                    if (CurrentSetrr.setings[SetingConstants.DateSearch_Method] == "0")
                    {
                        Expression<Func<ClsViewSetSendKalaInWeb , bool>> filterMethod = y => true;

                        AList.Filter(filterMethod);
                    }
                    else if (CurrentSetrr.setings[SetingConstants.DateSearch_Method] == "1")
                    {
                        Expression<Func<ClsViewSetSendKalaInWeb, bool>> filterMethod = y => (TextFind.Text == null || y.Expr1.Contains(TextFind.Text));


                        AList.Filter(filterMethod);
                    }
                  

                }
                dataGridView1.FindToolStripButton.Text = "حذف جستجو";
            }
       
        /// <summary>
        /// The F8 key and the print button both pass true, so the preview path is the one reached.
        /// </summary>
        private void DoPrint(bool Preview)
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

        /// <summary>
        /// Escape and the exit button both end here.
        /// </summary>
        private void DoExit()
        {
            this.Close();
        }
        private void DoEnd()
        {
            dataGridView1.ListEnd();
        }
        private void DoHome()
        {
            dataGridView1.ListHome();
        }
        private void DoSelectRow()
        {
            // Toggles the current row. Nothing happens when the grid has no current row.
            if (dataGridView1.CurrentRow != null)
                dataGridView1.CurrentRow.Selected = !dataGridView1.CurrentRow.Selected;
        }
        /// <summary>
        /// After selecting everything, the select-all caption changes to the other action.
        /// DoReverseSelect restores it, and F11 tests that caption to choose between them.
        /// </summary>
        private void DoSelectAll()
        {
            dataGridView1.SelectAll();
            mbtnDeleteAll.Text = "عدم انتخاب";
        }
        private void DoReverseSelect()
        {
            dataGridView1.ReverseSelect();
            mbtnDeleteAll.Text = "انتخاب همه";
        }
        /// <summary>
        /// Opens column information keyed by this form's full type name, but only when the list
        /// holds rows.
        /// </summary>
        private void DoShowInfo()
        {
            if (AList.Count > 0)
                dataGridView1.ShowColumnInfo(GetType().FullName);
        }
        #endregion

        #region "-------------------------------------------- InitializeComponent"
        /// <summary>
        /// F6 always searches, while the toolbar search button toggles between searching and
        /// clearing. F2 to F5 are marked handled and do nothing else. F1 shows column information.
        /// </summary>
        private void DefineKey()
        {
            KeyEventHandler keyHandler = (sender, e) =>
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
                        if (mbtnDeleteAll.Text == "انتخاب همه")
                            this.DoSelectAll();
                        else
                            this.DoReverseSelect();
                        break;
                    case Keys.F12:
                        this.DoSelectRow();
                        break;
                    case Keys.F2:
                    case Keys.F3:
                    case Keys.F4:
                    case Keys.F5:
                        e.Handled = true;
                        break;
                    case Keys.F1:
                        this.DoShowInfo();
                        break;
                    case Keys.Escape:
                        this.DoExit();
                        break;
                }
            };
            this.KeyDown += keyHandler;
            // Attaching the handler to the grid as well as the form makes the keys work while the
            // grid has focus.
            dataGridView1.KeyDown += keyHandler;
        }
        #endregion
    }
}
