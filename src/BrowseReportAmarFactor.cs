/*
 * Lists invoice statistics for one store, account and level, and can print or preview that list.
 * The constructor stores the report's parameters. When the form is shown, SetGrid registers the
 * column settings and fatch loads the matching rows of viewReportAmarFactor straight into the
 * grid. The two print buttons on the bubble bar call DoPrint, which warns and stops when the grid
 * is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using static Elsanex.clsPublicFunction;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    public class BrowseReportAmarFactor : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        public UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        public UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnPrintF4;
        private DevComponents.DotNetBar.BubbleButton mbtnPrintF4Ctrl;
        private DevComponents.DotNetBar.BubbleButton mbtnShowChec;
        private Amin8DataGridView dataGridView1;
        private UserControls.UCLabel laSearchTedadFactor;
        private UserControls.UCLabel labSumTedadFactor;
        private UserControls.UCLabel labSumPrice;
        private UserControls.UCLabel laSearchJamTedadFactor;
        private UserControls.UCLabel labSumTakhfif;
        private UserControls.UCLabel laSearchJamTakhfif;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCLabel amin8Label1;
        private UserControls.UCLabel LabSumMablagFac;
        private ClsColumnProperties ColPro__code_kf;
        private long codeHesab;
        private string OnvanHesab;
        private int codeAnbar;
        private string nameAnbar;
        private string AzTarikh;
        private string TaTarikh;
        private string codeLevelAfloat;
        private string TitleLevelAfloat;
        private DataTable dtTitle;


        /// <summary>
        /// Of the stored values, only codeAnbar, codeHesab and codeLevelAfloat take part in the
        /// query in fatch. None of them is read until the form is shown.
        /// </summary>
        public BrowseReportAmarFactor(user pCurrentUser, EnSetrr pESetrr, long codeHesab, string OnvanHesab,
                                      int codeAnbar, string nameAnbar, string AzTarikh, string TaTarikh,
                                      string codeLevelAfloat, string TitleLevelAfloat, DataTable dtTitle)
        {
            InitializeComponent();
            this.codeHesab = codeHesab;
            this.OnvanHesab = OnvanHesab;
            this.codeAnbar = codeAnbar;
            this.nameAnbar = nameAnbar;
            this.AzTarikh = AzTarikh;
            this.TaTarikh = TaTarikh;
            this.codeLevelAfloat = codeLevelAfloat;
            this.TitleLevelAfloat = TitleLevelAfloat;
            this.dtTitle = dtTitle;
        }

        /// <summary>
        /// After fatch, this holds the same list object the grid is bound to.
        /// </summary>
        List<viewReportAmarFactor> ListRepAmarFactor;
        clsPublicFunction.clsKeys objKey;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.lblSearch = new UserControls.UCLabel();
            this.dataGridView1 = new Amin8DataGridView();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.laSearchTedadFactor = new UserControls.UCLabel();
            this.labSumTedadFactor = new UserControls.UCLabel();
            this.laSearchJamTedadFactor = new UserControls.UCLabel();
            this.labSumPrice = new UserControls.UCLabel();
            this.laSearchJamTakhfif = new UserControls.UCLabel();
            this.labSumTakhfif = new UserControls.UCLabel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.LabSumMablagFac = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnPrintF4 = new DevComponents.DotNetBar.BubbleButton();
            this.mbtnPrintF4Ctrl = new DevComponents.DotNetBar.BubbleButton();
            this.mbtnShowChec = new DevComponents.DotNetBar.BubbleButton();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Visible = false;

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;

            this.laSearchTedadFactor.Name = "laSearchTedadFactor";
            this.labSumTedadFactor.Name = "labSumTedadFactor";
            this.laSearchJamTedadFactor.Name = "laSearchJamTedadFactor";
            this.labSumPrice.Name = "labSumPrice";
            this.laSearchJamTakhfif.Name = "laSearchJamTakhfif";
            this.labSumTakhfif.Name = "labSumTakhfif";
            this.amin8Label1.Name = "amin8Label1";
            this.LabSumMablagFac.Name = "LabSumMablagFac";

            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.Dock = DockStyle.Bottom;
            this.amin8TableLayoutPanel1.ColumnCount = 8;
            this.amin8TableLayoutPanel1.RowCount = 1;
            this.amin8TableLayoutPanel1.Controls.Add(this.laSearchTedadFactor, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.labSumTedadFactor, 1, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.laSearchJamTedadFactor, 2, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.labSumPrice, 3, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.laSearchJamTakhfif, 4, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.labSumTakhfif, 5, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label1, 6, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.LabSumMablagFac, 7, 0);

            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.lblSearch);
            this.newAmin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8TableLayoutPanel1);

            this.mbtnPrintF4.Name = "mbtnPrintF4";
            this.mbtnPrintF4Ctrl.Name = "mbtnPrintF4Ctrl";
            this.mbtnShowChec.Name = "mbtnShowChec";

            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
                this.mbtnPrintF4,
                this.mbtnPrintF4Ctrl,
                this.mbtnShowChec});

            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;

            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseReportAmarFactor";
            this.Load += this.BrowseReportAmarFactor_Load;
            this.KeyDown += this.BrowseReportAmarFactor_KeyDown;
            this.Shown += this.BrowseReportAmarFactor_Shown;
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void BrowseReportAmarFactor_Load(object sender, EventArgs e)
        {
            Bindings();
        }
        private void BrowseReportAmarFactor_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// SetGrid runs before fatch so the column settings are in place before the data is bound.
        /// </summary>
        private void BrowseReportAmarFactor_Shown(object sender, EventArgs e)
        {
            SetGrid();
            fatch();
        }

        /// <summary>
        /// Dispatches on the clicked button's name: mbtnPrintF4 passes false to DoPrint and
        /// mbtnPrintF4Ctrl passes true.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case "mbtnPrintF4":
                    DoPrint(false);
                    break;
                case "mbtnPrintF4Ctrl":
                    DoPrint(true);
                    break;
                case "btnExit":
                    DoExit();
                    break;
                case "mbtnSelect":
                    DoSelect();
                    break;
                case "mbtnSelectAll":
                    DoSelectAll(true);
                    break;
                case "mbtnUnSelectAll":
                    DoUnSelectAll();
                    break;
                case "mbtnInsert":
                    DoInsert(true);
                    break;
                case "mbtnInsertAll":
                    DoInsert(false);
                    break;
                case "mbtnSort":
                    DoSort();
                    break;
                case "mbtnSearch":
                    DoSearch();
                    break;
                case "mbtnHome":
                    DoHome();
                    break;
                case "mbtnEnd":
                    DoEnd();
                    break;
            }
        }

        private void DoExit()
        {
            this.Close(); 
        }

        /// <summary>
        /// The Where is built on the data context's table, so the filter becomes part of the
        /// database query, and ToList runs that query once.
        /// </summary>
        private void fatch()
        {
            dataGridView1.SuspendLayout();
            var AmaliatChek = LinqDataBaseDataContext.CurrentContext.viewReportAmarFactor.Where(d => d.CodeAnbar == codeAnbar &&
                                                              d.CodeHesab == codeHesab &&
                                                              d.levelAfliat == codeLevelAfloat).ToList();

            ListRepAmarFactor = AmaliatChek; 
            // The grid is bound to the plain list, not through a BindingSource.
            dataGridView1.DataSource = AmaliatChek; 
            dataGridView1.ResumeLayout(); 
        }

        private void SetGrid()
        {
            // ColPro__code_kf is kept in a field; the other column settings exist only inside this
            // method.
            ClsColumnProperties ColPro_code = new ClsColumnProperties("kHesab", "کد حساب", 80);
            ColPro__code_kf = new ClsColumnProperties("kHesabftf", "کد حساب تفصیلی", 80);
            ClsColumnProperties ColPro__Caption_HesabF = new ClsColumnProperties("CaptionHesabT", "عنوان حساب تفصیلی", 200);
            ClsColumnProperties ColPro_Tarikh = new ClsColumnProperties("DateCheq", "تاریخ", 80);
            ClsColumnProperties ColPro_NoeFactor = new ClsColumnProperties("CaptionType", "نوع فاکتور", 100);
            ClsColumnProperties ColPro_NOCheqe = new ClsColumnProperties("No_Cheq", "شماره فاکتور", 80);
            ClsColumnProperties ColPro_Price = new ClsColumnProperties("Price", "مبلغ فاکتور", 100);
            ClsColumnProperties ColPro_TedadFac = new ClsColumnProperties("TedadFactor", "تعداد فاکتور", 80);

            // Account codes are zero-padded to 14 digits, so 123 shows as 00000000000123.
            ColPro_code.CadStyle.Format = "00000000000000";
            // Prices use the current culture's currency format.
            ColPro_Price.CadStyle.Format = "c";
            // With '######', a count of 0 shows as an empty cell and 12 shows as 12.
            ColPro_TedadFac.CadStyle.Format = "######";


            dataGridView1.CadColumn = ColPro_code;
            dataGridView1.CadColumn = ColPro__code_kf;
            dataGridView1.CadColumn = ColPro__Caption_HesabF;
            dataGridView1.CadColumn = ColPro_Tarikh;
            dataGridView1.CadColumn = ColPro_NoeFactor;
            dataGridView1.CadColumn = ColPro_NOCheqe;
            dataGridView1.CadColumn = ColPro_Price;
            dataGridView1.CadColumn = ColPro_TedadFac;
        }

        private void Bindings()
        {
        }
        private void DoSearch()
        {
            
        }

        private void DoSort()
        {
            
        }

        private void DoEnd()
        {
            dataGridView1.Focus();
        }

        private void DoHome()
        {
        }

        /// <summary>
        /// Preview is passed through to PrintDt, and the print width of each visible column comes
        /// from its width in the grid.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            // This counts grid rows, so an empty query result stops here with a warning.
            if (dataGridView1.Rows.Count == 0)
            {
                Msg.Warning ("مشخصات رکوردی جهت نمایش وجود ندارد"); 
                return;
            }
            // the rows as the grid shows them, at its columns' widths, as the sibling invoice reports print
            var shown = dataGridView1.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex);
            DataBaseControlers.Class_All.PrintDt(dataGridView1.ToDataTable(), shown.Select(c => c.Width).ToList(), false, this.Text, "", false, Preview, false, "L", "mrLetter");
        }

        private void DoSelect()
        {
        }

        private void DoSelectAll(bool p)
        {
        }

        private void DoUnSelectAll()
        {
        }

        private void DoInsert(bool p)
        {
        }
    }
}
