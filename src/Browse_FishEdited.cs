/*
 * Shows edited invoices for a date range and a set of users, opens one invoice's line details, and
 * prints the list. The constructor only stores the dates, the caller's DataTable and the user
 * list; the query runs on Load through fetch, which passes them, with the users' UserNumber
 * values, to clsReports.fnViewFishEdited. Load then builds the five columns and the ribbon, whose
 * clicks come back through amin8BubbleBar1_ButtonClick by method name. DoBeriz opens
 * Browse_FishEditedBRiz for the current row, and DoPrint hands the same dates and the table
 * returned by clsReports.doReset_DataTable to Browse_Report_FishEdited.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers.general;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Utilities;
using DataBaseControlers;
using UserControls;

#endregion

// ReSharper disable once CheckNamespace
namespace Elsanex
{
    public class Browse_FishEdited : Amin8Form
    {
        private IContainer components;
        private NewAmin8DataGridView dgvFishEdited;
        private UCLabel lab_search;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private BindingSource bndFishEdited;

        /// <summary>
        /// Date bounds kept as strings and passed unchanged to the query in fetch and to the report
        /// in DoPrint.
        /// </summary>
        private string azTarikh;
        private string taTarikh;
        /// <summary>
        /// Caller's DataTable: fetch passes it to the query, and DoPrint passes it by reference to
        /// doReset_DataTable, so that call can replace the table this field holds.
        /// </summary>
        private DataTable dtSelected;
        /// <summary>
        /// ListUser is the caller's list; ListUserID is rebuilt from its UserNumber values on every
        /// fetch.
        /// </summary>
        private List<user> ListUser;
        private List<long> ListUserID;
        private ClsColumnProperties ColFactorRooz;
        private ClsColumnProperties ColFactor;
        private ClsColumnProperties ColKh_for;
        private ClsColumnProperties ColNameKh_for;
        private ClsColumnProperties ColDate;
        /// <summary>
        /// Built by fetch from the query result with the "Date asc" sort spec applied.
        /// </summary>
        private Amin8BindingList<clsViewFishEdited> lstbndFishEdited;
        private clsViewFishEdited VFishEdited;
        private string title;

        #region Constructor/Destructor

        /// <summary>
        /// Stores the inputs and sets up permissions and controls; no data is read until Load calls
        /// fetch. pCurrentUser is assigned before CreatePermissionTable is called on it.
        /// </summary>
        public Browse_FishEdited(EnSetrr pESetrr, user pCurrentUsers,
            string azTarikh, string taTarikh, DataTable pDtSelected, List<user> pListUser)
        {
            this.pEnSetrr = pESetrr;
            this.azTarikh = azTarikh;
            this.taTarikh = taTarikh;
            this.dtSelected = pDtSelected;
            this.ListUser = pListUser;

            this.pCurrentUser = pCurrentUsers;
            this.Text = clsFishEdited.GetInstance.GetTableName_Browse();
            UserPermissionTable = pCurrentUser.CreatePermissionTable();
            ControlerHelper = clsFishEdited.GetInstance;
            ThisRowHelperInheritsControlerHelper = false;
            InitializeComponent();
            base.ctlrMode = enCtlrMode.browse;
            base.pID = -995;
            this.ThisFieldOnForm = null;
            this.pCurrentUser = pCurrentUsers;
        }

        /// <summary>
        /// components owns bubbleBarTab1 and bndFishEdited, which were created with it, so
        /// disposing it releases them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Constructor/Destructor

        #region Designer

        /// <summary>
        /// Builds the controls in code. The group panel is added first and docked Fill, so it takes
        /// the space the Top-docked search label and ribbon leave; the ribbon, added last, sits at
        /// the very top.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dgvFishEdited = new NewAmin8DataGridView();
            this.lab_search = new UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new BubbleBarTab(this.components);
            this.newAmin8GroupPanel1 = new NewUCGroupPanel();
            this.bndFishEdited = new BindingSource(this.components);
            ((ISupportInitialize)(this.dgvFishEdited)).BeginInit();
            ((ISupportInitialize)(this.bndFishEdited)).BeginInit();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // lab_search
            // 
            this.lab_search.Dock = DockStyle.Top;
            this.lab_search.Name = "lab_search";
            // 
            // dgvFishEdited
            // 
            this.dgvFishEdited.Dock = DockStyle.Fill;
            this.dgvFishEdited.Name = "dgvFishEdited";
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.dgvFishEdited);
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            // 
            // Browse_FishEdited
            // 
            this.ClientSize = new Size(984, 561);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.lab_search);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_FishEdited";
            this.RightToLeft = RightToLeft.Yes;
            this.Load += this.Browse_FishEdited_Load;
            this.Shown += this.Browse_FishEdited_Shown;
            ((ISupportInitialize)(this.dgvFishEdited)).EndInit();
            ((ISupportInitialize)(this.bndFishEdited)).EndInit();
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Dataset Fill

        /// <summary>
        /// Called once from Load, before setGrid. Maps each user to its UserNumber, runs
        /// fnViewFishEdited with the stored dates, that id list and dtSelected, wraps the rows in a
        /// binding list with the "Date asc" spec applied, and gives it to the BindingSource. The
        /// grid itself is attached to bndFishEdited later, in setGrid.
        /// </summary>
        void fetch()
        {
            ListUserID = ListUser.Select(p => p.UserNumber).ToList();
            lstbndFishEdited = new Amin8BindingList<clsViewFishEdited>(clsReports.GetInstance.fnViewFishEdited(azTarikh, taTarikh, ListUserID,dtSelected));
            lstbndFishEdited.Sort("Date asc");
            bndFishEdited.DataSource = lstbndFishEdited;
        }
        
        #endregion

        #region filter(pass filter method to grid and define that you want to define onSort or onSearch)

        public Expression<Func<clsViewFishEdited, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }
        #endregion
        #region setGrid

        /// <summary>
        /// Builds five read-only columns, registers each in MatbakhColumnList and binds the grid to
        /// bndFishEdited, which fetch has already filled. Each DataPropertyName has to match a
        /// clsViewFishEdited property for its cells to show data.
        /// </summary>
        public void setGrid()
        {
            #region Create Column(set columnProperty for every column)

            ColDate = new ClsColumnProperties
            {
                Name = "Date",
                HeaderText = "تاریخ",
                ReadOnly = true,
                DataPropertyName = "Date",
                width = 90,
                ToolTipText = "سال/ماه/روز",
                ColumnType_Enum = enColumnType.PersianDateColumn,
            };

            ColFactorRooz = new ClsColumnProperties
            {
                Name = "FactorRooz",
                HeaderText = "فاکتور روز",
                ReadOnly = true,
                DataPropertyName = "FactorRooz",
                width = 70,
                ToolTipText = "فاکتور روز",
                ColumnType_Enum = enColumnType.TextColumn,
            };

            ColFactor = new ClsColumnProperties
            {
                Name = "Factor",
                HeaderText = "فاکتور",
                ReadOnly = true,
                DataPropertyName = "Factor",
                width = 70,
                ToolTipText = "شماره فاکتور",
                ColumnType_Enum = enColumnType.NumericColumn,
                ThousandsSeperator_FLD = false,
            };

            // Kh_for stays hidden; DoBeriz reads the value from the bound row object rather than
            // from this column, so hiding it does not affect that path.
            ColKh_for = new ClsColumnProperties
            {
                Name = "Kh_for",
                HeaderText = "کد مشتری",
                ReadOnly = true,
                DataPropertyName = "Kh_for",
                width = 100,
                ToolTipText = "کد مشتری",
                ColumnType_Enum = enColumnType.NumericColumn,
                ThousandsSeperator_FLD = false,
                Visible_fld = false
            };

            // Name and DataPropertyName are spelled Namekh_for, with a lowercase k, the same as
            // the property DoBeriz reads.
            ColNameKh_for = new ClsColumnProperties
            {
                Name = "Namekh_for",
                HeaderText = "نام مشتری",
                ReadOnly = true,
                DataPropertyName = "Namekh_for",
                width = 250,
                ToolTipText = "نام مشتری",
                ColumnType_Enum = enColumnType.TextColumn,
            };

            #endregion

            // Column order is Date, FactorRooz, Factor, Kh_for, Namekh_for; DoHome targets column
            // index 1 and DoEnd the last index, and DoPrint passes the index of ColFactor to the
            // report.
            dgvFishEdited.Columns.AddRange(new DataGridViewColumn[] {
           this.ColDate.Column, this.ColFactorRooz.Column,this.ColFactor.Column,
           this.ColKh_for.Column, this.ColNameKh_for.Column });

            dgvFishEdited.MatbakhColumnList.Add(ColDate);
            dgvFishEdited.MatbakhColumnList.Add(ColFactorRooz);
            dgvFishEdited.MatbakhColumnList.Add(ColFactor);
            dgvFishEdited.MatbakhColumnList.Add(ColKh_for);
            dgvFishEdited.MatbakhColumnList.Add(ColNameKh_for);

            dgvFishEdited.ColumnHeadersHeight = 50;
            dgvFishEdited.BackgroundColor = SystemColors.GradientActiveCaption;
            this.dgvFishEdited.DataSource = this.bndFishEdited;
            dgvFishEdited.AutoGenerateColumns = false;
           
            dgvFishEdited.OnListChanged += dgvFishEdited_OnListChanged;
        }
        #endregion

        #region ShowEctraRow
       
        void dgvFishEdited_OnListChanged(EnGridSummaryCall CallAs)
        {

        }

        #endregion

        #region Key/Methods Methods

        /// <summary>
        /// Prints the listed invoices through Browse_Report_FishEdited; nothing happens on an empty
        /// grid. dtSelected goes through doReset_DataTable with the eight column names listed, and
        /// the returned table becomes the report's last argument.
        /// </summary>
        public void DoPrint(bool Preview)
        {
            if (dgvFishEdited.RowCount == 0)
                return;
            DataTable dtSelectKala = clsReports.doReset_DataTable(ref  dtSelected, new List<String>() { "Namekh_for", "Codecala", "NameKala", "NameVahed", "GabezategKoli", "Factor", "Kh_for", "Date" });

            // Filter
            string slhar = "";
            string param = string.Empty;
            
            // A filter is kept only when its property is neither Date nor Kh_for and its operand
            // is not None; the date range reaches the report separately through azTarikh and
            // taTarikh.
            var ListFilter = dgvFishEdited.GetListFilter().Where(p => p.propertyName != "Date"
                                                                 && p.propertyName != "Kh_for"
                                                                & p.filterOperand != FilterOperand.None).ToList();
            // Each kept filter with a non-empty formatted value adds "(property: value),  "; a
            // Factor filter formatted as 105 gives "(Factor: 105),  ".
            for (int i = 0; i < ListFilter.Count; i++)
            {
                param = dgvFishEdited.fnGet_FilterStr(ListFilter[i]);
                
                if (string.IsNullOrEmpty(param)) continue;
                slhar += "(";
                slhar += ListFilter[i].propertyName + ": ";
                slhar += param;
                slhar += "),  ";
                
            }
            // End Filter

            Browse_Report_FishEdited d = new Browse_Report_FishEdited(dgvFishEdited.Columns.IndexOf(ColFactor.Column),
                                                                                                              ShowExtraRow,
                                                                                                              (dgvFishEdited.ColumnsToBeSummedCollection.Count == 0)
                                                                                                                  ? null
                                                                                                                  : (CurrencyManager)
                                                                                                                  BindingContext
                                                                                                                  [dgvFishEdited.DataSource,
                                                                                                                   dgvFishEdited.
                                                                                                                   DataMember],
                                                                                                              dgvFishEdited, "",
                                                                                                              "", Application.ProductName, "", "",
                                                                                                              pEnSetrr, pCurrentUser, azTarikh,
                                                                                                              taTarikh,null,
                                                                                                              slhar,
                                                                                                              dtSelectKala);
            // Preview is set from the pressed button before prnt is called.
            d.Preview = Preview;
            d.prnt();
        }
        void DoPrintWithPreview()
        {
            DoPrint(true);
        }
        void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }

        /// <summary>
        /// Exit here has no edit-mode check: the form closes at once, with AccessToControl called
        /// first when the last action was a preview.
        /// </summary>
        void DoExit()
        {
            if (pEnVaziatEmal == enVaziatEmal.DidPreview)
                AccessToControl();

            pEnVaziatEmal = enVaziatEmal.Exit;
            Close();
        }

        /// <summary>
        /// Moves to row 0, column index 1, given a current cell and at least one row, and not while
        /// editing.
        /// </summary>
        void DoHome()
        {
            if (dgvFishEdited.IsCurrentCellInEditMode || IsInEditMode) return;
            if (dgvFishEdited.CurrentCell == null) return;
            if (dgvFishEdited.RowCount <= 0) return;
            dgvFishEdited.CurrentCell = dgvFishEdited[1, 0];
        }


        /// <summary>
        /// Moves to the last column of the last row under the same guards; with 5 columns and 8
        /// rows that is cell [4, 7].
        /// </summary>
        void DoEnd()
        {
            if (dgvFishEdited.IsCurrentCellInEditMode || IsInEditMode) return;
            if (dgvFishEdited.CurrentCell == null) return;
            if (dgvFishEdited.RowCount <= 0) return;
            dgvFishEdited.CurrentCell = dgvFishEdited[dgvFishEdited.ColumnCount - 1, dgvFishEdited.RowCount - 1];
        }

        /// <summary>
        /// Sort and search are handed to the grid only when nothing is being edited.
        /// </summary>
        void DoSort()
        {
            if (dgvFishEdited.IsCurrentCellInEditMode || IsInEditMode) return;
            dgvFishEdited.DoSort();
        }

        void DoSearch()
        {
            if (dgvFishEdited.IsCurrentCellInEditMode || IsInEditMode) return;
            dgvFishEdited.DoSearch();
        }

        /// <summary>
        /// Needs CanEdit permission on pEnSetrr and a current cell. If every row is already
        /// selected, the selection is cleared first, even when the edit-mode check that follows
        /// then returns; otherwise SelectRowMethod acts on the current row.
        /// </summary>
        void DoSelectRow()
        {
            if (!pCurrentUser.CheckPermission_2Param(pEnSetrr.ToString(), EnPermissionTypes.CanEdit)) return;
            if (dgvFishEdited.CurrentCell == null) return;
            if(dgvFishEdited.GetSelectedRowCount == dgvFishEdited.RowCount)
                dgvFishEdited.DoUnSelectAll();

            if (dgvFishEdited.IsCurrentCellInEditMode || IsInEditMode) return;
            if (dgvFishEdited.CurrentCell == null) return;
            dgvFishEdited.SelectRowMethod();
        }

        void DoSelectAll()
        {
            if (!pCurrentUser.CheckPermission_2Param(pEnSetrr.ToString(), EnPermissionTypes.CanEdit)) return;
            if (dgvFishEdited.IsCurrentCellInEditMode || IsInEditMode) return;

            dgvFishEdited.SelectAllRowMethod();
        }

        void DoReverseSelect()
        {
            if (!pCurrentUser.CheckPermission_2Param(pEnSetrr.ToString(), EnPermissionTypes.CanEdit)) return;
            if (dgvFishEdited.IsCurrentCellInEditMode || IsInEditMode) return;

            dgvFishEdited.ReverseSelect();
        }

        /// <summary>
        /// Registers the ribbon. Method names given here have to match the cases in
        /// amin8BubbleBar1_ButtonClick; the two print buttons share "DoPrint" and differ only by a
        /// bool Tag, and icons follow the current FlatUI style.
        /// </summary>
        void DefineKey()
        {
            #region define print and preview
            // Define Print Menu
            ClsMethodPropertiesCollection ls = Amin8BubbleBar.AddMainTab("PM", "تهیه گزارش");
            ls.AddPropertyAndMethods(dgvFishEdited, "DoPrint");

            ls.EnStdMethod = enStdMethod.Report;
            ls.CheckCorrectOperation_BeforeRun = true;
            ls.btn(Print_32, "📘مشاهده گزارش", "DoPrint", true).Tag = false;
            ls.btn(Preview_32, "📗پیش نمایش گزارش", "DoPrint", true).Tag = true;
            ls.style(eButtonStyle.ImageAndText);
            #endregion

            #region Sort and Search
            //Sort and Search Property All together
            ls = Amin8BubbleBar.AddRTab(clsDefaultRibbonTab.View);
            ls.AddPropertyAndMethods(dgvFishEdited, "DoSort|DoSearch");
            ls.sglbtn(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.sort77 :
                      FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2010 ? Properties.Resources.sort1 :
                      Properties.Resources.sort16, "مرتب سازی ", "DoSort");
            ls.EnStdMethod = enStdMethod.setFilterColumn; // For Filter Grid
            ls.ColumnHeader_lsColumnSearchProperties_NOT_SORT = true;
            ls.Hotkey = "$";
            ls.style(eButtonStyle.ImageAndText);




            // Search Method Rib
            ls = Amin8BubbleBar.AddRTab(clsDefaultRibbonTab.View);
            ls.sglbtn(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.search77 :
                       FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2010 ? Properties.Resources.Search1 :
                       Properties.Resources.search16,
                      "جستجو", "DoSearch");
            ls.style(eButtonStyle.ImageAndText);
            #endregion

            #region Select
            ls = Amin8BubbleBar.AddRTab(clsDefaultRibbonTab.Edit);
            ls.AddPropertyAndMethods(dgvFishEdited, "DoSelectRow|DoSelectAll|DoReverseSelect");
            ls.sglbtn(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.Select777 :
                      FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2010 ? Properties.Resources.Select1 :
                      Properties.Resources.Select16, "انتخاب رکوردها", "SelectMethod");
            ls.InFormSetrr(pEnSetrr);
            ls.btnSF2(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.starw : Properties.Resources.shitTable, "انتخاب رکورد", EnumShortcutKeyStyle.CtrlShfitA, "DoSelectRow");
            ls.btnSF2(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.full : Icons24.Thumbs_Up_24x24, "انتخاب همه رکوردها", EnumShortcutKeyStyle.CtrlShfitS, "DoSelectAll");
            ls.sglbtnSF2(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.Empty777 : Icons24.Thumbs_Down_24x24, "انتخاب برعکس", EnumShortcutKeyStyle.CtrlShfitR, "DoReverseSelect");
            ls.InFormSetrr(pEnSetrr);
            ls.style(eButtonStyle.ImageAndText);
            #endregion

            #region Navigation
            // Search Method Rib

            ls = Amin8BubbleBar.AddRTab(clsDefaultRibbonTab.View);
            ls.sglbtnSF2(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.Begin777 : Properties.Resources.Back1, "اول", EnumShortcutKeyStyle.CtrlA, "DoHome");
            ls.sglbtnSF2(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.End777 : Properties.Resources.Forward1, "آخر", EnumShortcutKeyStyle.CtrlSaMad, "DoEnd");
            // The detail button runs "DoBeriz"; it has a fixed icon and no shortcut, and has its
            // own case in the click handler.
            ls.sglbtn(Properties.Resources.Forward1, "ریز فاکتور", "DoBeriz");
            ls.sglbtnSF2(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.exit77 :
                         FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2010 ? Properties.Resources.exit1 :
                         Properties.Resources.exit16, "خروج", EnumShortcutKeyStyle.Esc, "DoExit");
            ls.style(eButtonStyle.ImageAndText);

            #endregion
        }

        void DoBeriz()
        {

            DataTable dtSelectedData;
            if ((NewAmin8DataGridView.ExitFlag & Elsanex.NewAmin8DataGridView.SelectedCheckBoxState.Checked) != 0)
                dtSelectedData = dgvFishEdited.GetSelectedRow();
            else
                dtSelectedData = dgvFishEdited.GetSelectedRow().Clone(); // the grid is bound to a list, not a table
            // Opens the line-by-line changes of the current row's invoice.
            if (dgvFishEdited.CurrentRow == null) return;
            // DataBoundItem is the clsViewFishEdited from lstbndFishEdited, since the grid is
            // bound through bndFishEdited to that list; the row is kept in VFishEdited.
            VFishEdited = (clsViewFishEdited)dgvFishEdited.CurrentRow.DataBoundItem;
            // The detail screen receives this row's Kh_for, Factor, Namekh_for and FactorRooz and
            // is opened through Global.gMainForm.OpenScreen.
            Global.gMainForm.OpenScreen(new Browse_FishEditedBRiz(pEnSetrr, pCurrentUser, VFishEdited.Kh_for, VFishEdited.Factor, VFishEdited.Namekh_for, VFishEdited.FactorRooz));
        }

        #endregion

        #region Button Click

        /// <summary>
        /// Tag-less items are ignored; the MethodName of the item's ClsMethodProperties picks the
        /// action, and unknown names go to ShowMessageMethodProperties.
        /// </summary>
        void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            if (e.Item.Tag == null) return;
            ClsMethodProperties ls1 = (ClsMethodProperties)e.Item.Tag;
            switch (ls1.MethodName)
            {
                case "DoHome":
                    DoHome();
                    break;
                case "DoEnd":
                    DoEnd();
                    break;
                case "DoSelectRow":
                    DoSelectRow();
                    break;
                case "DoSelectAll":
                    DoSelectAll();
                    break;
                case "DoReverseSelect":
                    DoReverseSelect();
                    break;
                case "DoPrint":
                    // Only a Tag that is the boolean true previews; any other value prints
                    // directly.
                    if (ls1.Tag is bool && (bool)ls1.Tag)
                        DoPrintWithPreview();
                    else
                        DoPrintWithOutPreview();
                    break;
                case "DoSort":
                    DoSort();
                    break;
                case "DoSearch":
                    DoSearch();
                    break;
                case "DoExit":
                    DoExit();
                    break;
                case "DoBeriz":

                    DoBeriz();
                    break;
                default:
                    ShowMessageMethodProperties(ls1);
                    break;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Sets pEnSetrr on pCurrentUser to SellsInvoices before anything else, then loads data
        /// with fetch and, when a row helper exists, clears and refills it. setGrid comes after
        /// fetch, so the grid attaches to a BindingSource that already holds rows; DefineColumnSum,
        /// DefineKey and SetActionMethodsShortcutString come last.
        /// </summary>
        private void Browse_FishEdited_Load(object sender, EventArgs e)
        {
            pCurrentUser.pEnSetrr = EnSetrr.SellsInvoices;

            fetch();
            if (ThisRowHelper != null)
            {
                this.ThisRowHelper.Clear();
                RowFill();
            }
            
            setGrid();
            DefineColumnSum();
            DefineKey();
            ListErrorForThisClass = new List<ErrorCheck>();
            SetActionMethodsShortcutString();
        }

        private void Browse_FishEdited_Shown(object sender, EventArgs e)
        {
        }

        #endregion

    }
}
