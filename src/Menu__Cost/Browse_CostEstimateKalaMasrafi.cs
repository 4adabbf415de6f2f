/*
 * Shows, as a dialog, the cost-estimate rows of consumable items for one product at one work
 * station, loaded through clsUTCostEstimateKalaMasrafi and bound to a grid. The constructor stores
 * the product, station and working-time figures, builds the grid columns in SetGrid, then calls
 * fetch, which rebuilds the list and binding list from the utility on every call. Adding items via
 * the product chooser and deleting all rows both write through the utility and then call fetch
 * again, so the grid always shows the utility's current result. The ekw flag is filled by
 * reference in fetch and passed on to each add call. DoExit recomputes two derived totals on every
 * row before closing with OK.
 */
#region

#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;
using DevComponents.DotNetBar;
using Utilities;
using clsUTCostEstimateKalaMasrafi = Utilities.FUT_Cost.clsUTCostEstimateKalaMasrafi;

#endregion

namespace Elsanex.Menu__Cost {
    /// <summary>
    /// Dialog form built on Amin8Form; ESetrr, CurrentUsers, IsReadyFormForShow, the key properties
    /// and MessageError used below are not declared here and come from that base.
    /// </summary>
    public class Browse_CostEstimateKalaMasrafi : Amin8Form {
        #region Designer

        /// <summary>
        /// Container that owns the binding source, so Dispose below releases it together with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel gp1;
        private System.Windows.Forms.BindingSource bndCostEstimateKalaMasrafi;
        private NewAmin8DataGridView dgvCostEstimateKalaMasrafi;
        private System.Windows.Forms.Panel paNumberDay;
        private UserControls.UCLabel laNumberDay;
        private UserControls.UCButton btnChooseKala;
        private UserControls.UCLabel laProduct;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCLabel lab3;
        private UserControls.UCLabel la1;
        private UserControls.UCLabel lab2;
        private UserControls.UCLabel lab1;
        private UserControls.UCLabel la3;
        private UserControls.UCLabel la2;
        private UserControls.UCButton btnDeleteAll;
        private System.Windows.Forms.DataGridViewButtonColumn ColBtnDelete;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColCmbDirectType;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel lab4;

        /// <summary>
        /// Releases the component container only on an explicit dispose (disposing true), then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and docks the controls, adds the delete-button and combo columns, and wires grid
        /// and form events; the grid's DataSource is the binding source, so fetch only has to swap
        /// the binding source's list to refresh it. Each BeginInit or SuspendLayout here is matched
        /// by an EndInit or ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            gp1 = new UserControls.NewUCGroupPanel();
            bndCostEstimateKalaMasrafi = new System.Windows.Forms.BindingSource(components);
            dgvCostEstimateKalaMasrafi = new NewAmin8DataGridView();
            paNumberDay = new System.Windows.Forms.Panel();
            laNumberDay = new UserControls.UCLabel();
            btnChooseKala = new UserControls.UCButton();
            laProduct = new UserControls.UCLabel();
            amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            lab3 = new UserControls.UCLabel();
            la1 = new UserControls.UCLabel();
            lab2 = new UserControls.UCLabel();
            lab1 = new UserControls.UCLabel();
            la3 = new UserControls.UCLabel();
            la2 = new UserControls.UCLabel();
            btnDeleteAll = new UserControls.UCButton();
            ColBtnDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            ColCmbDirectType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ucLabel1 = new UserControls.UCLabel();
            lab4 = new UserControls.UCLabel();
            ((System.ComponentModel.ISupportInitialize)bndCostEstimateKalaMasrafi).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvCostEstimateKalaMasrafi).BeginInit();
            gp1.SuspendLayout();
            paNumberDay.SuspendLayout();
            amin8TableLayoutPanel1.SuspendLayout();
            SuspendLayout();

            ColBtnDelete.Name = "ColBtnDelete";
            ColCmbDirectType.Name = "ColCmbDirectType";

            dgvCostEstimateKalaMasrafi.Name = "dgvCostEstimateKalaMasrafi";
            dgvCostEstimateKalaMasrafi.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvCostEstimateKalaMasrafi.DataSource = bndCostEstimateKalaMasrafi;
            dgvCostEstimateKalaMasrafi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { ColBtnDelete, ColCmbDirectType });
            dgvCostEstimateKalaMasrafi.CellValueChanged += dgvCostEstimateKalaMasrafi_CellValueChanged;
            dgvCostEstimateKalaMasrafi.RowErrorTextChanged += dgvCostEstimateKalaMasrafi_RowErrorTextChanged;
            dgvCostEstimateKalaMasrafi.RowErrorTextNeeded += dgvCostEstimateKalaMasrafi_RowErrorTextNeeded;
            dgvCostEstimateKalaMasrafi.DataError += dgvCostEstimateKalaMasrafi_DataError;
            dgvCostEstimateKalaMasrafi.CellClick += dgvCostEstimateKalaMasrafi_CellClick;
            dgvCostEstimateKalaMasrafi.EditingControlShowing += dgvCostEstimateKalaMasrafi_EditingControlShowing;

            laNumberDay.Name = "laNumberDay";
            laNumberDay.Dock = System.Windows.Forms.DockStyle.Fill;
            paNumberDay.Name = "paNumberDay";
            paNumberDay.Dock = System.Windows.Forms.DockStyle.Top;
            paNumberDay.Controls.Add(laNumberDay);

            btnChooseKala.Name = "btnChooseKala";
            btnChooseKala.Text = "انتخاب کالا";
            btnChooseKala.Click += btnChooseKala_Click;
            btnDeleteAll.Name = "btnDeleteAll";
            btnDeleteAll.Text = "حذف همه";
            btnDeleteAll.Click += btnDeleteAll_Click;

            laProduct.Name = "laProduct";
            la1.Name = "la1";
            la2.Name = "la2";
            la3.Name = "la3";
            lab1.Name = "lab1";
            lab2.Name = "lab2";
            lab3.Name = "lab3";
            lab4.Name = "lab4";
            ucLabel1.Name = "ucLabel1";

            amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            amin8TableLayoutPanel1.ColumnCount = 11;
            amin8TableLayoutPanel1.Controls.Add(laProduct);
            amin8TableLayoutPanel1.Controls.Add(la2);
            amin8TableLayoutPanel1.Controls.Add(ucLabel1);
            amin8TableLayoutPanel1.Controls.Add(lab4);
            amin8TableLayoutPanel1.Controls.Add(la1);
            amin8TableLayoutPanel1.Controls.Add(lab1);
            amin8TableLayoutPanel1.Controls.Add(la3);
            amin8TableLayoutPanel1.Controls.Add(lab2);
            amin8TableLayoutPanel1.Controls.Add(lab3);
            amin8TableLayoutPanel1.Controls.Add(btnChooseKala);
            amin8TableLayoutPanel1.Controls.Add(btnDeleteAll);

            gp1.Name = "gp1";
            gp1.Dock = System.Windows.Forms.DockStyle.Fill;
            gp1.Controls.Add(dgvCostEstimateKalaMasrafi);
            gp1.Controls.Add(paNumberDay);
            gp1.Controls.Add(amin8TableLayoutPanel1);

            Controls.Add(gp1);
            Name = "Browse_CostEstimateKalaMasrafi";
            Load += Browse_CostEstimateKalaMasrafi_Load;
            Shown += Browse_CostEstimateKalaMasrafi_Shown;

            ((System.ComponentModel.ISupportInitialize)bndCostEstimateKalaMasrafi).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvCostEstimateKalaMasrafi).EndInit();
            amin8TableLayoutPanel1.ResumeLayout(false);
            paNumberDay.ResumeLayout(false);
            gp1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        #region Variable

        /// <summary>
        /// Row id of the product being costed, taken from pID; it is the key for fetch, adds and
        /// delete-all together with costWorkStation_ID.
        /// </summary>
        private long costProduct_ID;
        /// <summary>
        /// Working days, daily hours and yearly hours are passed unchanged to the utility on fetch
        /// and on every add, which uses them for the per-day and per-hour figures.
        /// </summary>
        private int countWorkDay;
        private decimal dailyWorkTime;
        private int yearlyWorkTime;
        /// <summary>
        /// Second item code passed to fetch; defaults to 0 when the caller leaves it out.
        /// </summary>
        private decimal? CodeCala2=0;
        /// <summary>
        /// A value of exactly 1 hides the working-days panel in the constructor; it is also passed
        /// to the utility on fetch.
        /// </summary>
        private decimal yearlyCapacity=0;
        #endregion
        /// <summary>
        /// Code of the product whose items are listed; shown in lab4 and passed first to the
        /// utility's fill method.
        /// </summary>
        private int parentCodeCala;

        /// <summary>
        /// Raw list returned by the utility; fetch replaces it on each call, so any earlier
        /// reference to it goes stale.
        /// </summary>
        private List< clsViewCostEstimateKalaMasrafi > ListCostEstimateKalaMasrafi= new List< clsViewCostEstimateKalaMasrafi>();
        /// <summary>
        /// Binding list wrapping the fetched list; DoExit, delete-all and the summary code read and
        /// change these same item objects.
        /// </summary>
        private Amin8BindingList< clsViewCostEstimateKalaMasrafi > lstbndCostEstimateKalaMasrafi = new Amin8BindingList< clsViewCostEstimateKalaMasrafi >();
        /// <summary>
        /// Utility that performs every database read and write of this form: fill, add, dependency
        /// check, child-table names and delete-all.
        /// </summary>
        private clsUTCostEstimateKalaMasrafi objUTCostEstimateKalaMasrafi = new clsUTCostEstimateKalaMasrafi();
        /// <summary>
        /// Column descriptors configured in SetGrid; DoDelete and the cell handlers find cells
        /// through their ColName and Index.
        /// </summary>
        private ClsColumnProperties ColDelete                           = new ClsColumnProperties();
        private ClsColumnProperties ColCostProduct_ID                   = new ClsColumnProperties();
        private ClsColumnProperties ColCode_cala2                       = new ClsColumnProperties();
        private ClsColumnProperties ColName                              = new ClsColumnProperties();
        private ClsColumnProperties ColCodeHesabControl                 = new ClsColumnProperties();
        private ClsColumnProperties ColOnvanHesabControl                = new ClsColumnProperties();
        private ClsColumnProperties ColYearConsume                   = new ClsColumnProperties();
        private ClsColumnProperties ColDailyConsume                  = new ClsColumnProperties();
        private ClsColumnProperties ColTimeConsume                   = new ClsColumnProperties();
        private ClsColumnProperties ColUsingUnitTime                    = new ClsColumnProperties();
        private ClsColumnProperties ColBuyPrice                         = new ClsColumnProperties();
        private ClsColumnProperties ColYearTotalPrice                = new ClsColumnProperties();
        private ClsColumnProperties ColDailyPrice                    = new ClsColumnProperties();
        private ClsColumnProperties ColTimePrice                     = new ClsColumnProperties();
        private ClsColumnProperties ColDirectType                       = new ClsColumnProperties();
        private ClsColumnProperties ColVahedTotalPrice                  = new ClsColumnProperties();
        private ClsColumnProperties ColUseCala2ForVahed                 = new ClsColumnProperties();
        private ClsColumnProperties ColZayatCala2ForVahed               = new ClsColumnProperties();
        private ClsColumnProperties ColTotalUseCala2ForVahed            = new ClsColumnProperties();
        /// <summary>
        /// Item picked in the product chooser; reset to null before each chooser opens so a
        /// cancelled choice reads as null.
        /// </summary>
        private clsViewCostEstimateKalaMasrafi VCostEstimateKalaMasrafi = new clsViewCostEstimateKalaMasrafi();
        /// <summary>
        /// Accounts of HesabType 1, reloaded on every fetch; only their count affects the
        /// account-code column colours.
        /// </summary>
        private List<ViewCnfHesab> ListViewCnfHesab = new List<ViewCnfHesab>();

        private long costWorkStation_ID;
        private string workStationName;
        /// <summary>
        /// Flag passed by reference to the utility's fill call and then passed by value to each
        /// AddCostEstimateKalaMasrafi.
        /// </summary>
        private bool ekw = false;
        public bool YearConsumeUpdated { get; private set; }
                #region form Events and Method

        /// <summary>
        ///
        /// </summary>
        /// <param name="pESetrr"></param>
        /// <param name="pCurrentUsers"></param>
        /// <param name="pCostWorkStation_ID"></param>
        /// <param name="pWorkStationName"></param>
        /// <param name="pID"></param>
        /// <param name="pCode_cala"></param>
        /// <param name="pNameCala"></param>
        /// <param name="pCountWorkDay"></param>
        /// <param name="pDailyWorkTime"></param>
        /// <param name="pYearlyWorkTime"></param>
        public Browse_CostEstimateKalaMasrafi(EnSetrr pESetrr, user pCurrentUsers, long pCostWorkStation_ID, string pWorkStationName, long pID, int pCode_cala, string pNameCala, int pCountWorkDay, decimal pDailyWorkTime, int pYearlyWorkTime,decimal? codeCala2=0,decimal pYearlyCapacity=0) {
            // Must run first, so the labels, panel and column objects exist before the assignments
            // below touch them.
            InitializeComponent();
            ESetrr = pESetrr;
            CurrentUsers = pCurrentUsers;
            costProduct_ID = pID;
            costWorkStation_ID = pCostWorkStation_ID;
            workStationName = pWorkStationName;
            parentCodeCala = pCode_cala;
            countWorkDay = pCountWorkDay;
            dailyWorkTime = pDailyWorkTime;
            yearlyWorkTime = pYearlyWorkTime;
            CodeCala2 = codeCala2;
            yearlyCapacity = pYearlyCapacity;
            // la2 shows the product name and lab4 its code, both as passed in by the caller.
            la2.Text = pNameCala;
            lab4.Text = pCode_cala.ToString();

            // When yearlyCapacity is 1 the days panel is hidden; otherwise, with 250 days and 8
            // hours, the label reads "250", its day caption, "8", then its hours caption.
            if(yearlyCapacity == 1) {
                paNumberDay.Visible = false;
            } else {
                laNumberDay.Text = countWorkDay.ToString() + " روز کاری " + dailyWorkTime.ToString() + " ساعت در روز ";
            }
            // Columns must be configured before fetch binds data, so that bound properties find
            // their columns.
            SetGrid();
            fetch(false);
            // Set last, once the grid is built and filled.
            IsReadyFormForShow = true;
        }
        /// <summary>
        /// تعریف گرید
        /// </summary>
        private void SetGrid() {

            // Each Initialize takes the bound property name, the header text, a column template, a
            // grid, the form and the panel; the delete and id descriptors pass null in the grid
            // slot, while all the others pass this grid.
            ColDelete.Initialize("Delete", "", new DataGridViewCheckBoxColumn(), null, this, gp1);
            ColDelete.SetProperties(100, false, true, false);
            ColCostProduct_ID.Initialize("CostEstimateKalaMasrafi_ID", "آیدی", new DataGridViewTextBoxColumn(), null, this, gp1);
            ColCostProduct_ID.SetProperties(20, false, false, false);
            ColCode_cala2.Initialize("Code_cala", "کد محصول", new DataGridViewTextBoxColumn(), dgvCostEstimateKalaMasrafi, this, gp1);
            ColCode_cala2.SetProperties(100, false, false, true);
            ColCode_cala2.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            ColName .Initialize("Name_cala", "نام محصول", new DataGridViewTextBoxColumn(), dgvCostEstimateKalaMasrafi, this, gp1);
            ColName.SetProperties(FormGeneral.GridShowType.ReadOnly, 400, 200, false, true, false);
            ColName.DefaultCellStyle.BackColor = System.Drawing.Color.White;

            ColCodeHesabControl.Initialize("CodeHesabControl", "کد حساب کنترلی", new DataGridViewTextBoxColumn(), dgvCostEstimateKalaMasrafi, this, gp1);
            ColCodeHesabControl.SetProperties(80, false, false, false);
            ColOnvanHesabControl.Initialize("OnvanHesabControl", "حساب کنترلی", new DataGridViewTextBoxColumn(), dgvCostEstimateKalaMasrafi, this, gp1);
            ColOnvanHesabControl.SetProperties(100, false, false, false);
            // Yearly consumption is bound to Count_useBar rather than YearConsume; like buy price
            // it gets a white background and no ReadOnly flag, while the derived columns below are
            // set ReadOnly.
            ColYearConsume.Initialize("Count_useBar", "مقدار مصرف سالانه", new DataGridViewTextBoxColumn(), dgvCostEstimateKalaMasrafi, this, gp1);
            ColYearConsume.DefaultCellStyle.NullValue = "0";
            // Format "#,##0.######" groups thousands and keeps up to six decimals, so 1234.5 shows
            // as "1,234.5"; NullValue "0" makes empty cells show 0.
            ColYearConsume.DefaultCellStyle.Format = "#,##0.######";
            ColYearConsume.SetProperties(100, false, false, true);
            ColYearConsume.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            ColDailyConsume.Initialize("DailyConsume", "مقدار مصرف روزانه", new DataGridViewTextBoxColumn(), dgvCostEstimateKalaMasrafi, this, gp1);
            ColDailyConsume.DefaultCellStyle.NullValue = "0";
            ColDailyConsume.DefaultCellStyle.Format = "#,##0.######";
            ColDailyConsume.SetProperties(100, false, false, true);
            ColDailyConsume.ReadOnly = true;
            ColTimeConsume.Initialize("TimeConsume", "مقدار مصرف بازای هر ساعت کاری", new DataGridViewTextBoxColumn(), dgvCostEstimateKalaMasrafi, this, gp1);
            ColTimeConsume.DefaultCellStyle.NullValue = "0";
            ColTimeConsume.DefaultCellStyle.Format = "#,##0.######";
            ColTimeConsume.SetProperties(120, false, false, true);
            ColTimeConsume.ReadOnly = true;
            ColUsingUnitTime.Initialize("UsingUnitTime", "واحد زمان", new DataGridViewTextBoxColumn(), dgvCostEstimateKalaMasrafi, this, gp1);
            ColUsingUnitTime.DefaultCellStyle.NullValue = "0";

            ColUsingUnitTime.SetProperties(100, false, false, true);
            ColUsingUnitTime.ReadOnly = true;
            ColBuyPrice.Initialize("BuyPrice", "قیمت خرید", new DataGridViewTextBoxColumn(), dgvCostEstimateKalaMasrafi, this, gp1);
            ColBuyPrice.DefaultCellStyle.NullValue = "0";
            ColBuyPrice.SetProperties(100, false, false, true);
            ColBuyPrice.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            ColYearTotalPrice.Initialize("TotalYearConsumePrice", "قیمت خرید مصرف سالیانه", new DataGridViewTextBoxColumn(), dgvCostEstimateKalaMasrafi, this, gp1);
            ColYearTotalPrice.DefaultCellStyle.NullValue = "0";
            ColYearTotalPrice.DefaultCellStyle.Format = "#,##0.######";
            ColYearTotalPrice.SetProperties(100, false, false, true);
            ColYearTotalPrice.ReadOnly = true;
            ColDailyPrice.Initialize("TotalDailyConsumePrice", "هزینه استهلاک روزانه", new DataGridViewTextBoxColumn(), dgvCostEstimateKalaMasrafi, this, gp1);
            ColDailyPrice.DefaultCellStyle.NullValue = "0";
            ColDailyPrice.DefaultCellStyle.Format = "#,##0.######";
            ColDailyPrice.SetProperties(100, false, false, true);
            ColDailyPrice.ReadOnly = true;
            ColTimePrice.Initialize("TotalTimeConsumePrice", "هزینه استهلاک ساعتی", new DataGridViewTextBoxColumn(), dgvCostEstimateKalaMasrafi, this, gp1);
            ColTimePrice.DefaultCellStyle.NullValue = "0";
            ColTimePrice.DefaultCellStyle.Format = "#,##0.######";
            ColTimePrice.SetProperties(100, false, false, true);
            ColTimePrice.ReadOnly = true;

            // Combo column for the recording method; its Items are cleared each time the product
            // chooser closes.
            ColDirectType.Initialize("DirectType", "نحوه ثبت", new DataGridViewComboBoxColumn(), dgvCostEstimateKalaMasrafi, this, gp1);
            ColDirectType.SetProperties(100, false, false, true);
            ColDirectType.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            ColVahedTotalPrice.Initialize("SumAllPriceEstimate", "قیمت تمام شده", new DataGridViewTextBoxColumn(), dgvCostEstimateKalaMasrafi, this, gp1);
            ColVahedTotalPrice.DefaultCellStyle.NullValue = "0";
            ColVahedTotalPrice.DefaultCellStyle.Format = "#,##0.######";
            ColVahedTotalPrice.SetProperties(100, false, false, true);
            ColVahedTotalPrice.ReadOnly = true;
            // The three LemonChiffon columns (use per unit, waste, total use) are read-only;
            // DoExit sets the total as use plus waste.
            ColUseCala2ForVahed.Initialize("count_use_cala2_forVahed_in_cala1", "مصرف کالا2 در کالا1", new DataGridViewTextBoxColumn(), dgvCostEstimateKalaMasrafi, this, gp1);
            ColUseCala2ForVahed.DefaultCellStyle.NullValue = "0";
            ColUseCala2ForVahed.DefaultCellStyle.Format = "#,##0.######";
            ColUseCala2ForVahed.SetProperties(100, false, false, true);
            ColUseCala2ForVahed.ReadOnly = true;
            ColUseCala2ForVahed.DefaultCellStyle.BackColor = System.Drawing.Color.LemonChiffon;
            ColZayatCala2ForVahed.Initialize("zayat_cala2", "ضایعات", new DataGridViewTextBoxColumn(), dgvCostEstimateKalaMasrafi, this, gp1);
            ColZayatCala2ForVahed.DefaultCellStyle.NullValue = "0";
            ColZayatCala2ForVahed.DefaultCellStyle.Format = "#,##0.######";
            ColZayatCala2ForVahed.SetProperties(100, false, false, true);
            ColZayatCala2ForVahed.ReadOnly = true;
            ColZayatCala2ForVahed.DefaultCellStyle.BackColor = System.Drawing.Color.LemonChiffon;
            // Replaces the six-decimal format set above, so waste shows two decimals: 1234.5678
            // becomes "1,234.57".
            ColZayatCala2ForVahed.DefaultCellStyle.Format = "#,##0.00";
            ColTotalUseCala2ForVahed.Initialize("UseCountCala2ForVahed", "مجموع میزان استفاده", new DataGridViewTextBoxColumn(), dgvCostEstimateKalaMasrafi, this, gp1);
            ColTotalUseCala2ForVahed.DefaultCellStyle.NullValue = "0";
            ColTotalUseCala2ForVahed.DefaultCellStyle.Format = "#,##0.00";
            ColTotalUseCala2ForVahed.SetProperties(100, false, false, true);
            ColTotalUseCala2ForVahed.ReadOnly = true;
            ColTotalUseCala2ForVahed.DefaultCellStyle.BackColor = System.Drawing.Color.LemonChiffon;
            // Repeats the call made right after this column's Initialize, with the same arguments.
            ColCostProduct_ID.SetProperties(20, false, false, false);
        }

        private void fetch(bool LoadData) {
            // Wait form covers the load; the finally block closes it even when the query throws.
            WaitForm _wait = new WaitForm();
            try {
                // Detaches the grid before the list is replaced, so it does not stay bound to the
                // old list while the new one is built.
                bndCostEstimateKalaMasrafi.DataSource = null;
                // Passes the full context (product code, station, product id, working time, second
                // code, capacity) and lets the utility update ekw by reference.
                ListCostEstimateKalaMasrafi = objUTCostEstimateKalaMasrafi.GetFillViewCostEstimateKalaMasrafi(parentCodeCala, costWorkStation_ID, costProduct_ID, countWorkDay, dailyWorkTime, yearlyWorkTime, CodeCala2, yearlyCapacity,ref ekw);
                // A new binding list is created on every call, so edits made before a refetch are
                // not carried over unless the utility returns them.
                lstbndCostEstimateKalaMasrafi = new Amin8BindingList<clsViewCostEstimateKalaMasrafi>(ListCostEstimateKalaMasrafi);
                bndCostEstimateKalaMasrafi.DataSource = lstbndCostEstimateKalaMasrafi;
                // Loads every account of HesabType 1 from the current LINQ data context into
                // memory.
                ListViewCnfHesab = (from Acnf in LinqDataBaseDataContext.CurrentContext.ViewCnfHesabs
                                    where Acnf.HesabType == 1
                                    select Acnf).ToList();

                // Only the loop count decides the colours: with no accounts nothing changes, with
                // one the column keeps system colours, with two or more the later passes leave it
                // red on ivory. For three accounts, pass 0 sets system colours and passes 1 and 2
                // set red.
                int i = 0;
                foreach(ViewCnfHesab c_item in ListViewCnfHesab) {
                    if(i > 0) {
                        ColCodeHesabControl.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Ivory;
                        ColCodeHesabControl.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Red;
                        ColCodeHesabControl.DefaultCellStyle.BackColor = System.Drawing.Color.Ivory;
                        ColCodeHesabControl.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                    } else {
                        ColCodeHesabControl.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                        ColCodeHesabControl.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                        ColCodeHesabControl.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
                        ColCodeHesabControl.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
                    }
                    ++i;
                }
            }
            finally {
                _wait.Close();
            }
        }

        /// <summary>
        /// تعریف فیلتر برای فرم جستجو
        /// </summary>
        public Expression<Func<clsViewCostEstimateKalaMasrafi, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand) {
            // Stays null for any property name other than the two handled cases, so the caller
            // receives null for them.
            Expression<Func<clsViewCostEstimateKalaMasrafi, bool>> filter = null;
            switch(propertyName) {
                case "Code_cala": {
                        // Matches on the code's text, so filter "12" matches code 3120.
                        filter = x => x.Code_cala.ToString().Contains(filterString);
                        break;

                    }
                case "Name_cala": {
                        filter = x => x.Name_cala.ToString().Contains(filterString);
                        break;

                    }
            }

            return filter;
        }

        /// <summary>
        /// Called from Load; Up and Down move through the grid, Escape exits and Delete deletes,
        /// through the base form's key properties.
        /// </summary>
        private void DefineKey() {
            PreKey = Keys.Up;
            NextKey = Keys.Down;
            ExitKey = Keys.Escape;
            DelKey = Keys.Delete;
        }

        private void DoPre() {
            // Moves the grid selection one row up; DoNext moves it one row down.
            dgvCostEstimateKalaMasrafi.Goto(FormGeneral.DataGridViewMoveDirection.Up, true);
        }

        private void DoNext() {
            dgvCostEstimateKalaMasrafi.Goto(FormGeneral.DataGridViewMoveDirection.Down, true);
        }

        /// <summary>
        /// With at least one row, each item gets UseCala2ForVahed = use + waste (2 + 0.1 = 2.1) and
        /// SumAllPriceEstimate = yearly + daily + hourly price (1200 + 5 + 0.6 = 1205.6), then
        /// closes with OK. With a null or empty list it closes with Cancel and computes nothing.
        /// </summary>
        private void DoExit() {
            if(lstbndCostEstimateKalaMasrafi != null && lstbndCostEstimateKalaMasrafi.Count > 0) {
                foreach(clsViewCostEstimateKalaMasrafi item in lstbndCostEstimateKalaMasrafi) {
                    item.UseCala2ForVahed         = item.use_cala2_forVahed_in_cala1 +item.zayat_cala2 ;
                    item.SumAllPriceEstimate = item.TotalYearConsumePrice + item.TotalDailyConsumePrice + item.TotalTimeConsumePrice;
                }
                DialogResult = DialogResult.OK;
                Close();
                return;
            } else {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
        }
        /// <summary>
        /// Without a current row nothing happens.
        /// </summary>
        private void DoDelete() {
            if(dgvCostEstimateKalaMasrafi.CurrentRow == null) {
                return;
            }
            bool isSPConsumExistKalaMasrafi;
            // Reads the hidden id cell of the current row and asks the utility whether other
            // records depend on it.
            DataTable dataTable = objUTCostEstimateKalaMasrafi.CheckCostEstimateKalaMasrafiConsume(Convert.ToInt64(dgvCostEstimateKalaMasrafi.CurrentRow.Cells[ColCostProduct_ID.ColName].Value), out isSPConsumExistKalaMasrafi);
            if(isSPConsumExistKalaMasrafi) {
                // When dependents exist, shows the error text followed by the dependent table
                // names and keeps the row.
                MessageError(Properties.Resources.CanNotDeleteChild + Environment.NewLine + objUTCostEstimateKalaMasrafi.GetChildTables(dataTable));
                return;
            }
            // Removes the row from the binding source only; this method makes no database call.
            bndCostEstimateKalaMasrafi.RemoveCurrent();
        }
        /// <summary>
        /// Requires a current row but does not use it; opens the account browser and refetches only
        /// when that browser returns a row in ExportRow.
        /// </summary>
        private void DoHesab() {
            if(dgvCostEstimateKalaMasrafi.CurrentRow == null) {
                return;
            }

            Browse_CnfHesab frm_Browse_CnfHesab = new Browse_CnfHesab(ESetrr, CurrentUsers);
            frm_Browse_CnfHesab.ShowDialog();
            if(frm_Browse_CnfHesab.ExportRow != null) {
                fetch(false);
            }
        }
        #endregion Form Events and Method

        #region Controls Events and Method

        /// <summary>
        /// Key bindings are set on Load, before the user can interact with the form.
        /// </summary>
        private void Browse_CostEstimateKalaMasrafi_Load(object sender, EventArgs e) {
            DefineKey();
        }
        private void Browse_CostEstimateKalaMasrafi_Shown(object sender, EventArgs e) {
            // Focuses the grid once the form is visible, so the arrow keys act on it at once.
            dgvCostEstimateKalaMasrafi.Select();
        }

        /// <summary>
        /// Repeats itself: after each successful add it calls itself again to reopen the chooser,
        /// so several items can be added in a row. The chain stops when the chooser returns null or
        /// a duplicate is picked, and each level that added an item then runs fetch as it unwinds.
        /// </summary>
        private void btnChooseKala_Click(object sender, EventArgs e) {
            VCostEstimateKalaMasrafi = null;
            UC_ChooseProduct frm_ChooseProduct = new UC_ChooseProduct(4, ESetrr, CurrentUsers, 0, 0, costWorkStation_ID);
            frm_ChooseProduct.ShowDialog();
            ColDirectType.Items.Clear();
            VCostEstimateKalaMasrafi = frm_ChooseProduct.vKalaMasrafi;
            // A cancelled chooser returns here without fetch; an outer call that added an item
            // still fetches afterwards.
            if(VCostEstimateKalaMasrafi == null) {
                return;
            } else {
                // Rows.Count is not refreshed until fetch runs, so when a chain starts on an empty
                // grid every pick in it takes this branch and skips the duplicate lookup.
                if(dgvCostEstimateKalaMasrafi.Rows.Count == 0) {
                    objUTCostEstimateKalaMasrafi.AddCostEstimateKalaMasrafi(costWorkStation_ID, costProduct_ID, VCostEstimateKalaMasrafi.Code_cala, countWorkDay, dailyWorkTime, yearlyWorkTime,ekw);
                    btnChooseKala_Click(null, null);
                } else {
                    long codeKala = VCostEstimateKalaMasrafi.Code_cala;
                    // Counts stored rows with the same station, product and item code; the item is
                    // added only when there is none, and otherwise this call returns without
                    // fetch.
                    if(LinqDataBaseDataContext.CurrentContext.CostEstimateKalaMasrafis.Where(a => a.CostWorkStation_ID == costWorkStation_ID && a.CostProduct_ID == costProduct_ID && a.Code_Kala==codeKala).Count() < 1) {
                        objUTCostEstimateKalaMasrafi.AddCostEstimateKalaMasrafi(costWorkStation_ID, costProduct_ID, VCostEstimateKalaMasrafi.Code_cala, countWorkDay, dailyWorkTime, yearlyWorkTime, ekw);
                        btnChooseKala_Click(null, null);
                    }
                    else {
                        return;
                    }
                }
            }
            fetch(false);
        }

        /// <summary>
        /// Only when rows are listed: deletes every item of this station and product through the
        /// utility, then refetches; the wait form is closed even if the delete throws.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e) {
            if(lstbndCostEstimateKalaMasrafi.Count > 0) {
                WaitForm _wait = new WaitForm();
                try {
                    objUTCostEstimateKalaMasrafi.DeleteAllCostEstimateKalaMasrafi(costWorkStation_ID, costProduct_ID);
                    fetch(false);
                }
                finally {
                    _wait.Close();
                }
            }
        }
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e) {
            // Dispatches toolbar buttons by name; Preview does nothing, New runs the chooser chain
            // and Exit runs DoExit.
            switch(e.Button.Name) {
                case "btnAddNew":
                    btnChooseKala_Click(null, null);
                    break;
                case "btnDelete":
                    DoDelete();
                    break;
                case "btnPreview":
                    break;
                case "btnPrint":
                    MessagePrint();
                    break;
                case "btnExit":
                    DoExit();
                    break;
            }

        }

        private void dgvCostEstimateKalaMasrafi_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // Header cells have a negative index and are ignored.
            if(e.RowIndex < 0 || e.ColumnIndex < 0) {
                return;
            }

            

            // Uses the grid row index as an index into the binding list, which holds only while
            // rows stay in list order.
            if(e.ColumnIndex == ColBuyPrice.Index) {
                lstbndCostEstimateKalaMasrafi[e.RowIndex].Update_Visible_Always();
            }
        }

        private void dgvCostEstimateKalaMasrafi_RowErrorTextChanged(object sender, DataGridViewRowEventArgs e) { }

        private void dgvCostEstimateKalaMasrafi_RowErrorTextNeeded(object sender, DataGridViewRowErrorTextNeededEventArgs e) { }

        /// <summary>
        /// With a DataError handler attached the grid does not show its default error dialog; this
        /// handler takes no action, so conversion errors pass silently.
        /// </summary>
        private void dgvCostEstimateKalaMasrafi_DataError(object sender, DataGridViewDataErrorEventArgs e) { }

        private void dgvCostEstimateKalaMasrafi_CellClick(object sender, DataGridViewCellEventArgs e) {
            if(e.RowIndex < 0 || e.ColumnIndex < 0) {
                return;
            }
            // Clicking the delete column runs the same dependency check as DoDelete and shows the
            // error when dependents exist; this handler removes no row itself.
            if(e.ColumnIndex == ColDelete.Index)
            {
                bool isSPConsumExistKalaMasrafi;
                DataTable dataTable = objUTCostEstimateKalaMasrafi.CheckCostEstimateKalaMasrafiConsume(Convert.ToInt64(dgvCostEstimateKalaMasrafi.Rows[e.RowIndex].Cells[ColCostProduct_ID.ColName].Value), out isSPConsumExistKalaMasrafi);
                if(isSPConsumExistKalaMasrafi)
                {
                    MessageError(Properties.Resources.CanNotDeleteChild + Environment.NewLine + objUTCostEstimateKalaMasrafi.GetChildTables(dataTable));
                    return;
                }
            }
        }

        private void dgvCostEstimateKalaMasrafi_OnListChanged(EnGridSummaryCall CallAs) {
            // Integer division that runs before the row check: countWorkDay 6 gives 2, 250 gives 0
            // (so the daily summary shows 0), and 0 throws DivideByZeroException.
            int BA = 12 / countWorkDay;

            if(dgvCostEstimateKalaMasrafi.RowCount >0) {
                // lab1, lab2 and lab3 show the sums of daily, hourly and yearly consumption with
                // up to eleven decimals; DailyConsume 1.5 and 2 give "3.5".
                lab1.Text = lstbndCostEstimateKalaMasrafi.Sum(w => w.DailyConsume).ToString("#,0.###########");
                lab2.Text = lstbndCostEstimateKalaMasrafi.Sum(w => w.TimeConsume).ToString("#,0.###########");
                lab3.Text = lstbndCostEstimateKalaMasrafi.Sum(w => w.YearConsume).ToString("#,0.###########");
                ColYearTotalPrice.SummaryFunc = DataGridViewSummaryFunction.Sum;
                ColDailyPrice.SummaryFunc = DataGridViewSummaryFunction.Sum;
                ColTimePrice.SummaryFunc = DataGridViewSummaryFunction.Sum;
                ColYearTotalPrice.SummaryText = "جمع کل:";
                // The daily price summary shows the daily consumption sum scaled by BA, not a
                // price sum: with BA 2 the values 1.5 and 2 show "7".
                ColDailyPrice.SummaryText = lstbndCostEstimateKalaMasrafi.Sum(w => w.DailyConsume*BA).ToString("#,0.###########");
                dgvCostEstimateKalaMasrafi.ShowCellErrors = false;
            } else {
                lab1.Text = "0";
                lab2.Text = "0";
                lab3.Text = "0";
                ColYearTotalPrice.SummaryFunc = DataGridViewSummaryFunction.None;
                ColDailyPrice.SummaryFunc = DataGridViewSummaryFunction.None;
                ColTimePrice.SummaryFunc = DataGridViewSummaryFunction.None;
                ColYearTotalPrice.SummaryText = "جمع کل";
                ColDailyPrice.SummaryText = "";
                ColTimePrice.SummaryText = "";
            }
            dgvCostEstimateKalaMasrafi.ShowCellErrors = false;
            
        }

        /// <summary>
        /// The grid reuses its combo editor across edits, so the handler is removed before being
        /// added to keep exactly one subscription.
        /// </summary>
        private void dgvCostEstimateKalaMasrafi_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
            if(e.Control is ComboBox) {
                ComboBox combo = e.Control as ComboBox;
                combo.SelectedIndexChanged -= selectedIndexChanged;
                combo.SelectedIndexChanged += selectedIndexChanged;
            }

        }
        #endregion Controls Events and Method
        /// <summary>
        /// Attached to each combo editor; it takes no action on a selection change.
        /// </summary>
        private void selectedIndexChanged(object sender, EventArgs e) {
        }
    }
}
#endregion
