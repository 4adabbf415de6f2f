/*
 * Shows a read-only, filterable grid of clsViewMojoudiSeriallSang rows returned by the data
 * context's MojoudiSeriallSang query, narrowed by the group code, name, seri, codeRahgiri and
 * CodeAnbar values passed to the constructor. The constructor reads level settings, stores the
 * query arguments, builds the controls and then the column descriptors in setGrid. Load turns
 * those descriptors into grid columns, and Shown runs the query and binds the result through
 * bndMojoudiSeriallSang. The toolbar's ButtonClick dispatches navigation, search, sort, print,
 * refresh and selection by button tag, and refreshes the navigator counters after each move. The
 * current row is mirrored into VMojoudiSeriallSang, which filterMethod reads when it builds search
 * expressions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Elsanex.IxlaFen;

namespace Elsanex
{
    /// <summary>
    /// Grid form over the MojoudiSeriallSang query result; its columns and query depend on the
    /// constructor arguments, which are copied into the fields below before any control is created.
    /// </summary>
    public class Browse_MojoudiSeriallSang : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dgvMojoudiSeriallSang;
        private UserControls.UCLabel lab_search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        /// <summary>
        /// Sits between the grid and lstbndMojoudiSeriallSang; its Position is the current row that
        /// every navigation button moves and that the navigator reports.
        /// </summary>
        private System.Windows.Forms.BindingSource bndMojoudiSeriallSang;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel lblRowCountTitle;
        private UserControls.UCLabel lblSumMas;
        private UserControls.UCLabel lblSumPredictPriceWorkDayTitle;
        private UserControls.UCLabel lblSumTedad;
        /// <summary>
        /// Added to the grid in InitializeComponent, but Load clears all columns, so this instance
        /// is not among the columns shown at run time.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn ColBtnAddEditDelImage;

        /// <summary>
        /// Rows from the last fetch(true); it stays null until Shown runs and is replaced on each
        /// reload. AllowNew and AllowRemove are off, so the grid cannot add or delete rows.
        /// </summary>
        private DataBaseControlers.Amin8BindingList<DataBaseControlers.clsViewMojoudiSeriallSang> lstbndMojoudiSeriallSang;

        /// <summary>
        /// Level flags and titles, read from the settings object in the constructor.
        /// </summary>
        private bool showLevel1;
        private string OnvanLevel1;
        private bool showLevel2;
        private string OnvanLevel2;
        private bool showLevel3;
        private string OnvanLevel3;

        /// <summary>
        /// Query arguments kept for fetch and for the print copy; CodeGorouhKala also decides how
        /// the group column is built and where it is placed in Load.
        /// </summary>
        private int CodeGorouhKala;
        private string NameCala;
        private string seri;
        private string codeRahgiri;
        private int CodeAnbar;
        private string NameAnbar;

        /// <summary>
        /// Passed through unchanged to the form copy built for printing.
        /// </summary>
        private List<decimal> ListTitleCode;
        /// <summary>
        /// When true, Load includes the image button column among the constant columns and setGrid
        /// hides the name column.
        /// </summary>
        private bool CanAddEditDelImage;
        private bool CanShowImage;
        /// <summary>
        /// When true, Load adds the NameAnbar column right after the name column.
        /// </summary>
        private bool withAnbar;

        /// <summary>
        /// Column descriptors created in setGrid; each Index is assigned in Load as its column is
        /// inserted, and later code such as DoSelectRow reads cells through that Index.
        /// </summary>
        private ClsColumnProperties ColAddEditDelImage;
        private ClsColumnProperties ColRadif;
        private ClsColumnProperties ColName;
        private ClsColumnProperties ColNameAnbar;
        private ClsColumnProperties ColSeri;
        private ClsColumnProperties ColRahgiri;
        private ClsColumnProperties ColGotr;
        private ClsColumnProperties ColTull;
        private ClsColumnProperties ColArzz;
        private ClsColumnProperties ColMasahat;
        private ClsColumnProperties ColGroupID;
        private ClsColumnProperties ColCode_cala;
        private ClsColumnProperties ColPro__onvanTypeAfloat_l1;
        private ClsColumnProperties ColPro__nameLevelAfloat_l1;
        private ClsColumnProperties ColPro__onvanTypeAfloat_l2;
        private ClsColumnProperties ColPro__nameLevelAfloat_l2;
        private ClsColumnProperties ColPro__onvanTypeAfloat_l3;
        private ClsColumnProperties ColPro__nameLevelAfloat_l3;

        /// <summary>
        /// Current row of the binding source, kept up to date by
        /// dgvMojoudiSeriallSang_CurrentCellChanged; filterMethod passes it to getWhereExpression
        /// and writes its FilterExpression.
        /// </summary>
        private DataBaseControlers.clsViewMojoudiSeriallSang VMojoudiSeriallSang;

        private bool WithCodeRahgiri { get; set; }

        /// <summary>
        /// Disposes the components container, which owns the binding source and the bubble bar tab
        /// because both were constructed with it, then lets the base form dispose everything else.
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
        /// Builds the layout: the toolbar docks at the top and a fill group panel holds the grid, a
        /// hidden search label and a one-row, four-column footer of labels. Docking runs from the
        /// last added control to the first, so the toolbar takes the top edge first, the footer and
        /// then the label take the bottom of the panel, and the grid fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvMojoudiSeriallSang = new NewAmin8DataGridView();
            this.ColBtnAddEditDelImage = new System.Windows.Forms.DataGridViewButtonColumn();
            this.lab_search = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.bndMojoudiSeriallSang = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.lblRowCountTitle = new UserControls.UCLabel();
            this.lblSumMas = new UserControls.UCLabel();
            this.lblSumPredictPriceWorkDayTitle = new UserControls.UCLabel();
            this.lblSumTedad = new UserControls.UCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMojoudiSeriallSang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndMojoudiSeriallSang)).BeginInit();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // dgvMojoudiSeriallSang
            // 
            this.dgvMojoudiSeriallSang.Name = "dgvMojoudiSeriallSang";
            this.dgvMojoudiSeriallSang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMojoudiSeriallSang.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColBtnAddEditDelImage});
            this.dgvMojoudiSeriallSang.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMojoudiSeriallSang_CellClick);
            this.dgvMojoudiSeriallSang.OnListChanged += this.NewAmin8DataGridView1_OnListChanged;
            // 
            // ColBtnAddEditDelImage
            // 
            this.ColBtnAddEditDelImage.Name = "ColBtnAddEditDelImage";
            // 
            // lab_search
            // 
            this.lab_search.Name = "lab_search";
            this.lab_search.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lab_search.Visible = false;
            // 
            // lblRowCountTitle
            // 
            this.lblRowCountTitle.Name = "lblRowCountTitle";
            this.lblRowCountTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblSumMas
            // 
            this.lblSumMas.Name = "lblSumMas";
            this.lblSumMas.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblSumPredictPriceWorkDayTitle
            // 
            this.lblSumPredictPriceWorkDayTitle.Name = "lblSumPredictPriceWorkDayTitle";
            this.lblSumPredictPriceWorkDayTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblSumTedad
            // 
            this.lblSumTedad.Name = "lblSumTedad";
            this.lblSumTedad.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Controls.Add(this.lblRowCountTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSumMas, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSumPredictPriceWorkDayTitle, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSumTedad, 3, 0);
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.dgvMojoudiSeriallSang);
            this.newAmin8GroupPanel1.Controls.Add(this.lab_search);
            this.newAmin8GroupPanel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // Browse_MojoudiSeriallSang
            // 
            this.Name = "Browse_MojoudiSeriallSang";
            this.ClientSize = new System.Drawing.Size(900, 550);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Load += new System.EventHandler(this.Browse_MojoudiSeriallSang_Load);
            this.Shown += new System.EventHandler(this.Browse_MojoudiSeriallSang_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMojoudiSeriallSang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndMojoudiSeriallSang)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Order matters: settings and query arguments are stored first, InitializeComponent
        /// creates the controls, and setGrid runs after both the controls and UsersPropertyCurrent
        /// exist because it applies language settings to the toolbar. Optional arguments default to
        /// 0, empty strings, null and false.
        /// </summary>
        public Browse_MojoudiSeriallSang(
            EnSetrr pESetrr,
            user pCurrentUsers,
            int pCodeGorouhKala = 0,
            string pNameCala = "",
            string pseri = "",
            string pcodeRahgiri = "",
            int pCodeAnbar = 0,
            string pNameAnbar = "",

            List<decimal> pListTitleCode = null,
            bool pCanAddEditDelImage = false,
            bool pCanShowImage = false,
            bool pWithAnbar = false
           )
        {
            // Each read passes the field's current value, which at this point is still false or
            // null, as the second argument.
            this.showLevel1 = pESetrr.getPropertyValueAsSetrr<bool>(et.showLevel1, this.showLevel1);
            this.OnvanLevel1 = pESetrr.getPropertyValueAsSetrr<string>(et.OnvanLevel1, this.OnvanLevel1);

            this.showLevel2 = pESetrr.getPropertyValueAsSetrr<bool>(et.showLevel2, this.showLevel2);
            this.OnvanLevel2 = pESetrr.getPropertyValueAsSetrr<string>(et.OnvanLevel2, this.OnvanLevel2);

            this.showLevel3 = pESetrr.getPropertyValueAsSetrr<bool>(et.showLevel3, this.showLevel3);
            this.OnvanLevel3 = pESetrr.getPropertyValueAsSetrr<string>(et.OnvanLevel3, this.OnvanLevel3);

            this.CodeGorouhKala = pCodeGorouhKala;
            this.NameCala = pNameCala;
            this.seri = pseri;
            this.codeRahgiri = pcodeRahgiri;

            this.CodeAnbar = pCodeAnbar;
            this.NameAnbar = pNameAnbar;

            this.ListTitleCode = pListTitleCode;
            this.CanAddEditDelImage = pCanAddEditDelImage;
            this.CanShowImage = pCanShowImage;
            this.withAnbar = pWithAnbar;

            InitializeComponent();

            this.IsComboForInsert = false;
            this.UsersPropertyCurrent = pCurrentUsers;

            // Only builds column descriptors; the grid columns themselves are created later in
            // Load.
            setGrid();

            // Subscribed once setup is done, so every later change of the current item updates
            // VMojoudiSeriallSang.
            this.bndMojoudiSeriallSang.CurrentItemChanged += new System.EventHandler(this.dgvMojoudiSeriallSang_CurrentCellChanged);
        }

        /// <summary>
        /// Rebuilds the grid's columns from the descriptors made in setGrid; each column is
        /// inserted at the index returned by getLastIndex and that index is stored in its
        /// descriptor, so the order of these blocks is the column order.
        /// </summary>
        private void Browse_MojoudiSeriallSang_Load(object sender, EventArgs e)
        {
            // Clearing the data source and every column first removes the column added in
            // InitializeComponent, and turning off auto-generation stops binding from adding
            // columns of its own.
            this.dgvMojoudiSeriallSang.DataSource = null;
            this.dgvMojoudiSeriallSang.Columns.Clear();
            this.dgvMojoudiSeriallSang.AutoGenerateColumns = false;

            // Set here from the constructor flag, overriding the false that setGrid assigns.
            ColAddEditDelImage.isShowInConstColumns = this.CanAddEditDelImage;

            ColRadif.Index = AppFormUtilities.getLastIndex(dgvMojoudiSeriallSang.Columns);
            dgvMojoudiSeriallSang.Columns.Insert(ColRadif.Index, ColRadif.DGVTextBoxColumn_ReadOnly(false));

            ColAddEditDelImage.Index = AppFormUtilities.getLastIndex(dgvMojoudiSeriallSang.Columns);
            dgvMojoudiSeriallSang.Columns.Insert(ColAddEditDelImage.Index, ColAddEditDelImage.DataGridViewButtonColumn());

            ColName.Index = AppFormUtilities.getLastIndex(dgvMojoudiSeriallSang.Columns);
            dgvMojoudiSeriallSang.Columns.Insert(ColName.Index, ColName.DGVTextBoxColumn(false));

            if (this.withAnbar)
            {
                ColNameAnbar.Index = AppFormUtilities.getLastIndex(dgvMojoudiSeriallSang.Columns);
                dgvMojoudiSeriallSang.Columns.Insert(ColNameAnbar.Index, ColNameAnbar.DGVTextBoxColumn(false));
            }

            // With no group code the group column is a searchable combo box placed before the size
            // columns; with a group code it is a plain text column inserted after Masahat instead.
            if (CodeGorouhKala == 0)
            {
                ColGroupID.Index = AppFormUtilities.getLastIndex(dgvMojoudiSeriallSang.Columns);
                dgvMojoudiSeriallSang.Columns.Insert(ColGroupID.Index, ColGroupID.DataGridViewComboBoxColumnSearch(false));
            }

            ColTull.Index = AppFormUtilities.getLastIndex(dgvMojoudiSeriallSang.Columns);
            dgvMojoudiSeriallSang.Columns.Insert(ColTull.Index, ColTull.DGVTextBoxColumn(false));

            ColGotr.Index = AppFormUtilities.getLastIndex(dgvMojoudiSeriallSang.Columns);
            dgvMojoudiSeriallSang.Columns.Insert(ColGotr.Index, ColGotr.DGVTextBoxColumn(false));

            ColArzz.Index = AppFormUtilities.getLastIndex(dgvMojoudiSeriallSang.Columns);
            dgvMojoudiSeriallSang.Columns.Insert(ColArzz.Index, ColArzz.DGVTextBoxColumn(false));

            ColMasahat.Index = AppFormUtilities.getLastIndex(dgvMojoudiSeriallSang.Columns);
            dgvMojoudiSeriallSang.Columns.Insert(ColMasahat.Index, ColMasahat.DGVTextBoxColumn(false));

            // Mirror of the earlier check: exactly one of the two group column blocks runs, so the
            // group column is inserted once.
            if (CodeGorouhKala != 0)
            {
                ColGroupID.Index = AppFormUtilities.getLastIndex(dgvMojoudiSeriallSang.Columns);
                dgvMojoudiSeriallSang.Columns.Insert(ColGroupID.Index, ColGroupID.DGVTextBoxColumn(false));
            }

            ColCode_cala.Index = AppFormUtilities.getLastIndex(dgvMojoudiSeriallSang.Columns);
            dgvMojoudiSeriallSang.Columns.Insert(ColCode_cala.Index, ColCode_cala.DGVTextBoxColumn(false));
            // The code_cala column is inserted so it exists for binding, but it is kept hidden.
            dgvMojoudiSeriallSang.Columns[ColCode_cala.Index].Visible = false;

            // Passing false skips the query; the data is loaded in Shown once the form is on
            // screen.
            fetch(false);

            DataGridViewControl.setColorToRow(dgvMojoudiSeriallSang);

            // The label stays visible until the Shown handler hides it after the query returns.
            lab_search.Text = "در حال فراخوانی اطلاعات از بانگ اطلاعاتی ...";
            lab_search.Visible = true;
        }

        /// <summary>
        /// Runs the query only after the form is displayed, so the window appears before the data
        /// arrives; the label is hidden when fetch returns, even if fetch caught an error and
        /// showed it.
        /// </summary>
        private void Browse_MojoudiSeriallSang_Shown(object sender, EventArgs e)
        {
            this.dgvMojoudiSeriallSang.Focus();

            fetch(true);
            lab_search.Visible = false;
        }
        public void setGrid()
        {
            AppFormUtilities.setLanguage(id, this);
            AppFormUtilities.setRibbonBarLanguage(id, this.amin8BubbleBar1, this.UsersPropertyCurrent);

            ColRadif = new ClsColumnProperties();
            ColRadif.name = keygen.RadifElsanex;
            ColRadif.visible = false;

            ColAddEditDelImage=new ClsColumnProperties();
            ColAddEditDelImage.isShowInConstColumns=false;

            ColName = new ClsColumnProperties();
            ColName.name = keygen.Amin8NameColumn;
            // The name column is visible only when image editing is off.
            ColName.visible = !this.CanAddEditDelImage;

            ColNameAnbar = new ClsColumnProperties();
            ColNameAnbar.name = keygen.NameAnbar;
            ColNameAnbar.visible = false;

            ColSeri = new ClsColumnProperties();
            ColSeri.name = keygen.Seri;
            ColSeri.visible = false;

            ColRahgiri = new ClsColumnProperties();
            ColRahgiri.name = keygen.Rahgiri;
            ColRahgiri.visible = this.WithCodeRahgiri;

            ColTull = new ClsColumnProperties();
            ColTull.name = keygen.Tul;
            // Tull, Gotr, Arzz and Masahat all use the FreeDecimal3Number format.
            ColTull.formatStyle = DataGridViewCellStyleFormat.FreeDecimal3Number;

            ColGotr = new ClsColumnProperties();
            ColGotr.name = keygen.Gotr;
            ColGotr.formatStyle = DataGridViewCellStyleFormat.FreeDecimal3Number;

            ColArzz = new ClsColumnProperties();
            ColArzz.name = keygen.Arzz;
            ColArzz.formatStyle = DataGridViewCellStyleFormat.FreeDecimal3Number;

            ColMasahat = new ClsColumnProperties();
            ColMasahat.name = keygen.Masahat;
            ColMasahat.formatStyle = DataGridViewCellStyleFormat.FreeDecimal3Number;

            ColGroupID = new ClsColumnProperties();
            ColGroupID.name = keygen.Amin8GroupIDColumn;
            ColGroupID.comboType = "GroupList";

            ColCode_cala = new ClsColumnProperties();
            ColCode_cala.name = keygen.code_cala;

            ColPro__onvanTypeAfloat_l1 = new ClsColumnProperties();
            ColPro__onvanTypeAfloat_l1.name = keygen.nameSub_view_Msne;
            ColPro__onvanTypeAfloat_l1.visible = false;

            ColPro__nameLevelAfloat_l1 = new ClsColumnProperties();
            ColPro__nameLevelAfloat_l1.name = keygen.Level1;
            ColPro__nameLevelAfloat_l1.visible = false;

            ColPro__onvanTypeAfloat_l2 = new ClsColumnProperties();
            ColPro__onvanTypeAfloat_l2.name = keygen.nameSub_view_Msno;
            ColPro__onvanTypeAfloat_l2.visible = false;

            ColPro__nameLevelAfloat_l2 = new ClsColumnProperties();
            ColPro__nameLevelAfloat_l2.name = keygen.Level2;
            ColPro__nameLevelAfloat_l2.visible = false;

            ColPro__onvanTypeAfloat_l3 = new ClsColumnProperties();
            ColPro__onvanTypeAfloat_l3.name = keygen.nameSub_view_NSnm;
            ColPro__onvanTypeAfloat_l3.visible = false;

            ColPro__nameLevelAfloat_l3 = new ClsColumnProperties();
            ColPro__nameLevelAfloat_l3.name = keygen.Level3;
            ColPro__nameLevelAfloat_l3.visible = false;
        }
        /// <summary>
        /// Only LoadData true does any work: it queries, rebinds and refreshes the navigator, while
        /// false changes nothing. Any exception is caught and shown through ExceptionView instead
        /// of reaching the caller.
        /// </summary>
        private void fetch(bool LoadData)
        {
            try
            {
                if (LoadData)
                {
                    lab_search.Visible = true;
                    // A new data context is opened for this call and disposed at the end of the
                    // statement; the query takes the five stored arguments, and the resulting list
                    // rejects adds and removes.
                    using (var db = new LinqDataBaseDataContext()) this.lstbndMojoudiSeriallSang = new Amin8BindingList<clsViewMojoudiSeriallSang>(db.MojoudiSeriallSang(this.CodeGorouhKala, this.NameCala, this.seri, this.codeRahgiri, this.CodeAnbar)) { AllowNew = false, AllowRemove = false };
                    // The grid is bound to the binding source and the binding source to the new
                    // list, so a reload replaces the rows while the grid's columns stay as Load
                    // built them.
                    this.dgvMojoudiSeriallSang.DataSource = this.bndMojoudiSeriallSang;

                    bndMojoudiSeriallSang.DataSource = this.lstbndMojoudiSeriallSang;

                    // The navigator receives the display index of the current position, the row
                    // count and the list's preDefinedCount.
                    this.amin8BubbleBar1.refreshNavigator(
                   this.lstbndMojoudiSeriallSang.showCurrentItemIndex(this.bndMojoudiSeriallSang.Position),
                   this.lstbndMojoudiSeriallSang.Count,
                   this.lstbndMojoudiSeriallSang.preDefinedCount
                   );
                }

            }
            catch (Exception ex)
            {
                AppFormUtilities.ExceptionView(this, this.id, ex, this.UsersPropertyCurrent, true);
            }
        }

        /// <summary>
        /// Builds the predicate applied after a search. Before branching it stores a where
        /// expression built from VMojoudiSeriallSang into that row's FilterExpression, so it relies
        /// on the current-item handler having set VMojoudiSeriallSang.
        /// </summary>
        public Expression<Func<clsViewMojoudiSeriallSang, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            clsViewMojoudiSeriallSang w = new clsViewMojoudiSeriallSang();

            Expression<Func<clsViewMojoudiSeriallSang, bool>> f;

            this.VMojoudiSeriallSang.FilterExpression = this.lstbndMojoudiSeriallSang.getWhereExpression<clsViewMojoudiSeriallSang>(w,this.VMojoudiSeriallSang);

            // The row-number and image-button columns hold nothing to search, so they return a
            // predicate that matches every row.
            if (propertyName == this.ColRadif.name)
            {
                f = uu => true;
            }
            else if (propertyName == ColAddEditDelImage.name)
            {
                f = uu => true;
            }
            else if (propertyName == this.ColGroupID.name)
            {
                // The combo display text is converted first; if the conversion throws, the empty
                // string is used, and because Contains with an empty string is true for any
                // non-null string, every row with a name_kala then matches.
                try
                {
                    filterString = DataGridViewControl.getCmbDataGridViewString(filterString);
                }
                catch
                {
                    filterString = "";
                }

                f = u => u.name_kala.Contains(filterString);
            }
            else
            {
                // Any other column: the row type builds the predicate for that property and
                // operand, and it is joined with And to the expression returned by getExpression,
                // so the new condition is added to that expression.
                var lambda = w.filterMethod(propertyName, filterString, filterOperand);

                f = this.lstbndMojoudiSeriallSang.getExpression().And(lambda);
            }

            return f;
        }

        /// <summary>
        /// Keeps the navigator in step with the grid: normal, add and delete list changes first
        /// reset the list bindings so the grid redraws and then update the counters, while Other
        /// only updates the counters.
        /// </summary>
        private void NewAmin8DataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
            switch (CallAs)
            {
                case Utilities.EnGridSummaryCall.ListChanged_Normal:
                case Utilities.EnGridSummaryCall.ListChanged_With_ItemAdded:
                case Utilities.EnGridSummaryCall.ListChanged_With_ItemDeleted:
                    {
                        this.lstbndMojoudiSeriallSang.ResetBindings();
                        amin8BubbleBar1.refreshNavigator(
                        this.lstbndMojoudiSeriallSang.showCurrentItemIndex(this.bndMojoudiSeriallSang.Position),
                        this.lstbndMojoudiSeriallSang.Count,
                        this.lstbndMojoudiSeriallSang.preDefinedCount
                        );
                        break;
                    }

                case Utilities.EnGridSummaryCall.Other:
                    {
                        this.amin8BubbleBar1.refreshNavigator(
                        this.lstbndMojoudiSeriallSang.showCurrentItemIndex(this.bndMojoudiSeriallSang.Position),
                        this.lstbndMojoudiSeriallSang.Count,
                        this.lstbndMojoudiSeriallSang.preDefinedCount
                        );
                        break;
                    }
            }
        }

        public void DoPrint(bool Preview)
        {
            this.DoPrintWithOutPreview();
        }

        private void DoPrintWithPreview()
        {
            this.DefineKey();
            this.DoPrintWithOutPreview();
        }

        /// <summary>
        /// Prints through a second instance of this form that is never shown, built with the same
        /// query arguments and with image editing off. The copy is held in the static
        /// AppFormUtilities.expForm while the report is built and set back to null once the report
        /// has been shown.
        /// </summary>
        private void DoPrintWithOutPreview()
        {
            try
            {
                // The tenth argument, false, is pCanAddEditDelImage; pCanShowImage and pWithAnbar
                // take their default of false, so the copy has no NameAnbar column.
                AppFormUtilities.expForm = new Browse_MojoudiSeriallSang(this.ESetrr,
                    this.UsersPropertyCurrent,
                    this.CodeGorouhKala,
                    this.NameCala,
                    this.seri,
                    this.codeRahgiri,
                    this.CodeAnbar,
                    this.NameAnbar,
                    this.ListTitleCode,
                    false);

                using (AppFormUtilities F = new AppFormUtilities())
                {
                    AppFormUtilities.expForm.printExType(F);

                    // Inserts the browse caption from C3DoozPrintSetup for the current database
                    // into cell 0,0, with the further arguments 8 and 1.
                    F.insert(new ClsTableCell(
                        new C3DoozPrintSetup(this.UsersPropertyCurrent.currentdb).CaptionBrowse_MojoudiCala, typeof(Caption_C3DoozPrintSetup_Class)), 0, 0, 8, 1);

                    F.ShowReport(this.name);
                }

                AppFormUtilities.expForm = null;
            }
            catch (Exception ex)
            {
                AppFormUtilities.ExceptionView(this, this.id, ex, this.UsersPropertyCurrent, false);
            }
        }

        private void DoExit()
        {
            this.Close();
        }

        /// <summary>
        /// Moving the binding source also moves the grid's current row, because the grid is bound
        /// to it.
        /// </summary>
        private void DoHome()
        {
            this.bndMojoudiSeriallSang.MoveFirst();
        }

        private void DoEnd()
        {
            this.bndMojoudiSeriallSang.MoveLast();
        }

        /// <summary>
        /// Errors from the grid's sort are shown to the user and not rethrown.
        /// </summary>
        private void DoSort()
        {
            try
            {
                this.dgvMojoudiSeriallSang.DoSort();
            }
            catch (Exception ex)
            {
                AppFormUtilities.ExceptionView(this, this.id, ex, this.UsersPropertyCurrent);
            }
        }

        #region inf
         private void DoSearch()
        {
            this.amin8BubbleBar1_ButtonClick(this.amin8BubbleBar1.btnSearchAllControl, null);
        }

        /// <summary>
        /// Sets the current row's selection from its checkbox in the ColRadif column and then moves
        /// on. It returns at once when there is no current item or when the grid is hidden.
        /// </summary>
        private void DoSelectRow()
        {
            object obj = this.bndMojoudiSeriallSang.Current;

            if (obj == null)
                return;

            if (!this.dgvMojoudiSeriallSang.Visible)
                return;

            DataGridViewRow dr = this.dgvMojoudiSeriallSang.CurrentRow;
            bool lastSelected=false;
            DataBaseControlers.clsViewMojoudiSeriallSang w = (DataBaseControlers.clsViewMojoudiSeriallSang)obj;
            // dt keeps the selection stored before the checkbox value overwrites it; the
            // comparisons below need that old value.
            dynamic dt = w.IsSelected;

            DataGridViewCheckBoxCell chkCell = new DataGridViewCheckBoxCell();
            chkCell = (DataGridViewCheckBoxCell)dr.Cells[ColRadif.Index];
            w.IsSelected = Convert.ToBoolean(chkCell.Value);

            // Commits a pending checkbox edit whenever the cell reads as checked.
            if (w.IsSelected)
                this.dgvMojoudiSeriallSang.EndEdit();

            // If the cell value still equals the old stored value, the value is flipped here; if
            // it already differs, the cell's value is kept. Example: stored false and cell true
            // gives true with lastSelected false, while stored true and cell true flips to false
            // with lastSelected true.
            if (w.IsSelected)
            {
                if (w.IsSelected & (dt == null | dt.Equals(true)))
                {
                    w.IsSelected = !Convert.ToBoolean(w.IsSelected);
                    lastSelected = true;
                }
            }
            else
            {
                if (!w.IsSelected & (dt==null | dt.Equals(false)))
                {
                    w.IsSelected = !Convert.ToBoolean(w.IsSelected);
                    lastSelected = true;
                }
            }

            // The final value is written back so the checkbox and the row object agree.
            chkCell.Value = w.IsSelected;
            string NameCol = dr.Cells[0].OwningColumn.Name;

            // On the last row, when the first column is named ClID and nothing was flipped, the
            // position steps back one row, or to the first row, instead of advancing; in every
            // other case it moves to the next row.
            if (this.bndMojoudiSeriallSang.Position == this.bndMojoudiSeriallSang.Count - 1 & NameCol == "ClID")
            {
                if (!lastSelected)
                {
                    if (this.bndMojoudiSeriallSang.Position > 0)
                        this.bndMojoudiSeriallSang.MovePrevious();
                    else
                        this.bndMojoudiSeriallSang.MoveFirst();

                    return;
                }
            }

            this.bndMojoudiSeriallSang.MoveNext();
        }

        /// <summary>
        /// Each row gets the checkbox state AND NOT the previous status, and status then records
        /// the checkbox. Example: checked with status false selects all rows and sets status true;
        /// a second call while still checked clears all rows, since status is now true.
        /// </summary>
        private void DoSelectAll()
        {
            foreach (DataBaseControlers.clsViewMojoudiSeriallSang w in this.lstbndMojoudiSeriallSang)
            {
                w.IsSelected = (this.amin8BubbleBar1.btnSelectAllControl.checkbox.Checked & !this.amin8BubbleBar1.status);
            }

            this.amin8BubbleBar1.status = (this.amin8BubbleBar1.btnSelectAllControl.checkbox.Checked);
        }

        /// <summary>
        /// Inverts each row's IsSelected on its own, so selected and unselected rows swap.
        /// </summary>
        private void DoReverseSelect()
        {
            foreach (DataBaseControlers.clsViewMojoudiSeriallSang w in this.lstbndMojoudiSeriallSang)
            {
                w.IsSelected = !w.IsSelected;
            }
        }

        /// <summary>
        /// Attaches anonymous handlers to the toolbar's button controls for home, last, print,
        /// exit, refresh, search and column choice.
        /// </summary>
        private void DefineKey()
        {
            this.amin8BubbleBar1.btnHomeControl.Click += delegate
            {
                DoHome();
            };

            this.amin8BubbleBar1.btnLastControl.Click += delegate
            {
                DoEnd();
            };

            this.amin8BubbleBar1.btnPrintPreviewControl.Click += delegate
            {
                DoPrintWithOutPreview();
            };

            this.amin8BubbleBar1.btnExitControl.Click += delegate
            {
                DoExit();
            };

            this.amin8BubbleBar1.btnRefreshControl.Click += delegate
            {
                // Refresh loads data only when the toolbar's status flag is true, because fetch
                // does nothing for false.
                this.fetch(amin8BubbleBar1.status);
            };

            // The form hides while the modal search form is open. A confirmed search with a null
            // result clears the filter, a non-null result gets its FilterExpression from
            // filterMethod, and a cancelled search also clears the filter; bindings are then reset
            // so the grid shows the filtered rows.
            this.amin8BubbleBar1.btnSearchAllControl.Click += delegate
            {
                Elsanex.FormOjbect.SearchForm F = new Elsanex.FormOjbect.SearchForm();

                this.Visible = false;
                F.ShowDialog();

                if (F.flag)
                {
                    if (F.w == null)
                    {
                        this.lstbndMojoudiSeriallSang.Filter(null);
                    }
                    else
                    {
                        this.lstbndMojoudiSeriallSang.FilterExpression =
                            this.filterMethod(F.w.name, F.w.queryText, (FilterOperand)F.w.comboType);
                    }
                    lab_search.Visible = true;
                }
                else
                {
                    this.lstbndMojoudiSeriallSang.Filter(null);
                }

                this.bndMojoudiSeriallSang.ResetBindings(false);
                this.Visible = true;
                this.dgvMojoudiSeriallSang.Focus();
            };

            this.amin8BubbleBar1.btnColumnCustomizerControl.Click += delegate
            {
                // The selector toggles column visibility through its list items; its clear-filter
                // button is wired only when the grid's filtering and sorting are enabled and is
                // hidden otherwise.
                DataGridViewColumnSelector d=new DataGridViewColumnSelector(dgvMojoudiSeriallSang.Columns);
                
                d.lstColumnsSelector.ItemChecked+=(o,e)=>d_lstColumnsSelector__ItemChecked(o,e,d);

                if (dgvMojoudiSeriallSang.FilterAndSortEnabled)
                    d.btnClearFilter.Click += (o, e) => btnClearFilter_Click(o, e, d);
                else
                    d.btnClearFilter.Visible = false;

                d.ShowDialog(this);
            };
        }

        /// <summary>
        /// Closes the selector, then removes the filters of every grid column.
        /// </summary>
        void btnClearFilter_Click(object sender, EventArgs e,DataGridViewColumnSelector dgv)
        {
            //clear filter for all columns
            dgv.Close();
            dgvMojoudiSeriallSang.RemoveFilter();
        }

        /// <summary>
        /// The list item's text is used as the column name, so item texts must match the grid's
        /// column Names.
        /// </summary>
        void d_lstColumnsSelector__ItemChecked(object sender, ItemCheckedEventArgs e,DataGridViewColumnSelector dgv)
        {
            this.dgvMojoudiSeriallSang.Columns[e.Item.Text].Visible = e.Item.Checked;
        }
        #endregion

        /// <summary>
        /// Dispatches on the clicked button's Tag string; tags not listed here fall through and
        /// nothing happens. The navigation cases return at once when their button is disabled, move
        /// the binding source and then refresh the navigator counters.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            string tag = e.Button.Tag.ToString();

            switch (tag)
            {
                #region تاگ های مربوط به بار منطقی
                case "toPrevious":
                    {
                        if (!e.Button.Enabled)
                            return;
                        this.bndMojoudiSeriallSang.MovePrevious();
                       
                        amin8BubbleBar1.refreshNavigator(
                        this.lstbndMojoudiSeriallSang.showCurrentItemIndex(this.bndMojoudiSeriallSang.Position),
                        this.lstbndMojoudiSeriallSang.Count,
                        this.lstbndMojoudiSeriallSang.preDefinedCount);
                        
                        break;
                    }

                case "toLast":
                    {
                        if (!e.Button.Enabled)
                            return;
                        this.DoEnd();

                        this.amin8BubbleBar1.refreshNavigator(
                        this.lstbndMojoudiSeriallSang.showCurrentItemIndex(this.bndMojoudiSeriallSang.Position),
                        this.lstbndMojoudiSeriallSang.Count,
                        this.lstbndMojoudiSeriallSang.preDefinedCount);
                        
                        break;
                    }

                case "toNext":
                    {
                        if (!e.Button.Enabled)
                            return;
                        this.bndMojoudiSeriallSang.MoveNext();
                        
                        this.amin8BubbleBar1.refreshNavigator(
                        this.lstbndMojoudiSeriallSang.showCurrentItemIndex(this.bndMojoudiSeriallSang.Position),
                        this.lstbndMojoudiSeriallSang.Count,
                        this.lstbndMojoudiSeriallSang.preDefinedCount);
                       
                        break;
                    }

                case "toHome":
                    {
                        if (!e.Button.Enabled)
                            return;
                        this.DoHome();

                        this.amin8BubbleBar1.refreshNavigator(
                        this.lstbndMojoudiSeriallSang.showCurrentItemIndex(this.bndMojoudiSeriallSang.Position),
                        this.lstbndMojoudiSeriallSang.Count,
                        this.lstbndMojoudiSeriallSang.preDefinedCount);
                        
                        break;
                    }
                #endregion

                case "btnFastColumnChooser":
                    {
                        using (DataGridViewColumnSelector DGVFormColumnSelector = new DataGridViewColumnSelector(this.dgvMojoudiSeriallSang.Columns))
                        {
                            DGVFormColumnSelector.ShowDialog(this);
                        }
                        
                        break;
                    }

                case "btnSearchControl":
                    {
                        if (e.Button.Text == "Property")
                            return;

                        // Reads the first row, so the list must hold at least one row here.
                        Object w = this.lstbndMojoudiSeriallSang[0];
                        
                        // The list is typed to clsViewMojoudiSeriallSang, which is in this set, so
                        // any non-null first row takes the search-form branch below.
                        bool cond =
                            (
                            w is DataBaseControlers.clsViewFacturInfo | w is DataBaseControlers.clsViewMojoudiAnbar | w is DataBaseControlers.clsViewMojoudiSeriallSang
                            | w is DataBaseControlers.clsViewDastorVazandebyCalaByMablaghAverage | w is DataBaseControlers.clsViewDastorVazandebyCalaByMablaghKol
                            | w is DataBaseControlers.clsViewHamkaranEdit | w is DataBaseControlers.clsViewMasirEdit | w is DataBaseControlers.clsViewMoshtariEdit
                            | w is DataBaseControlers.clsViewMsnmEdit | w is DataBaseControlers.clsViewMsnoEdit | w is DataBaseControlers.clsViewNSnmEdit
                            | w is DataBaseControlers.clsViewSherkatbimehEdit | w is DataBaseControlers.clsViewSherkatpakhshEdit | w is DataBaseControlers.clsViewSherkatrahbariEdit
                            | w is DataBaseControlers.clsViewSherkatvavatEdit | w is DataBaseControlers.clsViewTafzili1Edit | w is DataBaseControlers.clsViewTafzili2Edit
                            | w is DataBaseControlers.clsViewTafzili3Edit | w is DataBaseControlers.clsViewTafziliCenterEdit | w is DataBaseControlers.clsViewTanin11Edit
                            | w is DataBaseControlers.clsViewTanin12Edit | w is DataBaseControlers.clsViewTanin13Edit | w is DataBaseControlers.clsViewAzKhalighBimarEdit
                            );
                        
                        if (cond)
                        {
                            object o;

                            // Same flow as the search-all handler in DefineKey, except that the
                            // SearchForm is disposed afterwards and the navigator is refreshed
                            // without arguments.
                            using (FormOjbect.SearchForm F = new Elsanex.FormOjbect.SearchForm())
                            {
                                this.Visible = false;
                                F.ShowDialog();
                                o = F.w;

                                if (F.flag)
                                {
                                    if (F.w == null)
                                    {
                                        this.lstbndMojoudiSeriallSang.Filter(null);
                                    }
                                    else
                                    {
                                        this.lstbndMojoudiSeriallSang.FilterExpression =
                                            this.filterMethod(F.w.name, F.w.queryText, (FilterOperand)F.w.comboType);
                                    }
                                }
                                else
                                {
                                    this.lstbndMojoudiSeriallSang.Filter(null);
                                }

                                this.bndMojoudiSeriallSang.ResetBindings(false);
                                this.Visible = true;
                                this.dgvMojoudiSeriallSang.Focus();

                                amin8BubbleBar1.refreshNavigator();
                            }
                        }
                        else
                        {
                            this.amin8BubbleBar1_ButtonClick(this.amin8BubbleBar1.btnSearchAllControl, null);
                        }
                        
                        break;
                    }

                case "btnPrintControl":
                    {
                        this.DoPrintWithOutPreview();
                        break;
                    }

                case "btnSelectAllControl":
                    {
                        this.DoSelectAll();
                        break;
                    }

                case "btnSortControl":
                    {
                        // Binding is suspended while the grid sorts; Position is then set to the
                        // first list index holding the same object, compared by reference, as the
                        // current item, and binding resumes.
                        this.bndMojoudiSeriallSang.SuspendBinding();

                        try
                        {
                            lab_search.Visible = true;
                            DoSort();
                        }
                        catch (Exception ex)
                        {
                            AppFormUtilities.ExceptionView(this, this.id, ex, this.UsersPropertyCurrent);
                        }

                        for (int i = 0; i < this.lstbndMojoudiSeriallSang.Count; i++)
                        {
                            if (this.lstbndMojoudiSeriallSang[i] == this.bndMojoudiSeriallSang[this.bndMojoudiSeriallSang.Position])
                            {
                                this.bndMojoudiSeriallSang.Position = i;
                                break;
                            }
                        }

                        this.bndMojoudiSeriallSang.ResumeBinding();
                        break;
                    }

                case "btnRefreshDataControl":
                    {
                        // fetch(false) loads nothing; DoEvents processes pending window messages
                        // before the label is shown and the full reload runs.
                        this.fetch(false);
                        Application.DoEvents();

                        lab_search.Visible = true;
                        fetch(true);
                        lab_search.Visible = false;
                        break;
                    }

                case "btnExitControl":
                    {
                        this.Close();
                        break;
                    }
            }
        }

        private void dgvMojoudiSeriallSang_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            bool rsp = ((DataGridView)sender).Visible;

            Object o = this.bndMojoudiSeriallSang.Current;

            DataBaseControlers.clsViewMojoudiSeriallSang w = (DataBaseControlers.clsViewMojoudiSeriallSang)o;
        }

        /// <summary>
        /// Fired by the binding source's CurrentItemChanged; copies the current row into
        /// VMojoudiSeriallSang and leaves it unchanged when there is no current item.
        /// </summary>
        private void dgvMojoudiSeriallSang_CurrentCellChanged(object sender, EventArgs e)
        {
            object o = this.bndMojoudiSeriallSang.Current;

            if (o != null)
            {
                DataBaseControlers.clsViewMojoudiSeriallSang q = (DataBaseControlers.clsViewMojoudiSeriallSang)o;

                try
                {
                    this.VMojoudiSeriallSang = q;
                }
                catch (Exception ex)
                {
                    AppFormUtilities.ExceptionView(this, this.id, ex, this.UsersPropertyCurrent);
                }
            }
        }
    }
}
