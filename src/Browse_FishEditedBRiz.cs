/*
 * Shows the change history fetched for one kh_for value in two grids and lets a user edit month
 * and day relation rows in a second form. In Browse_FishEditedBRiz, fetch loads the rows into the
 * upper grid and builds the lower grid from Event and Code_kf_After pairs that occur more than
 * once. The filter methods put the caption and the positive and negative price totals into labels,
 * and SetRowColor colours rows by the kind of change. The constructor must call fetch before
 * SetRowColor and the grid setup, because fetch fills the lists and lstEvent_After that those
 * steps read. frmRelation lists relation rows for a chosen month and day type, keeps cbParaDay on
 * the current row's day, and saves or deletes through BasicInfoController, reloading after each
 * success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;

namespace Elsanex
{
    public partial class Browse_FishEditedBRiz : Amin8Form
    {
        /// <summary>
        /// Container that owns the two BindingSources created in InitializeComponent; Dispose
        /// releases it and them with it.
        /// </summary>
        private IContainer components;
        private NewUCGroupPanel gb1;
        private NewUCGroupPanel gb2;
        private NewUCGroupPanel gpAll;
        private SplitContainer splitContainer1;
        /// <summary>
        /// The upper grid shows every fetched row and the lower grid shows the derived rows; both
        /// read through the BindingSources below.
        /// </summary>
        private NewAmin8DataGridView dgvEditedFactor;
        private NewAmin8DataGridView dgvEndFactor;
        private BindingSource bndFishEditedBriz;
        private BindingSource bndFishEditedBrizDetail;
        private UCTableLayoutPanel amin8TableLayoutPanel1;
        private UCLabel la1;
        private UCLabel lab2;
        private UCLabel lab1;
        private UCLabel la2;
        private UCTableLayoutPanel ucTableLayoutPanel1;
        private UCLabel la3;
        private UCLabel lab4;
        private UCLabel lab3;
        private UCLabel la4;
        private UCTableLayoutPanel tlp;
        private UCLabel laCount;
        private UCLabel laOne;
        private UCLabel laOf;
        private UCButton btnNext;
        private UCButton btnPrev;
        private UCLabel labDeleted;
        private UCLabel labEdited;
        private UCLabel labNotChanged;
        private UCLabel labAdded;
        private Panel paEndhesab;
        private UCLabel laEndhesab;
        private UCLabel labEndhesab;
        private Panel paEditedhesab;
        private UCLabel laEditedhesab;
        private UCLabel labEditedhesab;
        private UCLabel labEditedDate;
        private UCLabel labEndDate;

        /// <summary>
        /// Binding lists behind the two BindingSources; fetch clears and refills them, and the
        /// totals, colouring and print code read these rather than the plain lists.
        /// </summary>
        private Amin8BindingList<clsViewFishEditedBriz> lstbndFishEditedBriz;
        private Amin8BindingList<clsViewFishEditedBriz> lstbndFishEditedBrizDetail;
        /// <summary>
        /// Plain lists from the last fetch: the first holds every fetched row and the Detail one
        /// only the derived lower-grid rows; setGrid and setGridDetail fill the grids from them.
        /// </summary>
        private List<clsViewFishEditedBriz> lstFishEditedBriz;
        private List<clsViewFishEditedBriz> lstFishEditedBrizDetail;

        /// <summary>
        /// Both are passed to FetchFishEditedBriz; kh_for also decides which rows count toward the
        /// totals and appears in the caption, and factor scales amounts unless the sales type is
        /// Factor or Offer.
        /// </summary>
        decimal kh_for;
        decimal factor;

        /// <summary>
        /// Column descriptors built in setGrid for the upper grid and, with the Detail suffix, in
        /// setGridDetail for the lower grid.
        /// </summary>
        private ClsColumnProperties ColRadif;
        private ClsColumnProperties ColNameKala;
        private ClsColumnProperties ColTedad;
        private ClsColumnProperties ColPriceVahed;
        private ClsColumnProperties ColPriceKol;
        private ClsColumnProperties ColCode_kf_Name;
        private ClsColumnProperties ColDate;
        private ClsColumnProperties ColUserName;
        private ClsColumnProperties ColRadifDetail;
        private ClsColumnProperties ColNameKalaDetail;
        private ClsColumnProperties ColTedadDetail;
        private ClsColumnProperties ColPriceVahedDetail;
        private ClsColumnProperties ColPriceKolDetail;
        private ClsColumnProperties ColEvent_AfterDetail;
        private ClsColumnProperties ColCode_kf_NameDetail;
        private ClsColumnProperties ColDateDetail;
        private ClsColumnProperties ColUserNameDetail;

        private clsViewFishEditedBriz VFishEditedBriz;
        private clsViewFishEditedBriz VFishEditedBrizDetail;
        private string title;
        /// <summary>
        /// Each Event that appears on more than one fetched row, rebuilt by every filterMethod
        /// call; SetRowColor colours only rows whose Event is in it, so it must be set before
        /// SetRowColor runs.
        /// </summary>
        private List<long> lstEvent_After;
        /// <summary>
        /// Position cast to FilterOperand for the filter calls; it starts at 0 and only the Prev
        /// and Next buttons change it.
        /// </summary>
        private int idx;
        /// <summary>
        /// Colour codes compared against each row's Color_ID in SetRowColor.
        /// </summary>
        private int ColorIDEdited;
        private int ColorIDDeleted;
        private int ColorIDAdded;

        public Browse_FishEditedBRiz(EnSetrr pESetrr, user pCurrentUser, decimal kh_for, decimal factor, string nameKh_for, decimal factorRooz)
        {
            InitializeComponent();
            this.kh_for = kh_for;
            this.factor = factor;
            ESetrr = pESetrr;
            currentUser = pCurrentUser;
            // These are the same colours given to the legend labels below, so the legend matches
            // the row colouring: orange for edited, blue for deleted, red for added.
            ColorIDEdited = GatC_Color.cInt(BedB_MyColor.Orange);
            ColorIDDeleted = GatC_Color.cInt(BedB_MyColor.Blue);
            ColorIDAdded = GatC_Color.cInt(BedB_MyColor.Red);
            labNotChanged.BackColor = GatC_Color.cColor(BedB_MyColor.White);
            labDeleted.BackColor = GatC_Color.cColor(BedB_MyColor.Blue);
            labEdited.BackColor = GatC_Color.cColor(BedB_MyColor.Orange);
            labAdded.BackColor = GatC_Color.cColor(BedB_MyColor.Red);
            // Caption prefix built from the four legend texts, each followed by a comma; the
            // filter methods put it at the start of the window text and DoPrint passes it to the
            // report.
            title = labNotChanged.Text + "," + labDeleted.Text + "," + labEdited.Text + "," + labAdded.Text + ",";
            btnPrev.ImageIcon = Properties.Resources.arrown_right_cir_28;
            btnNext.ImageIcon = Properties.Resources.arrown_left_cir_28;
            labEditedhesab.Text = nameKh_for;
            // Shown as a whole percentage, so 0.15 gives "15%".
            labEndhesab.Text = factorRooz.ToString("0%");
            lstbndFishEditedBriz = new Amin8BindingList<clsViewFishEditedBriz>();
            lstbndFishEditedBrizDetail = new Amin8BindingList<clsViewFishEditedBriz>();
            // The chain runs binding list to BindingSource to grid, so later Clear and Add calls
            // on the binding lists reach the grids.
            bndFishEditedBriz.DataSource = lstbndFishEditedBriz;
            bndFishEditedBrizDetail.DataSource = lstbndFishEditedBrizDetail;
            dgvEditedFactor.DataSource = bndFishEditedBriz;
            dgvEndFactor.DataSource = bndFishEditedBrizDetail;
            // Order matters: fetch fills both plain lists and, through filterMethod,
            // lstEvent_After; SetRowColor reads lstEvent_After, and setGrid and setGridDetail pass
            // the lists to FillGridFromList.
            DefineKey();
            fetch();
            SetRowColor();
            setGrid();
            setGridDetail();
        }
        //-------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Disposes the container, which releases the BindingSources added to it, then lets the
            // base form dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //-------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new Container();
            this.gpAll = new NewUCGroupPanel();
            this.splitContainer1 = new SplitContainer();
            this.gb1 = new NewUCGroupPanel();
            this.gb2 = new NewUCGroupPanel();
            this.dgvEditedFactor = new NewAmin8DataGridView();
            this.dgvEndFactor = new NewAmin8DataGridView();
            this.bndFishEditedBriz = new BindingSource(this.components);
            this.bndFishEditedBrizDetail = new BindingSource(this.components);
            this.amin8TableLayoutPanel1 = new UCTableLayoutPanel();
            this.la1 = new UCLabel();
            this.lab1 = new UCLabel();
            this.la2 = new UCLabel();
            this.lab2 = new UCLabel();
            this.ucTableLayoutPanel1 = new UCTableLayoutPanel();
            this.la3 = new UCLabel();
            this.lab3 = new UCLabel();
            this.la4 = new UCLabel();
            this.lab4 = new UCLabel();
            this.tlp = new UCTableLayoutPanel();
            this.laCount = new UCLabel();
            this.laOne = new UCLabel();
            this.laOf = new UCLabel();
            this.btnNext = new UCButton();
            this.btnPrev = new UCButton();
            this.labDeleted = new UCLabel();
            this.labEdited = new UCLabel();
            this.labNotChanged = new UCLabel();
            this.labAdded = new UCLabel();
            this.paEndhesab = new Panel();
            this.laEndhesab = new UCLabel();
            this.labEndhesab = new UCLabel();
            this.labEndDate = new UCLabel();
            this.paEditedhesab = new Panel();
            this.laEditedhesab = new UCLabel();
            this.labEditedhesab = new UCLabel();
            this.labEditedDate = new UCLabel();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)(this.dgvEditedFactor)).BeginInit();
            ((ISupportInitialize)(this.dgvEndFactor)).BeginInit();
            ((ISupportInitialize)(this.bndFishEditedBriz)).BeginInit();
            ((ISupportInitialize)(this.bndFishEditedBrizDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvEditedFactor
            // 
            this.dgvEditedFactor.Name = "dgvEditedFactor";
            this.dgvEditedFactor.Dock = DockStyle.Fill;
            // 
            // dgvEndFactor
            // 
            this.dgvEndFactor.Name = "dgvEndFactor";
            this.dgvEndFactor.Dock = DockStyle.Fill;
            // 
            // paEditedhesab
            // 
            this.paEditedhesab.Name = "paEditedhesab";
            this.paEditedhesab.Dock = DockStyle.Top;
            this.paEditedhesab.Height = 28;
            this.laEditedhesab.Name = "laEditedhesab";
            this.laEditedhesab.Dock = DockStyle.Right;
            this.labEditedhesab.Name = "labEditedhesab";
            this.labEditedhesab.Dock = DockStyle.Fill;
            this.labEditedDate.Name = "labEditedDate";
            this.labEditedDate.Dock = DockStyle.Left;
            this.paEditedhesab.Controls.Add(this.labEditedhesab);
            this.paEditedhesab.Controls.Add(this.laEditedhesab);
            this.paEditedhesab.Controls.Add(this.labEditedDate);
            // 
            // paEndhesab
            // 
            this.paEndhesab.Name = "paEndhesab";
            this.paEndhesab.Dock = DockStyle.Top;
            this.paEndhesab.Height = 28;
            this.laEndhesab.Name = "laEndhesab";
            this.laEndhesab.Dock = DockStyle.Right;
            this.labEndhesab.Name = "labEndhesab";
            this.labEndhesab.Dock = DockStyle.Fill;
            this.labEndDate.Name = "labEndDate";
            this.labEndDate.Dock = DockStyle.Left;
            this.paEndhesab.Controls.Add(this.labEndhesab);
            this.paEndhesab.Controls.Add(this.laEndhesab);
            this.paEndhesab.Controls.Add(this.labEndDate);
            // 
            // gb1
            // 
            this.gb1.Name = "gb1";
            this.gb1.Dock = DockStyle.Fill;
            this.gb1.Controls.Add(this.dgvEditedFactor);
            this.gb1.Controls.Add(this.paEditedhesab);
            // 
            // gb2
            // 
            this.gb2.Name = "gb2";
            this.gb2.Dock = DockStyle.Fill;
            this.gb2.Controls.Add(this.dgvEndFactor);
            this.gb2.Controls.Add(this.paEndhesab);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.gb1);
            this.splitContainer1.Panel2.Controls.Add(this.gb2);
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.ColumnCount = 2;
            this.amin8TableLayoutPanel1.RowCount = 2;
            this.amin8TableLayoutPanel1.Dock = DockStyle.Right;
            this.la1.Name = "la1";
            this.lab1.Name = "lab1";
            this.la2.Name = "la2";
            this.lab2.Name = "lab2";
            this.amin8TableLayoutPanel1.Controls.Add(this.la1, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab1, 1, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.la2, 0, 1);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab2, 1, 1);
            // 
            // ucTableLayoutPanel1
            // 
            this.ucTableLayoutPanel1.Name = "ucTableLayoutPanel1";
            this.ucTableLayoutPanel1.ColumnCount = 2;
            this.ucTableLayoutPanel1.RowCount = 2;
            this.ucTableLayoutPanel1.Dock = DockStyle.Right;
            this.la3.Name = "la3";
            this.lab3.Name = "lab3";
            this.la4.Name = "la4";
            this.lab4.Name = "lab4";
            this.ucTableLayoutPanel1.Controls.Add(this.la3, 0, 0);
            this.ucTableLayoutPanel1.Controls.Add(this.lab3, 1, 0);
            this.ucTableLayoutPanel1.Controls.Add(this.la4, 0, 1);
            this.ucTableLayoutPanel1.Controls.Add(this.lab4, 1, 1);
            // 
            // tlp
            // 
            this.tlp.Name = "tlp";
            this.tlp.ColumnCount = 9;
            this.tlp.RowCount = 1;
            this.tlp.Dock = DockStyle.Bottom;
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Click += new EventHandler(this.btnPrev_Click);
            this.btnNext.Name = "btnNext";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.laOne.Name = "laOne";
            this.laOf.Name = "laOf";
            this.laCount.Name = "laCount";
            this.labNotChanged.Name = "labNotChanged";
            this.labDeleted.Name = "labDeleted";
            this.labEdited.Name = "labEdited";
            this.labAdded.Name = "labAdded";
            this.tlp.Controls.Add(this.btnPrev, 0, 0);
            this.tlp.Controls.Add(this.laOne, 1, 0);
            this.tlp.Controls.Add(this.laOf, 2, 0);
            this.tlp.Controls.Add(this.laCount, 3, 0);
            this.tlp.Controls.Add(this.btnNext, 4, 0);
            this.tlp.Controls.Add(this.labNotChanged, 5, 0);
            this.tlp.Controls.Add(this.labDeleted, 6, 0);
            this.tlp.Controls.Add(this.labEdited, 7, 0);
            this.tlp.Controls.Add(this.labAdded, 8, 0);
            // 
            // gpAll
            // 
            this.gpAll.Name = "gpAll";
            this.gpAll.Dock = DockStyle.Fill;
            this.gpAll.Controls.Add(this.splitContainer1);
            this.gpAll.Controls.Add(this.amin8TableLayoutPanel1);
            this.gpAll.Controls.Add(this.ucTableLayoutPanel1);
            this.gpAll.Controls.Add(this.tlp);
            // 
            // Browse_FishEditedBRiz
            // 
            this.Name = "Browse_FishEditedBRiz";
            this.RightToLeft = RightToLeft.Yes;
            this.Controls.Add(this.gpAll);
            this.Load += new EventHandler(this.Browse_FishEditedBRiz_Load);
            this.Shown += new EventHandler(this.Browse_FishEditedBRiz_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvEditedFactor)).EndInit();
            ((ISupportInitialize)(this.dgvEndFactor)).EndInit();
            ((ISupportInitialize)(this.bndFishEditedBriz)).EndInit();
            ((ISupportInitialize)(this.bndFishEditedBrizDetail)).EndInit();
            this.ResumeLayout(false);
        }
        //-------------------------------------------------------------------------
        private void DefineKey()
        {
            btnPreview.Button = MyKeyValue.Show;
        }
        //-------------------------------------------------------------------------
        private void setGrid()
        {
            // Widths here match the ones applied again in dgvEditedFactor_OnListChanged.
            ColCode_kf_Name = new ClsColumnProperties { ColumnName = "Code_kf_Name", Width = 230 };
            ColDate = new ClsColumnProperties { ColumnName = "Date", Width = 150 };
            ColUserName = new ClsColumnProperties { ColumnName = "UserName", Width = 100 };
            ColRadif = new ClsColumnProperties { ColumnName = "Radif", Width = 40 };
            ColNameKala = new ClsColumnProperties { ColumnName = "NameKala", Width = 140 };
            ColTedad = new ClsColumnProperties { ColumnName = "Tedad" };
            ColPriceVahed = new ClsColumnProperties { ColumnName = "Price" };
            ColPriceKol = new ClsColumnProperties { ColumnName = "PriceKol" };

            // Date becomes the grid's date column, and Tedad and PriceKol get sum summaries under
            // the RestrictReadOnly grant.
            dgvEditedFactor.CDateColumnName = ColDate.ColumnName;
            dgvEditedFactor.SetColumnSummaryValue(ColTedad.ColumnName, EnGridColumnSummaryValueType.Sum, EnOpreation.Kol, AccessGrant.RestrictReadOnly);
            dgvEditedFactor.SetColumnSummaryValue(ColPriceKol.ColumnName, EnGridColumnSummaryValueType.Sum, EnOpreation.Kol, AccessGrant.RestrictReadOnly);

            // The handler is attached before RegisterSummaryCalculators and FillGridFromList, so
            // any OnLoad call made while the grid fills already reaches it.
            dgvEditedFactor.OnListChanged += dgvEditedFactor_OnListChanged;
            dgvEditedFactor.RegisterSummaryCalculators();
            // Fills from the plain list set by fetch, which must have run first.
            dgvEditedFactor.FillGridFromList(lstFishEditedBriz);
        }
        //-------------------------------------------------------------------------
        private void setGridDetail()
        {
            // Same columns as setGrid, plus Event_After.
            ColCode_kf_NameDetail = new ClsColumnProperties { ColumnName = "Code_kf_Name", Width = 230 };
            ColDateDetail = new ClsColumnProperties { ColumnName = "Date", Width = 150 };
            ColUserNameDetail = new ClsColumnProperties { ColumnName = "UserName", Width = 100 };
            ColRadifDetail = new ClsColumnProperties { ColumnName = "Radif", Width = 40 };
            ColNameKalaDetail = new ClsColumnProperties { ColumnName = "NameKala", Width = 140 };
            ColTedadDetail = new ClsColumnProperties { ColumnName = "Tedad" };
            ColPriceVahedDetail = new ClsColumnProperties { ColumnName = "Price" };
            ColPriceKolDetail = new ClsColumnProperties { ColumnName = "PriceKol" };
            ColEvent_AfterDetail = new ClsColumnProperties { ColumnName = "Event_After" };

            dgvEndFactor.CDateColumnName = ColDateDetail.ColumnName;
            dgvEndFactor.SetColumnSummaryValue(ColTedadDetail.ColumnName, EnGridColumnSummaryValueType.Sum, EnOpreation.Kol, AccessGrant.RestrictReadOnly);
            dgvEndFactor.SetColumnSummaryValue(ColPriceKolDetail.ColumnName, EnGridColumnSummaryValueType.Sum, EnOpreation.Kol, AccessGrant.RestrictReadOnly);
            // Event_After gets its own summary, with operation, grant and status arguments that
            // differ from the two sums above.
            dgvEndFactor.SetColumnSummaryValue(ColEvent_AfterDetail.ColumnName, EnGridColumnSummaryValueType.Sum, EnOpreation.None, AccessGrant.RestrictRead, EnStatus.New);
            
            dgvEndFactor.OnListChanged += dgvEndFactor_OnListChanged;
            dgvEndFactor.RegisterSummaryCalculators();
            dgvEndFactor.FillGridFromList(lstFishEditedBrizDetail);
        }
        //-------------------------------------------------------------------------
        private void fetch()
        {
            // Loads all change rows for kh_for, passing factor through.
            lstFishEditedBriz = clsViewFishEditedBriz.FetchFishEditedBriz(kh_for,factor);

            // Clearing before the copy keeps a repeated fetch from duplicating rows in the upper
            // grid.
            lstbndFishEditedBriz.Clear();
            foreach (clsViewFishEditedBriz F in lstFishEditedBriz)
                lstbndFishEditedBriz.Add(F);

            // Rebuilds lstEvent_After, the caption and the totals before sorting, and before
            // SetRowColor reads lstEvent_After.
            filterMethod("", "", (FilterOperand)idx);
            RowColorClear();
            // Sorts by Tedad descending, then by Row ascending, then selects the top row.
            dgvEditedFactor.Sort(dgvEditedFactor.Columns["Tedad"], ListSortDirection.Descending);
            dgvEditedFactor.Sort(dgvEditedFactor.Columns["Row"], ListSortDirection.Ascending);
            dgvEditedFactor.SelectTop();

            lstFishEditedBrizDetail = new List<clsViewFishEditedBriz>();
            // Lower-grid rows: keep rows whose Event occurs more than once, take the first row of
            // each Event and Code_kf_After group, and add it only if that pair occurs at least
            // twice. For example, Event 7 with Code_kf_After 10 on two rows and 11 on one adds one
            // row for (7,10) and skips (7,11); an Event on a single row never passes the first
            // filter.
            foreach (clsViewFishEditedBriz item in lstFishEditedBriz.Where(x => lstFishEditedBriz.FindAll(other => other.Event == x.Event).Count > 1).GroupBy(p => new { Event=p.Event, Code_kf=p.Code_kf_After}).Select(grp => grp.First()))
                if (lstFishEditedBriz.FindAll(other => other.Event == item.Event && other.Code_kf_After == item.Code_kf_After).Count != 1)
                    lstFishEditedBrizDetail.Add(item);

            // Cleared and refilled the same way as the upper binding list.
            lstbndFishEditedBrizDetail.Clear();
            foreach (clsViewFishEditedBriz F in lstFishEditedBrizDetail)
                lstbndFishEditedBrizDetail.Add(F);

            // This runs after filterMethod, so the caption and the lab1 and lab2 texts left
            // afterwards come from the lower list.
            filterMethodDetail("", "", (FilterOperand)idx);
            RowColorClear();
            dgvEndFactor.Sort(dgvEndFactor.Columns["Tedad"], ListSortDirection.Descending);
            dgvEndFactor.Sort(dgvEndFactor.Columns["Row"], ListSortDirection.Ascending);
            dgvEndFactor.SelectTop();
        }
        //-------------------------------------------------------------------------
        public Expression<Func<clsViewFishEditedBriz, bool>> filterMethod(string
            propertyName, string filterString, FilterOperand filterOperand)
        {
            // Each Event found on more than one row of lstFishEditedBriz, listed once; Events 3,
            // 3, 5 give [3].
            lstEvent_After = lstFishEditedBriz.Where(x => lstFishEditedBriz.FindAll(other => other.Event == x.Event).Count > 1).GroupBy(p => new { Event = p.Event }).Select(grp => grp.Key.Event).ToList();

            // The caption is title and a comma, followed only when RestrictOutSideRow is granted
            // by an Arabic or Persian invoice caption with kh_for; the Arabic form converts kh_for
            // with NumberToArabicString.
            this.Text = title + "," + (AccessGrant.RestrictOutSideRow.Granted ? ((UserConstants.CurrentLanguage == EnLanguage.Arabic) ? " فاتورة : " + Class_khhesab.NumberToArabicString(this.kh_for)  : " فاکتور : " + this.kh_for) : "");

            // The summary labels are hidden and reset to "0.00", so when no row qualifies, lab1
            // and lab2 keep "0.00".
            lab1.Visible = false;
            laOne.Visible = false;
            lab2.Visible = false;
            laOf.Visible = false;
            lab3.Visible = false;
            laCount.Visible = false;
            lab4.Visible = false;
                        
            lab1.Text = "0.00";
            lab2.Text = "0.00";
            lab3.Text = "0.00";
            lab4.Text = "0.00";

            laOne.Text = "0.00";
            laOf.Text = "0.00";
            laCount.Text = "0.00";

            // Removes any BindingSource filter so every row is shown.
            bndFishEditedBriz.Filter = null;
            // Computes the net amount change for each Code_kf_After and Code_Kh_After group. A row
            // counts when RestrictReadOnly is granted or when Code_kf_After or Code_kf_Before
            // equals kh_for. DiffKol is the sum of Mablagh_After minus the sum of Mablagh_Before,
            // each multiplied by factor unless the sales type is Factor or Offer. For example,
            // factor 2 with After 60 and Before 50 gives 120 - 100 = 20.
            var ListChangedPriceKol = lstbndFishEditedBriz.Where(p=>(AccessGrant.RestrictReadOnly.Granted||p.Code_kf_After==kh_for||p.Code_kf_Before==kh_for)).GroupBy(p=>new { Code_kf=p.Code_kf_After,Code_Kh=p.Code_Kh_After}).Select(grp=> new { Code_kf = grp.Key.Code_kf, DiffKol = grp.Sum(g=>(UserConstants.SalesType==EnSalesType.Factor||UserConstants.SalesType==EnSalesType.Offer?g.Mablagh_After:g.Mablagh_After*factor)) - grp.Sum(g=>(UserConstants.SalesType==EnSalesType.Factor||UserConstants.SalesType==EnSalesType.Offer?g.Mablagh_Before:g.Mablagh_Before*factor))});
            // lab1 is the sum of the positive group differences and lab2 the sum of the negative
            // ones; groups of +20, +5 and -30 give 25 and -30 in MoneyFormat, and a side with no
            // groups shows "0".
            if (ListChangedPriceKol.Count() != 0)
            {
                lab1.Text = ListChangedPriceKol.Where(s => s.DiffKol > 0).Count() != 0 ? ListChangedPriceKol.Where(s => s.DiffKol > 0).Sum(p => p.DiffKol).ToString(UserConstants.MoneyFormat) : "0";
                lab2.Text = ListChangedPriceKol.Where(s => s.DiffKol < 0).Count() != 0 ? ListChangedPriceKol.Where(s => s.DiffKol < 0).Sum(p => p.DiffKol).ToString(UserConstants.MoneyFormat) : "0";
            }

            return null;

        }
        //-------------------------------------------------------------------------
        public Expression<Func<clsViewFishEditedBriz, bool>> filterMethodDetail(string
            propertyName, string filterString, FilterOperand filterOperand)
        {
            // Same caption, reset and totals as filterMethod, but over the lower-grid binding
            // list. It does not rebuild lstEvent_After. Because it writes the same lab1 and lab2,
            // whichever method runs last decides their text.
            this.Text = title + "," + (AccessGrant.RestrictOutSideRow.Granted ? ((UserConstants.CurrentLanguage == EnLanguage.Arabic) ? " فاتورة : " + Class_khhesab.NumberToArabicString(this.kh_for)  : " فاکتور : " + this.kh_for) : "");

            la1.Visible = false;
            laOne.Visible = false;
            lab2.Visible = false;
            laOf.Visible = false;
            lab3.Visible = false;
            laCount.Visible = false;
            lab4.Visible = false;
                        
            lab1.Text = "0.00";
            lab2.Text = "0.00";
            lab3.Text = "0.00";
            lab4.Text = "0.00";

            laOne.Text = "0.00";
            laOf.Text = "0.00";
            laCount.Text = "0.00";

            bndFishEditedBrizDetail.Filter = null;
            // Same grouping and DiffKol rule as in filterMethod, applied to the lower-grid rows.
            var ListChangedPriceKol = lstbndFishEditedBrizDetail.Where(p=>(AccessGrant.RestrictReadOnly.Granted||p.Code_kf_After==kh_for||p.Code_kf_Before==kh_for)).GroupBy(p=>new { Code_kf=p.Code_kf_After,Code_Kh=p.Code_Kh_After}).Select(grp=> new { Code_kf = grp.Key.Code_kf, DiffKol = grp.Sum(g=>(UserConstants.SalesType==EnSalesType.Factor||UserConstants.SalesType==EnSalesType.Offer?g.Mablagh_After:g.Mablagh_After*factor)) - grp.Sum(g=>(UserConstants.SalesType==EnSalesType.Factor||UserConstants.SalesType==EnSalesType.Offer?g.Mablagh_Before:g.Mablagh_Before*factor))});
            if (ListChangedPriceKol.Count() != 0)
            {
                lab1.Text = ListChangedPriceKol.Where(s => s.DiffKol > 0).Count()!=0?ListChangedPriceKol.Where(s => s.DiffKol > 0).Sum(p => p.DiffKol).ToString(UserConstants.MoneyFormat):"0";
                lab2.Text = ListChangedPriceKol.Where(s => s.DiffKol < 0).Count()!=0?ListChangedPriceKol.Where(s => s.DiffKol < 0).Sum(p => p.DiffKol).ToString(UserConstants.MoneyFormat):"0"; 
            }

            return null;

        }
        //-------------------------------------------------------------------------
        private void DoExit()
        {
            Close();
            return;
        }
        //-------------------------------------------------------------------------
        private void DoPrint(bool Preview)
        {
            string ReportPath;
            // Splits the startup path at each backslash; Regex.Escape makes the backslash a
            // literal pattern. tokens[0] is the part before the first backslash, for example "D:"
            // from "D:\App\Bin", and it goes to ReportTools.doPrint.
            string separator = System.Text.RegularExpressions.Regex.Escape("\\");
            string[] tokens = System.Text.RegularExpressions.Regex.Split(Application.StartupPath, separator);
            DialogResult r;

            // r records whether a wallpaper was active; the wallpaper is reset before the report
            // runs and set again afterwards only in that case.
            if (WallpaperInUse)
            {
                ResetWallpaper();
                r = DialogResult.OK;
            }
            else
            {
                r = DialogResult.Cancel;
            }        

            // The report file is looked up under the startup folder plus UserConstants.ReportPath.
            ReportPath =Application.StartupPath + UserConstants.ReportPath + "rptFishEditedBriz.rpt";

            DataSet dataSet;
            DataTable dataTable;

            dataSet = new DataSet();
            // The report data is the upper binding list as a table named clsViewFishEditedBriz
            // inside a DataSet named DS; the lower grid is not printed.
            dataTable = lstbndFishEditedBriz.ToDataTable<clsViewFishEditedBriz>();
            dataTable.TableName="clsViewFishEditedBriz";
            dataSet.Tables.Add(dataTable);
            dataSet.DataSetName="DS";

            // The title is chosen by language: Arabic or Persian text for a report of change
            // history per invoice.
            string RptTitle=UserConstants.CurrentLanguage==EnLanguage.Arabic?"تقرير تاريخ تغيير لكل فاكتور":"گزارش تاریخ تغییرات هر فاکتور";
            
            ReportTools.doPrint(tokens[0],ReportPath,dataSet,"ReportDataTable",new string[] {"Title"},RptTitle,title,Preview);

            // The DataSet is disposed after printing, then the form is repainted and reactivated
            // before the wallpaper is restored.
            dataSet.Dispose();
            this.Invalidate();
            this.Update();
            this.Activate();
            if(r==DialogResult.OK)
            {
                SetWallpaper();
            }
        }
        //-------------------------------------------------------------------------
        private void DoPrintWithPreview()
        {
            DoPrint(true);
        }
        //-------------------------------------------------------------------------
        private void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }
        //-------------------------------------------------------------------------
        private void SetRowColor()
        {
            // Colours each upper-grid row by its Event. lst holds the rows of that Event, only for
            // Events in lstEvent_After, ordered by Row_After, so lst.Last() is the row with the
            // highest Row_After. Rows of single-row Events keep their default style.
            foreach(DataGridViewRow dr in dgvEditedFactor.Rows)
            {
                var lst=lstbndFishEditedBriz.Where(p=>lstEvent_After.Contains(p.Event)).Where(p=>p.Event==GatC_long.cLong(dr.Cells["Event"].Value)).OrderBy(p=>p.Row_After);

                if(lst.Count()!=0)
                {
                    // When the last row is neither deleted nor added, the row is orange if any row
                    // of the Event has Tedad_Before different from Tedad_After, and otherwise
                    // takes the last row's own colour. For example, Tedad 4 before and 4 after
                    // keeps the last colour, while 4 before and 6 after gives orange.
                    if(lst.Count()!=0 && lst.Last().Color_ID!=ColorIDDeleted && lst.Last().Color_ID!=ColorIDAdded)
                    {
                        if(lst.Count()!=0 && lstbndFishEditedBriz.Where(p=>p.Tedad_Before!=p.Tedad_After && p.Event==GatC_long.cLong(dr.Cells["Event"].Value)).Count()!=0)
                        {
                            dr.DefaultCellStyle.BackColor=GatC_Color.cColor(ColorIDEdited);
                            // The fore colour comes from cContrastColor for the chosen back
                            // colour.
                            dr.DefaultCellStyle.ForeColor=GatC_Color.cContrastColor(GatC_Color.cColor(ColorIDEdited));
                        }
                        else
                        {
                            dr.DefaultCellStyle.BackColor=GatC_Color.cColor(GatC_Color.cInt(lst.Last().Color_ID));
                            dr.DefaultCellStyle.ForeColor=GatC_Color.cContrastColor(GatC_Color.cColor(GatC_Color.cInt(lst.Last().Color_ID)));
                        }

                    }
                    else if(lst.Count()!=0)
                    {
                        // A deleted or added last row keeps its own colour, blue or red, and the
                        // Tedad check is skipped.
                        dr.DefaultCellStyle.BackColor=GatC_Color.cColor(GatC_Color.cInt(lst.Last().Color_ID));
                        dr.DefaultCellStyle.ForeColor=GatC_Color.cContrastColor(GatC_Color.cColor(GatC_Color.cInt(lst.Last().Color_ID)));
                    }
                }
            }


            // Same rules for the lower grid, reading the lower binding list but the same
            // lstEvent_After built in filterMethod.
            foreach(DataGridViewRow dr in dgvEndFactor.Rows)
            {
                var lst=lstbndFishEditedBrizDetail.Where(p=>lstEvent_After.Contains(p.Event)).Where(p=>p.Event==GatC_long.cLong(dr.Cells["Event"].Value)).OrderBy(p=>p.Row_After);
                
                if(lst.Count()!=0)
                {
                    if(lst.Count()!=0 && lst.Last().Color_ID!=ColorIDDeleted && lst.Last().Color_ID!=ColorIDAdded)
                    {
                        if(lst.Count()!=0 && lstbndFishEditedBrizDetail.Where(p=>p.Tedad_Before!=p.Tedad_After && p.Event==GatC_long.cLong(dr.Cells["Event"].Value)).Count()!=0)
                        {
                            dr.DefaultCellStyle.BackColor=GatC_Color.cColor(ColorIDEdited);
                            dr.DefaultCellStyle.ForeColor=GatC_Color.cContrastColor(GatC_Color.cColor(ColorIDEdited));
                        }
                        else
                        {
                            dr.DefaultCellStyle.BackColor=GatC_Color.cColor(GatC_Color.cInt(lst.Last().Color_ID));
                            dr.DefaultCellStyle.ForeColor=GatC_Color.cContrastColor(GatC_Color.cColor(GatC_Color.cInt(lst.Last().Color_ID)));
                        }


                    }
                    else if(lst.Count()!=0)
                    {
                        dr.DefaultCellStyle.BackColor=GatC_Color.cColor(GatC_Color.cInt(lst.Last().Color_ID));
                        dr.DefaultCellStyle.ForeColor=GatC_Color.cContrastColor(GatC_Color.cColor(GatC_Color.cInt(lst.Last().Color_ID)));
                    }
                }
            }
            // Selection is cleared after colouring, so no row starts in selection colour over its
            // row colour.
            dgvEditedFactor.ClearSelection();
            dgvEndFactor.ClearSelection();
        }
        //-------------------------------------------------------------------------
        private void Browse_FishEditedBRiz_Load(object sender, EventArgs e)
        {
            
        }
        //---------------------------------------------------------------------
        private void Browse_FishEditedBRiz_Shown(object sender, EventArgs e)
        {
            // Recomputes the caption and totals once the form is shown; the detail call runs
            // second, so lab1 and lab2 end with the lower-grid totals.
            filterMethod("", "", (FilterOperand)idx);
            filterMethodDetail("", "", (FilterOperand)idx);
        }
        //---------------------------------------------------------------------
        private void dgvEndFactor_OnListChanged(EnGridSummaryCall CallAs)
        {
            // Acts only on the OnLoad call and only when the lower grid has rows. Under
            // RestrictReadOnly the quantity and price columns are hidden and Date and UserName are
            // sized; otherwise Date and UserName are hidden.
            if (CallAs == EnGridSummaryCall.OnLoad && bndFishEditedBrizDetail.Count > 0)
            {
                dgvEndFactor.Columns["Code_kf_Name"].Width = 230;
                dgvEndFactor.Columns["Radif"].Width = 40;
                dgvEndFactor.Columns["NameKala"].Width = 140;
                if (AccessGrant.RestrictReadOnly.Granted == true)
                {
                    dgvEndFactor.Columns["Tedad"].Visible = false;
                    dgvEndFactor.Columns["Price"].Visible = false;
                    dgvEndFactor.Columns["PriceKol"].Visible = false;
                    dgvEndFactor.Columns["Date"].Width = 150;
                    dgvEndFactor.Columns["UserName"].Width = 100;
                }
                else
                {
                    dgvEndFactor.Columns["Date"].Visible = false;
                    dgvEndFactor.Columns["UserName"].Visible = false;
                }
                // Fixed display order from Code_kf_Name at 0 to PriceKol at 7, applied whether or
                // not a column is hidden.
                dgvEndFactor.Columns["Code_kf_Name"].DisplayIndex = 0;
                dgvEndFactor.Columns["Date"].DisplayIndex = 1;
                dgvEndFactor.Columns["UserName"].DisplayIndex = 2;
                dgvEndFactor.Columns["Radif"].DisplayIndex = 3;
                dgvEndFactor.Columns["NameKala"].DisplayIndex = 4;
                dgvEndFactor.Columns["Tedad"].DisplayIndex = 5;
                dgvEndFactor.Columns["Price"].DisplayIndex = 6;
                dgvEndFactor.Columns["PriceKol"].DisplayIndex = 7;
            }
        }
        //---------------------------------------------------------------------
        private void dgvEditedFactor_OnListChanged(EnGridSummaryCall CallAs)
        {
            // Same layout rules as dgvEndFactor_OnListChanged, applied to the upper grid.
            if (CallAs == EnGridSummaryCall.OnLoad && bndFishEditedBriz.Count > 0)
            {
                dgvEditedFactor.Columns["Code_kf_Name"].Width = 230;
                dgvEditedFactor.Columns["Radif"].Width = 40;
                dgvEditedFactor.Columns["NameKala"].Width = 140;
                if (AccessGrant.RestrictReadOnly.Granted == true)
                {
                    dgvEditedFactor.Columns["Tedad"].Visible = false;
                    dgvEditedFactor.Columns["Price"].Visible = false;
                    dgvEditedFactor.Columns["PriceKol"].Visible = false;
                    dgvEditedFactor.Columns["Date"].Width = 150;
                    dgvEditedFactor.Columns["UserName"].Width = 100;
                }
                else
                {
                    dgvEditedFactor.Columns["Date"].Visible = false;
                    dgvEditedFactor.Columns["UserName"].Visible = false;
                }
                dgvEditedFactor.Columns["Code_kf_Name"].DisplayIndex = 0;
                dgvEditedFactor.Columns["Date"].DisplayIndex = 1;
                dgvEditedFactor.Columns["UserName"].DisplayIndex = 2;
                dgvEditedFactor.Columns["Radif"].DisplayIndex = 3;
                dgvEditedFactor.Columns["NameKala"].DisplayIndex = 4;
                dgvEditedFactor.Columns["Tedad"].DisplayIndex = 5;
                dgvEditedFactor.Columns["Price"].DisplayIndex = 6;
                dgvEditedFactor.Columns["PriceKol"].DisplayIndex = 7;
            }
        }
        //---------------------------------------------------------------------
        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Steps back one position; Next is enabled again because a later position now exists,
            // and Prev is disabled at 0.
            --idx;
            filterMethod("", "", (FilterOperand)idx);
            filterMethodDetail("", "", (FilterOperand)idx);
            btnNext.Enabled = true;
            if (idx == 0)
                btnPrev.Enabled = false;
            else
                btnPrev.Enabled = true;
        }
        //---------------------------------------------------------------------
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Steps forward; Next is disabled once idx reaches the number of FilterOperand members
            // minus one, for example 4 with five members.
            ++idx;
            filterMethod("", "", (FilterOperand)idx);
            filterMethodDetail("", "", (FilterOperand)idx);
            btnPrev.Enabled = true;
            if (idx >= Enum.GetValues(typeof(FilterOperand)).Length - 1)
                btnNext.Enabled = false;
            else
                btnNext.Enabled = true;
        }
    }



    /// <summary>
    /// Edits relation rows keyed by month and day: two combos pick the month and day type to list,
    /// the grid shows base values with day names, and Save or Delete act on the month plus
    /// cbParaDay.
    /// </summary>
    public class frmRelation : Amin8Form
    {
        /// <summary>
        /// dt_B holds the months for cbParaMonth; dt_C holds the day types that feed both day
        /// combos and the day-name lookup in loadData.
        /// </summary>
        System.Data.DataTable dt_B;
        System.Data.DataTable dt_C;

        /// <summary>
        /// Cache from rCode2 to day name, rebuilt on every loadData.
        /// </summary>
        Dictionary<int, string> relationDetailValueName;

        private IContainer components;
        private UCLabel laA_Anbar;
        private MyComboBox cbParaMonth;
        private UCLabel label1;
        private MyComboBox cbParaDay;
        private Amin8DataGridView dgv;
        private UCButton btnSabt;
        private UCButton btnHazf;
        private UCLabel labMonth;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private TableLayoutPanel tableLayoutPanel1;
        private NewUCGroupPanel newAmin8GroupPanel2;
        private NewUCGroupPanel newAmin8GroupPanel3;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel4;
        private MyComboBox cbParaDayType;
        private DataGridViewTextBoxColumn rCode1;
        private DataGridViewTextBoxColumn rParaMonth;
        private DataGridViewTextBoxColumn rBase;
        private DataGridViewTextBoxColumn rCode2;
        private DataGridViewTextBoxColumn rParaDay;
        private DataGridViewTextBoxColumn Column1;

        public frmRelation(user pCurrentUser, EnSetrr pESetrr)
        {
            InitializeComponent();
            ESetrr = pESetrr;
            currentUser = pCurrentUser;

            // The combos are filled here, before frmRelation_Load attaches the
            // SelectedIndexChanged handlers, so filling them does not trigger loadData.
            dt_B = BasicInfoController.FetchData(BasicInfoController.EnBasicInfoTable.ParaMonth, EnMarkazi.Markazi, false);
            GatControls.LoadMyCombobox<int?>(cbParaMonth, dt_B.Columns["RecordID"].ColumnName, dt_B.Columns["Name"].ColumnName, dt_B);

            dt_C = BasicInfoController.FetchData(BasicInfoController.EnBasicInfoTable.ParaDayType, EnMarkazi.Markazi, false);
            GatControls.LoadMyCombobox<int?>(cbParaDayType, dt_C.Columns["RecordID"].ColumnName, dt_C.Columns["Name"].ColumnName, dt_C);
            // cbParaDay gets a copy of dt_C, so the two combos are not bound to the same DataTable
            // object.
            GatControls.LoadMyCombobox<int?>(cbParaDay, dt_C.Columns["RecordID"].ColumnName, dt_C.Columns["Name"].ColumnName, dt_C.Copy());

            // Passes the grid to SabteArghami, together with whether RestrictReadOnly or
            // RestrictNoRead is granted.
            ComponentHelper.SabteArghami(AccessGrant.RestrictReadOnly.Granted || AccessGrant.RestrictNoRead.Granted, dgv);
        }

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
            this.components = new Container();
            this.newAmin8GroupPanel1 = new NewUCGroupPanel();
            this.newAmin8GroupPanel2 = new NewUCGroupPanel();
            this.newAmin8GroupPanel3 = new NewUCGroupPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.laA_Anbar = new UCLabel();
            this.cbParaMonth = new MyComboBox();
            this.label1 = new UCLabel();
            this.cbParaDay = new MyComboBox();
            this.labMonth = new UCLabel();
            this.cbParaDayType = new MyComboBox();
            this.dgv = new Amin8DataGridView();
            this.btnSabt = new UCButton();
            this.btnHazf = new UCButton();
            this.rCode1 = new DataGridViewTextBoxColumn();
            this.rParaMonth = new DataGridViewTextBoxColumn();
            this.rBase = new DataGridViewTextBoxColumn();
            this.rCode2 = new DataGridViewTextBoxColumn();
            this.rParaDay = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.laA_Anbar.Name = "laA_Anbar";
            this.laA_Anbar.Text = "ماه";
            this.cbParaMonth.Name = "cbParaMonth";
            this.label1.Name = "label1";
            this.label1.Text = "روز";
            this.cbParaDay.Name = "cbParaDay";
            this.labMonth.Name = "labMonth";
            this.labMonth.Text = "نوع روز";
            this.cbParaDayType.Name = "cbParaDayType";
            this.tableLayoutPanel2.Controls.Add(this.laA_Anbar, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbParaMonth, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cbParaDay, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labMonth, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.cbParaDayType, 1, 2);
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.tableLayoutPanel2);
            // 
            // rCode1
            // 
            this.rCode1.Name = "rCode1";
            this.rCode1.DataPropertyName = "rCode1";
            // 
            // rParaMonth
            // 
            this.rParaMonth.Name = "rParaMonth";
            this.rParaMonth.DataPropertyName = "rParaMonth";
            // 
            // rBase
            // 
            this.rBase.Name = "rBase";
            this.rBase.DataPropertyName = "rBase";
            this.rBase.HeaderText = "پایه";
            // 
            // rCode2
            // 
            this.rCode2.Name = "rCode2";
            this.rCode2.DataPropertyName = "rCode2";
            // 
            // rParaDay
            // 
            this.rParaDay.Name = "rParaDay";
            this.rParaDay.DataPropertyName = "rParaDay";
            // 
            // Column1
            // 
            this.Column1.Name = "Column1";
            this.Column1.DataPropertyName = "Column1";
            this.Column1.HeaderText = "نوع روز";
            // 
            // dgv
            // 
            this.dgv.Name = "dgv";
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.AutoGenerateColumns = false;
            this.dgv.Columns.AddRange(new DataGridViewColumn[] {
                this.rCode1,
                this.rParaMonth,
                this.rBase,
                this.rCode2,
                this.rParaDay,
                this.Column1});
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.dgv, 0, 0);
            // 
            // newAmin8GroupPanel2
            // 
            this.newAmin8GroupPanel2.Name = "newAmin8GroupPanel2";
            this.newAmin8GroupPanel2.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel2.Controls.Add(this.tableLayoutPanel3);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.btnSabt.Name = "btnSabt";
            this.btnSabt.Text = "ثبت";
            this.btnSabt.Click += new EventHandler(this.btnSabt_Click);
            this.btnHazf.Name = "btnHazf";
            this.btnHazf.Text = "حذف";
            this.btnHazf.Click += new EventHandler(this.btnHazf_Click);
            this.tableLayoutPanel4.Controls.Add(this.btnSabt, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnHazf, 1, 0);
            // 
            // newAmin8GroupPanel3
            // 
            this.newAmin8GroupPanel3.Name = "newAmin8GroupPanel3";
            this.newAmin8GroupPanel3.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel3.Controls.Add(this.tableLayoutPanel4);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(this.newAmin8GroupPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.newAmin8GroupPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.newAmin8GroupPanel3, 0, 2);
            // 
            // frmRelation
            // 
            this.Name = "frmRelation";
            this.KeyPreview = true;
            this.RightToLeft = RightToLeft.Yes;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Load += new EventHandler(this.frmRelation_Load);
            this.KeyDown += new KeyEventHandler(this.frmRelation_KeyDown);
            ((ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }

        private void loadData()
        {
            // Lists the relation rows for the selected month and day type; Convert.ToInt32 gives 0
            // when a SelectedValue is null.
            dgv.DataSource = BasicInfoController.FetchRelationData(Convert.ToInt32(cbParaMonth.SelectedValue), Convert.ToInt32(cbParaDayType.SelectedValue));
            // The code columns stay in the data for lookups but are hidden, and rBase is shown in
            // number format.
            dgv.Columns["rCode1"].Visible = false;
            dgv.Columns["rParaMonth"].Visible = false;
            dgv.Columns["rCode2"].Visible = false;
            dgv.Columns["rParaDay"].Visible = false;
            dgv.Columns["rBase"].FormatStyle(UserConstants.NumberFormat, User.NumberDigits);

            // Maps RecordID to Name over dt_C; Dictionary.Add throws if two rows share a RecordID.
            Dictionary<int, string> ParaDays = new Dictionary<int, string>();
            foreach (DataRow r in dt_C.Rows)
            {
                ParaDays.Add(GatC_int.cInt(r["RecordID"]), GatC_str.cStr(r["Name"]));
            }

            relationDetailValueName = new Dictionary<int, string>();
            // Fills Column1 with the day name for each row's rCode2, caching each name, and an ID
            // missing from dt_C gets an empty name. For example, with dt_C rows 1 "A" and 2 "B",
            // rows with rCode2 2, 2 and 9 get "B", "B" and "". The cast requires FetchRelationData
            // to have returned a DataTable.
            foreach (DataRow r in ((DataTable)dgv.DataSource).Rows)
            {
                int ID = GatC_int.cInt(r["rCode2"]);
                if (!relationDetailValueName.ContainsKey(ID))
                {
                    string txt = GatC_str.cStr((ParaDays.ContainsKey(ID) ? ParaDays[ID] : ""));
                    relationDetailValueName.Add(GatC_int.cInt(ID), GatC_str.cStr(txt));
                }
                r["Column1"] = relationDetailValueName[GatC_int.cInt(r["rCode2"])];
            }
            // Brings cbParaDay in line with the current row after each reload.
            FollowCurrentRow();
        }

        /// <summary>
        /// Handlers are attached here, after the constructor has filled the combos, and the grid is
        /// then loaded once for the initial selections.
        /// </summary>
        private void frmRelation_Load(object sender, EventArgs e)
        {
            // Another month or kind of day lists its values.
            cbParaMonth.SelectedIndexChanged += (s, a) => loadData();
            cbParaDayType.SelectedIndexChanged += (s, a) => loadData();
            // Moving to another row copies its rCode2 into cbParaDay.
            dgv.CurrentCellChanged += (s, a) => FollowCurrentRow();
            loadData();
        }

        /// <summary>The day saved or deleted is the current row's.</summary>
        private void FollowCurrentRow()
        {
            // With no current row, or on the empty new row, cbParaDay keeps its previous value.
            if (dgv.CurrentRow != null && !dgv.CurrentRow.IsNewRow)
                cbParaDay.SelectedValue = dgv.CurrentRow.Cells[rCode2.Name].Value;
        }

        /// <summary>
        /// KeyPreview is set, so Escape closes the form even when a child control has focus.
        /// </summary>
        private void frmRelation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.Escape))
            {
                Close();
            }
        }

        private void btnSabt_Click(object sender, EventArgs e)
        {
            // The base value is read from the current row's rBase cell, or 0 when no row is
            // current; month and day come from the combos, and cbParaDay follows the current row.
            double baseValue = dgv.CurrentRow == null ? 0 : GatC_double.cDbl(dgv.CurrentRow.Cells[rBase.Name].Value);
            // Reloads only on success; on failure the grid keeps its rows and a Persian message
            // says the data was not saved.
            if (DataBaseControlers.BasicInfoController.EditRelationData(Convert.ToInt32(cbParaMonth.SelectedValue), Convert.ToInt32(cbParaDay.SelectedValue), baseValue))
                loadData();
            else
                MessageBox.Show("اطلاعات ثبت نشد");
        }

        private void btnHazf_Click(object sender, EventArgs e)
        {
            // Deletes by month and cbParaDay; it reloads on success and otherwise shows a Persian
            // message that nothing was deleted.
            if (DataBaseControlers.BasicInfoController.DelRelationData(Convert.ToInt32(cbParaMonth.SelectedValue), Convert.ToInt32(cbParaDay.SelectedValue)))
                loadData();
            else
                MessageBox.Show("اطلاعات حذف نشد");
        }
    }
}
