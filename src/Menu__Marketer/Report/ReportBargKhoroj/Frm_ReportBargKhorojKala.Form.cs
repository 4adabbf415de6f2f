/*
 * Shows two grouped views of slip rows read from the ViewReportBargKhorojFactors view: rows are
 * kept by report ID and may be narrowed by visitor code, warehouse code and one level of the stuff
 * group tree. The remaining rows are summed twice, by stuff group, master and sort index into the
 * Kala grid, and by visitor and FactorRanandeCode into the Hesab grid. The constructor only stores
 * the filter values. On Load, and again on F5, fetch calls fetch_Kala to rebuild both bound lists,
 * hands them to the grids and refreshes the row counts, while each grid's OnListChanged handler
 * recomputes the totals under it. Key handlers move focus, select rows, print, and open the
 * invoice behind a selected row, which is found by searching the detail rows that fetch_Kala
 * keeps.
 */
namespace Elsanex.Menu__Marketer.Report.ReportBargKhoroj
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using DataBaseControlers;
    using DataBaseControlers.Class;
    using DataBaseControlers.Class.F_Factor.View;
    using LinqKit;
    using Utilities;

    public partial class Frm_ReportBargKhorojKala : Amin8Form
    {
        #region Designer Fields

        private IContainer components;
        private BindingSource bS_Kala;
        public UserControls.UCLabel lab_Search_Kala;
        private Panel panel1;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private SplitContainer splitContainer1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel LabCountKala;
        private UserControls.UCLabel laTedad;
        private UserControls.UCLabel LabSumWightKala;
        private UserControls.UCLabel amin8Label2;
        private UserControls.UCLabel amin8Label1;
        private UserControls.UCLabel LabSumTedadKala;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel1;
        private UserControls.UCLabel ucLabel2;
        private UserControls.UCLabel ucLabel5;
        private UserControls.UCLabel LabOnvanHesab;
        private BindingSource bS_Hesab;
        /// <summary>
        /// Kala grid, filled from AList_kala by fetch; its OnListChanged handler keeps
        /// LabSumBesteKala, LabSumTedadKala and LabCountKala current.
        /// </summary>
        private NewAmin8DataGridView dGView_Kala;
        /// <summary>
        /// Hesab grid, filled from AList_Hesab by fetch; its OnListChanged handler keeps
        /// LabSumBesteHesab, LabSumTedadHesab and LabCountHesab current.
        /// </summary>
        private NewAmin8DataGridView DGView_Hesab;
        /// <summary>
        /// Gets focus back, with the caret at the start and no text selected, after the invoice
        /// dialog opened by DoShowFactor closes.
        /// </summary>
        internal Amin8TextBox txtTarikh;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel2;
        private UserControls.UCLabel LabCountHesab;
        private UserControls.UCLabel ucLabel3;
        public UserControls.UCLabel lab_Search_Hesab;
        private UserControls.UCLabel LabSumWightHesab;
        private UserControls.UCLabel ucLabel9;
        private UserControls.UCLabel ucLabel10;
        private UserControls.UCLabel LabSumTedadHesab;
        /// <summary>
        /// F2 in this box opens a person browse through BrowseCharKalaToCharHesab; leaving it with
        /// text calls GetCodeHesab in Find mode.
        /// </summary>
        internal Amin8TextBox txtCodeHesab;
        private UserControls.UCButton btnSave;
        private StatusStrip statusStrip1;
        private ToolStripDropDownButton toolStripDropDownButton1;
        /// <summary>
        /// The six print menu items reach the dropdown only through SetStripPrintVisible, so with
        /// no report rows the print button has no entries.
        /// </summary>
        private ToolStripMenuItem MItemPrintKalaF2;
        private ToolStripMenuItem MItemPrintKalaF3;
        private ToolStripMenuItem MItemPrintKalaF4;
        private ToolStripMenuItem MItemPrintHesabF2;
        private ToolStripMenuItem MItemPrintHesabF3;
        private ToolStripMenuItem MItemPrintHesabF4;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private UserControls.UCLabel LblID;
        private UserControls.UCLabel LabSumBesteKala;
        private UserControls.UCLabel ucLabel4;
        private UserControls.UCLabel ucLabel6;
        private UserControls.UCLabel LabSumBesteHesab;

        #endregion

        #region Fields

        /// <summary>
        /// Detail rows left after every filter in fetch_Kala. Both grouped lists are built from
        /// these rows, and DoShowFactor searches them by index to find the invoice behind a grid
        /// row.
        /// </summary>
        private List<clsViewReportBargKhorojFactor> ListViewReportBargKhorojFactor;
        /// <summary>
        /// Grouped rows for the Kala grid, one per distinct group, master and sort-index key;
        /// fetch_Kala replaces it with a new list on every fetch.
        /// </summary>
        private Amin8BindingList<clsViewReportBargKhorojFactor_Kala> AList_kala;
        /// <summary>
        /// Grouped rows for the Hesab grid, one per distinct visitor and FactorRanandeCode pair;
        /// replaced on every fetch.
        /// </summary>
        private Amin8BindingList<clsViewReportBargKhorojFactor_Hesab> AList_Hesab;

        /// <summary>
        /// A slip row is kept only when both its ReportBargKhorojKalaID and its
        /// ReportBargKhorojKhadamatID are in this list, so an empty list gives empty grids and a
        /// null list throws in fetch_Kala.
        /// </summary>
        private List<int> ListReportID;
        private string AzTarikh;
        private string TaTarikh;
        private List<ViewFactorAmaliat> ListViewFactorAmaliat;
        /// <summary>
        /// Warehouse code used by the join in fetch_Kala; 0 turns that join off.
        /// </summary>
        private decimal CodeAnbar;
        private string NameAnbar;
        /// <summary>
        /// Compared with each row's FactorVisitorCode; 0 turns the visitor filter off.
        /// </summary>
        private decimal CodeHesab;
        private string NameHesab;
        /// <summary>
        /// Selected IDs at three levels of the stuff group tree. fetch_Kala applies only the
        /// deepest non-empty list, and it reads Count on all three, so none may be null.
        /// </summary>
        private List<long> ListIDLevel1;
        private List<long> ListIDLevel2;
        private List<long> ListIDLevel3;

        /// <summary>
        /// Column property objects created on the first SetGrid_kala call and reused by
        /// SetGrid_Hesab.
        /// </summary>
        private ClsColumnProperties ColPro__factor;
        private ClsColumnProperties ColPro__kh_for;

        #endregion

        #region Properties

        public int NewID { get; set; }

        public bool Save { get { return true; } }

        public string Date { get; set; }

        public decimal CodeRan { get; set; }

        public string onvanRan { get; set; }

        public clsViewReportBargKhorojFactor_Kala View_kala { get; set; }

        public clsViewReportBargKhorojFactor_Hesab View_hesab { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// InitForm runs before InitializeComponent. The filter arguments are only stored here; no
        /// data is read until Load calls fetch, so the grids stay empty until the form is loaded.
        /// </summary>
        public Frm_ReportBargKhorojKala(EnSetrr pESetrr, user pCurrentUser, List<int> ListReportID, string pAzTarikh, string pTaTarikh,
            List<ViewFactorAmaliat> pListViewFactorAmaliat, decimal CodeAnbar, string NameAnbar, decimal CodeHesab, string NameHesab,
            List<long> ListIDLevel1, List<long> ListIDLevel2, List<long> ListIDLevel3)
        {
            this.InitForm(pESetrr, pCurrentUser);
            this.InitializeComponent();

            this.ListReportID = ListReportID;

            this.AzTarikh = pAzTarikh;
            this.TaTarikh = pTaTarikh;

            this.ListViewFactorAmaliat = pListViewFactorAmaliat;

            this.CodeHesab = CodeHesab;
            this.NameHesab = NameHesab;

            this.CodeAnbar = CodeAnbar;
            this.NameAnbar = NameAnbar;

            this.ListIDLevel1 = ListIDLevel1;
            this.ListIDLevel2 = ListIDLevel2;
            this.ListIDLevel3 = ListIDLevel3;
        }

        #endregion

        #region Designer

        /// <summary>
        /// The designer container is released only on an explicit dispose; when disposing is false,
        /// the call goes straight to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a top bar with the date box, account box, account title, ID label and save
        /// button, and a split container holding the Kala grid with its nine-column summary row in
        /// Panel1 and the Hesab grid with its summary row in Panel2. A status strip carries the
        /// print dropdown. KeyPreview is set so the form's key handlers see keys before the focused
        /// control, and the grid list-changed, text box, button and form lifecycle events are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.bS_Kala = new BindingSource(this.components);
            this.bS_Hesab = new BindingSource(this.components);
            this.lab_Search_Kala = new UserControls.UCLabel();
            this.panel1 = new Panel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.splitContainer1 = new SplitContainer();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.LabCountKala = new UserControls.UCLabel();
            this.laTedad = new UserControls.UCLabel();
            this.LabSumWightKala = new UserControls.UCLabel();
            this.amin8Label2 = new UserControls.UCLabel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.LabSumTedadKala = new UserControls.UCLabel();
            this.ucTableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.ucLabel2 = new UserControls.UCLabel();
            this.ucLabel5 = new UserControls.UCLabel();
            this.LabOnvanHesab = new UserControls.UCLabel();
            this.dGView_Kala = new NewAmin8DataGridView();
            this.DGView_Hesab = new NewAmin8DataGridView();
            this.txtTarikh = new Amin8TextBox();
            this.ucTableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.LabCountHesab = new UserControls.UCLabel();
            this.ucLabel3 = new UserControls.UCLabel();
            this.lab_Search_Hesab = new UserControls.UCLabel();
            this.LabSumWightHesab = new UserControls.UCLabel();
            this.ucLabel9 = new UserControls.UCLabel();
            this.ucLabel10 = new UserControls.UCLabel();
            this.LabSumTedadHesab = new UserControls.UCLabel();
            this.txtCodeHesab = new Amin8TextBox();
            this.btnSave = new UserControls.UCButton();
            this.statusStrip1 = new StatusStrip();
            this.toolStripDropDownButton1 = new ToolStripDropDownButton();
            this.MItemPrintKalaF2 = new ToolStripMenuItem();
            this.MItemPrintKalaF3 = new ToolStripMenuItem();
            this.MItemPrintKalaF4 = new ToolStripMenuItem();
            this.MItemPrintHesabF2 = new ToolStripMenuItem();
            this.MItemPrintHesabF3 = new ToolStripMenuItem();
            this.MItemPrintHesabF4 = new ToolStripMenuItem();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.LblID = new UserControls.UCLabel();
            this.LabSumBesteKala = new UserControls.UCLabel();
            this.ucLabel4 = new UserControls.UCLabel();
            this.ucLabel6 = new UserControls.UCLabel();
            this.LabSumBesteHesab = new UserControls.UCLabel();

            this.SuspendLayout();

            this.tableLayoutPanel1.Controls.Add(this.lab_Search_Kala);
            this.tableLayoutPanel1.Controls.Add(this.laTedad);
            this.tableLayoutPanel1.Controls.Add(this.LabCountKala);
            this.tableLayoutPanel1.Controls.Add(this.ucLabel4);
            this.tableLayoutPanel1.Controls.Add(this.LabSumBesteKala);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label1);
            this.tableLayoutPanel1.Controls.Add(this.LabSumTedadKala);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label2);
            this.tableLayoutPanel1.Controls.Add(this.LabSumWightKala);
            this.tableLayoutPanel1.Dock = DockStyle.Bottom;
            this.tableLayoutPanel1.ColumnCount = 9;
            this.tableLayoutPanel1.Height = 26;
            this.laTedad.Text = "تعداد :";
            this.ucLabel4.Text = "جمع بسته :";
            this.amin8Label1.Text = "جمع تعداد :";
            this.amin8Label2.Text = "جمع وزن :";

            this.ucTableLayoutPanel2.Controls.Add(this.lab_Search_Hesab);
            this.ucTableLayoutPanel2.Controls.Add(this.ucLabel3);
            this.ucTableLayoutPanel2.Controls.Add(this.LabCountHesab);
            this.ucTableLayoutPanel2.Controls.Add(this.ucLabel6);
            this.ucTableLayoutPanel2.Controls.Add(this.LabSumBesteHesab);
            this.ucTableLayoutPanel2.Controls.Add(this.ucLabel9);
            this.ucTableLayoutPanel2.Controls.Add(this.LabSumTedadHesab);
            this.ucTableLayoutPanel2.Controls.Add(this.ucLabel10);
            this.ucTableLayoutPanel2.Controls.Add(this.LabSumWightHesab);
            this.ucTableLayoutPanel2.Dock = DockStyle.Bottom;
            this.ucTableLayoutPanel2.ColumnCount = 9;
            this.ucTableLayoutPanel2.Height = 26;
            this.ucLabel3.Text = "تعداد :";
            this.ucLabel6.Text = "جمع بسته :";
            this.ucLabel9.Text = "جمع تعداد :";
            this.ucLabel10.Text = "جمع وزن :";

            this.dGView_Kala.Dock = DockStyle.Fill;
            this.dGView_Kala.OnListChanged += this.dGView_Kala_OnListChanged;

            this.DGView_Hesab.Dock = DockStyle.Fill;
            this.DGView_Hesab.OnListChanged += this.dGView_Hesab_OnListChanged;

            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(this.dGView_Kala);
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Panel2.Controls.Add(this.DGView_Hesab);
            this.splitContainer1.Panel2.Controls.Add(this.ucTableLayoutPanel2);

            this.txtCodeHesab.KeyDown += new KeyEventHandler(this.txtCodeHesab_KeyDown);
            this.txtCodeHesab.Leave += new EventHandler(this.txtCodeHesab_Leave);

            this.btnSave.Click += new EventHandler(this.btnSave_Click);

            this.ucTableLayoutPanel1.Controls.Add(this.ucLabel2);
            this.ucTableLayoutPanel1.Controls.Add(this.txtTarikh);
            this.ucTableLayoutPanel1.Controls.Add(this.ucLabel5);
            this.ucTableLayoutPanel1.Controls.Add(this.txtCodeHesab);
            this.ucTableLayoutPanel1.Controls.Add(this.LabOnvanHesab);
            this.ucTableLayoutPanel1.Controls.Add(this.LblID);
            this.ucTableLayoutPanel1.Controls.Add(this.btnSave);
            this.ucTableLayoutPanel1.Dock = DockStyle.Top;
            this.ucTableLayoutPanel1.ColumnCount = 7;
            this.ucTableLayoutPanel1.Height = 34;
            this.ucLabel2.Text = "تاریخ :";
            this.ucLabel5.Text = "حساب :";
            this.btnSave.Text = "ذخیره";
            this.LabOnvanHesab.AutoSize = true;

            this.amin8GroupPanel1.Dock = DockStyle.Fill;
            this.amin8GroupPanel1.Controls.Add(this.splitContainer1);
            this.amin8GroupPanel1.Controls.Add(this.ucTableLayoutPanel1);

            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Controls.Add(this.amin8GroupPanel1);

            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Text = "چاپ";
            this.MItemPrintKalaF2.Name = "MItemPrintKalaF2";
            this.MItemPrintKalaF3.Name = "MItemPrintKalaF3";
            this.MItemPrintKalaF4.Name = "MItemPrintKalaF4";
            this.MItemPrintHesabF2.Name = "MItemPrintHesabF2";
            this.MItemPrintHesabF3.Name = "MItemPrintHesabF3";
            this.MItemPrintHesabF4.Name = "MItemPrintHesabF4";
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";

            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripDropDownButton1, this.toolStripStatusLabel1 });
            this.statusStrip1.Dock = DockStyle.Bottom;

            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.KeyPreview = true;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Text = "گزارش برگ خروج کالا";
            this.Name = "Frm_ReportBargKhorojKala";

            this.Load += new EventHandler(this.Browse_ReportBargKhorojKala_Load);
            this.Shown += new EventHandler(this.Browse_ReportBargKhorojKala_Shown);
            this.KeyDown += new KeyEventHandler(this.Browse_ReportBargKhorojKala_KeyDown);
            this.KeyUp += new KeyEventHandler(this.Browse_ReportBargKhorojKala_KeyUp);
            this.FormClosing += new FormClosingEventHandler(this.Browse_ReportBargKhorojKala_FormClosing);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Order matters: fetch must build AList_kala and AList_Hesab before the Count checks below
        /// read them; otherwise they are still null.
        /// </summary>
        private void Browse_ReportBargKhorojKala_Load(object sender, EventArgs e)
        {
            this.fetch(true);

            this.DoSort();

            // The print menu is filled only when either grouped list has rows at load time; a
            // later F5 that brings rows in does not add it, because only Load calls
            // SetStripPrintVisible.
            if (this.AList_kala.Count > 0 || this.AList_Hesab.Count > 0)
            {
                this.SetStripPrintVisible();
            }
        }

        /// <summary>
        /// Runs after the form is visible, once both grids hold their fetched lists, and asks each
        /// grid for its summary values.
        /// </summary>
        private void Browse_ReportBargKhorojKala_Shown(object sender, EventArgs e)
        {
            this.dGView_Kala.GetSummaryValue();
            this.DGView_Hesab.GetSummaryValue();
        }

        /// <summary>
        /// Enter always moves focus forward through tab stops, nested controls included, wrapping
        /// at the end.
        /// </summary>
        private void Browse_ReportBargKhorojKala_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = false;

            switch (e.KeyCode)
            {
                case Keys.Enter:
                    {
                        e.Handled = true;
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                    break;

                // Down and Up move focus forward and back only outside the two grids, so inside a
                // grid the arrows still move between rows.
                case Keys.Down:
                    if (this.ActiveControl != this.dGView_Kala && this.ActiveControl != this.DGView_Hesab)
                    {
                        e.Handled = true;
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                    break;

                case Keys.Up:
                    if (this.ActiveControl != this.dGView_Kala && this.ActiveControl != this.DGView_Hesab)
                    {
                        e.Handled = true;
                        this.SelectNextControl(this.ActiveControl, false, true, true, true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Actions run on key release. F7 to F9 print the Kala grid and F10 to F12 the Hesab grid,
        /// all without preview; F5 refetches with IsLoad false; Space, Home, End, Ctrl+A and Ctrl+R
        /// act on whichever grid has focus.
        /// </summary>
        private void Browse_ReportBargKhorojKala_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2: this.DoShowFactor(); break;

                case Keys.F4: this.DoSearch(); break;

                case Keys.F5: this.fetch(false); break;

                case Keys.F7: this.DoPrintKala(Keys.F7, false); break;
                case Keys.F8: this.DoPrintKala(Keys.F8, false); break;
                case Keys.F9: this.DoPrintKala(Keys.F9, false); break;

                case Keys.F10: this.DoPrintHesab(Keys.F10, false); break;
                case Keys.F11: this.DoPrintHesab(Keys.F11, false); break;
                case Keys.F12: this.DoPrintHesab(Keys.F12, false); break;

                case Keys.Escape: this.DoExit(); break;

                case Keys.End: this.DoEnd(); break;

                case Keys.Home: this.DoHome(); break;

                case Keys.Space: this.DoSelectRow(); break;

                // A or R pressed without Control ends the switch with nothing done, so it does not
                // reach SelectNextControlOnKeyUp.
                case Keys.A: if (e.Control) this.DoSelectAll(); break;

                case Keys.R: if (e.Control) this.DoReverseSelect(); break;

                // Every other key is passed to SelectNextControlOnKeyUp with the active control.
                default: this.SelectNextControlOnKeyUp(this.ActiveControl, e); break;
            }
        }


        /// <summary>
        /// Runs on every close, including the Escape path through DoExit.
        /// </summary>
        private void Browse_ReportBargKhorojKala_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.DisposeForm();
        }

        private void txtCodeHesab_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    // Opens the person browse for this box; other keys pass through untouched.
                    this.BrowseCharKalaToCharHesab(Person__Kala_Enum.Person, this.txtCodeHesab);
                    break;
            }
        }

        private void txtCodeHesab_Leave(object sender, EventArgs e)
        {
            // An empty box skips the lookup, so tabbing through without typing does nothing.
            if (!this.txtCodeHesab.IsNullOrTextBoxEmpty())
            {
                this.GetCodeHesab(ChekMode.Find);
            }
        }

        private bool GetCodeHesab(ChekMode mode, bool showMessage = false)
        {
            return true;
        }

        /// <summary>
        /// The save button prints the Kala grid with key F2 and preview on, unlike F7 to F9, which
        /// print without preview.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.DoPrintKala(Keys.F2, true);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Appends the items on each call, so it is called once, from Load.
        /// </summary>
        private void SetStripPrintVisible()
        {
            this.toolStripDropDownButton1.DropDownItems.Add(this.MItemPrintKalaF2);
            this.toolStripDropDownButton1.DropDownItems.Add(this.MItemPrintKalaF3);
            this.toolStripDropDownButton1.DropDownItems.Add(this.MItemPrintKalaF4);
            this.toolStripDropDownButton1.DropDownItems.Add(this.MItemPrintHesabF2);
            this.toolStripDropDownButton1.DropDownItems.Add(this.MItemPrintHesabF3);
            this.toolStripDropDownButton1.DropDownItems.Add(this.MItemPrintHesabF4);
        }

        /// <summary>
        /// Counts come from the grids' own lists after fetch, not from AList_kala and AList_Hesab
        /// directly.
        /// </summary>
        private void Evaluate()
        {
            this.LabCountKala.Text = this.dGView_Kala.List.Count.ToString();
            this.LabCountHesab.Text = this.DGView_Hesab.List.Count.ToString();
        }

        /// <summary>
        /// fetch_Kala must run first, because it replaces AList_kala and AList_Hesab with new
        /// lists; the grids are then handed those lists, and the counts are read last.
        /// </summary>
        private void fetch(bool IsLoad)
        {
            this.fetch_Kala();
            this.dGView_Kala.fetch(this.AList_kala, IsLoad);
            this.DGView_Hesab.fetch(this.AList_Hesab, IsLoad);
            this.Evaluate();
        }

        /// <summary>
        /// Filters run in this order: report IDs in the database query, then visitor code,
        /// warehouse and one group level in memory on the loaded list. After that, two groupings
        /// turn the detail rows into the Kala and Hesab lists.
        /// </summary>
        private void fetch_Kala()
        {
            // Copies each report ID into a local list that the database query and the warehouse
            // join both capture.
            var list = new List<int>();
            foreach (var item in this.ListReportID)
            {
                list.Add(item);
            }

            // Only this query filters in the database; every later step narrows the list it loads.
            this.ListViewReportBargKhorojFactor = this.CurrentDataContextDataContext.ViewReportBargKhorojFactors.Where(f =>
                list.Contains(f.ReportBargKhorojKalaID) && list.Contains(f.ReportBargKhorojKhadamatID)).ToList();

            if (this.CodeHesab != 0)
            {
                // Keeps only rows whose FactorVisitorCode equals CodeHesab; for example, with
                // CodeHesab 105, rows of visitor 104 are dropped.
                this.ListViewReportBargKhorojFactor = this.ListViewReportBargKhorojFactor.Where(x => x.FactorVisitorCode == this.CodeHesab).ToList();
            }

            if (this.CodeAnbar != 0)
            {
                // The source is the loaded list, so this join runs in memory against the two
                // tables. A slip row that matches several operation or warehouse lines is kept
                // once, so the group sums count it once.
                this.ListViewReportBargKhorojFactor = (from f in this.ListViewReportBargKhorojFactor

                                                       join x in this.CurrentDataContextDataContext.F_Factor__Amaliats
                                                       on f.FactorHeaderID equals x.Factor_Header_Id

                                                       join d in this.CurrentDataContextDataContext.Warhouses
                                                       on x.Factor_Amaliat_ID equals d.Factor_Amaliat_ID

                                                       where list.Contains(f.ReportBargKhorojKalaID) && list.Contains(f.ReportBargKhorojKhadamatID)
                                                       && d.WarhouseCode == this.CodeAnbar
                                                       select f).Distinct().ToList();
            }

            // Only one level applies, the deepest non-empty one. If ListIDLevel3 and ListIDLevel1
            // both hold IDs, only the level-3 IDs narrow the rows and level 1 is ignored.
            if (this.ListIDLevel3.Count > 0)
            {
                // The matching subgroup IDs are read from SubGroupOfSubGroups first, so each slip
                // row is kept once.
                var subGroupIDs = (from l11 in this.CurrentDataContextDataContext.SubGroupOfSubGroups
                                   where this.ListIDLevel3.Contains(l11.SubSubGroupID)
                                   select l11.StuffSubGroupID).Distinct().ToList();
                this.ListViewReportBargKhorojFactor = this.ListViewReportBargKhorojFactor.Where(f => subGroupIDs.Contains(f.StuffSubGroupID)).ToList();
            }
            else if (this.ListIDLevel2.Count > 0)
            {
                // Joins each row to its SubGroupOfSubGroups entries and keeps the rows whose
                // SubGroupID is selected; Distinct drops the repeats that appear when one
                // StuffSubGroupID has several entries.
                this.ListViewReportBargKhorojFactor = (from f in this.ListViewReportBargKhorojFactor
                                                       join l22 in this.CurrentDataContextDataContext.SubGroupOfSubGroups
                                                       on f.StuffSubGroupID equals l22.StuffSubGroupID
                                                       where this.ListIDLevel2.Contains(l22.SubGroupID)
                                                       select f).Distinct().ToList();
            }
            else if (this.ListIDLevel1.Count > 0)
            {
                // Level 1 is matched on the row's own StuffGroupID, with no lookup table.
                this.ListViewReportBargKhorojFactor = this.ListViewReportBargKhorojFactor.Where(x => this.ListIDLevel1.Contains(x.StuffGroupID)).ToList();
            }


            // Rows that share group code, group name, master and sort index merge into one Kala
            // row. For example, two rows with BesteCount 3 and 5 and Count1 10 and 2.5 give
            // SumBeste 8 and SumTedad 12.5; the same group under two masters gives two rows.
            var kala = (from f in this.ListViewReportBargKhorojFactor

                        group f by new { f.StuffGroupCode, f.StuffGroupName, f.MasterID, f.MasterName, f.ReportBargKhorojKalaSortIndex }
            into grp
                        select new
                        {
                            Key = grp.Key,
                            ListSum = new
                            {
                                SumBeste = (from d in grp
                                            select d.BesteCount).Sum(),

                                SumTedad = (from h in grp
                                            select h.Count1).Sum()
                            }
                        }).ToList();


            // A new list is created on each call, so earlier rows never carry over into a refetch.
            this.AList_kala = new Amin8BindingList<clsViewReportBargKhorojFactor_Kala>();
            foreach (var item in kala)
            {
                var k = new clsViewReportBargKhorojFactor_Kala();

                k.StuffGroupCode = item.Key.StuffGroupCode;
                k.StuffGroupName = item.Key.StuffGroupName;
                k.MasterID = item.Key.MasterID;
                k.MasterName = item.Key.MasterName;
                k.ReportBargKhorojKalaSortIndex = item.Key.ReportBargKhorojKalaSortIndex;

                k.SumBeste = item.ListSum.SumBeste;
                // SumTedad is converted to double for the grid row class, while SumBeste keeps its
                // type.
                k.SumTedad = (double)item.ListSum.SumTedad;

                this.AList_kala.Add(k);
            }


            // One Hesab row per visitor and FactorRanandeCode pair, so a visitor seen with two
            // FactorRanandeCode values yields two rows, each with its own BesteCount and Count1
            // sums.
            var hesab = (from f in this.ListViewReportBargKhorojFactor
                         group f by new { f.FactorVisitorCode, f.FactorVisitorName, f.FactorRanandeCode, f.FactorRanandName }
            into grp
                         select new
                         {
                             Key = grp.Key,
                             ListSum = new
                             {
                                 SumBeste = (from d in grp
                                             select d.BesteCount).Sum(),

                                 SumTedad = (from h in grp
                                             select h.Count1).Sum()
                             }
                         }).ToList();

            // Rebuilt from scratch, like AList_kala, so each fetch shows only the current detail
            // rows.
            this.AList_Hesab = new Amin8BindingList<clsViewReportBargKhorojFactor_Hesab>();
            foreach (var item in hesab)
            {
                var hs = new clsViewReportBargKhorojFactor_Hesab();
                hs.FactorVisitorCode = item.Key.FactorVisitorCode;
                hs.FactorVisitorName = item.Key.FactorVisitorName;
                hs.FactorRanandeCode = item.Key.FactorRanandeCode;
                hs.FactorRanandName = item.Key.FactorRanandName;

                hs.SumBeste = item.ListSum.SumBeste;
                hs.SumTedad = (double)item.ListSum.SumTedad;

                this.AList_Hesab.Add(hs);
            }
        }

        /// <summary>
        /// Builds a row predicate for the Kala list. Only StuffGroupCode and StuffGroupName with
        /// StartsWith, EndsWith or Contains produce a real test; an empty filter string matches
        /// every row, and any other property or operand matches none.
        /// </summary>
        public Expression<Func<clsViewReportBargKhorojFactor_Kala, bool>> filterMethod_Kala(String propertyName, String filterString, FilterOperand filterOperand)
        {
            if (String.IsNullOrEmpty(filterString)) return PredicateBuilder.True<clsViewReportBargKhorojFactor_Kala>();

            switch (filterOperand)
            {
                case FilterOperand.StartsWith:

                    switch (propertyName)
                    {
                        case "StuffGroupCode":

                            // Codes are compared as text from ToString; code 1203 passes
                            // StartsWith "12", EndsWith "03" and Contains "20".
                            return kala => kala.StuffGroupCode.ToString().StartsWith(filterString);

                        case "StuffGroupName":

                            return kala => kala.StuffGroupName.StartsWith(filterString);

                        default:

                            // An unknown column name returns a predicate that is always false,
                            // which hides every row rather than ignoring the filter.
                            return PredicateBuilder.False<clsViewReportBargKhorojFactor_Kala>();
                    }

                case FilterOperand.EndsWith:

                    switch (propertyName)
                    {
                        case "StuffGroupCode":

                            return kala => kala.StuffGroupCode.ToString().EndsWith(filterString);

                        case "StuffGroupName":

                            return kala => kala.StuffGroupName.EndsWith(filterString);

                        default:

                            return PredicateBuilder.False<clsViewReportBargKhorojFactor_Kala>();
                    }

                case FilterOperand.Contains:

                    switch (propertyName)
                    {
                        case "StuffGroupCode":

                            return kala => kala.StuffGroupCode.ToString().Contains(filterString);

                        case "StuffGroupName":

                            return kala => kala.StuffGroupName.Contains(filterString);

                        default:

                            return PredicateBuilder.False<clsViewReportBargKhorojFactor_Kala>();
                    }

                default:

                    return PredicateBuilder.False<clsViewReportBargKhorojFactor_Kala>();
            }
        }

        /// <summary>
        /// Same scheme as filterMethod_Kala, applied to FactorVisitorCode (compared as text) and
        /// FactorVisitorName. An empty filter string keeps every row, and any other column or
        /// operand keeps none.
        /// </summary>
        public Expression<Func<clsViewReportBargKhorojFactor_Hesab, bool>> filterMethod_Hesab(String propertyName, String filterString, FilterOperand filterOperand)
        {
            if (String.IsNullOrEmpty(filterString)) return PredicateBuilder.True<clsViewReportBargKhorojFactor_Hesab>();

            switch (filterOperand)
            {
                case FilterOperand.StartsWith:

                    switch (propertyName)
                    {
                        case "FactorVisitorCode":

                            return kala => kala.FactorVisitorCode.ToString().StartsWith(filterString);

                        case "FactorVisitorName":

                            return kala => kala.FactorVisitorName.StartsWith(filterString);

                        default:

                            return PredicateBuilder.False<clsViewReportBargKhorojFactor_Hesab>();
                    }

                case FilterOperand.EndsWith:

                    switch (propertyName)
                    {
                        case "FactorVisitorCode":

                            return kala => kala.FactorVisitorCode.ToString().EndsWith(filterString);

                        case "FactorVisitorName":

                            return kala => kala.FactorVisitorName.EndsWith(filterString);

                        default:

                            return PredicateBuilder.False<clsViewReportBargKhorojFactor_Hesab>();
                    }

                case FilterOperand.Contains:

                    switch (propertyName)
                    {
                        case "FactorVisitorCode":

                            return kala => kala.FactorVisitorCode.ToString().Contains(filterString);

                        case "FactorVisitorName":

                            return kala => kala.FactorVisitorName.Contains(filterString);

                        default:

                            return PredicateBuilder.False<clsViewReportBargKhorojFactor_Hesab>();
                    }

                default:

                    return PredicateBuilder.False<clsViewReportBargKhorojFactor_Hesab>();
            }
        }

        private void dGView_Kala_OnListChanged(EnGridSummaryCall CallAs)
        {
            // Totals are recomputed only after a fetch or a delete; other change kinds leave the
            // labels as they are.
            if (CallAs == EnGridSummaryCall.AfterFetch || CallAs == EnGridSummaryCall.AfterDelete)
            {
                // Sums run over the grid's current list, so they follow what the grid holds, not
                // the AList_kala field.
                var skala = this.dGView_Kala.List.Cast<clsViewReportBargKhorojFactor_Kala>();

                decimal SumBeste = skala.Sum(s => s.SumBeste);
                double SumTedad = skala.Sum(s => s.SumTedad);

                // SumBeste is shown with group separators and no decimals, so 12345.6 appears as
                // 12,346 in a culture such as en-US; an empty list shows "0" for both totals.
                this.LabSumBesteKala.Text = (skala.Count() > 0) ? string.Format("{0:n0}", SumBeste) : "0";
                this.LabSumTedadKala.Text = (skala.Count() > 0) ? SumTedad.ToString() : "0";

                this.LabCountKala.Text = skala.Count().ToString();
            }
        }

        private void dGView_Hesab_OnListChanged(EnGridSummaryCall CallAs)
        {
            // Same rule as the Kala handler: only AfterFetch and AfterDelete refresh the totals
            // and the count.
            if (CallAs == EnGridSummaryCall.AfterFetch || CallAs == EnGridSummaryCall.AfterDelete)
            {
                var shesab = this.DGView_Hesab.List.Cast<clsViewReportBargKhorojFactor_Hesab>();

                decimal SumBeste = shesab.Sum(s => s.SumBeste);
                double SumTedad = shesab.Sum(s => s.SumTedad);

                // n0 formatting rounds the package total to a whole number, while the quantity
                // total keeps its default double text.
                this.LabSumBesteHesab.Text = (shesab.Count() > 0) ? string.Format("{0:n0}", SumBeste) : "0";
                this.LabSumTedadHesab.Text = (shesab.Count() > 0) ? SumTedad.ToString() : "0";

                this.LabCountHesab.Text = shesab.Count().ToString();
            }
        }

        /// <summary>
        /// Applies the Kala grid's column settings, then makes the two shared column property
        /// objects on first use, registers each with the grid's PublicColumnProperties and applies
        /// it.
        /// </summary>
        private void SetGrid_kala()
        {
            #region dGView_Kala

            this.dGView_Kala.SetProperties(this.tcp_Report_BargKhorojKala_StuffGroup_God);

            if (this.ColPro__kh_for.IsNull())
            {
                this.ColPro__kh_for = new ClsColumnProperties("clmkh_for");
            }

            this.dGView_Kala.PublicColumnProperties.Add(this.ColPro__kh_for);

            this.dGView_Kala.SetProperties(this.ColPro__kh_for);

            if (this.ColPro__factor.IsNull())
            {
                this.ColPro__factor = new ClsColumnProperties("clmt_factor");
            }

            this.dGView_Kala.PublicColumnProperties.Add(this.ColPro__factor);

            this.dGView_Kala.SetProperties(this.ColPro__factor);

            #endregion
        }

        /// <summary>
        /// Reuses the column property objects made by SetGrid_kala, so SetGrid_kala must run first;
        /// before that, both fields are null.
        /// </summary>
        private void SetGrid_Hesab()
        {
            #region DGView_Hesab

            this.DGView_Hesab.SetProperties(this.tcp_Report_BargKhorojHesab_FactorVisitor_God);

            this.DGView_Hesab.SetProperties(this.ColPro__kh_for);
            this.DGView_Hesab.SetProperties(this.ColPro__factor);

            #endregion
        }

        /// <summary>
        /// Hides the sort indicator on the TC_ID column of both grids and gives each grid the sort
        /// string from a fresh ClsSortList.
        /// </summary>
        private void DoSort()
        {
            this.dGView_Kala.DataGridEX.RootTable.Columns[EnTableColumn.TC_ID].SortIndicatorVisible = false;
            this.dGView_Kala.SortString = new ClsSortList().GetSort();

            this.DGView_Hesab.DataGridEX.RootTable.Columns[EnTableColumn.TC_ID].SortIndicatorVisible = false;
            this.DGView_Hesab.SortString = new ClsSortList().GetSort();
        }

        private void DoSearch()
        {

        }

        /// <summary>
        /// Opens the invoice behind the selected row of whichever grid has focus, in a modal
        /// dialog. It does nothing unless a grid is focused and exactly one row is selected.
        /// </summary>
        private void DoShowFactor()
        {
            if (!this.DGView_Hesab.Focused && !this.dGView_Kala.Focused)
            {
                return;
            }

            var DGEX = this.DGView_Hesab.Focused ? this.DGView_Hesab.DataGridEX : this.dGView_Kala.DataGridEX;

            if (!DGEX.IsNullOrEmpty() && DGEX.SelectedItems.Count == 1)
            {
                // The type passed to CrDataField is taken from the first detail row, so the field
                // is read from the detail rows, not from the grouped grid rows.
                Type CurrentType = (this.DGView_Hesab.Focused) ? this.ListViewReportBargKhorojFactor.First().GetType() : this.ListViewReportBargKhorojFactor.First().GetType();

                // A grid row sums lines of the slips' invoice list; the invoice read is that of the row's first line.
                var hesabRow = DGEX.GetRow().DataRow as clsViewReportBargKhorojFactor_Hesab;
                var kalaRow = DGEX.GetRow().DataRow as clsViewReportBargKhorojFactor_Kala;
                // The detail row is found by the grid row's grouping key: visitor code and
                // FactorRanandeCode for the Hesab grid, or stuff group code, master and sort index
                // for the Kala grid. FindIndex returns the first match, and that index is passed
                // to CrDataField.
                object fileValue = this.CurrentCRuleController.CrDataField(CurrentType, "FactorHeaderID",
                    this.DGView_Hesab.Focused ? this.ListViewReportBargKhorojFactor.FindIndex(f => f.FactorVisitorCode == hesabRow.FactorVisitorCode && f.FactorRanandeCode == hesabRow.FactorRanandeCode)
                    : this.ListViewReportBargKhorojFactor.FindIndex(f => f.StuffGroupCode == kalaRow.StuffGroupCode && f.MasterID == kalaRow.MasterID && f.ReportBargKhorojKalaSortIndex == kalaRow.ReportBargKhorojKalaSortIndex));

                // First throws if no invoice header has the ID read from the detail row.
                var factor = this.CurrentDataContextDataContext.F_Factor_Headers.First(x => x.Factor_Header_Id == (decimal)fileValue);

                // Holding Shift opens the invoice as an external form; otherwise it opens inside.
                EnSetrr EnSetrrNextForm = (this.ShiftPressed) ? EnSetrr.Form_External : EnSetrr.Form_Inside;
                Form Frm = FormFunction.GethFrm_Factor(EnSetrrNextForm, this.CurrentUser, factor);
                Frm.SetTag(Keys.Control);
                Frm.ShowDialog(this.GetParent());

                // Selecting all and then setting the selection length to 0 leaves the caret at the
                // start of the date box.
                this.txtTarikh.SelectAll();
                this.txtTarikh.Focus();
                this.txtTarikh.SelectionStart = 0;
                this.txtTarikh.SelectionLength = 0;
            }

        }

        private void DoPrintKala(global::System.Windows.Forms.Keys EKeys, bool Preview)
        {
        }

        private void DoPrintHesab(global::System.Windows.Forms.Keys EKeys, bool Preview)
        {
        }

        /// <summary>
        /// These twelve wrappers pair each menu name with a print key: Kala F2, F3 and F4 become
        /// F7, F8 and F9, and the Preview variants pass true. Each one returns early when its grid
        /// is null or has no rows.
        /// </summary>
        private void DoPrintWithPreview_Kala_F2()
        {
            if (this.dGView_Kala.IsNull())
            {
                return;
            }

            if (this.dGView_Kala.DataGridEX.RowCount > 0)
            {
                this.DoPrintKala(Keys.F7, true);
            }
        }

        private void DoPrintWithOutPreview_Kala_F2()
        {
            if (this.dGView_Kala.IsNull())
            {
                return;
            }

            if (this.dGView_Kala.DataGridEX.RowCount > 0)
            {
                this.DoPrintKala(Keys.F7, false);
            }
        }

        private void DoPrintWithPreview_Kala_F3()
        {
            if (this.dGView_Kala.IsNull())
            {
                return;
            }

            if (this.dGView_Kala.DataGridEX.RowCount > 0)
            {
                this.DoPrintKala(Keys.F8, true);
            }
        }

        private void DoPrintWithOutPreview_Kala_F3()
        {
            if (this.dGView_Kala.IsNull())
            {
                return;
            }

            if (this.dGView_Kala.DataGridEX.RowCount > 0)
            {
                this.DoPrintKala(Keys.F8, false);
            }
        }

        private void DoPrintWithPreview_Kala_F4()
        {
            if (this.dGView_Kala.IsNull())
            {
                return;
            }

            if (this.dGView_Kala.DataGridEX.RowCount > 0)
            {
                this.DoPrintKala(Keys.F9, true);
            }
        }

        private void DoPrintWithOutPreview_Kala_F4()
        {
            if (this.dGView_Kala.IsNull())
            {
                return;
            }

            if (this.dGView_Kala.DataGridEX.RowCount > 0)
            {
                this.DoPrintKala(Keys.F9, false);
            }
        }

        /// <summary>
        /// The Hesab variants follow the same pattern: F2, F3 and F4 become F10, F11 and F12, and
        /// nothing prints when the Hesab grid has no rows.
        /// </summary>
        private void DoPrintWithPreview_Hesab_F2()
        {
            if (this.DGView_Hesab.IsNull())
            {
                return;
            }

            if (this.DGView_Hesab.DataGridEX.RowCount > 0)
            {
                this.DoPrintHesab(Keys.F10, true);
            }
        }

        private void DoPrintWithOutPreview_Hesab_F2()
        {
            if (this.DGView_Hesab.IsNull())
            {
                return;
            }

            if (this.DGView_Hesab.DataGridEX.RowCount > 0)
            {
                this.DoPrintHesab(Keys.F10, false);
            }
        }

        private void DoPrintWithPreview_Hesab_F3()
        {
            if (this.DGView_Hesab.IsNull())
            {
                return;
            }

            if (this.DGView_Hesab.DataGridEX.RowCount > 0)
            {
                this.DoPrintHesab(Keys.F11, true);
            }
        }

        private void DoPrintWithOutPreview_Hesab_F3()
        {
            if (this.DGView_Hesab.IsNull())
            {
                return;
            }

            if (this.DGView_Hesab.DataGridEX.RowCount > 0)
            {
                this.DoPrintHesab(Keys.F11, false);
            }
        }

        private void DoPrintWithPreview_Hesab_F4()
        {
            if (this.DGView_Hesab.IsNull())
            {
                return;
            }

            if (this.DGView_Hesab.DataGridEX.RowCount > 0)
            {
                this.DoPrintHesab(Keys.F12, true);
            }
        }

        private void DoPrintWithOutPreview_Hesab_F4()
        {
            if (this.DGView_Hesab.IsNull())
            {
                return;
            }

            if (this.DGView_Hesab.DataGridEX.RowCount > 0)
            {
                this.DoPrintHesab(Keys.F12, false);
            }
        }


        /// <summary>
        /// Close raises FormClosing, which then calls DisposeForm.
        /// </summary>
        private void DoExit()
        {
            this.Close();
        }

        /// <summary>
        /// Acts only on the focused grid. The selection is cleared first, so moving to the last row
        /// leaves no rows marked; an empty grid is left as it is.
        /// </summary>
        private void DoEnd()
        {
            if (this.dGView_Kala.Focused)
            {
                if (this.dGView_Kala.DataGridEX.RowCount > 0)
                {
                    this.dGView_Kala.DataGridEX.SelectedItems.Clear();
                    this.dGView_Kala.DataGridEX.MoveLast();
                }
            }

            if (this.DGView_Hesab.Focused)
            {
                if (this.DGView_Hesab.DataGridEX.RowCount > 0)
                {
                    this.DGView_Hesab.DataGridEX.SelectedItems.Clear();
                    this.DGView_Hesab.DataGridEX.MoveLast();
                }
            }
        }

        /// <summary>
        /// Mirror of DoEnd: clears the focused grid's selection and moves to its first row.
        /// </summary>
        private void DoHome()
        {
            if (this.dGView_Kala.Focused)
            {
                if (this.dGView_Kala.DataGridEX.RowCount > 0)
                {
                    this.dGView_Kala.DataGridEX.SelectedItems.Clear();
                    this.dGView_Kala.DataGridEX.MoveFirst();
                }
            }

            if (this.DGView_Hesab.Focused)
            {
                if (this.DGView_Hesab.DataGridEX.RowCount > 0)
                {
                    this.DGView_Hesab.DataGridEX.SelectedItems.Clear();
                    this.DGView_Hesab.DataGridEX.MoveFirst();
                }
            }
        }

        /// <summary>
        /// Space toggles selection. An unselected current row is added to the selection; if it is
        /// already selected, all selections are cleared and the cursor moves on. For example, with
        /// row 2 current and selected, the grid ends with nothing selected and row 3 current.
        /// </summary>
        private void DoSelectRow()
        {
            if (this.dGView_Kala.Focused)
            {
                if (this.dGView_Kala.DataGridEX.RowCount > 0)
                {
                    if (!this.dGView_Kala.DataGridEX.SelectedItems.Contains(this.dGView_Kala.DataGridEX.GetRow()))
                    {
                        this.dGView_Kala.DataGridEX.SelectedItems.Add(this.dGView_Kala.DataGridEX.GetRow());
                    }
                    else
                    {
                        this.dGView_Kala.DataGridEX.SelectedItems.Clear();

                        // Select focuses the grid before MoveNext, so the move happens inside it.
                        this.dGView_Kala.DataGridEX.Select();

                        this.dGView_Kala.DataGridEX.MoveNext();
                    }
                }
            }

            if (this.DGView_Hesab.Focused)
            {
                if (this.DGView_Hesab.DataGridEX.RowCount > 0)
                {
                    if (!this.DGView_Hesab.DataGridEX.SelectedItems.Contains(this.DGView_Hesab.DataGridEX.GetRow()))
                    {
                        this.DGView_Hesab.DataGridEX.SelectedItems.Add(this.DGView_Hesab.DataGridEX.GetRow());
                    }
                    else
                    {
                        this.DGView_Hesab.DataGridEX.SelectedItems.Clear();

                        this.DGView_Hesab.DataGridEX.Select();

                        this.DGView_Hesab.DataGridEX.MoveNext();
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the focused grid's selection with all of its rows.
        /// </summary>
        private void DoSelectAll()
        {
            if (this.dGView_Kala.Focused)
            {
                if (this.dGView_Kala.DataGridEX.RowCount > 0)
                {
                    this.dGView_Kala.DataGridEX.SelectedItems.ClearAndAddRangeGridEXRows(this.dGView_Kala.DataGridEX.GetRows());
                }
            }

            if (this.DGView_Hesab.Focused)
            {
                if (this.DGView_Hesab.DataGridEX.RowCount > 0)
                {
                    this.DGView_Hesab.DataGridEX.SelectedItems.ClearAndAddRangeGridEXRows(this.DGView_Hesab.DataGridEX.GetRows());
                }
            }
        }

        /// <summary>
        /// Inverts the focused grid's selection by row index: in a five-row grid with rows 1 and 3
        /// selected, rows 0, 2 and 4 end up selected.
        /// </summary>
        private void DoReverseSelect()
        {
            if (this.dGView_Kala.Focused)
            {
                if (this.dGView_Kala.DataGridEX.RowCount > 0)
                {
                    // The indexes are captured before the selection is replaced, because
                    // ClearAndAddRangeGridEXRows clears the set they come from.
                    var lstSelectedRecIndexes = this.dGView_Kala.DataGridEX.SelectedItems.GetIndexesList();
                    this.dGView_Kala.DataGridEX.SelectedItems.ClearAndAddRangeGridEXRows(this.dGView_Kala.DataGridEX.GetRows().Where(w => !lstSelectedRecIndexes.Contains(w.RowIndex)).ToList());
                }
            }

            if (this.DGView_Hesab.Focused)
            {
                if (this.DGView_Hesab.DataGridEX.RowCount > 0)
                {
                    var lstSelectedRecIndexes = this.DGView_Hesab.DataGridEX.SelectedItems.GetIndexesList();
                    this.DGView_Hesab.DataGridEX.SelectedItems.ClearAndAddRangeGridEXRows(this.DGView_Hesab.DataGridEX.GetRows().Where(w => !lstSelectedRecIndexes.Contains(w.RowIndex)).ToList());
                }
            }
        }

        private void DefineKey()
        {
        }

        #endregion
        // Moved from Frm_ReportBargKhorojKala.cs, which stays out of the build: the fuller copies of these members.
        clsViewReportBargKhorojFactor_Kala view_kala;
        clsViewReportBargKhorojFactor_Hesab view_hesab;
    }
}
