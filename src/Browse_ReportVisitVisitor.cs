/*
 * Shows a report of visitor visits in a grid, filtered by the controls across the top of the form.
 * The constructor picks flag defaults and hides checkboxes according to the report mode in
 * enSetrr. Load fills both date boxes with today's Shamsi date, and Shown then calls setGrid,
 * which builds the columns once and then calls fetch. fetch reads the date range, the OnlyVisit,
 * HavSale and HavVisit flags and the parsed account code straight from the controls, passes them
 * with the level fields to db.GetViewReportVisitVisitor, and binds a fresh list to the grid.
 * filterMethod turns search-dialog choices into LINQ predicates, and the bubble bar drives
 * refresh, search, navigation and closing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;

using System.IO;

namespace Elsanex
{
    /// <summary>
    /// Each refresh replaces lstbndkholaseBazaryab, so per-row state such as IsSelected lasts only
    /// until the next fetch.
    /// </summary>
    public class Browse_ReportVisitVisitor : Amin8Form
    {
        #region designer

        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dgvRVisitVisitor;
        private UserControls.UCLabel lab_search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private System.Windows.Forms.BindingSource bndVisitVisitor;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCLabel la1;
        private UserControls.UCLabel la2;
        private UserControls.UCLabel la3;
        private UserControls.UCLabel la4;
        private UserControls.UCLabel lab1;
        private UserControls.UCLabel lab2;
        private UserControls.UCLabel lab3;
        private UserControls.UCLabel lab4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel paHesab;
        internal UserControls.UCLabel labNameHesab;
        internal Amin8TextBox txtCodeHesab;
        internal UserControls.UCLabel laCodeHesab;
        private System.Windows.Forms.Panel paDate;
        public UserControls.UCLabel laAzTarikh;
        internal Amin8TextBox txtTaTarikh;
        internal Amin8TextBox txtAzTarikh;
        public UserControls.UCLabel laTaTarikh;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        internal UserControls.UCLabel LabVisitor;
        internal Amin8TextBox TxtVisitor;
        internal UserControls.UCLabel ucLabel2;
        private System.Windows.Forms.Panel panel4;
        private UserControls.MyRadioButton rbNotVisit;
        private UserControls.MyRadioButton rbVisit;
        internal UserControls.UCLabel LabNameSharh;
        private UserControls.MyCheckBox ChBoxHavSale;
        private UserControls.UCButton btnOK;
        private UserControls.UCButton BtnSelectSharh;
        private System.Windows.Forms.Panel panel5;
        private UserControls.MyCheckBox ChBoxHavVisit;

        /// <summary>
        /// Disposes the designer container, which owns bubbleBarTab1 and bndVisitVisitor because
        /// both were created with it, then lets the base form dispose the rest.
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
        /// Builds the control tree in code: panel1 stacks the filter rows at the top of the group
        /// panel, above the grid, the search label and the summary table, and the bubble bar docks
        /// under everything. The closing loop makes each row 30 by 220 pixels, sets each child to
        /// 100 wide (110 when it is a TextBox) and docks it right; panel4, itself one of the rows,
        /// keeps its 220 row width. Calling BringToFront in add order leaves the first child
        /// rightmost. The loop walks a ToList copy because BringToFront reorders row.Controls. Load
        /// and Shown are wired last.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvRVisitVisitor = new NewAmin8DataGridView();
            this.lab_search = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.bndVisitVisitor = new System.Windows.Forms.BindingSource(this.components);
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.la1 = new UserControls.UCLabel();
            this.la2 = new UserControls.UCLabel();
            this.la3 = new UserControls.UCLabel();
            this.la4 = new UserControls.UCLabel();
            this.lab1 = new UserControls.UCLabel();
            this.lab2 = new UserControls.UCLabel();
            this.lab3 = new UserControls.UCLabel();
            this.lab4 = new UserControls.UCLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.paHesab = new System.Windows.Forms.Panel();
            this.labNameHesab = new UserControls.UCLabel();
            this.txtCodeHesab = new Amin8TextBox();
            this.laCodeHesab = new UserControls.UCLabel();
            this.paDate = new System.Windows.Forms.Panel();
            this.laAzTarikh = new UserControls.UCLabel();
            this.txtTaTarikh = new Amin8TextBox();
            this.txtAzTarikh = new Amin8TextBox();
            this.laTaTarikh = new UserControls.UCLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.LabVisitor = new UserControls.UCLabel();
            this.TxtVisitor = new Amin8TextBox();
            this.ucLabel2 = new UserControls.UCLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rbNotVisit = new UserControls.MyRadioButton();
            this.rbVisit = new UserControls.MyRadioButton();
            this.LabNameSharh = new UserControls.UCLabel();
            this.ChBoxHavSale = new UserControls.MyCheckBox();
            this.btnOK = new UserControls.UCButton();
            this.BtnSelectSharh = new UserControls.UCButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ChBoxHavVisit = new UserControls.MyCheckBox();
            this.SuspendLayout();

            this.dgvRVisitVisitor.Name = "dgvRVisitVisitor";
            this.dgvRVisitVisitor.Dock = DockStyle.Fill;

            this.lab_search.Name = "lab_search";
            this.lab_search.Dock = DockStyle.Bottom;

            this.la1.Name = "la1";
            this.la2.Name = "la2";
            this.la3.Name = "la3";
            this.la4.Name = "la4";
            this.lab1.Name = "lab1";
            this.lab2.Name = "lab2";
            this.lab3.Name = "lab3";
            this.lab4.Name = "lab4";

            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.Dock = DockStyle.Bottom;
            this.amin8TableLayoutPanel1.Controls.Add(this.la1);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab1);
            this.amin8TableLayoutPanel1.Controls.Add(this.la2);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab2);
            this.amin8TableLayoutPanel1.Controls.Add(this.la3);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab3);
            this.amin8TableLayoutPanel1.Controls.Add(this.la4);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab4);

            this.labNameHesab.Name = "labNameHesab";
            this.laCodeHesab.Name = "laCodeHesab";
            this.txtCodeHesab.Name = "txtCodeHesab";
            this.txtCodeHesab.Leave += this.txtCodeHesab_Leave;

            this.paHesab.Name = "paHesab";
            this.paHesab.Dock = DockStyle.Top;
            this.paHesab.Controls.Add(this.labNameHesab);
            this.paHesab.Controls.Add(this.txtCodeHesab);
            this.paHesab.Controls.Add(this.laCodeHesab);

            this.laAzTarikh.Name = "laAzTarikh";
            this.txtAzTarikh.Name = "txtAzTarikh";
            this.laTaTarikh.Name = "laTaTarikh";
            this.txtTaTarikh.Name = "txtTaTarikh";

            this.paDate.Name = "paDate";
            this.paDate.Dock = DockStyle.Top;
            this.paDate.Controls.Add(this.laAzTarikh);
            this.paDate.Controls.Add(this.txtAzTarikh);
            this.paDate.Controls.Add(this.laTaTarikh);
            this.paDate.Controls.Add(this.txtTaTarikh);

            this.LabVisitor.Name = "LabVisitor";
            this.ucLabel2.Name = "ucLabel2";
            this.TxtVisitor.Name = "TxtVisitor";
            this.TxtVisitor.KeyDown += this.txtVisitor_KeyDown;
            this.TxtVisitor.Leave += this.txtVisitor_Leave;

            this.panel2.Name = "panel2";
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Controls.Add(this.LabVisitor);
            this.panel2.Controls.Add(this.TxtVisitor);
            this.panel2.Controls.Add(this.ucLabel2);

            this.rbVisit.Name = "rbVisit";
            this.rbVisit.CheckedChanged += this.rbVisit_CheckedChanged;
            this.rbNotVisit.Name = "rbNotVisit";

            this.panel4.Name = "panel4";
            this.panel4.Dock = DockStyle.Left;
            this.panel4.Controls.Add(this.rbVisit);
            this.panel4.Controls.Add(this.rbNotVisit);

            this.LabNameSharh.Name = "LabNameSharh";
            this.BtnSelectSharh.Name = "BtnSelectSharh";
            this.BtnSelectSharh.Click += this.BtnSelectSharh_Click;

            this.panel3.Name = "panel3";
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.LabNameSharh);
            this.panel3.Controls.Add(this.BtnSelectSharh);

            this.ChBoxHavSale.Name = "ChBoxHavSale";
            this.ChBoxHavSale.CheckedChanged += this.myCheckBox1_CheckedChanged;
            this.ChBoxHavVisit.Name = "ChBoxHavVisit";
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += this.btnOK_Click;

            this.panel5.Name = "panel5";
            this.panel5.Dock = DockStyle.Top;
            this.panel5.Controls.Add(this.ChBoxHavSale);
            this.panel5.Controls.Add(this.ChBoxHavVisit);
            this.panel5.Controls.Add(this.btnOK);

            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Top;
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.paDate);
            this.panel1.Controls.Add(this.paHesab);

            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.dgvRVisitVisitor);
            this.newAmin8GroupPanel1.Controls.Add(this.lab_search);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8TableLayoutPanel1);
            this.newAmin8GroupPanel1.Controls.Add(this.panel1);

            this.bubbleBarTab1.Name = "bubbleBarTab1";

            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;

            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_ReportVisitVisitor";
            this.Text = "گزارش ویزیت بازاریاب";
            this.Size = new System.Drawing.Size(1000, 600);

            // captions, and each row of filters laid from the right
            this.laCodeHesab.Text = "کد حساب";
            this.laAzTarikh.Text = "از تاریخ";
            this.laTaTarikh.Text = "تا تاریخ";
            this.ucLabel2.Text = "ویزیتور";
            this.rbVisit.Text = "فقط ویزیت";
            this.rbNotVisit.Text = "همه";
            this.ChBoxHavSale.Text = "دارای فروش";
            this.ChBoxHavVisit.Text = "دارای ویزیت";
            this.btnOK.Text = "تایید";
            this.BtnSelectSharh.Text = "شرح";
            this.amin8TableLayoutPanel1.Height = 0;
            foreach (Panel row in new[] { this.paHesab, this.paDate, this.panel2, this.panel3, this.panel4, this.panel5 })
            {
                row.Height = 30;
                row.Width = 220;
                foreach (Control c in row.Controls.Cast<Control>().ToList())
                {
                    if (c != this.panel4)
                        c.Width = c is TextBox ? 110 : 100;
                    c.Dock = DockStyle.Right;
                    c.BringToFront();
                }
            }
            this.Load += this.Browse_ReportVisitVisitor_Load;
            this.Shown += this.Browse_ReportVisitVisitor_Shown;
            this.ResumeLayout(false);
        }

        #endregion

        #region define
        /// <summary>
        /// Rows currently bound to the grid; fetch replaces it with a new list on every refresh,
        /// and DoSelectRow sets IsSelected on items in it.
        /// </summary>
        private Amin8BindingList<clsViewReportVisitVisitor> lstbndkholaseBazaryab;

        /// <summary>
        /// Account-level title, expression and ID lists that fetch hands to
        /// GetViewReportVisitVisitor, unchanged, next to the on-screen filters.
        /// </summary>
        private string titleExpLevelAfloat;
        private string expLevelAfloat;
        private List<long> ListIDLevel1;
        private List<long> ListIDLevel2;
        private List<long> ListIDLevel3;

        DataBaseControlers.clsViewReportVisitVisitor VRVisitVisitor;

        /// <summary>
        /// Taken from the form caption when OK is pressed.
        /// </summary>
        private string title;

        /// <summary>
        /// The date bounds live only in the text boxes; these properties read and write txtAzTarikh
        /// and txtTaTarikh directly, so fetch always sees what is typed at that moment.
        /// </summary>
        private string azTarikh
        {
            get { return txtAzTarikh.Text; }
            set { txtAzTarikh.Text = value; }
        }

        private string taTarikh
        {
            get { return txtTaTarikh.Text; }
            set { txtTaTarikh.Text = value; }
        }

        /// <summary>
        /// Parses the account-code box on every read; TryParse leaves 0 when the text is empty or
        /// not a number, e.g. "12a" gives 0, and fetch then passes 0 as the code. The setter writes
        /// the number back with ToString.
        /// </summary>
        private decimal codeHesab
        {
            get
            {
                decimal result;
                decimal.TryParse(txtCodeHesab.Text, out result);
                return result;
            }
            set { txtCodeHesab.Text = value.ToString(); }
        }

        /// <summary>
        /// Account name shown beside the code box, read and written through labNameHesab.
        /// </summary>
        private string nameHesab
        {
            get { return labNameHesab.Text; }
            set { labNameHesab.Text = value; }
        }

        /// <summary>
        /// Reset by DoEnd to a new Guid just before the form closes.
        /// </summary>
        private Guid Ssharh_RecordID { get; set; }

        #endregion


        #region ctor

        /// <summary>
        /// The base call always uses NormalShow and Collapse, whatever pESetrr is; pESetrr is kept
        /// in enSetrr, which selects the checkbox defaults below. The grid and its search label are
        /// handed to Definition.bsCurrent once InitializeComponent has created them.
        /// </summary>
        public Browse_ReportVisitVisitor(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
            : base(pCurrentUsers, Utilities.EnSetrr.NormalShow, Utilities.FormState.Collapse)
        {
            ////base UI initial
            InitializeComponent();
            // Links the bubble bar to the designer tab by the tab's Name.
            amin8BubbleBar1.BarTab = bubbleBarTab1.Name;

            //// base parameter initial
            enSetrr = pESetrr;

            // form specific initial
            Definition.bsCurrent.SaveCurrentBindingSource(dgvRVisitVisitor, lab_search);

            // Every listed mode starts with rbVisit unchecked; the modes differ in which flags
            // start checked and which boxes are hidden, and any other enSetrr leaves the designer
            // defaults.
            switch (enSetrr)
            {
                // Visitor mode shows both boxes, with HavSale on and HavVisit off.
                case Utilities.EnSetrr.Browse_ReportVisitVisitor:
                    rbVisit.Checked = false;
                    ChBoxHavSale.Checked = true;
                    ChBoxHavVisit.Checked = false;
                    break;
                // Status mode clears both flags and hides both boxes, so HavSale and HavVisit stay
                // false and the user cannot change them.
                case Utilities.EnSetrr.Browse_ReportVisitStatusVisitor:
                    rbVisit.Checked = false;
                    ChBoxHavSale.Checked = false;
                    ChBoxHavVisit.Checked = false;
                    this.ChBoxHavVisit.Visible = false;
                    this.ChBoxHavSale.Visible = false;
                    break;
                // Sale mode turns HavSale on, hides only the visit box, and leaves the sale box
                // visible so the user can still clear it.
                case Utilities.EnSetrr.Browse_ReportVisitSaleVisitor:
                    rbVisit.Checked = false;
                    ChBoxHavSale.Checked = true;
                    ChBoxHavVisit.Checked = false;
                    this.ChBoxHavVisit.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Read-only views of the filter controls; fetch reads them at call time, so no value is
        /// cached between refreshes.
        /// </summary>
        public bool OnlyVisit
        {
            get { return rbVisit.Checked; }
        }

        public bool HavSale
        {
            get { return ChBoxHavSale.Checked; }
        }
        public bool HavVisit
        {
            get { return ChBoxHavVisit.Checked; }
        }

        #endregion

        /// <summary>
        /// Runs before Shown, so the dates it sets are in place when setGrid issues the first
        /// query.
        /// </summary>
        private void Browse_ReportVisitVisitor_Load(object sender, EventArgs e)
        {
            #region checks and translat

            // Aborts loading by throwing when Similarity.doubleRtf returns more than 1 for this
            // form name; nothing here catches the exception.
            if (Similarity.doubleRtf(this, "Browse_ReportVisitVisitor") > 1) throw new Exception();

            lab_search.Text = "شروع ";
            // The grid customisation file is kept per language, e.g. with LanguageDescription X
            // the path is Custom\Browse_ReportVisitVisitor-X-.xml under the startup folder.
            dgvRVisitVisitor.CustomizeDir = Path.Combine(Application.StartupPath, "Custom") + "\\Browse_ReportVisitVisitor-" + Program.LanguageDescription + "-" + ".xml";
            // Applies the current language to the form's controls, with an empty exclusion list.
            ChangeLanguage.CheckForTranslate(this, Program.LanguageDescription, "", false, false, new List<Control>());
            #endregion

            #region initDate
            // Both bounds default to today's date converted by Dat.Miladi2ShamsiDecimal, so the
            // first fetch covers a single day.
            azTarikh = Dat.Miladi2ShamsiDecimal(DateTime.Now).ToString();
            taTarikh = Dat.Miladi2ShamsiDecimal(DateTime.Now).ToString();

            this.txtAzTarikh.Text = azTarikh;
            this.txtTaTarikh.Text = taTarikh;

            #endregion
        }

        private void Browse_ReportVisitVisitor_Shown(object sender, EventArgs e)
        {
            // First display builds the grid and loads data with the filters just set in Load.
            setGrid();
        }

        #region define key
        /// <summary>
        /// Binds F1 to F4, Enter, Escape and the navigation keys to the grid through keyHandler.
        /// </summary>
        private void DefineKey()
        {
            keyHandler.DefineKey(Keys.F1, this, curControl.DataGridView);
            keyHandler.DefineKey(Keys.F2, this, curControl.DataGridView);
            keyHandler.DefineKey(Keys.F3, this, curControl.DataGridView);
            keyHandler.DefineKey(Keys.F4, this, curControl.DataGridView);

            keyHandler.DefineKey(Keys.Enter, this, curControl.DataGridView);

            keyHandler.DefineKey(Keys.Escape, this, Elsanex.CurControl.DataGridView);

            keyHandler.DefineKey(Keys.Down, this, curControl.DataGridView);
            keyHandler.DefineKey(Keys.Up, this, curControl.DataGridView);
            keyHandler.DefineKey(Keys.Home, this, curControl.DataGridView);
            keyHandler.DefineKey(Keys.End, this, curControl.DataGridView);
            keyHandler.DefineKey(Keys.PageDown, this, curControl.DataGridView);
            keyHandler.DefineKey(Keys.PageUp, this, curControl.DataGridView);
        }
        #endregion
        #region private functions

        /// <summary>
        /// The column count acts as a built-once flag: the first call defines the ten columns and
        /// hooks events, while later calls, such as from opRefresh, only refetch.
        /// </summary>
        public void setGrid()
        {
            if (dgvRVisitVisitor.Columns.Count > 0)
            {
                this.fetch();
                return;
            }

            // Each ClsColumnProperties takes its field name and caption from a Definition
            // constant, with false as the second argument for all ten.
            Utilities.ClsColumnProperties ProF_assistant = new Utilities.ClsColumnProperties(Definition.colNameAndCode, false);
            Utilities.ClsColumnProperties ProDate = new Utilities.ClsColumnProperties(Definition.colDate, false);
            Utilities.ClsColumnProperties Pronameparvande = new Utilities.ClsColumnProperties(Definition.colNameParvande, false);
            Utilities.ClsColumnProperties ProTedad_f = new Utilities.ClsColumnProperties(Definition.colTedadQyrHasele, false);
            Utilities.ClsColumnProperties Prod_kh = new Utilities.ClsColumnProperties(Definition.colWeightQyrHasele, false);
            Utilities.ClsColumnProperties ProP_sam = new Utilities.ClsColumnProperties(Definition.colPriceQyrHasele, false);
            Utilities.ClsColumnProperties Prod_num = new Utilities.ClsColumnProperties(Definition.colOrderNum, false);
            Utilities.ClsColumnProperties Prod_tkh = new Utilities.ClsColumnProperties(Definition.colDateOrder, false);
            Utilities.ClsColumnProperties Prod_fs = new Utilities.ClsColumnProperties(Definition.colNumReg, false);
            Utilities.ClsColumnProperties ProNameSharh = new Utilities.ClsColumnProperties(Definition.colDescription, false);


            // The order of this list sets the left-to-right column order in the grid.
            dgvRVisitVisitor.SetGridColumnsTitle(new List<Utilities.ClsColumnProperties>(
                    new[]
                    {
                        ProF_assistant,ProDate     ,Pronameparvande,ProTedad_f ,Prod_kh    ,ProP_sam     ,Prod_num    ,Prod_tkh ,Prod_fs   ,ProNameSharh    }
                ));

            // Widths pair by position with the entries of the first array, e.g. the fourth entry
            // gets 100 and the last, the description column, gets 600; both arrays must keep the
            // same length and order.
            dgvRVisitVisitor.SetGridColumnWidth(
                    new[]
                    {   
                        "ProF_assistant" , "ProDate"     , "Pronameparvande", "ProTedad_f" , "Prod_kh"    , "ProP_sam"     , "Prod_num"    ,"Prod_tkh","Prod_fs" ,"ProNameSharh"
                    },
                    new[]
                    {   
                        200               , 110          , 300             , 100           , 100           , 100            , 100           ,100        ,150       , 600
                    }
                );


            // Only the date column gets a format, "d", the .NET short-date pattern.
            dgvRVisitVisitor.SetGridColumnsFormat(new List<xGridCoulmnFormat>()
            {
                new xGridCoulmnFormat() { ColName = ProDate.FieldName, Format = "d" },
            });


            // Order number, order date and registration number start hidden, though filterMethod
            // still has cases for them.
            dgvRVisitVisitor.SetGridColumnVisibility(Prod_num.FieldName, false);
            dgvRVisitVisitor.SetGridColumnVisibility(Prod_tkh.FieldName, false);
            dgvRVisitVisitor.SetGridColumnVisibility(Prod_fs.FieldName, false);


            // Hooked only on the first call, since later calls return early, so the handler is
            // never attached twice.
            dgvRVisitVisitor.OnListChanged += dgVRVisitVisitor_OnListChanged;

            // The description column, the widest one, is left out of both printing and export.
            dgvRVisitVisitor.ExcludedColumnFromPrint.AddRange(new string[] { ProNameSharh.FieldName });
            dgvRVisitVisitor.ExcludedColumnFromExport.AddRange(new string[] { ProNameSharh.FieldName });

            dgvRVisitVisitor.DataSource = lstbndkholaseBazaryab;

            // fetch then replaces the data source with the freshly queried list.
            fetch();
        }

        /// <summary>
        /// Queries with the current filter values and binds a new Amin8BindingList built on db; the
        /// previous list is dropped, so IsSelected marks set by DoSelectRow are lost.
        /// </summary>
        private void fetch()
        {
            lstbndkholaseBazaryab = new Amin8BindingList<DataBaseControlers.clsViewReportVisitVisitor>(db);
            // Argument order matters: date from, date to, the three flags, account code, then the
            // level title, expression and the three level ID lists; ToList runs the query here,
            // before binding.
            lstbndkholaseBazaryab.AddRange(db.GetViewReportVisitVisitor(this.azTarikh, this.taTarikh, OnlyVisit, HavSale, HavVisit, codeHesab, this.titleExpLevelAfloat, this.expLevelAfloat, this.ListIDLevel1, this.ListIDLevel2, this.ListIDLevel3).ToList());

            dgvRVisitVisitor.DataSource = lstbndkholaseBazaryab;
        }

        private void SetDefault()
        {
        }
        #endregion

        #region event handler

        private void dgVRVisitVisitor_OnListChanged(EnGridSummaryCall CallAs)
        {

        }
        #endregion

        #region private sub functions

        /// <summary>
        /// Builds the predicate for one search-dialog row: propertyName picks the field,
        /// filterOperand the test, and filterString is the text to look for.
        /// </summary>
        public Expression<Func<DataBaseControlers.clsViewReportVisitVisitor, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            Expression<Func<DataBaseControlers.clsViewReportVisitVisitor, bool>> retExpression = null;
            switch (propertyName)
            {
                    // Contains and NotContains look only at the account code, while StartsWith and
                    // EndsWith test code-dash-name; with CodeHesab 1203 and NameHesab Sales,
                    // Contains "Sales" fails but EndsWith "Sales" matches "1203-Sales".
                    case Definition.colNameAndCode:
                        // Prefixing with "" turns each field into a string, a null field becoming
                        // the empty string, so the string tests also work on numbers and dates in
                        // their default ToString text.
                        if (filterOperand == FilterOperand.Contains)
                            retExpression = d => ("" + d.CodeHesab).Contains(filterString);
                        if (filterOperand == FilterOperand.NotContains)
                            retExpression = d => !("" + d.CodeHesab).Contains(filterString);
                        if (filterOperand == FilterOperand.StartsWith)
                            retExpression = d => ("" + d.CodeHesab+"-"+d.NameHesab).StartsWith(filterString);
                        if (filterOperand == FilterOperand.EndsWith)
                            retExpression = d => ("" + d.CodeHesab + "-" + d.NameHesab).EndsWith(filterString);
                        break;

                    case Definition.colDate:
                        if (filterOperand == FilterOperand.Contains)
                            retExpression = d => ("" + d.Date).Contains(filterString);
                        if (filterOperand == FilterOperand.NotContains)
                            retExpression = d => !("" + d.Date).Contains(filterString);
                        if (filterOperand == FilterOperand.StartsWith)
                            retExpression = d => ("" + d.Date).StartsWith(filterString);
                        if (filterOperand == FilterOperand.EndsWith)
                            retExpression = d => ("" + d.Date).EndsWith(filterString);
                        break;

                    case Definition.colNameParvande:
                        if (filterOperand == FilterOperand.Contains)
                            retExpression = d => ("" + d.NameLevel1).Contains(filterString);
                        if (filterOperand == FilterOperand.NotContains)
                            retExpression = d => !("" + d.NameLevel1).Contains(filterString);
                        if (filterOperand == FilterOperand.StartsWith)
                            retExpression = d => ("" + d.NameLevel1).StartsWith(filterString);
                        if (filterOperand == FilterOperand.EndsWith)
                            retExpression = d => ("" + d.NameLevel1).EndsWith(filterString);
                        break;

                    case Definition.colTedadQyrHasele:
                        if (filterOperand == FilterOperand.Contains)
                            retExpression = d => ("" + d.TedadFactor).Contains(filterString);
                        if (filterOperand == FilterOperand.NotContains)
                            retExpression = d => !("" + d.TedadFactor).Contains(filterString);
                        if (filterOperand == FilterOperand.StartsWith)
                            retExpression = d => ("" + d.TedadFactor).StartsWith(filterString);
                        if (filterOperand == FilterOperand.EndsWith)
                            retExpression = d => ("" + d.TedadFactor).EndsWith(filterString);
                        break;

                    case Definition.colWeightQyrHasele:
                        if (filterOperand == FilterOperand.Contains)
                            retExpression = d => ("" + d.Weight).Contains(filterString);
                        if (filterOperand == FilterOperand.NotContains)
                            retExpression = d => !("" + d.Weight).Contains(filterString);
                        if (filterOperand == FilterOperand.StartsWith)
                            retExpression = d => ("" + d.Weight).StartsWith(filterString);
                        if (filterOperand == FilterOperand.EndsWith)
                            retExpression = d => ("" + d.Weight).EndsWith(filterString);
                        break;

                    case Definition.colPriceQyrHasele:
                        if (filterOperand == FilterOperand.Contains)
                            retExpression = d => ("" + d.Price).Contains(filterString);
                        if (filterOperand == FilterOperand.NotContains)
                            retExpression = d => !("" + d.Price).Contains(filterString);
                        if (filterOperand == FilterOperand.StartsWith)
                            retExpression = d => ("" + d.Price).StartsWith(filterString);
                        if (filterOperand == FilterOperand.EndsWith)
                            retExpression = d => ("" + d.Price).EndsWith(filterString);
                        break;

                    // Same four operands written as a switch; an operand outside these four leaves
                    // retExpression null.
                    case Definition.colNameFile:
                        switch (filterOperand)
                        {
                            case FilterOperand.Contains:
                                retExpression = d => ("" + d.NameFile).Contains(filterString);
                                break;
                            case FilterOperand.NotContains:
                                retExpression = d => !("" + d.NameFile).Contains(filterString);
                                break;
                            case FilterOperand.StartsWith:
                                retExpression = d => ("" + d.NameFile).StartsWith(filterString);
                                break;
                            case FilterOperand.EndsWith:
                                retExpression = d => ("" + d.NameFile).EndsWith(filterString);
                                break;
                        }
                        break;

                    case Definition.colOrderNum:
                        if (filterOperand == FilterOperand.Contains)
                            retExpression = d => ("" + d.NumOrder).Contains(filterString);
                        if (filterOperand == FilterOperand.NotContains)
                            retExpression = d => !("" + d.NumOrder).Contains(filterString);
                        if (filterOperand == FilterOperand.StartsWith)
                            retExpression = d => ("" + d.NumOrder).StartsWith(filterString);
                        if (filterOperand == FilterOperand.EndsWith)
                            retExpression = d => ("" + d.NumOrder).EndsWith(filterString);
                        break;

                    case Definition.colDateOrder:
                        if (filterOperand == FilterOperand.Contains)
                            retExpression = d => ("" + d.DateOrder).Contains(filterString);
                        if (filterOperand == FilterOperand.NotContains)
                            retExpression = d => !("" + d.DateOrder).Contains(filterString);
                        if (filterOperand == FilterOperand.StartsWith)
                            retExpression = d => ("" + d.DateOrder).StartsWith(filterString);
                        if (filterOperand == FilterOperand.EndsWith)
                            retExpression = d => ("" + d.DateOrder).EndsWith(filterString);
                        break;

                    case Definition.colNumReg:
                        if (filterOperand == FilterOperand.Contains)
                            retExpression = d => ("" + d.NumFactor).Contains(filterString);
                        if (filterOperand == FilterOperand.NotContains)
                            retExpression = d => !("" + d.NumFactor).Contains(filterString);
                        if (filterOperand == FilterOperand.StartsWith)
                            retExpression = d => ("" + d.NumFactor).StartsWith(filterString);
                        if (filterOperand == FilterOperand.EndsWith)
                            retExpression = d => ("" + d.NumFactor).EndsWith(filterString);
                        break;

                    case Definition.colDescription:
                        if (filterOperand == FilterOperand.Contains)
                            retExpression = d => ("" + d.Note).Contains(filterString);
                        if (filterOperand == FilterOperand.NotContains)
                            retExpression = d => !("" + d.Note).Contains(filterString);
                        if (filterOperand == FilterOperand.StartsWith)
                            retExpression = d => ("" + d.Note).StartsWith(filterString);
                        if (filterOperand == FilterOperand.EndsWith)
                            retExpression = d => ("" + d.Note).EndsWith(filterString);
                        break;

                    case Definition.colNameVisitor:
                        if (filterOperand == FilterOperand.Contains)
                            retExpression = d => ("" + d.VisitorNameHesab).Contains(filterString);
                        if (filterOperand == FilterOperand.NotContains)
                            retExpression = d => !("" + d.VisitorNameHesab).Contains(filterString);
                        if (filterOperand == FilterOperand.StartsWith)
                            retExpression = d => ("" + d.VisitorNameHesab).StartsWith(filterString);
                        if (filterOperand == FilterOperand.EndsWith)
                            retExpression = d => ("" + d.VisitorNameHesab).EndsWith(filterString);
                        break;

                    // Unknown property names fall through and return null, as do operands that no
                    // branch tests.
                    default:
                        break;
            }

            return retExpression;
        }
        #endregion
        #region private functions

        public void DoPrint(bool Preview)
        {
        }

        private void DoPrintWithPreview()
        {
        }
        private void DoPrintWithOutPreview()
        {
        }

        /// <summary>
        /// Exit and End both close through DoEnd.
        /// </summary>
        private void DoExit()
        {
            DoEnd();
        }

        /// <summary>
        /// Returns at once on an empty grid, where Rows[0] would not exist; otherwise moves to the
        /// first cell of the first row and focuses the grid.
        /// </summary>
        private void DoHome()
        {
            if (dgvRVisitVisitor.Rows.Count == 0) return;
            dgvRVisitVisitor.CurrentCell = dgvRVisitVisitor.Rows[0].Cells[0];
            dgvRVisitVisitor.Focus();

        }

        private void DoEnd()
        {
            // Ssharh_RecordID is reset before the form closes.
            Ssharh_RecordID = new Guid();
            this.Close();
        }

        /// <summary>
        /// Same as DoSearch, except that the order-date and general column definitions go to the
        /// grid's DoSearch as extra arguments.
        /// </summary>
        private void DoSort()
        {
            // The four secondary-column lists on Search are static and shared, so they are
            // replaced with empty lists before each search, dropping entries left by an earlier
            // one.
            Search._lstSecondColumnName = new List<string>();
            Search._lstSecondColumnType = new List<SqlDbType>();
            Search._lstSecondColumnTableName = new List<string>();
            Search._lstSecondColumnTitle = new List<string>();

            // A new clsSearch each time, so no earlier search state carries over.
            dgvRVisitVisitor.SearchObject = new clsSearch();
            dgvRVisitVisitor.DoSearch(filterMethod, Definition.ColDateOrder, Definition.ColOmumi);
        }

        private void DoSearch()
        {
            Search._lstSecondColumnName = new List<string>();
            Search._lstSecondColumnType = new List<SqlDbType>();
            Search._lstSecondColumnTableName = new List<string>();
            Search._lstSecondColumnTitle = new List<string>();

            dgvRVisitVisitor.SearchObject = new clsSearch();
            dgvRVisitVisitor.DoSearch(filterMethod);

        }

        /// <summary>
        /// Marks each bound row whose R_F_GP is among the grid's selected row IDs; with IDs 5 and
        /// 9, only items with R_F_GP 5 or 9 get IsSelected set to true, and no mark is ever
        /// cleared.
        /// </summary>
        private void DoSelectRow()
        {
            List<long> lstSelectedRecIndexes = dgvRVisitVisitor.SelectedRowsID;

            if (lstSelectedRecIndexes.Count > 0)
                foreach (clsViewReportVisitVisitor item in lstbndkholaseBazaryab.Where(w => lstSelectedRecIndexes.Contains(w.R_F_GP)))
                    item.IsSelected = true;
        }

        private void DoSelectAll()
        {
        }

        private void DoReverseSelect()
        {
        }




        #endregion
        #region button handler

        /// <summary>
        /// Acts only on leaf buttons; a button with SubItems is treated as a group and ignored.
        /// Buttons are told apart by Name.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            DevComponents.DotNetBar.BubbleButton selectedItem = e.Item as DevComponents.DotNetBar.BubbleButton;
            if (selectedItem != null && selectedItem.SubItems.Count == 0)
            {
                if (selectedItem.Name == "Next") DoNext();
                else if (selectedItem.Name == "Pre") DoPre();
                else
                    switch (selectedItem.Name)
                    {
                        case "navigateExit": DoExit(); break;
                        case "navigateHome": DoHome(); break;
                        case "navigateEnd": DoEnd(); break;

                        // Refresh goes through setGrid, which after the first call only refetches
                        // with the current filter values.
                        case "opRefresh": setGrid(); break;
                        case "opSearch": DoSearch(); break;

                        // Grid setting maps straight to the grid's BestFitColumns.
                        case "opGridSetting": dgvRVisitVisitor.BestFitColumns(); break;
                    }
            }
        }

        /// <summary>
        /// Closes only when at least one grid row is selected; otherwise it shows the
        /// itemNotSelected message and the form stays open. title is copied from the caption before
        /// the check, so it is set even when the check fails.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            title = this.Text;

            if (dgvRVisitVisitor.SelectedRows.Count == 0)
            { UCMessageBox.Information(Definition.itemNotSelected); return; }

            this.Close();

        }

        private void txtCodeHesab_Leave(object sender, EventArgs e)
        {
        }

        private void BtnSelectSharh_Click(object sender, EventArgs e) { }

        private void rbVisit_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void myCheckBox1_CheckedChanged(object sender, EventArgs e) { }

        private void DoNext() { }

        private void DoPre() { }

        #region visitor

        private void txtVisitor_KeyDown(object sender, KeyEventArgs e)
        {
        }


        private void txtVisitor_Leave(object sender, EventArgs e)
        {
        }

        private bool SetVisitor(ChekMode mode)
        {
            return true;
        }

        #endregion
        #endregion
    }
}
