/*
 * Shows the rows returned by clsReports.fnViewForoushBTafkikMoien for codeHesab, the
 * ListCodeGorouhKala codes, codeAnbar and two date strings, with a footer of row count and two
 * totals, and prints them. The constructor only stores these values with their display names; Load
 * runs fetch, then setGrid builds 18 columns with a sum row and binds them to bndMojAnbarBazaryab.
 * Whenever the grid reports CalculateSum, dgv_OnListChanged refreshes the footer labels from the
 * bound list. Ribbon clicks return through amin8BubbleBar1_ButtonClick by method name, and both
 * print routes end in DoPrint, which also looks up one group name per code.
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
    public class Browse_ForoushBTafkikMoien : Amin8Form
    {
        /// <summary>
        /// Query inputs: codeHesab, ListCodeGorouhKala, codeAnbar and the two date strings go to
        /// fetch, and ListCodeGorouhKala is also turned into the filter text and name list in
        /// DoPrint.
        /// </summary>
        private decimal codeHesab;
        private List<decimal> ListCodeGorouhKala;
        private int codeAnbar;
        private string azTarikh;
        private string taTarikh;
        /// <summary>
        /// Display names used only when DoPrint builds the report.
        /// </summary>
        private string nameHesab;
        private string nameGorouhKala;
        private string nameAnbar;
        private UserControls.NewUCGroupPanel gp;
        private ClsColumnProperties ColRadif;
        private ClsColumnProperties ColCode_kf;
        private ClsColumnProperties ColOnvan;
        private ClsColumnProperties ColType_Code;
        private ClsColumnProperties ColGroupName;
        private ClsColumnProperties ColCode_cala;
        private ClsColumnProperties ColName;
        private ClsColumnProperties ColFanni;
        private ClsColumnProperties ColTedadTotal;
        private ClsColumnProperties ColBasteTotal;
        private ClsColumnProperties ColVahed;
        private ClsColumnProperties ColMablagTotal;
        private ClsColumnProperties ColTakhfifTotal;
        private ClsColumnProperties ColTakhfifHFTotal;
        private ClsColumnProperties ColDarsadTakhfif;
        private ClsColumnProperties ColSumPriceAvamel;
        private ClsColumnProperties ColMablagKhales;

        /// <summary>
        /// Replaced on every fetch; dgv_OnListChanged sums over it for the footer.
        /// </summary>
        private Amin8BindingList<clsViewForoushBTafkikMoien> lstbndForoushBTafkikMoien;
        private clsViewForoushBTafkikMoien VForoushBTafkikMoien;

        private IContainer components;
        public UCLabel lblSearch;
        private NewAmin8DataGridView dgv;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        /// <summary>
        /// BindingSource behind dgv: fetch sets its data and setGrid binds the grid to it.
        /// </summary>
        private BindingSource bndMojAnbarBazaryab;
        /// <summary>
        /// Footer table with three caption/value label pairs; dgv_OnListChanged writes the value
        /// labels.
        /// </summary>
        private UCTableLayoutPanel tableLayoutPanel1;
        private UCLabel laTedadSatr;
        private UCLabel labTedadSatr;
        private UCLabel ucLabel1;
        private UCLabel labSumPriceAvamel;
        private UCLabel ucLabel2;
        private UCLabel labSumMablagKhales;

        #region Constructor/Destructor

        /// <summary>
        /// Stores the query inputs and names; nothing is fetched until Load. ControlerHelper is the
        /// shared clsForoushBTafkikMoien instance, which DoInsert asks for a new row helper.
        /// </summary>
        public Browse_ForoushBTafkikMoien(EnSetrr pESetrr, user pCurrentUser,
                                          decimal codeHesab,
                                          List<decimal> ListCodeGorouhKala,
                                          int codeAnbar,
                                          string azTarikh,
                                          string taTarikh,
                                          string nameHesab,
                                          string nameGorouhKala,
                                          string nameAnbar)
        {
            this.codeHesab = codeHesab;
            this.ListCodeGorouhKala = ListCodeGorouhKala;
            this.codeAnbar = codeAnbar;
            this.azTarikh = azTarikh;
            this.taTarikh = taTarikh;
            this.nameHesab = nameHesab;
            this.nameGorouhKala = nameGorouhKala;
            this.nameAnbar = nameAnbar;
            ControlerHelper = clsForoushBTafkikMoien.GetInstance;
            ThisRowHelperInheritsControlerHelper = false;
            InitializeComponent();
            base.ctlrMode = enCtlrMode.browse;
            base.pID = -995;
            this.ThisFieldOnForm = null;
            this.pEnSetrr = pESetrr;
            this.pCurrentUser = pCurrentUser;
            this.Text = clsForoushBTafkikMoien.GetInstance.GetTableName_Browse();
        }

        /// <summary>
        /// components owns bubbleBarTab1 and bndMojAnbarBazaryab, which were created with it, so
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
        /// Builds the controls in code: gp is added first and docked Fill, so it takes the space
        /// left by the footer table docked Bottom and by the search label and ribbon docked Top,
        /// with the ribbon, added last, at the very top.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblSearch = new UCLabel();
            this.dgv = new NewAmin8DataGridView();
            this.gp = new NewUCGroupPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new BubbleBarTab(this.components);
            this.bndMojAnbarBazaryab = new BindingSource(this.components);
            this.tableLayoutPanel1 = new UCTableLayoutPanel();
            this.laTedadSatr = new UCLabel();
            this.labTedadSatr = new UCLabel();
            this.ucLabel1 = new UCLabel();
            this.labSumPriceAvamel = new UCLabel();
            this.ucLabel2 = new UCLabel();
            this.labSumMablagKhales = new UCLabel();
            ((ISupportInitialize)(this.dgv)).BeginInit();
            ((ISupportInitialize)(this.bndMojAnbarBazaryab)).BeginInit();
            this.gp.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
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
            // lblSearch
            // 
            this.lblSearch.Dock = DockStyle.Top;
            this.lblSearch.Name = "lblSearch";
            // 
            // dgv
            // 
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.Name = "dgv";
            // 
            // gp
            // 
            this.gp.Controls.Add(this.dgv);
            this.gp.Dock = DockStyle.Fill;
            this.gp.Name = "gp";
            // 
            // laTedadSatr
            // 
            this.laTedadSatr.Dock = DockStyle.Fill;
            this.laTedadSatr.Name = "laTedadSatr";
            this.laTedadSatr.Text = "تعداد سطر :";
            // 
            // labTedadSatr
            // 
            this.labTedadSatr.Dock = DockStyle.Fill;
            this.labTedadSatr.Name = "labTedadSatr";
            // 
            // ucLabel1
            // 
            this.ucLabel1.Dock = DockStyle.Fill;
            this.ucLabel1.Name = "ucLabel1";
            this.ucLabel1.Text = "جمع عوامل :";
            // 
            // labSumPriceAvamel
            // 
            this.labSumPriceAvamel.Dock = DockStyle.Fill;
            this.labSumPriceAvamel.Name = "labSumPriceAvamel";
            // 
            // ucLabel2
            // 
            this.ucLabel2.Dock = DockStyle.Fill;
            this.ucLabel2.Name = "ucLabel2";
            this.ucLabel2.Text = "مبلغ خالص :";
            // 
            // labSumMablagKhales
            // 
            this.labSumMablagKhales.Dock = DockStyle.Fill;
            this.labSumMablagKhales.Name = "labSumMablagKhales";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Controls.Add(this.laTedadSatr, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labTedadSatr, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucLabel1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labSumPriceAvamel, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucLabel2, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.labSumMablagKhales, 5, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Bottom;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Height = 30;
            // 
            // Browse_ForoushBTafkikMoien
            // 
            this.ClientSize = new Size(984, 561);
            this.Controls.Add(this.gp);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_ForoushBTafkikMoien";
            this.RightToLeft = RightToLeft.Yes;
            this.Load += this.Browse_ForoushBTafkikMoien_Load;
            this.Shown += this.Browse_ForoushBTafkikMoien_Shown;
            ((ISupportInitialize)(this.dgv)).EndInit();
            ((ISupportInitialize)(this.bndMojAnbarBazaryab)).EndInit();
            this.gp.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion


        #region Dataset Fill

        /// <summary>
        /// Runs the query with the stored inputs and gives the result, in the order returned, to
        /// bndMojAnbarBazaryab; unlike the other browse forms, no sort spec is applied. Called from
        /// Load and again from DoInsert, and each call replaces the list the footer sums read.
        /// </summary>
        void fetch()
        {
            lstbndForoushBTafkikMoien = new Amin8BindingList<clsViewForoushBTafkikMoien>(clsReports.GetInstance.fnViewForoushBTafkikMoien(codeHesab, ListCodeGorouhKala, codeAnbar, azTarikh, taTarikh));
            bndMojAnbarBazaryab.DataSource = lstbndForoushBTafkikMoien;
        }


        #endregion

        #region filter(pass filter method to grid and define that you want to define onSort or onSearch)

        public Expression<Func<clsViewForoushBTafkikMoien, bool>> filterMethod(string propertyName, string filterString,
                                                                 FilterOperand filterOperand)
        {
            return null;
        }

        #endregion

        #region setGrid

        /// <summary>
        /// Defines the 18 columns, registers each in MatbakhColumnList, turns on the grid's sum row
        /// and binds the grid. Radif, KoodeKala, Onvan and TarikholdNegoo start hidden. Called once
        /// from Load, after fetch.
        /// </summary>
        private void setGrid()
        {


            // setting Columns
            gp = new NewUCGroupPanel();
            gp.Name = "gtr";

            ColCode_kf = new ClsColumnProperties
            {
                Name = "CodeKoodeKala",
                HeaderText = "کد فنی",
                ReadOnly = true,
                DataPropertyName = "CodeKoodeKala",
                width = 95,
                ToolTipText = "سرگروه",
                ColumnType_Enum = enColumnType.NumericColumn,
            };

            ColType_Code = new ClsColumnProperties
            {
                Name = "TypeCode",
                HeaderText = "نوع کالا",
                ReadOnly = true,
                DataPropertyName = "TypeCode",
                width = 85,
                ToolTipText = "سرگروه",
                ColumnType_Enum = enColumnType.TextColumn,
            };

            ColGroupName = new ClsColumnProperties
            {
                Name = "NameGorouhKala",
                HeaderText = "گروه کالا",
                ReadOnly = true,
                DataPropertyName = "NameGorouhKala",
                width = 120,
                ToolTipText = "سرگروه",
                ColumnType_Enum = enColumnType.TextColumn,
            };

            ColCode_cala = new ClsColumnProperties
            {
                Name = "Codecala",
                HeaderText = "کد کالا",
                ReadOnly = true,
                DataPropertyName = "Codecala",
                width = 95,
                ToolTipText = "م.ک.ک",
                ColumnType_Enum = enColumnType.NumericColumn,
            };

            ColName = new ClsColumnProperties
            {
                Name = "NameKala",
                HeaderText = "نام کالا",
                ReadOnly = true,
                DataPropertyName = "NameKala",
                width = 150,
                ToolTipText = "نام کالا",
                ColumnType_Enum = enColumnType.TextColumn,
            };

            ColFanni = new ClsColumnProperties
            {
                Name = "KoodeKala",
                HeaderText = "فنی",
                ReadOnly = true,
                DataPropertyName = "KoodeKala",
                width = 80,
                ToolTipText = "فنی",
                ColumnType_Enum = enColumnType.NumericColumn,
                Visible_fld = false,
            };


            // TedadTotal and BasteTotal use the currency column type but are shown without
            // thousands separators.
            ColTedadTotal = new ClsColumnProperties
            {
                Name = "TedadTotal",
                HeaderText = "تعداد",
                ReadOnly = true,
                DataPropertyName = "TedadTotal",
                width = 80,
                ToolTipText = "تعداد",
                ColumnType_Enum = enColumnType.CurrencyColumn,
                ThousandsSeperator_FLD = false
            };

            ColBasteTotal = new ClsColumnProperties
            {
                Name = "BasteTotal",
                HeaderText = "بسته",
                ReadOnly = true,
                DataPropertyName = "BasteTotal",
                width = 70,
                ToolTipText = "بسته",
                ColumnType_Enum = enColumnType.CurrencyColumn,
                ThousandsSeperator_FLD = false
            };

            ColVahed = new ClsColumnProperties
            {
                Name = "NameVahed",
                HeaderText = "واحد",
                ReadOnly = true,
                DataPropertyName = "NameVahed",
                width = 100,
                ToolTipText = "واحد",
                ColumnType_Enum = enColumnType.TextColumn,
            };


            ColMablagKhales = new ClsColumnProperties
            {
                Name = "MablaghKhaleesFakharbTotal",
                HeaderText = "مبلغ خالص",
                ReadOnly = true,
                DataPropertyName = "MablaghKhaleesFakharbTotal",
                width = 100,
                ToolTipText = "مبلغ خالص",
                ColumnType_Enum = enColumnType.CurrencyColumn,
            };

            ColMablagTotal = new ClsColumnProperties
            {
                Name = "MablagTotal",
                HeaderText = "مبلغ",
                ReadOnly = true,
                DataPropertyName = "MablagTotal",
                width = 100,
                ToolTipText = "مبلغ",
                ColumnType_Enum = enColumnType.CurrencyColumn,
            };

            ColTakhfifTotal = new ClsColumnProperties
            {
                Name = "TakhfifTotal",
                HeaderText = "تخفیف",
                ReadOnly = true,
                DataPropertyName = "TakhfifTotal",
                width = 95,
                ToolTipText = "تخفیف",
                ColumnType_Enum = enColumnType.CurrencyColumn,
            };

            ColTakhfifHFTotal = new ClsColumnProperties
            {
                Name = "TakhfifHFTotal",
                HeaderText = "تخفیف سود فروش",
                ReadOnly = true,
                DataPropertyName = "TakhfifHFTotal",
                width = 95,
                ToolTipText = "تخفیف",
                ColumnType_Enum = enColumnType.CurrencyColumn,
            };

            ColDarsadTakhfif = new ClsColumnProperties
            {
                Name = "DarsadTakhfif",
                HeaderText = "درصد تخفیف",
                ReadOnly = true,
                DataPropertyName = "DarsadTakhfif",
                width = 80,
                ToolTipText = "درصد تخفیف",
                ColumnType_Enum = enColumnType.CurrencyColumn,
            };

            ColSumPriceAvamel = new ClsColumnProperties
            {
                Name = "SumPriceAvamel",
                HeaderText = "جمع عوامل",
                ReadOnly = true,
                DataPropertyName = "SumPriceAvamel",
                width = 80,
                ToolTipText = "جمع عوامل",
                ColumnType_Enum = enColumnType.CurrencyColumn,
            };

            // Radif is hidden, yet its column index is the first value DoPrint passes to the
            // report.
            ColRadif = new ClsColumnProperties
            {
                Name = "Radif",
                HeaderText = "ردیف",
                ReadOnly = true,
                DataPropertyName = "Radif",
                width = 80,
                ToolTipText = "ردیف",
                ColumnType_Enum = enColumnType.NumericColumn,
                Visible_fld = false,
            };

            // Kept only in a local variable, unlike the other columns, but still added to the grid
            // and to MatbakhColumnList below.
            ClsColumnProperties ColOnvan1 = new ClsColumnProperties
            {
                Name = "TarikholdNegoo",
                HeaderText = "تاریخ لغو",
                ReadOnly = true,
                DataPropertyName = "TarikholdNegoo",
                width = 100,
                ToolTipText = "تاریخ لغو",
                ColumnType_Enum = enColumnType.PersianDateColumn,
                Visible_fld = false,
            };

            ColOnvan = new ClsColumnProperties
            {
                Name = "Onvan",
                HeaderText = "عنوان",
                ReadOnly = true,
                DataPropertyName = "Onvan",
                width = 300,
                ToolTipText = "عنوان",
                ColumnType_Enum = enColumnType.TextColumn,
                Visible_fld = false,
            };

            // Grid Properties
            dgv.Columns.AddRange(new DataGridViewColumn[]
                                     {
                                         ColRadif.Column,
                                         ColMablagKhales.Column,
                                         ColCode_kf.Column,
                                         ColType_Code.Column,
                                         ColGroupName.Column,
                                         ColCode_cala.Column,
                                         ColName.Column,
                                         ColVahed.Column,
                                         ColFanni.Column,
                                         ColTedadTotal.Column,
                                         ColBasteTotal.Column,
                                         ColMablagTotal.Column,
                                         ColTakhfifTotal.Column,
                                         ColTakhfifHFTotal.Column,
                                         ColDarsadTakhfif.Column,
                                         ColSumPriceAvamel.Column,
                                         ColOnvan.Column,
                                         ColOnvan1.Column
                                     });
            // Radif is first and MablaghKhaleesFakharbTotal second in column order; DoHome and
            // DoEnd pick the first and last visible columns, so the hidden Radif column is passed
            // over.
            dgv.MatbakhColumnList.Add(ColRadif);
            dgv.MatbakhColumnList.Add(ColMablagKhales);
            dgv.MatbakhColumnList.Add(ColCode_kf);
            dgv.MatbakhColumnList.Add(ColType_Code);
            dgv.MatbakhColumnList.Add(ColGroupName);
            dgv.MatbakhColumnList.Add(ColCode_cala);
            dgv.MatbakhColumnList.Add(ColName);
            dgv.MatbakhColumnList.Add(ColFanni);
            dgv.MatbakhColumnList.Add(ColTedadTotal);
            dgv.MatbakhColumnList.Add(ColBasteTotal);
            dgv.MatbakhColumnList.Add(ColVahed);
            dgv.MatbakhColumnList.Add(ColMablagTotal);
            dgv.MatbakhColumnList.Add(ColTakhfifTotal);
            dgv.MatbakhColumnList.Add(ColTakhfifHFTotal);
            dgv.MatbakhColumnList.Add(ColDarsadTakhfif);
            dgv.MatbakhColumnList.Add(ColSumPriceAvamel);
            dgv.MatbakhColumnList.Add(ColOnvan);
            dgv.MatbakhColumnList.Add(ColOnvan1);
            dgv.ColumnHeadersHeight = 45;  
            // The sum row is turned on and ShowTenRecord off; dgv_OnListChanged, attached below
            // after the data source, keeps the footer labels in step with the grid's CalculateSum
            // calls.
            dgv.showSumRow = true;
            dgv.ShowTenRecord = false;

            // Bind DataSource At the End
            dgv.DataSource = bndMojAnbarBazaryab;
            dgv.AutoGenerateColumns = false;
            dgv.OnListChanged += dgv_OnListChanged;
        }

        #endregion


        #region Key/Methods Methods

        /// <summary>
        /// Registers two print tabs under "PM": the first holds the DoPrint buttons told apart by a
        /// bool Tag, the second the F2 and AltF2 shortcuts. Sort, search and navigation (CtrlA,
        /// CtrlSaMad, Esc) follow. Method names given here have to match the cases in
        /// amin8BubbleBar1_ButtonClick.
        /// </summary>
        void DefineKey()
        {
            #region AddMenuMethodProperties

            // Define Print Menu
            ClsMethodPropertiesCollection ls = Amin8BubbleBar.AddMainTab("PM", "تهیه گزارش");
            ls.AddPropertyAndMethods(dgv, "DoPrint");

            ls.EnStdMethod = enStdMethod.Print;
            ls.CheckCorrectOperation_BeforeRun = true;

            ls.btn(Print_32, "📘مشاهده گزارش", "DoPrint", true).Tag = false;
            ls.btn(Preview_32, "📗پیش نمایش گزارش", "DoPrint", true).Tag = true;
            ls.style(eButtonStyle.ImageAndText);



            // Define Print Menu
            ls = Amin8BubbleBar.AddMainTab("PM", "تهیه گزارش");

            ls.EnStdMethod = enStdMethod.Print;
            ls.CheckCorrectOperation_BeforeRun = true;

            // F2 runs DoPrintF2 (direct print) and AltF2 runs DoPrintPreviesF2 (preview).
            ls.btnSF2(Print_32, "📘مشاهده گزارش", EnumShortcutKeyStyle.F2, "DoPrintF2", true);
            ls.btnSF2(Preview_32, "📗پیش نمایش گزارش", EnumShortcutKeyStyle.AltF2, "DoPrintPreviesF2",
                      true);
            ls.style(eButtonStyle.ImageAndText);


            #region Sort Method

            // Sort and Search Property All together
            ls = Amin8BubbleBar.AddRTab(clsDefaultRibbonTab.View);
            ls.AddPropertyAndMethods(dgv, "DoSort|DoSearch");
            ls.sglbtn(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.sort77 :
                      FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2010 ? Properties.Resources.sort1 :
                      Properties.Resources.sort16, "مرتب سازی", "DoSort");
            ls.EnStdMethod = enStdMethod.setFilterColumn; // For Filter Grid 
            ls.ColumnHeader_lsColumnSearchProperties_NOT_SORT = true;
            ls.style(eButtonStyle.ImageAndText);

            #endregion

            #region Navigation Method

            // Search Method Rib
            ls = Amin8BubbleBar.AddRTab(clsDefaultRibbonTab.View);
            ls.sglbtn(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.search77 :
                      FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2010 ? Properties.Resources.Search1 :
                      Properties.Resources.search16, "جستجو", "DoSearch");
            ls.style(eButtonStyle.ImageAndText);
            // Navigation Method

            ls = Amin8BubbleBar.AddRTab(clsDefaultRibbonTab.View);
            ls.sglbtnSF2(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.Begin777 : Properties.Resources.Back1, "اول",
                         EnumShortcutKeyStyle.CtrlA, "DoHome");
            ls.sglbtnSF2(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.End777 : Properties.Resources.Forward1, "آخر",
                         EnumShortcutKeyStyle.CtrlSaMad, "DoEnd");

            ls.sglbtnSF2(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.exit77 :
                         FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2010 ? Properties.Resources.exit1 :
                         Properties.Resources.exit16, 
                         "خروج", EnumShortcutKeyStyle.Esc, "DoExit");
            ls.style(eButtonStyle.ImageAndText);

            #endregion
           
            #endregion
        }


        /// <summary>
        /// Direct-print route, used by F2 and by the DoPrint button whose Tag is not true.
        /// </summary>
        private void DoPrintF2()
        { 
          DoPrint(false);
        }

        /// <summary>
        /// Preview route, used by AltF2 and by the DoPrint button whose Tag is true.
        /// </summary>
        private void DoPrintPreviesF2()
        {
            DoPrint(true);
        }

        /// <summary>
        /// Needs at least one row. The report receives the index of the Radif column, the grid's
        /// ShowExtraRow, a CurrencyManager from the grid's BindingContext only when summed columns
        /// exist, the filter text built below, nameHesab, the group names, nameAnbar and the two
        /// dates.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            if (dgv.RowCount <= 0)return;
            List<decimal> lstStr = ListCodeGorouhKala;
            string code = string.Empty;
            // Each group code is followed by a comma, and the group name comes after a slash:
            // codes 10 and 25 with nameGorouhKala "G" give "10,25,/G". An empty code list gives
            // just "/G".
            for (int i = 0; i < lstStr.Count; i++)
            {
                code += lstStr[i] + ",";
            }
            string StrFilter = code + "/" + nameGorouhKala;
            // One name per code, in the same order as the codes, from
            // fnSelect_NameGorouhKala(code, false, null).
            List<string> ListNameKala = ListCodeGorouhKala.Select(d =>
                                          clsCodClsGorouhKala.GetInstance.fnSelect_NameGorouhKala(d, false, null)).ToList();
            Browse_Report_ForoushBTafkikMoien prnt = new Browse_Report_ForoushBTafkikMoien(pEnSetrr, pCurrentUser, dgv.Columns.IndexOf(ColRadif.Column), dgv.ShowExtraRow, (dgv.ColumnsToBeSummedCollection.Count == 0) ? null : (CurrencyManager)dgv.BindingContext[dgv.DataSource, dgv.DataMember], dgv, StrFilter,
            nameHesab,
            ListNameKala,
            nameAnbar, azTarikh,
            taTarikh);
           
            // Preview is set before prnt is called.
            prnt.Preview = Preview;
            prnt.prnt();

        }

        /// Exit void
        ///
        void DoExit()
        {
            // While a cell or the form is in edit mode, Exit does nothing at all; otherwise
            // AccessToControl runs after a preview and the form closes.
            if (dgv.IsCurrentCellInEditMode || IsInEditMode)
                return;
            if (pEnVaziatEmal == enVaziatEmal.DidPreview)
                AccessToControl();

            pEnVaziatEmal = enVaziatEmal.Exit;
            Close();
        }

        /// home void
        ///
        void DoHome()
        {
            if (dgv.IsCurrentCellInEditMode || IsInEditMode)
                return;
            if (dgv.CurrentCell == null) return;
            if (dgv.RowCount <= 0) return;
            // First row, at the visible column that starts the row visually: the last visible one
            // when ReverseColumnPosition is set, otherwise the first. Nothing happens when no cell
            // is current, even if rows exist.
            dgv.CurrentCell = dgv[
                (ReverseColumnPosition) ? dgv.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None).Index : dgv.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index, 0];
        }

        /// end void
        ///
        void DoEnd()
        {
            if (dgv.IsCurrentCellInEditMode || IsInEditMode)
                return;
            if (dgv.CurrentCell == null) return;
            if (dgv.RowCount <= 0) return;
            // Last row, at the visible column that ends the row visually, mirroring DoHome.
            dgv.CurrentCell = dgv[
                (ReverseColumnPosition) ? dgv.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index : dgv.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None).Index,
                dgv.RowCount - 1];
        }
        
        /// Sort void
        ///
        void DoSort()
        {
            if (dgv.IsCurrentCellInEditMode || IsInEditMode)
                return;
            dgv.DoSort();
        }

        /// Search void
        ///
        void DoSearch()
        {
            if (dgv.IsCurrentCellInEditMode || IsInEditMode)
                return;
            dgv.DoSearch();
        }

        /// Select void
        ///
        void DoSelectAll()
        {
            // Selecting all and clearing all both need CanEdit permission on pEnSetrr and no edit
            // in progress.
            if (!pCurrentUser.CheckPermission_2Param(pEnSetrr.ToString(), EnPermissionTypes.CanEdit))
                return;
            if (dgv.IsCurrentCellInEditMode || IsInEditMode)
                return;

            dgv.SelectAllRowMethod();

        }

        /// SelectClearAll void
        ///
        void DoUnSelectAll()
        {
            if (!pCurrentUser.CheckPermission_2Param(pEnSetrr.ToString(), EnPermissionTypes.CanEdit))
                return;
            if (dgv.IsCurrentCellInEditMode || IsInEditMode)
                return;

            dgv.UnSelectAllRowMethod();

        }

        /// Insert void
        ///
        void DoInsert()
        {
            // Needs CanInsert permission and no edit in progress; ThisRowHelper gets a fresh
            // helper from ControlerHelper.fnNew, the query runs again through fetch, and RowFill
            // fills the row.
            if (!pCurrentUser.CheckPermission_2Param(pEnSetrr.ToString(), EnPermissionTypes.CanInsert))
                return;
            if (dgv.IsCurrentCellInEditMode || IsInEditMode)
                return;
            ThisRowHelper = ControlerHelper.fnNew();
            fetch();
            RowFill();
        }

        /// <summary>
        /// fetch runs before setGrid, so the grid is bound to a BindingSource that already holds
        /// the query result. When a row helper exists it is cleared and refilled. DefineColumnSum
        /// and then DefineKey run once the columns exist.
        /// </summary>
        private void Browse_ForoushBTafkikMoien_Load(object sender, EventArgs e)
        {
            fetch();
            if (ThisRowHelper != null)
            {
                ThisRowHelper.Clear();
                RowFill();
            }
            setGrid();
            DefineColumnSum();
           
            DefineKey();
            ListErrorForThisClass = new List<ErrorCheck>();
        }

        private void Browse_ForoushBTafkikMoien_Shown(object sender, EventArgs e)
        {
        }

        #endregion

        #region ShowEctraRow

        /// <summary>
        /// Acts only on the CalculateSum call. The count is dgv.RowCount, and both totals are
        /// summed over the whole bound list rather than over grid cells. The "#,##" pattern groups
        /// thousands, so 1234567 shows as 1,234,567 where the culture's group separator is a comma,
        /// while a total of 0 gives an empty label, because the pattern prints no digit for zero.
        /// </summary>
        private void dgv_OnListChanged(EnGridSummaryCall CallAs)
        {
            if (CallAs == EnGridSummaryCall.CalculateSum)
            {
                labTedadSatr.Text = dgv.RowCount.ToString();
                labSumPriceAvamel.Text = lstbndForoushBTafkikMoien.Sum(z => z.SumPriceAvamel).ToString("#,##");
                labSumMablagKhales.Text = lstbndForoushBTafkikMoien.Sum(z => z.MablaghKhaleesFakharbTotal).ToString("#,##");
            }
        }

        #endregion


        #region Button Click

        /// <summary>
        /// Tag-less items are ignored. DoPrint with a boolean true Tag goes to DoPrintPreviesF2,
        /// otherwise to DoPrintF2; the F2 shortcut names reach those same methods directly.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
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
                case "DoSelectAll":
                    DoSelectAll();
                    break;
                case "DoUnSelectAll":
                    DoUnSelectAll();
                    break;
                case "DoPrint":
                    if (ls1.Tag is bool && (bool)ls1.Tag)
                        DoPrintPreviesF2();
                    else
                        DoPrintF2();
                    break;
                case "DoPrintF2":
                    DoPrintF2();
                    break;
                case "DoPrintPreviesF2":
                    DoPrintPreviesF2();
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
                default:
                    ShowMessageMethodProperties(ls1);
                    break;
            }

        }


        #endregion
    }
}
