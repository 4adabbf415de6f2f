/*
 * Shows a read-only grid of goods units loaded from the current user's database, leaving out the
 * unit that the database root records as the main one. On load, fetch pulls the list, removes the
 * main unit's rows and calls SetGrid, which rebuilds the columns and binds a copy sorted by code.
 * Toolbar clicks go through one dispatcher to selection, refresh, print and close actions, and hot
 * keys are registered again on each key press. filterMethod is separate from that path: it turns a
 * property name, a text value and an operand into a predicate expression over the four displayed
 * properties.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using DevComponents.DotNetBar;
using System.Linq.Expressions;
using System.ComponentModel;
using Company =  DataBaseControlers.Class.F_GoodsUnit;

namespace Elsanex.Menu__Warehouse.F_GoodsUnit
{
    /// <summary>
    /// CurrentUser, AddHotKey, DeleteKey and IsKeyJustSetter are not declared here and come through
    /// the Amin8Form base.
    /// </summary>
    public class Browse_GoodsUnit : Amin8Form
    {
        #region pirate

        /// <summary>
        /// Filled by fetch and read only by SetGrid. The grid is bound to a sorted copy, so later
        /// changes to this list reach the screen only when SetGrid runs again.
        /// </summary>
        private Amin8BindingList<Company.clsViewGoodsUnit> AListViewGoodsUnit;

        /// <summary>
        /// Set by fetch to the unit read from the database root. Its CodeGoodsUnit decides which
        /// rows are dropped from AListViewGoodsUnit.
        /// </summary>
        public Company.clsViewGoodsUnit ViewGoodsUnit { set; get; }
        private Company.clsViewGoodsUnit v;
        private IContainer components;
        private NewAmin8DataGridView dataGridView1;
        private BindingSource ds;
        public UserControls.UCLabel lab_Search;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private BubbleButton mbtnDeleteAll;
        private BubbleButton mbtnPrintPreview;
        private BubbleButton mbtnPrint;
        private BubbleButton mbtnSort;
        private BubbleButton btnSearchData;
        private BubbleButton mbtnRefreshData;
        private BubbleButton mbtnCloseWindow;
        private BubbleButton mbtnSelectRow;
        private BubbleButton mbtnSelectAll;
        private BubbleButton mbtnReverseSelect;
        private BubbleButton mbtnExportRowtoExcel;
        private Panel panel1;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;

        #endregion

        /// <summary>
        /// The settings and user go to the base form. fetch later reads the database name from
        /// CurrentUser.
        /// </summary>
        public Browse_GoodsUnit(EnSetrr pESetrr, user pCurrentUser)
            : base(pESetrr, pCurrentUser)
        {
            InitializeComponent();
        }


        /// <summary>
        /// Fills the grid before the form is first shown.
        /// </summary>
        private void Browse_GoodsUnit_Load(object sender, EventArgs e)
        {
            fetch();
        }

        private void Browse_GoodsUnit_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Escape closes the form and returns before the hot keys are touched. Any other key first
        /// re-registers the hot keys, then sets Handled to the result of IsKeyJustSetter for that
        /// key code. When that result is true, the key stops here.
        /// </summary>
        private void Browse_GoodsUnit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
                return;
            }

            DefineKey();

            e.Handled = IsKeyJustSetter(e.KeyCode);

        }

        /// <summary>
        /// Escape closes the form on release as well as on press.
        /// </summary>
        private void Browse_GoodsUnit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
                return;
            }
        }

        private void Browse_GoodsUnit_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Compares sender by reference against each button field in turn and runs the first match.
        /// A sender that matches no branch does nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            if (sender ==  mbtnSelectRow)
                DoSelectRow();
            else if (sender ==  mbtnSelectAll)
                DoSelectAll();
            else if (sender ==  mbtnReverseSelect)
                DoReverseSelect();
            else if (sender ==  mbtnSort)
                DoSort();
            else if (sender ==  btnSearchData)
                DoSearch();
            else if (sender ==  mbtnRefreshData)
                fetch();
            else if (sender ==  mbtnCloseWindow)
                DoExit();
            else if (sender ==  mbtnPrintPreview)
                DoPrint(true);
            else if (sender ==  mbtnPrint)
                DoPrint(false);
            else if (sender ==  mbtnExportRowtoExcel)
                ExportToExcel();
        }

        void Evaluate()
        {
        }

        /// <summary>
        /// Both the list service and the DataBase object are opened on CurrentUser.dataBase and
        /// disposed in using blocks. SetGrid runs only after both are closed.
        /// </summary>
        void fetch()
        {
            using (Company.clsSL o = new Company.clsSL())
            {
                AListViewGoodsUnit = o.GetListViewGoodsUnit(CurrentUser.dataBase);

                using (DataBase d=new DataBase(CurrentUser.dataBase))
                    ViewGoodsUnit = d.Root.MainGoodsUnit.Company;

                // Walks backwards so that RemoveAt never shifts an index not yet visited, and
                // every row with the main code is removed, including duplicates. Example: codes
                // [1,2,3] with main code 2 gives i=2 kept, i=1 removed, i=0 kept, leaving [1,3].
                for (int i = AListViewGoodsUnit.Count - 1; i >= 0; i--)
                    if (ViewGoodsUnit.CodeGoodsUnit == AListViewGoodsUnit[i].CodeGoodsUnit)
                        AListViewGoodsUnit.RemoveAt(i);
            }

            SetGrid();
        }

        /// <summary>
        /// Returns null when propertyName is null, or when the property and operand pair has no
        /// case; such pairs break out to the final return. The returned lambdas capture
        /// filterString or the parsed number, so each call builds its own expression.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<Company.clsViewGoodsUnit, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            if (propertyName == null) return null;
            switch (filterOperand)
            {
                case FilterOperand.Equal:
                    switch (propertyName)
                    {
                        case @"CodeGoodsUnit":
                            long CodeGoodsUnit;
                            // If filterString is not a valid long, TryParse leaves 0. So "12a"
                            // with Equal matches units whose code is 0.
                            long.TryParse(filterString, out  CodeGoodsUnit);
                            return m => m.CodeGoodsUnit == CodeGoodsUnit;

                        case "CodeGoodsUnitMain":
                            long CodeOldGoodsUnitMain;
                            long.TryParse(filterString, out CodeOldGoodsUnitMain);
                            return m => m.CodeGoodsUnitMain == CodeOldGoodsUnitMain;

                        case @"NameGoodsUnit":
                            return m => m.NameGoodsUnit == filterString;

                        case @"EnNameGoodsUnit":
                            return m => m.EnNameGoodsUnit == filterString;





                    }
                    // An unknown property name for this operand ends at the final return null.
                    break;


                case FilterOperand.NotEqual:
                    switch (propertyName)
                    {
                        case @"CodeGoodsUnit":
                            long CodeGoodsUnit;
                            long.TryParse(filterString, out  CodeGoodsUnit);
                            return m => m.CodeGoodsUnit != CodeGoodsUnit;

                        case "CodeGoodsUnitMain":
                            long CodeOldGoodsUnitMain;
                            long.TryParse(filterString, out CodeOldGoodsUnitMain);
                            return m => m.CodeGoodsUnitMain != CodeOldGoodsUnitMain;

                        case @"NameGoodsUnit":
                            return m => m.NameGoodsUnit != filterString;

                        case @"EnNameGoodsUnit":
                            return m => m.EnNameGoodsUnit != filterString;




                    }
                    break;

                case FilterOperand.LessThan:
                    switch (propertyName)
                    {
                        case @"CodeGoodsUnit":
                            long CodeGoodsUnit;
                            long.TryParse(filterString, out  CodeGoodsUnit);
                            return m => m.CodeGoodsUnit < CodeGoodsUnit;

                        case "CodeGoodsUnitMain":
                            long CodeOldGoodsUnitMain;
                            long.TryParse(filterString, out CodeOldGoodsUnitMain);
                            return m => m.CodeGoodsUnitMain < CodeOldGoodsUnitMain;

                        case @"NameGoodsUnit":
                            // string.Compare with two arguments compares by the current culture,
                            // and a null name sorts before any non-null string. Example: filter
                            // "M" keeps names that order before "M" in that culture.
                            return m => string.Compare(m.NameGoodsUnit, filterString) < 0;

                        case @"EnNameGoodsUnit":
                            return m => string.Compare(m.EnNameGoodsUnit, filterString) < 0;





                    }
                    break;


                case FilterOperand.LessThanOrEqualTo:
                    switch (propertyName)
                    {
                        case @"CodeGoodsUnit":
                            long CodeGoodsUnit;
                            long.TryParse(filterString, out  CodeGoodsUnit);
                            return m => m.CodeGoodsUnit <= CodeGoodsUnit;

                        case "CodeGoodsUnitMain":
                            long CodeOldGoodsUnitMain;
                            long.TryParse(filterString, out CodeOldGoodsUnitMain);
                            return m => m.CodeGoodsUnitMain <= CodeOldGoodsUnitMain;

                        case @"NameGoodsUnit":
                            return m => string.Compare(m.NameGoodsUnit, filterString) <= 0;

                        case @"EnNameGoodsUnit":
                            return m => string.Compare(m.EnNameGoodsUnit, filterString) <= 0;



                    }
                    break;


                case FilterOperand.GreaterThan:
                    switch (propertyName)
                    {
                        case @"CodeGoodsUnit":
                            long CodeGoodsUnit;
                            long.TryParse(filterString, out  CodeGoodsUnit);
                            return m => m.CodeGoodsUnit > CodeGoodsUnit;

                        case "CodeGoodsUnitMain":
                            long CodeOldGoodsUnitMain;
                            long.TryParse(filterString, out CodeOldGoodsUnitMain);
                            return m => m.CodeGoodsUnitMain > CodeOldGoodsUnitMain;

                        case @"NameGoodsUnit":
                            return m => string.Compare(m.NameGoodsUnit, filterString) > 0;

                        case @"EnNameGoodsUnit":
                            return m => string.Compare(m.EnNameGoodsUnit, filterString) > 0;


                    }
                    break;



                case FilterOperand.GreaterThanOrEqualTo:
                    switch (propertyName)
                    {
                        case @"CodeGoodsUnit":
                            long CodeGoodsUnit;
                            long.TryParse(filterString, out  CodeGoodsUnit);
                            return m => m.CodeGoodsUnit >= CodeGoodsUnit;

                        case "CodeGoodsUnitMain":
                            long CodeOldGoodsUnitMain;
                            long.TryParse(filterString, out CodeOldGoodsUnitMain);
                            return m => m.CodeGoodsUnitMain >= CodeOldGoodsUnitMain;

                        case @"NameGoodsUnit":
                            return m => string.Compare(m.NameGoodsUnit, filterString) >= 0;

                        case @"EnNameGoodsUnit":
                            return m => string.Compare(m.EnNameGoodsUnit, filterString) >= 0;



                    }
                    break;


            }
            return null;
        }

        /// <summary>
        /// Each call creates a new BindingSource over a fresh list ordered by CodeGoodsUnit
        /// ascending, so codes [3,1] appear as 1 then 3. Every column is NotSortable, so clicking a
        /// header cannot change that order.
        /// </summary>
        void SetGrid()
        {
            BindingSource dataSource = new BindingSource();
            dataSource.DataSource = AListViewGoodsUnit.OrderBy(mm => mm.CodeGoodsUnit).ToList();

            #region MyRegion
            // Refresh calls SetGrid again. Without clearing first, each refresh would add another
            // set of the four columns.
            dataGridView1.Columns.Clear();

            // Each DataPropertyName must match a property of clsViewGoodsUnit exactly, or that
            // column stays empty.
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "CodeGoodsUnit",
                HeaderText = "کد واحد اصلی کالا",
                DataPropertyName = "CodeGoodsUnit",
                SortMode = DataGridViewColumnSortMode.NotSortable
            });
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
                                          {
                                              Name = "CodeGoodsUnitMain",
                                              HeaderText = "کد وابسته به ",
                                              DataPropertyName = "CodeGoodsUnitMain",
                                              SortMode = DataGridViewColumnSortMode.NotSortable
                                          });



            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
                                           {
                                               Name = "NameGoodsUnit",
                                               HeaderText = "نام واحد کالا ",
                                               DataPropertyName = "NameGoodsUnit",
                                               SortMode = DataGridViewColumnSortMode.NotSortable
                                           });
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
                                           {
                                               Name = "EnNameGoodsUnit",
                                               HeaderText = "نام لاتین واحد کالا",
                                               DataPropertyName = "EnNameGoodsUnit",
                                               SortMode = DataGridViewColumnSortMode.NotSortable
                                           });



            #endregion



            // Set before DataSource is assigned. If left at its default, the grid would also add a
            // column for every public property of the bound type.
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = dataSource;
            dataGridView1.Refresh();
        }

        void DoSort()
        {

        }

        void DoSearch()
        {

        }

        void DoPrint(bool Preview)
        {
        }

        void DoPrintWithPreview()
        {

        }

        void DoPrintWithOutPreview()
        {

        }

        void DoExit()
        {
            Dispose();
            Close();
        }

        /// <summary>
        /// Guards against an empty grid, where Count - 1 would be -1. It makes the first cell of
        /// the last row current and selects that row.
        /// </summary>
        void DoEnd()
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0];
            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Selected = true;

        }

        /// <summary>
        /// Same as DoEnd but for the first row, with the same empty-grid guard.
        /// </summary>
        void DoHome()
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[0];
            dataGridView1.Rows[0].Selected = true;
        }

        /// <summary>
        /// CurrentRow is null when the grid has no rows. Otherwise the current row's Selected flag
        /// is flipped, so a second call undoes the first.
        /// </summary>
        void DoSelectRow()
        {
            if (dataGridView1.CurrentRow == null)
                return;

            dataGridView1.Rows[dataGridView1.CurrentRow.Index].Selected = !dataGridView1.Rows[dataGridView1.CurrentRow.Index].Selected;
        }

        void DoSelectAll()
        {
            dataGridView1.SelectAll();
        }

        /// <summary>
        /// Flips each row's flag on its own. Selected rows become unselected and the rest become
        /// selected. Because the grid uses FullRowSelect, this covers whole rows.
        /// </summary>
        void DoReverseSelect()
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].Selected = !dataGridView1.Rows[i].Selected;
            }
        }

        /// <summary>
        /// DeleteKey runs first so the same combinations are not registered twice, since this runs
        /// on every key press. The last two combinations map to the names "End" and "Home" instead
        /// of buttons.
        /// </summary>
        void DefineKey()
        {

            DeleteKey();

            AddHotKey(@"Control, O", mbtnCloseWindow);
            AddHotKey("Control, P", mbtnPrint);
            AddHotKey("Control, Shift, P", mbtnPrintPreview);
            AddHotKey(@"Shift, F3", btnSearchData);
            AddHotKey(@"Control, Shift, F3", mbtnRefreshData);
            AddHotKey("Control, Shift, F", mbtnSort);
            AddHotKey(@"Control, Oemplus", mbtnSelectRow);
            AddHotKey(@"Control, A", mbtnSelectAll);
            AddHotKey(@"Control, R", mbtnReverseSelect);
            AddHotKey(@"Control, End", "End");
            AddHotKey(@"Control, Home", "Home");

        }

        /// <summary>
        /// components owns the BindingSource and bubbleBarTab1, both built with it in
        /// InitializeComponent. Disposing it releases them before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The grid is read-only, right-to-left, selects whole rows and has no
        /// new-row line. The bubble bar is docked on top at 91 pixels and the panel fills the rest.
        /// The bar's ButtonClick goes to the dispatcher, and the form's Load, Shown, KeyDown, KeyUp
        /// and FormClosing events go to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnPrintPreview = new DevComponents.DotNetBar.BubbleButton();
            this.mbtnPrint = new DevComponents.DotNetBar.BubbleButton();
            this.mbtnSort = new DevComponents.DotNetBar.BubbleButton();
            this.btnSearchData = new DevComponents.DotNetBar.BubbleButton();
            this.mbtnRefreshData = new DevComponents.DotNetBar.BubbleButton();
            this.mbtnCloseWindow = new DevComponents.DotNetBar.BubbleButton();
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            this.mbtnSelectRow = new DevComponents.DotNetBar.BubbleButton();
            this.mbtnSelectAll = new DevComponents.DotNetBar.BubbleButton();
            this.mbtnReverseSelect = new DevComponents.DotNetBar.BubbleButton();
            this.mbtnExportRowtoExcel = new DevComponents.DotNetBar.BubbleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lab_Search = new UserControls.UCLabel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(4, 6);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(738, 237);
            this.dataGridView1.TabIndex = 4;
            this.dataGridView1.TabStop = false;
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Location = new System.Drawing.Point(0, 0);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(748, 91);
            this.amin8BubbleBar1.TabIndex = 1;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Buttons.Add(this.mbtnPrintPreview);
            this.bubbleBarTab1.Buttons.Add(this.mbtnPrint);
            this.bubbleBarTab1.Buttons.Add(this.mbtnSort);
            this.bubbleBarTab1.Buttons.Add(this.btnSearchData);
            this.bubbleBarTab1.Buttons.Add(this.mbtnRefreshData);
            this.bubbleBarTab1.Buttons.Add(this.mbtnCloseWindow);
            this.bubbleBarTab1.Buttons.Add(this.mbtnSelectRow);
            this.bubbleBarTab1.Buttons.Add(this.mbtnSelectAll);
            this.bubbleBarTab1.Buttons.Add(this.mbtnReverseSelect);
            this.bubbleBarTab1.Buttons.Add(this.mbtnExportRowtoExcel);
            this.bubbleBarTab1.Icon = global::Elsanex.Properties.Resources.GoodsUnit;
            this.bubbleBarTab1.Key = "Items";
            this.bubbleBarTab1.LocalizeString = "واحد اصلی کالا";
            // 
            // mbtnPrintPreview
            // 
            this.mbtnPrintPreview.Icon = global::Elsanex.Properties.Resources.Office_2010_preview;
            this.mbtnPrintPreview.Key = "F3Preview";
            this.mbtnPrintPreview.LocalizeString = "نمايش قبل از چاپ";
            // 
            // mbtnPrint
            // 
            this.mbtnPrint.Icon = global::Elsanex.Properties.Resources.Office_2010_printer;
            this.mbtnPrint.Key = "F3Print";
            this.mbtnPrint.LocalizeString = "چاپ";
            // 
            // mbtnSort
            // 
            this.mbtnSort.Icon = global::Elsanex.Properties.Resources.Office_2010_magnifier;
            this.mbtnSort.Key = "F3Sort";
            this.mbtnSort.LocalizeString = "مرتب سازی";
            // 
            // btnSearchData
            // 
            this.btnSearchData.Icon = global::Elsanex.Properties.Resources.view;
            this.btnSearchData.Key = "F3Search";
            this.btnSearchData.LocalizeString = "جستجو";
            // 
            // mbtnRefreshData
            // 
            this.mbtnRefreshData.Icon = global::Elsanex.Properties.Resources.Restart;
            this.mbtnRefreshData.Key = "F3Refresh";
            this.mbtnRefreshData.LocalizeString = "بازخوانی اطلاعات";
            // 
            // mbtnCloseWindow
            // 
            this.mbtnCloseWindow.Icon = global::Elsanex.Properties.Resources._٣Exit;
            this.mbtnCloseWindow.Key = "CtrlF12";
            this.mbtnCloseWindow.LocalizeString = "خروج";
            // 
            // mbtnDeleteAll
            // 
            this.mbtnDeleteAll.Icon = global::Elsanex.Properties.Resources.Red_Minus;
            this.mbtnDeleteAll.Key = "blnDeleteAll";
            this.mbtnDeleteAll.LocalizeString = "حذف همه";
            // 
            // mbtnSelectRow
            // 
            this.mbtnSelectRow.Icon = global::Elsanex.Properties.Resources.top_05;
            this.mbtnSelectRow.Key = "CtrlPlus";
            this.mbtnSelectRow.LocalizeString = "علامت گذاري / حذف علامت رديف فعال";
            // 
            // mbtnSelectAll
            // 
            this.mbtnSelectAll.Icon = global::Elsanex.Properties.Resources.top_07;
            this.mbtnSelectAll.Key = "CtrlA";
            this.mbtnSelectAll.LocalizeString = "علامت گذاري همه رديفها";
            // 
            // mbtnReverseSelect
            // 
            this.mbtnReverseSelect.Icon = global::Elsanex.Properties.Resources.top_06;
            this.mbtnReverseSelect.Key = "CtrlR";
            this.mbtnReverseSelect.LocalizeString = "برعکس کردن علامت رديفها";
            // 
            // mbtnExportRowtoExcel
            // 
            this.mbtnExportRowtoExcel.Icon = global::Elsanex.Properties.Resources.Microsoft_Excel;
            this.mbtnExportRowtoExcel.Key = "ExportToExcel";
            this.mbtnExportRowtoExcel.LocalizeString = "ارسال به اکسل";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lab_Search);
            this.panel1.Controls.Add(this.amin8GroupPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 91);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(748, 289);
            this.panel1.TabIndex = 2;
            // 
            // lab_Search
            // 
            this.lab_Search.AutoSize = true;
            this.lab_Search.DigitGrouping = false;
            this.lab_Search.Font = new System.Drawing.Font("B Koodak", 13F, System.Drawing.FontStyle.Bold);
            this.lab_Search.ForeColor = System.Drawing.Color.FromArgb(15, 15, 15);
            this.lab_Search.IsShowDafultInfo = false;
            this.lab_Search.IsUcDate = false;
            this.lab_Search.Location = new System.Drawing.Point(473, 271);
            this.lab_Search.Name = "lab_Search";
            this.lab_Search.Objtype = "";
            this.lab_Search.PlaObake = " تعداد ردیف  ";
            this.lab_Search.PlaVarede = "0";
            this.lab_Search.ReadOnly = true;
            this.lab_Search.Size = new System.Drawing.Size(12, 15);
            this.lab_Search.TabIndex = 19;
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.AutoScroll = true;
            this.amin8GroupPanel1.BackgroundStyle.Class = "NewGroupPanel";
            this.amin8GroupPanel1.BackgroundStyle.PaddingBottom = 7;
            this.amin8GroupPanel1.BackgroundStyle.PaddingLeft = 7;
            this.amin8GroupPanel1.BackgroundStyle.PaddingRight = 7;
            this.amin8GroupPanel1.BackgroundStyle.PaddingTop = 7;
            this.amin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.Location = new System.Drawing.Point(0, 0);
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Size = new System.Drawing.Size(748, 289);
            this.amin8GroupPanel1.TabIndex = 0;
            this.amin8GroupPanel1.Text = "لیست واحد اصلی کالا";
            this.amin8GroupPanel1.UseCustomTextColor = false;
            // 
            // Browse_GoodsUnit
            // 
            this.ClientSize = new System.Drawing.Size(748, 380);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Icon = global::Elsanex.Properties.Resources.GoodsUnit_1;
            this.Name = "Browse_GoodsUnit";
            this.Text = "لیست واحد اصلی کالا";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Browse_GoodsUnit_FormClosing);
            this.Load += new System.EventHandler(this.Browse_GoodsUnit_Load);
            this.Shown += new System.EventHandler(this.Browse_GoodsUnit_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Browse_GoodsUnit_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Browse_GoodsUnit_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
