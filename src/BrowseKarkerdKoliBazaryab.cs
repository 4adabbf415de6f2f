/*
 * Builds a read-only report form that fetches one summary view from the facade in its constructor,
 * binds it to a grid and writes its totals into labels. The constructor copies the filter
 * arguments into fields and runs the query. It then calls Fetch to bind the view and fill the
 * labels, builds seven column-property objects, and calls SetGrid to add the matching grid
 * columns. Fetch and SetGrid both wrap their UI work in a delegate that runs on the grid's owning
 * thread. Toolbar buttons reach the action methods through one switch on the button name, and
 * DefineKey maps keyboard shortcuts onto the same methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Microsoft.Win32;
using System.Linq.Expressions;
using System.Reflection;
using System.Drawing.Printing;

using DataBaseControlers;
using Utilities;
namespace Elsanex
{
    public class BrowseKarkerdKoliBazaryab : Amin8Form
    {

        /// <summary>
        /// Passed as the text argument of the facade query; no code in this form assigns it after
        /// its initializer.
        /// </summary>
        string txt = "";
        string azTarikh;
        string taTarikh;
        long codeHesab;
        int codeGorouhKala;
        /// <summary>
        /// The initial empty list and the three new ViewLevelAfloat values below are replaced by
        /// the constructor's arguments before anything reads them.
        /// </summary>
        List<decimal> ListKala = new List<decimal>();
        ViewLevelAfloat VLevelAfloat1 = new ViewLevelAfloat();
        ViewLevelAfloat VLevelAfloat2 = new ViewLevelAfloat();
        ViewLevelAfloat VLevelAfloat3 = new ViewLevelAfloat();
        DataTable DtSelected;
        ViewKarkerdKoliBazaryab VFM;
        /// <summary>
        /// Column descriptions for the grid, one per view property, built at the end of the
        /// constructor and read in order by SetGrid.
        /// </summary>
        ClsColumnProperties ColPro__Code_Visitor;
        ClsColumnProperties ColPro__Name_Visitor;
        ClsColumnProperties ColPro__SumMablagForosh;
        ClsColumnProperties ColPro__SumMablagBForosh;
        ClsColumnProperties ColPro__SumMablagTakhfifForosh;
        ClsColumnProperties ColPro__SumMablagTakhfifBForosh;
        ClsColumnProperties ColPro__KhalesMablagForosh;

        private System.ComponentModel.IContainer components;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel lblSumTakhfif;
        private UserControls.UCLabel laTakhfif;
        private UserControls.UCLabel labSumTedad;
        private UserControls.UCLabel laSumTedad;
        private UserControls.UCLabel laMablag;
        private UserControls.UCLabel labSumFactor;
        private UserControls.UCLabel laSumBaste;
        private UserControls.UCLabel labSumBaste;
        public UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCLabel labTakhfifatForosh;
        private UserControls.UCLabel amin8Label2;
        private UserControls.UCLabel amin8Label5;
        private UserControls.UCLabel labForosh;
        private UserControls.UCLabel amin8Label7;
        private UserControls.UCLabel labJamTedad;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        public UserControls.UCLabel amin8Label9;
        private Amin8BubbleBar amin8BubbleBar2;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab2;
        private UserControls.UCLabel labKhalesForosh;
        private UserControls.UCLabel amin8Label14;
        private UserControls.UCLabel labJamTakhfifatBargashti;
        private UserControls.UCLabel amin8Label12;
        private UserControls.UCLabel labBargashti;
        private UserControls.UCLabel amin8Label10;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Amin8DataGridView dataGridView1;

        /// <summary>
        /// Stores the date range, account code, goods group, goods list, three level selections and
        /// selected-rows table in fields, and forwards them to the facade query together with
        /// isBargasht, which is null when omitted.
        /// </summary>
        public BrowseKarkerdKoliBazaryab(user pCurrentUser, EnSetrr pEsetrr, string pazTarikh, string ptaTarikh, long pcodeHesab, string NameHesab, int pcodeGorouhKala, string NameGorouhKala, List<decimal> ListKala, ViewLevelAfloat pVLevelAfloat1, ViewLevelAfloat pVLevelAfloat2, ViewLevelAfloat pVLevelAfloat3, DataTable pDtSelected, bool? isBargasht = null)
            : base(pEsetrr, pCurrentUser)
        {
            InitializeComponent();

            this.azTarikh = pazTarikh;
            this.taTarikh = ptaTarikh;
            this.codeHesab = pcodeHesab;
            this.codeGorouhKala = pcodeGorouhKala;

            this.ListKala = ListKala;

            this.VLevelAfloat1 = pVLevelAfloat1;
            this.VLevelAfloat2 = pVLevelAfloat2;
            this.VLevelAfloat3 = pVLevelAfloat3;

            this.DtSelected = pDtSelected;

            this.Text = "گزارش باربرگ/فروش کالا"
              + "به تفکیک کاربر و باربری";

            // Joins the captions of the three levels with " + ", so levels captioned A, B and C
            // display as "A + B + C".
            this.amin8Label5.Text = AFloatTools.GetCaption(VLevelAfloat1) + " + " +
                AFloatTools.GetCaption(VLevelAfloat2) + " + " +
                AFloatTools.GetCaption(VLevelAfloat3) ;


            // The query runs only here; the result is kept in VFM, and later Fetch calls rebind
            // this same object instead of querying again.
            this.VFM = Facade.Method.F_BargashtForosh.F_BargashtForoshReports.SelectFormKarkerdKoli(azTarikh, taTarikh, txt, codeHesab, codeGorouhKala, ListKala,
                                                                      VLevelAfloat1, VLevelAfloat2, VLevelAfloat3, DtSelected, isBargasht);
            // Fetch runs before the column properties exist and before SetGrid adds columns, so
            // the grid receives its data source first and its column definitions afterwards.
            Fetch();


            // Each property object names the VFM property its column shows, its header and its
            // format. The five amount columns use currency format and width 150, Code_Visitor uses
            // numeric format, and every column is read-only.
            ColPro__Code_Visitor = new ClsColumnProperties();
            ColPro__Code_Visitor.PropertyName = "Code_Visitor";
            ColPro__Code_Visitor.HeaderText = "کد پورسانت";
            ColPro__Code_Visitor.FormatType = FormatStyle.NumericFormat;
            ColPro__Code_Visitor.SpecialType = SpecialTypes.ReadOnly;

            ColPro__Name_Visitor = new ClsColumnProperties();
            ColPro__Name_Visitor.PropertyName = "Name_Visitor";
            ColPro__Name_Visitor.HeaderText = "نام پورسانت";
            ColPro__Name_Visitor.SpecialType = SpecialTypes.ReadOnly;

            ColPro__SumMablagForosh = new ClsColumnProperties();
            ColPro__SumMablagForosh.PropertyName = "SumMablagForosh";
            ColPro__SumMablagForosh.HeaderText = "جمع مبلغ فروش کالا";
            ColPro__SumMablagForosh.FormatType = FormatStyle.CurrencyFormat;
            ColPro__SumMablagForosh.CellWidth = 150;
            ColPro__SumMablagForosh.SpecialType = SpecialTypes.ReadOnly;


            ColPro__SumMablagBForosh = new ClsColumnProperties();
            ColPro__SumMablagBForosh.PropertyName = "SumMablagBForosh";
            ColPro__SumMablagBForosh.HeaderText = "جمع مبلغ بازگشتی کالا";
            ColPro__SumMablagBForosh.FormatType = FormatStyle.CurrencyFormat;
            ColPro__SumMablagBForosh.CellWidth = 150;
            ColPro__SumMablagBForosh.SpecialType = SpecialTypes.ReadOnly;


            ColPro__SumMablagTakhfifForosh = new ClsColumnProperties();
            ColPro__SumMablagTakhfifForosh.PropertyName = "SumMablagTakhfifForosh";
            ColPro__SumMablagTakhfifForosh.HeaderText = "جمع تخفیفات فروش کالا";
            ColPro__SumMablagTakhfifForosh.FormatType = FormatStyle.CurrencyFormat;
            ColPro__SumMablagTakhfifForosh.CellWidth = 150;
            ColPro__SumMablagTakhfifForosh.SpecialType = SpecialTypes.ReadOnly;


            ColPro__SumMablagTakhfifBForosh = new ClsColumnProperties();
            ColPro__SumMablagTakhfifBForosh.PropertyName = "SumMablagTakhfifBForosh";
            ColPro__SumMablagTakhfifBForosh.HeaderText = "جمع تخفیفات بازگشتی کالا";
            ColPro__SumMablagTakhfifBForosh.FormatType = FormatStyle.CurrencyFormat;
            ColPro__SumMablagTakhfifBForosh.CellWidth = 150;
            ColPro__SumMablagTakhfifBForosh.SpecialType = SpecialTypes.ReadOnly;


            ColPro__KhalesMablagForosh = new ClsColumnProperties();
            ColPro__KhalesMablagForosh.PropertyName = "KhalesMablagForosh";
            ColPro__KhalesMablagForosh.HeaderText = "خالص مبلغ فروش";
            ColPro__KhalesMablagForosh.FormatType = FormatStyle.CurrencyFormat;
            ColPro__KhalesMablagForosh.CellWidth = 150;
            ColPro__KhalesMablagForosh.SpecialType = SpecialTypes.ReadOnly;
            // Must follow the seven assignments above, since SetGrid calls GetColProperty on each
            // field and a field still null at that point would throw.
            SetGrid();


        }

        void DoExit()
        {
            Close();
        }

        void DoSelectAll()
        {

        }

        void DoInsert()
        {


        }

        void DoEnd()
        {

        }
        void DoHome()
        {

        }
        void DoSort()
        {
        }
        void DoSearch()
        {

        }
        void DoUnSelectAll()
        {

        }
        void Print(bool Preview)
        {

        }
        void DoPrintPreview()
        {
            Print(true);
        }
        void DoPrint()
        {
            Print(false);
        }

        /// <summary>
        /// Creates one ButtonX per shortcut, wires its Click to the matching action and adds it to
        /// Controls so it belongs to this form. Shift+Enter closes, Shift+F4 and Shift+F3 select
        /// and unselect all, F8 sorts, F7 searches and Ctrl+P opens the print preview.
        /// </summary>
        private void DefineKey()
        {
            ButtonX btn;

            btn = new ButtonX();
            // Shift plus Enter has no named Shortcut member, so the Keys flags are combined and
            // cast to Shortcut.
            btn.Shortcut = (Shortcut)(Keys.Shift | Keys.Enter);
            btn.Click += (oo, ee) => DoExit();
            Controls.Add(btn);

            btn = new ButtonX();
            btn.Shortcut = Shortcut.ShiftF4;
            btn.Click += (oo, ee) => DoSelectAll();
            Controls.Add(btn);

            btn = new ButtonX();
            btn.Shortcut = Shortcut.ShiftF3;
            btn.Click += (oo, ee) => DoUnSelectAll();
            Controls.Add(btn);

            btn = new ButtonX();
            btn.Shortcut = Shortcut.F8;
            btn.Click += (oo, ee) => DoSort();
            Controls.Add(btn);

            btn = new ButtonX();
            btn.Shortcut = Shortcut.F7;
            btn.Click += (oo, ee) => DoSearch();
            Controls.Add(btn);

            btn = new ButtonX();
            btn.Shortcut = Shortcut.CtrlP;
            btn.Click += (oo, ee) => DoPrintPreview();
            Controls.Add(btn);
        }

        /// <summary>
        /// All grid and label updates run in one delegate, through the grid's Invoke when called
        /// off the thread that owns the grid, so they happen together on that thread.
        /// </summary>
        void Fetch()
        {

            MethodInvoker update = delegate
            {
                dataGridView1.DataSource = VFM;

                labSumTedad.Text = Formatting.AFormatNumbers.NumberFormat(VFM.SumTedad, 0, 0);
                labSumBaste.Text = Formatting.AFormatNumbers.NumberFormat(VFM.SumMablagBazaryab, 0, 0);
                labSumFactor.Text = Formatting.AFormatNumbers.NumberFormat(VFM.SumFaktor, 0, 0);

                // Returns are shown with their discounts added: with SumMablagBForosh 800 and
                // SumMablagTakhfifBForosh 50 the label shows 850.
                labBargashti.Text = Formatting.AFormatNumbers.NumberFormat(VFM.SumMablagBForosh + VFM.SumMablagTakhfifBForosh, 0, 0);

                // Sales likewise add their discounts back, so 10000 in sales and 500 in discounts
                // display as 10500, while labTakhfifatForosh below shows the 500 alone.
                labForosh.Text = Formatting.AFormatNumbers.NumberFormat(VFM.SumMablagForosh + VFM.SumMablagTakhfifForosh, 0, 0);
                labTakhfifatForosh.Text = Formatting.AFormatNumbers.NumberFormat(VFM.SumMablagTakhfifForosh, 0, 0);

                // The only call here that passes 2 instead of 0 as the second argument, applied to
                // the average quantity.
                labJamTedad.Text = Formatting.AFormatNumbers.NumberFormat(VFM.AverageTedad, 2, 0);
                labJamTakhfifatBargashti.Text = Formatting.AFormatNumbers.NumberFormat(VFM.SumMablagTakhfifBForosh, 0, 0);



                // Net sales come from the view's own SumKhalesMablagForosh rather than from the
                // label values above.
                labKhalesForosh.Text = Formatting.AFormatNumbers.NumberFormat(VFM.SumKhalesMablagForosh, 0, 0);
                amin8Label14.Text = "خالص فروش کالا :";

            };
            // InvokeRequired is true when called from a thread other than the grid's creator;
            // Invoke then blocks until update has run on the UI thread, otherwise update runs
            // directly.
            if (dataGridView1.InvokeRequired)
                dataGridView1.Invoke(update);
            else
                update();
        }

        void SetGrid()
        {

            // Each Tag assignment is paired with the Add that follows, so while a column is being
            // added Tag holds that column's properties. After the delegate, Tag is left on
            // ColPro__KhalesMablagForosh, and the columns appear in the order added.
            MethodInvoker addColumns = delegate
            {

                dataGridView1.Tag = ColPro__Code_Visitor;
                dataGridView1.Columns.Add(ColPro__Code_Visitor.GetColProperty());

                dataGridView1.Tag = ColPro__Name_Visitor;
                dataGridView1.Columns.Add(ColPro__Name_Visitor.GetColProperty());

                dataGridView1.Tag = ColPro__SumMablagForosh;
                dataGridView1.Columns.Add(ColPro__SumMablagForosh.GetColProperty());

                dataGridView1.Tag = ColPro__SumMablagBForosh;
                dataGridView1.Columns.Add(ColPro__SumMablagBForosh.GetColProperty());

                dataGridView1.Tag = ColPro__SumMablagTakhfifForosh;
                dataGridView1.Columns.Add(ColPro__SumMablagTakhfifForosh.GetColProperty());

                dataGridView1.Tag = ColPro__SumMablagTakhfifBForosh;
                dataGridView1.Columns.Add(ColPro__SumMablagTakhfifBForosh.GetColProperty());

                dataGridView1.Tag = ColPro__KhalesMablagForosh;
                dataGridView1.Columns.Add(ColPro__KhalesMablagForosh.GetColProperty());

            };
            // Same thread check as in Fetch, so the seven columns are added on the thread that
            // owns the grid.
            if (dataGridView1.InvokeRequired)
                dataGridView1.Invoke(addColumns);
            else
                addColumns();


        }

        private void amin8BubbleBar2_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Dispatches on the Name of the clicked button as set in InitializeComponent; names
            // with no case fall to default and are ignored.
            switch (e.Button.Name)
            {
                case "btnExit":
                    DoExit();
                    break;
                case "btnFetch":
                    // Refreshes the grid and labels from the VFM already loaded, without a new
                    // query.
                    Fetch();
                    break;
                case "btnPrintPreview":
                    DoPrintPreview();
                    break;
                case "btnPrint":
                    DoPrint();
                    break;
                case "btnSelectAll":
                    DoSelectAll();
                    break;
                case "btnUnSelectAll":
                    DoUnSelectAll();
                    break;
                case "btnSort":
                    DoSort();
                    break;
                case "btnSearch":
                    DoSearch();
                    break;
                default:
                    break;
            }
        }

        private void BrowseKhalesKarkerdBazaryab_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the components container, which owns the BubbleBarTab and BindingSource created
        /// with it, then lets the base form release the rest.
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
        /// Docking is applied in reverse order of Controls.Add, so newAmin8GroupPanel1 takes the
        /// top first, tableLayoutPanel1 the bottom edge and amin8TableLayoutPanel1 the strip above
        /// it. The grid, added first with Fill, gets the remaining space, so changing the Add order
        /// changes the layout. The six toolbar buttons are created by name, and those names must
        /// match the cases in amin8BubbleBar2_ButtonClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.lblSumTakhfif = new UserControls.UCLabel();
            this.laTakhfif = new UserControls.UCLabel();
            this.labSumTedad = new UserControls.UCLabel();
            this.laSumTedad = new UserControls.UCLabel();
            this.laMablag = new UserControls.UCLabel();
            this.labSumFactor = new UserControls.UCLabel();
            this.laSumBaste = new UserControls.UCLabel();
            this.labSumBaste = new UserControls.UCLabel();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.labTakhfifatForosh = new UserControls.UCLabel();
            this.amin8Label2 = new UserControls.UCLabel();
            this.amin8Label5 = new UserControls.UCLabel();
            this.labForosh = new UserControls.UCLabel();
            this.amin8Label7 = new UserControls.UCLabel();
            this.labJamTedad = new UserControls.UCLabel();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.amin8Label9 = new UserControls.UCLabel();
            this.amin8BubbleBar2 = new Amin8BubbleBar();
            this.bubbleBarTab2 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.labKhalesForosh = new UserControls.UCLabel();
            this.amin8Label14 = new UserControls.UCLabel();
            this.labJamTakhfifatBargashti = new UserControls.UCLabel();
            this.amin8Label12 = new UserControls.UCLabel();
            this.labBargashti = new UserControls.UCLabel();
            this.amin8Label10 = new UserControls.UCLabel();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridView1 = new Amin8DataGridView();
            this.SuspendLayout();

            this.tableLayoutPanel1.Dock = DockStyle.Bottom;
            this.tableLayoutPanel1.Controls.Add(this.laSumTedad);
            this.tableLayoutPanel1.Controls.Add(this.labSumTedad);
            this.tableLayoutPanel1.Controls.Add(this.laMablag);
            this.tableLayoutPanel1.Controls.Add(this.labSumFactor);
            this.tableLayoutPanel1.Controls.Add(this.laSumBaste);
            this.tableLayoutPanel1.Controls.Add(this.labSumBaste);
            this.tableLayoutPanel1.Controls.Add(this.laTakhfif);
            this.tableLayoutPanel1.Controls.Add(this.lblSumTakhfif);

            this.amin8TableLayoutPanel1.Dock = DockStyle.Bottom;
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label5);
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label2);
            this.amin8TableLayoutPanel1.Controls.Add(this.labForosh);
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label7);
            this.amin8TableLayoutPanel1.Controls.Add(this.labTakhfifatForosh);
            this.amin8TableLayoutPanel1.Controls.Add(this.labJamTedad);
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label10);
            this.amin8TableLayoutPanel1.Controls.Add(this.labBargashti);
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label12);
            this.amin8TableLayoutPanel1.Controls.Add(this.labJamTakhfifatBargashti);
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label14);
            this.amin8TableLayoutPanel1.Controls.Add(this.labKhalesForosh);

            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.Dock = DockStyle.Top;

            foreach (string buttonName in new[] { "btnFetch", "btnPrintPreview", "btnPrint", "btnSort", "btnSearch", "btnExit" })
            {
                DevComponents.DotNetBar.BubbleButton button = new DevComponents.DotNetBar.BubbleButton();
                button.Name = buttonName;
                this.bubbleBarTab2.Buttons.Add(button);
            }
            this.amin8BubbleBar2.Tabs.Add(this.bubbleBarTab2);
            this.amin8BubbleBar2.Dock = DockStyle.Top;
            this.amin8BubbleBar2.ButtonClick += this.amin8BubbleBar2_ButtonClick;

            this.lblSearch.Dock = DockStyle.Top;
            this.amin8Label9.Dock = DockStyle.Top;

            this.newAmin8GroupPanel1.Dock = DockStyle.Top;
            this.newAmin8GroupPanel1.Controls.Add(this.amin8Label9);
            this.newAmin8GroupPanel1.Controls.Add(this.lblSearch);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8BubbleBar1);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8BubbleBar2);

            this.dataGridView1.Dock = DockStyle.Fill;

            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Shown += this.BrowseKhalesKarkerdBazaryab_Shown;
            this.ResumeLayout(false);
        }
    }
}
