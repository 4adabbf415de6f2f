/*
 * Shows a read-only profit summary per product for one workstation: purchase and sales counts and
 * amounts, returns, least profit and a top-sellers picture column. Load sets the styles and title,
 * defines the columns with setGrid, then calls fetch, so columns exist before the context's
 * workstation procedure rows are bound. After binding, Load makes the product-code cell of the
 * first displayed row current when the list has rows. DoSetHotkeyParams maps End, Home and several
 * Ctrl, Alt and Shift combinations to the navigation, search and sort handlers. DoPrint prints the
 * grid under the report title.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;

using Utilities;
using DataBaseControlers;
using DevComponents.DotNetBar;

namespace Elsanex.Menu__Cost.ReportCost
{
    public class Browse_ProductsProfitSummary : Fennotro8Form
    {
        clsViewProductsProfitSummary view = new clsViewProductsProfitSummary();
        /// <summary>
        /// Filled and bound by fetch; Load reads its Count to decide whether to set a current cell,
        /// so fetch must run first.
        /// </summary>
        Fennotro8BindingList<clsViewProductsProfitSummary> BindingListViewCostMahsoulatProduction;

        clsFennotroLock objFennotroLock = new clsFennotroLock();
        string title;
        /// <summary>
        /// Stored by the constructor and passed as the only argument to the workstation profit
        /// procedure.
        /// </summary>
        long workStationID;
        /// <summary>
        /// Created in InitializeComponent with the column name code_Product; Load uses that name to
        /// choose the column of the current cell.
        /// </summary>
        Utilities.ClsColumnProperties ColCodeCala;
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel newFennotro8GroupPanel1;
        private NewFennotro8DataGridView Fennotro8DataGridView1;
        private UserControls.UCLabel lblSearch;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private System.Windows.Forms.BindingSource bindingSource1;
        /// <summary>
        /// Builds the controls and stores the workstation; the report itself loads on Load.
        /// </summary>
        public Browse_ProductsProfitSummary(EnSetrr pESetrr, user pCurrentUsers, long workStationID)
        {
            InitializeComponent();
            DBAccess = new DataBaseAccess();
            this.workStationID = workStationID;
        }

        private void Browse_KaraiVaBahreVari_Load(object sender, EventArgs e)
        {
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // The icon is read from disk under the program folder; where the file is missing the
            // form keeps its own icon.
            if (System.IO.File.Exists(Application.StartupPath + "\\Icon\\Icon\\Operation.ico"))
                this.Icon = new System.Drawing.Icon(Application.StartupPath + "\\Icon\\Icon\\Operation.ico", 20, 20);
            title = "گزارش سود و زیان محصولات ";



            this.Text = title;

            this.IsTransferEnabled = true;
            this.IsEnterEnable = true;
            this.IsArrowDownEnable = true;
            this.IsArrowUpEnable = true;
            // setGrid defines the columns before fetch binds the rows to them.
            setGrid();
            fetch();

            // With rows present, the product-code cell of the first row on screen becomes current;
            // an empty list leaves the grid without one.
            if (BindingListViewCostMahsoulatProduction.Count > 0)
            {
                Fennotro8DataGridView1.CurrentCell = Fennotro8DataGridView1.Rows[Fennotro8DataGridView1.FirstDisplayedCell.RowIndex].Cells[ColCodeCala.ColumnName];
            }

        }

        /// <summary>
        /// The names must match properties of clsViewProductsProfitSummary for their columns to
        /// fill; code, name and group are the only sortable and filterable columns.
        /// </summary>
        public void setGrid()
        {
            List<string> header = new string[]{
                    "code_Product","name_Product","groupName","BuyCounter","BuyMablagh",
                    "BuyMablaghBargasht","SellCounter","SellMablagh","SellMablaghBargasht","AghalSud","powerSeller5000"}.ToList();
            Fennotro8DataGridView1.CreateColumnPropertyFromList(header);

            Fennotro8DataGridView1.Columns["code_Product"].HeaderText = "کد محصول";
            Fennotro8DataGridView1.Columns["name_Product"].HeaderText = "نام محصول";
            Fennotro8DataGridView1.Columns["groupName"].HeaderText = "گروه کالا";
            Fennotro8DataGridView1.Columns["BuyCounter"].HeaderText = "تعداد خرید";
            Fennotro8DataGridView1.Columns["BuyMablaghBargasht"].HeaderText = "هزینه برگشت";
            Fennotro8DataGridView1.Columns["BuyMablagh"].HeaderText = "هزینه خرید";
            Fennotro8DataGridView1.Columns["SellCounter"].HeaderText = "تعداد فروش";
            Fennotro8DataGridView1.Columns["SellMablagh"].HeaderText = "فروش";
            Fennotro8DataGridView1.Columns["SellMablaghBargasht"].HeaderText = "برگشت فروش";
            Fennotro8DataGridView1.Columns["AghalSud"].HeaderText = "کمترین سود";
            Fennotro8DataGridView1.Columns["powerSeller5000"].HeaderText = "فروشندگان برتر";


            Fennotro8DataGridView1.sortableColumns.Add("code_Product");
            Fennotro8DataGridView1.sortableColumns.Add("name_Product");
            Fennotro8DataGridView1.sortableColumns.Add("groupName");

            Fennotro8DataGridView1.filterableColumns.Add("code_Product");
            Fennotro8DataGridView1.filterableColumns.Add("name_Product");
            Fennotro8DataGridView1.filterableColumns.Add("groupName");



        }

        private void fetch()
        {
            // The procedure's result is turned into a binding list and bound straight to the grid,
            // replacing any earlier list.
            BindingListViewCostMahsoulatProduction = LinqDataBaseDataContext.CurrentContext.CostUspWorkstationProductsProfitSelect(workStationID).ToFennotro8BindingList();
            Fennotro8DataGridView1.DataSource = BindingListViewCostMahsoulatProduction;
            // Every column is made read-only so the report cannot be edited in place.
            foreach (DataGridViewColumn item in Fennotro8DataGridView1.Columns)
            {
                item.ReadOnly = true;
            }
            // Cell drawing is handed to clsDataGrideViewRenderer, with a new renderer for each
            // painted cell.
            Fennotro8DataGridView1.CellPainting += (sender, e) => new clsDataGrideViewRenderer().Fennotro8DataGridView1_CellPainting(sender, e);
            // The top-sellers column is typed as Image so its cells are formatted as pictures
            // rather than text.
            Fennotro8DataGridView1.Columns["powerSeller5000"].ValueType = typeof(System.Drawing.Image);

            foreach (DataGridViewColumn item in Fennotro8DataGridView1.Columns)
            {
                item.ReadOnly = true;
            }


        }

        /// <summary>
        /// Returns a predicate that passes a row whose code, name or group contains the lower-cased
        /// search text; name and group are lower-cased before the test. A blank search becomes the
        /// empty string, which is found at index 0, so every row passes.
        /// </summary>
        public Expression<Func<clsViewProductsProfitSummary, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            if (string.IsNullOrWhiteSpace(filterString))
                filterString = string.Empty;
            else
                filterString = filterString.ToLower();
            if (string.IsNullOrWhiteSpace(propertyName))
                propertyName = "Title";



            Expression<Func<clsViewProductsProfitSummary, bool>> returnExpression = p => (p.code_Product.ToString().IndexOf(filterString) > -1 ||
                                                                              p.name_Product.ToString().ToLower().IndexOf(filterString) > -1 ||
                                                                              p.groupName.ToString().ToLower().IndexOf(filterString) > -1
                                                                           );





            return returnExpression;
        }

        /// <summary>
        /// Prints the grid under the report title on A4 portrait with narrow margins; Preview
        /// selects whether a preview is shown.
        /// </summary>
        public void DoPrint(bool Preview)
        {
            Fennotro8DataGridView1.PreviewHeader = title;
            Fennotro8DataGridView1.DoPrint(PrintOrientation.Vertical, PageSize.A4, PageMargin.Narrow, Preview);
        }

        private void DoPrintWithPreview()
        {
            DoPrint(true);
        }

        private void DoPrintWithOutPreview()
        {
            cc = 0;
            DoPrint(false);
        }

        /// <summary>
        /// Returns focus to the bubble bar when it was the previous control, then closes the form.
        /// </summary>
        private void DoExit()
        {
            switch (this.PreviousControlName)
            {
                case "fennotro8BubbleBar1": fennotro8BubbleBar1.Focus(); break;
                default: break;

            }
            this.Close();
        }

        /// <summary>
        /// Selects the first row when the grid has rows; the current cell does not move.
        /// </summary>
        private void DoHome()
        {

            if (Fennotro8DataGridView1.RowCount > 0)
                Fennotro8DataGridView1.Rows[0].Selected = true;


        }

        /// <summary>
        /// Selects row RowCount - 1, the last one; nothing happens on an empty grid.
        /// </summary>
        private void DoEnd()
        {
            if (Fennotro8DataGridView1.RowCount > 0)
                Fennotro8DataGridView1.Rows[Fennotro8DataGridView1.RowCount - 1].Selected = true;
        }



        /// <summary>
        /// Empties the search label before refocusing through DefineKey.
        /// </summary>
        private void DoSort()
        {
            lblSearch.Text = string.Empty;
            DefineKey();
        }

        private void DoSearch()
        {
            DefineKey();

        }

        private void DoSelectRow()
        {
            DefineKey();
        }

        private void DoSelectAll()
        {
            DefineKey();

        }

        private void DoReverseSelect()
        {
            DefineKey();
        }

        /// <summary>
        /// Refocuses the grid or the bubble bar when either is the active control; any other active
        /// control is left as it is.
        /// </summary>
        private void DefineKey()
        {
            switch (this.ActiveControl.Name)
            {
                case "Fennotro8DataGridView1": Fennotro8DataGridView1.Focus(); break;
                case "fennotro8BubbleBar1": fennotro8BubbleBar1.Focus(); break;
                default: break;

            }
        }

        /// <summary>
        /// Each key combines a key code with modifier flags by bitwise OR. Ctrl+F runs DoSearch,
        /// Ctrl+Shift+A runs DoSelectAll, Alt+A runs DoSelectRow, Alt+0 runs DoSort and Ctrl+R runs
        /// DoReverseSelect.
        /// </summary>
        protected override void DoSetHotkeyParams()
        {
            AddKey(Keys.End, DoEnd);
            AddKey(Keys.Home, DoHome);
            AddKey(Keys.F | Keys.Control, DoSearch);
            AddKey(Keys.A | Keys.Control | Keys.Shift, DoSelectAll);
            AddKey(Keys.A | Keys.Alt, DoSelectRow);
            AddKey(Keys.Alt | Keys.D0, DoSort);
            AddKey(Keys.R | Keys.Control, DoReverseSelect);

        }

        /// <summary>
        /// Disposes the container that owns the tab and binding source, then lets the base form
        /// release the rest.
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
        /// The bubble bar, added last, docks at the bottom first and the group panel fills the
        /// rest. Inside the group panel, the search label takes the top and the grid fills below
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newFennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.Fennotro8DataGridView1 = new NewFennotro8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.fennotro8BubbleBar1 = new Fennotro8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.ColCodeCala = new Utilities.ClsColumnProperties();
            this.SuspendLayout();

            this.ColCodeCala.ColumnName = "code_Product";

            this.Fennotro8DataGridView1.Name = "Fennotro8DataGridView1";
            this.Fennotro8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;

            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;

            this.newFennotro8GroupPanel1.Name = "newFennotro8GroupPanel1";
            this.newFennotro8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newFennotro8GroupPanel1.Controls.Add(this.Fennotro8DataGridView1);
            this.newFennotro8GroupPanel1.Controls.Add(this.lblSearch);

            this.fennotro8BubbleBar1.Name = "fennotro8BubbleBar1";
            this.fennotro8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);

            this.ClientSize = new System.Drawing.Size(900, 550);
            this.Controls.Add(this.newFennotro8GroupPanel1);
            this.Controls.Add(this.fennotro8BubbleBar1);
            this.Name = "Browse_ProductsProfitSummary";
            this.Load += new System.EventHandler(this.Browse_KaraiVaBahreVari_Load);
            this.ResumeLayout(false);
        }
    }
}
