/*
 * Shows the cheques of one cheque operation, of kind EAmaliatChek and side ED_P, in a read-only
 * grid. The user can mark some of them as chosen, and the form keeps the count and amount sum of
 * all listed cheques and of the marked ones. On Load, SetGrid defines the columns and fetch fills
 * ListChek from the given list or the database view. Bindings then ties the grid and the detail
 * labels to ListChek, and DefineKey binds the keys; Shown writes the totals. Each SetCalculate
 * rebuilds ListChekSelected from the grid's marks, and the show-other box reloads the rows and
 * clears the marks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DataBaseControlers;

using DevComponents.DotNetBar;

using Utilities;

using UserControls;

namespace Elsanex
{
    /// <summary>
    /// The form keeps no database context open: fetch opens one for each read and disposes it
    /// after.
    /// </summary>
    public class BrowseListChekInAmaliat : Amin8Form
    {
        // Field
        private bool showLevel1;
        /// <summary>
        /// Title of floating level 1, taken by fetch from the first row with a non-empty
        /// onvanTypeAfloat_l1, or null when no row has one. The level 2 and 3 fields follow the
        /// same rule for their own levels.
        /// </summary>
        internal string OnvanLevel1;
        private bool showLevel2;
        internal string OnvanLevel2;
        private bool showLevel3;
        internal string OnvanLevel3;
        private clsUTChekDaftar objUTChekDaftar;
        private clsUTChekHeader objUTChekHeader;
        private clsDravirix objDravirix;
        /// <summary>
        /// The marked cheques as of the last SetCalculate, in grid row order. It is replaced, not
        /// updated, on each call, so marks made after that call are not in it. Being internal,
        /// other code of the assembly can read it.
        /// </summary>
        internal List<TFViewAmaliatChekResult> ListChekSelected;
        private IContainer components;
        /// <summary>
        /// The rows that the grid, the detail labels and the totals all read. fetch replaces its
        /// contents rather than the object, so the bindings made once in Bindings stay attached.
        /// </summary>
        private Amin8BindingList<TFViewAmaliatChekResult> ListChek;
        private NewAmin8DataGridView dataGridView1;
        /// <summary>
        /// Set by DoShowSanad to the current row's cheque, or to null when no row is current.
        /// </summary>
        private TFViewAmaliatChekResult VAmaliatChek;
        private ClsColumnProperties ColPro__recIndex;
        private ClsColumnProperties ColPro__Shobe;
        private ClsColumnProperties ColPro__Sh_hesab;
        private ClsColumnProperties ColPro__code_kf;
        private ClsColumnProperties ColPro__Date_pa_vo;
        private ClsColumnProperties ColPro__Mem;
        private ClsColumnProperties ColPro__NameAmaliatChek;
        private ClsColumnProperties ColPro__san_pa_vo;
        private ClsColumnProperties ColPro__San_no;
        private ClsColumnProperties ColPro__ED_P;
        private ClsColumnProperties ColPro__onvan;
        private ClsColumnProperties ColPro__onvanTypeAfloat_l1;
        private ClsColumnProperties ColPro__nameLevelAfloat_l1;
        private ClsColumnProperties ColPro__onvanTypeAfloat_l2;
        private ClsColumnProperties ColPro__nameLevelAfloat_l2;
        private ClsColumnProperties ColPro__onvanTypeAfloat_l3;
        private ClsColumnProperties ColPro__nameLevelAfloat_l3;
        private Amin8BubbleBar amin8BubbleBar1;
        private UCLabel amin8Label2;
        private UCLabel labCode_bank;
        private UCLabel labMem;
        private UCLabel amin8Label3;
        private UCTableLayoutPanel tableLayoutPanel2;
        private UCLabel amin8Label5;
        private UCLabel amin8Label4;
        private UCLabel labSh_hesab;
        private UCLabel labShobe;
        private BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private UCTableLayoutPanel tableLayoutPanel1;
        private UCLabel labMablag;
        private UCLabel laStatus;
        private UCLabel amin8Label1;
        private UCLabel labStatus;
        private UCLabel labTedadSelect;
        private UCLabel labTedad;
        private UCLabel laMablag;
        private UCLabel amin8Label6;
        private UCLabel labMablagSelect;
        private UCLabel laTedad;
        private EventHandler dataGridView1_DataSourceChanged;
        private ClsColumnProperties ColumnProperties__onvanDaftar;
        /// <summary>
        /// The operation kind. Its title from OnvanAmaliatChek is both the form's title and the
        /// NameAmaliatChek value that fetch matches against.
        /// </summary>
        private EnAmaliatChek EAmaliatChek;
        private EnD_P ED_P;
        private UCTableLayoutPanel TLPnlShowOthereChek;
        private MyCheckBox ChBoxShowOtherChek;
        private UCLabel lblSearch;
        private DstFactor DstBodySanad;
        /// <summary>
        /// Voucher number of the operation. fetch uses it only when no list was given, keeping the
        /// cheques whose san_noAmaliat equals it; it defaults to 0.
        /// </summary>
        private long Number;
        private MyCheckBox ChBoxShowOtherChek2;

        // Properties
        public bool ShowOtherChek
        {
            // Reads and sets the show-other check box itself. A change of the box runs
            // ChBoxShowOtherChek_CheckedChanged, which reads the rows again.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ChBoxShowOtherChek.Checked;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ChBoxShowOtherChek.Checked = value;
            }
        }

        public bool ShowOtherChek2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ChBoxShowOtherChek2.Checked;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ChBoxShowOtherChek2.Checked = value;
            }
        }

        /// <summary>
        /// True when the last fetch found a row booked under floating level 1; ShowLevel2 and
        /// ShowLevel3 mirror their own fields the same way.
        /// </summary>
        public bool ShowLevel1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.showLevel1;
            }
        }

        public bool ShowLevel2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.showLevel2;
            }
        }

        public bool ShowLevel3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.showLevel3;
            }
        }

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BrowseListChekInAmaliat(EnSetrr pESetrr, user pCurrentUsers, EnAmaliatChek EAmaliatChek, EnD_P ED_P,DstFactor DstBodySanad, List<TFViewAmaliatChekResult> ListChek = null, long number = 0L)
            : base(pESetrr, pCurrentUsers)
        {
            // Must come first: the labels, check boxes and ListChek used below and by every
            // handler are created there, and labStatus would be null otherwise.
            InitializeComponent();
            this.EAmaliatChek = EAmaliatChek;
            this.ED_P = ED_P;
            this.DstBodySanad = DstBodySanad;
            // The cheques the caller gives stand for the operation's; without them its voucher (number) is read.
            this.ListChekAmaliat = ListChek;
            this.Number = number;
            this.ListChekSelected = new List<TFViewAmaliatChekResult>();
            this.objUTChekHeader = new clsUTChekHeader();
            // With one argument OnvanAmaliatChek gives the kind's title; the two-argument call
            // below adds the side, and labStatus joins both with a dash.
            this.Title = "چک های عملیات " + this.objUTChekHeader.OnvanAmaliatChek((int)EAmaliatChek);
            this.labStatus.Text = this.objUTChekHeader.OnvanAmaliatChek((int)EAmaliatChek) + " - " + this.objUTChekHeader.OnvanAmaliatChek((int)EAmaliatChek, ED_P);
        }

        /// <summary>The cheques the caller gave as the operation's, or null.</summary>
        private readonly List<TFViewAmaliatChekResult> ListChekAmaliat;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BrowseListChekInAmaliat_Load(object sender, EventArgs e)
        {
            // Order matters here: fetch sets Visible on the level columns that SetGrid assigns, so
            // running fetch first would fail on unset column fields.
            SetGrid();
            fetch();
            Bindings();
            DefineKey();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BrowseListChekInAmaliat_Shown(object sender, EventArgs e)
        {
            // All four arguments are null, so SetCalculate counts everything itself from the
            // loaded list and the grid's marks.
            this.SetCalculate(null, null, null, null);
            this.dataGridView1.Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChBoxShowOtherChek_CheckedChanged(object sender, EventArgs e)
        {
            // The rows are read anew: from the first, with no marks.
            this.DoHome();
            // Marks are kept by row index, so after the reload an old mark would fall on whatever
            // cheque now sits at that index; clearing the marks first avoids that.
            this.dataGridView1.DoUnSelectAll();
            this.fetch();
            this.SetCalculate(null, null, null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fetch()
        {
            // The operation's cheques: those given, else those of its voucher (Number) of its kind and side; with
            // ShowOtherChek also the other cheques of that kind and side.
            string onvanAmaliat = this.objUTChekHeader.OnvanAmaliatChek((int)this.EAmaliatChek);
            List<TFViewAmaliatChekResult> cheques;
            // The query runs with ToList inside the using statement, so all matching rows are in
            // memory before the context is disposed. The database is read even when a list was
            // given, because ShowOtherChek needs the remaining cheques.
            using (var db = new LinqDataBaseDataContext())
                cheques = db.GetTable<TFViewAmaliatChekResult>().Where(c => c.NameAmaliatChek == onvanAmaliat && c.ED_P == this.ED_P)
                    .OrderBy(c => c.san_noAmaliat).ThenBy(c => c.Number).ToList();
            // The ?? only falls back on null: a given empty list stays empty and does not switch
            // to the voucher's cheques.
            var rows = this.ListChekAmaliat ?? cheques.Where(c => c.san_noAmaliat == this.Number).ToList();
            // IDs are taken before the merge. Example: given cheques 5, 7 and 9 and database rows
            // 7 and 8, ShowOtherChek appends only 8 after the given three, giving four rows.
            // Without ShowOtherChek the three given cheques stay alone.
            var ids = rows.Select(c => c.ID).ToList();
            if (this.ShowOtherChek)
                rows = rows.Concat(cheques.Where(c => !ids.Contains(c.ID))).ToList();
            this.ListChek.ReplaceAll(rows);

            // A level shows if any row has a non-empty type title for it; on an empty list all
            // three flags are false and all three titles are null.
            this.showLevel1 = rows.Any(c => !string.IsNullOrEmpty(c.onvanTypeAfloat_l1));
            this.showLevel2 = rows.Any(c => !string.IsNullOrEmpty(c.onvanTypeAfloat_l2));
            this.showLevel3 = rows.Any(c => !string.IsNullOrEmpty(c.onvanTypeAfloat_l3));
            this.OnvanLevel1 = rows.Select(c => c.onvanTypeAfloat_l1).FirstOrDefault(o => !string.IsNullOrEmpty(o));
            this.OnvanLevel2 = rows.Select(c => c.onvanTypeAfloat_l2).FirstOrDefault(o => !string.IsNullOrEmpty(o));
            this.OnvanLevel3 = rows.Select(c => c.onvanTypeAfloat_l3).FirstOrDefault(o => !string.IsNullOrEmpty(o));
            // a floating level's columns show where a cheque is booked under it
            ((DataGridViewColumn)ColPro__onvanTypeAfloat_l1).Visible = ((DataGridViewColumn)ColPro__nameLevelAfloat_l1).Visible = this.showLevel1;
            ((DataGridViewColumn)ColPro__onvanTypeAfloat_l2).Visible = ((DataGridViewColumn)ColPro__nameLevelAfloat_l2).Visible = this.showLevel2;
            ((DataGridViewColumn)ColPro__onvanTypeAfloat_l3).Visible = ((DataGridViewColumn)ColPro__nameLevelAfloat_l3).Visible = this.showLevel3;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetGrid()
        {
            datagrid = dataGridView1;
            SetGridDynamically();

            // Each CP_Static call sets up the grid column of the named property on dataGridView1.
            // The returned object is kept only where later code needs it, such as the level
            // columns that fetch shows or hides.
            ColPro__NameAmaliatChek = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.NameAmaliatChek), dataGridView1);
            ColPro__ED_P = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.ED_P), dataGridView1);
            // the cheque's number and amount, which the totals count and add
            Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.Number), dataGridView1);
            Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.Mablagh), dataGridView1);
            ColPro__Shobe = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.Shobe), dataGridView1);
            ColPro__Sh_hesab = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.Sh_Hesab), dataGridView1);
            ColumnProperties__onvanDaftar = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.OnvanDaftarName), dataGridView1);
            ColPro__code_kf = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.code_kf), dataGridView1);
            ColPro__onvan = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.onvan), dataGridView1);
            ColPro__San_no = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.san_no), dataGridView1);
            ColPro__Date_pa_vo = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.Date_pa_vo), dataGridView1);
            ColPro__san_pa_vo = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.san_pa_vo), dataGridView1);
            ColPro__onvanTypeAfloat_l1 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.onvanTypeAfloat_l1), dataGridView1);
            ColPro__nameLevelAfloat_l1 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.nameLevelAfloat_l1), dataGridView1);
            ColPro__onvanTypeAfloat_l2 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.onvanTypeAfloat_l2), dataGridView1);
            ColPro__nameLevelAfloat_l2 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.nameLevelAfloat_l2), dataGridView1);
            ColPro__onvanTypeAfloat_l3 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.onvanTypeAfloat_l3), dataGridView1);
            ColPro__nameLevelAfloat_l3 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.nameLevelAfloat_l3), dataGridView1);
            ColPro__Mem = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.Mem), dataGridView1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Bindings()
        {
            // The grid and the four labels share ListChek as their source, so through the form's
            // binding context the labels follow the grid's current row.
            dataGridView1.DataSource = this.ListChek;
            // the current cheque's bank, branch, account and description
            this.labCode_bank.DataBindings.Add("Text", this.ListChek, "CodeBank");
            this.labShobe.DataBindings.Add("Text", this.ListChek, "Shobe");
            this.labSh_hesab.DataBindings.Add("Text", this.ListChek, "Sh_Hesab");
            this.labMem.DataBindings.Add("Text", this.ListChek, "Mem");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Expression<Func<TFViewAmaliatChekResult, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
            // Any list change the grid reports (TellsListChanges is set on it in
            // InitializeComponent) recounts both totals.
            this.SetCalculate(null, null, null, null);
        }

        /// <summary>
        /// An argument that is given is shown as is in place of its own count; every call in this
        /// form passes four nulls. Example: with 4 cheques listed and two marked, with Mablagh
        /// 1,500,000 and 250,000, labTedad shows 4, labTedadSelect 2 and labMablagSelect 1,750,000.
        /// The format groups thousands by the current culture and shows no decimals, and an empty
        /// list gives 0 and 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetCalculate(int? Count, decimal? SumMablag, int? CountSelect, decimal? SumMablagSelect)
        {
            // A value not given is counted here: all the cheques listed, and those marked (Ctrl+Space), which
            // are the cheques chosen.
            this.ListChekSelected = this.dataGridView1.Rows.Cast<DataGridViewRow>().Where(r => this.dataGridView1.IsSelectedRow(r.Index))
                .Select(r => r.DataBoundItem).OfType<TFViewAmaliatChekResult>().ToList();
            this.labTedad.Text = (Count ?? this.ListChek.Count).ToString();
            this.labMablag.Text = (SumMablag ?? this.ListChek.Sum(c => c.Mablagh)).ToString("#,0");
            this.labTedadSelect.Text = (CountSelect ?? this.ListChekSelected.Count).ToString();
            this.labMablagSelect.Text = (SumMablagSelect ?? this.ListChekSelected.Sum(c => c.Mablagh)).ToString("#,0");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoShowSanad()
        {
            // the voucher the current cheque stands in
            this.VAmaliatChek = this.dataGridView1.CurrentRow == null ? null : this.dataGridView1.CurrentRow.DataBoundItem as TFViewAmaliatChekResult;
            // With no current row, for example on an empty grid, nothing opens.
            if (this.VAmaliatChek == null)
                return;
            // The voucher form is shown modally and disposed when it closes; san_no is passed
            // through ToInt32.
            using (var frm = new frmSanad(CurrentUsers, this.VAmaliatChek.san_no.ToInt32(), 0))
                frm.ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoExit()
        {
            base.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoHome()
        {
            // Guards the empty list, where MoveTo(0), or MoveTo(-1) in DoEnd, would name a row
            // that does not exist.
            if (this.ListChek.Count == 0) return;
            this.dataGridView1.MoveTo(0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoEnd()
        {
            if (this.ListChek.Count == 0) return;
            this.dataGridView1.MoveTo(this.ListChek.Count - 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoEnter()
        {
            // Enter and Escape both just close the form; ListChekSelected keeps what the last
            // SetCalculate left in it.
            base.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSort()
        {
            this.dataGridView1.DoSort();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSearch()
        {
            this.dataGridView1.DoSearch();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrintPreviesF2()
        {
            this.DoPrint(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrintF2()
        {
            this.DoPrint(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrint(bool Preview)
        {
            this.dataGridView1.DoPrint(Preview, this.Text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // Dispatches on the bubble button's Name; a name not listed here does nothing.
            switch (e.Item.ButtonName)
            {
                case "mbtnSort":
                    this.DoSort();
                    break;

                case "mbtnSearch":
                    this.DoSearch();
                    break;

                case "mbtnExit":
                    this.DoExit();
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.dataGridView1.CurrentCell == null)
            {
                return;
            }
            // The message line is updated only while the first column sorts automatically. A null
            // cell gives an empty message on either branch, since Convert.ToString returns an
            // empty string for null.
            if (this.dataGridView1.Columns[0].SortMode == DataGridViewColumnSortMode.Automatic)
            {
                if (this.dataGridView1.Columns.Contains("RecIndex"))
                {
                    this.Message = Convert.ToString(this.dataGridView1.CurrentCell.Value);
                }
                else if (this.dataGridView1.CurrentCell.Value != null)
                {
                    this.Message = this.dataGridView1.CurrentCell.Value.ToString();
                }
                else
                {
                    this.Message = "";
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DefineKey()
        {
            // KeyPreview lets the form see keys before the grid does, which the bindings below
            // need because the grid holds focus.
            this.KeyPreview = true;
            this.AddKey(Keys.Enter, new clsMethodCaller(DoEnter), Keys.Enter);
            this.AddKey(Keys.Escape, new clsMethodCaller(DoExit), Keys.Escape);
            this.AddKey(Keys.Space, new clsMethodCaller(DoShowSanad), Keys.Space);
            // Ctrl+Space marks the current cheque as chosen, or takes the mark off, and counts the chosen anew.
            this.AddKey(Keys.Control | Keys.Space, () => { this.dataGridView1.SelectRowMethod(); this.SetCalculate(null, null, null, null); });
            this.AddKey(Keys.F2, new clsMethodCaller(DoPrintF2), Keys.F2);
            this.AddKey(Keys.F2, new clsMethodCaller(DoPrintPreviesF2), Keys.Control | Keys.F2);
            this.AddKey(Keys.Control | Keys.Home, new clsMethodCaller(DoHome), Keys.Control | Keys.Home);
            this.AddKey(Keys.Control | Keys.End, new clsMethodCaller(DoEnd), Keys.Control | Keys.End);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoSetHotkeyParams()
        {
            // Hotkey settings are handed on to the grid.
            this.dataGridView1.DoSetHotkeyParams();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components owns ListChek and bubbleBarTab1, which were created with it, so disposing
            // it frees them along with the form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels are placed by index i into column i % 4 and row i / 4. In the cheque panel this
        /// gives two rows of caption and value pairs; in the totals panel, slot 0 is null and
        /// skipped. For example, i = 5 puts labTedad at column 1, row 1, and the last row ends at
        /// column 2. The Fill grid is added before the Top and Bottom panels, so WinForms docks it
        /// last, into the space those panels leave.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ListChek = new Amin8BindingList<TFViewAmaliatChekResult>(this.components);
            this.dataGridView1 = new NewAmin8DataGridView();
            this.newAmin8GroupPanel1 = new NewUCGroupPanel();
            this.tableLayoutPanel2 = new UCTableLayoutPanel();
            this.amin8Label2 = new UCLabel();
            this.labCode_bank = new UCLabel();
            this.amin8Label3 = new UCLabel();
            this.labShobe = new UCLabel();
            this.amin8Label4 = new UCLabel();
            this.labSh_hesab = new UCLabel();
            this.amin8Label5 = new UCLabel();
            this.labMem = new UCLabel();
            this.TLPnlShowOthereChek = new UCTableLayoutPanel();
            this.ChBoxShowOtherChek = new MyCheckBox();
            this.ChBoxShowOtherChek2 = new MyCheckBox();
            this.lblSearch = new UCLabel();
            this.tableLayoutPanel1 = new UCTableLayoutPanel();
            this.amin8Label1 = new UCLabel();
            this.amin8Label6 = new UCLabel();
            this.laTedad = new UCLabel();
            this.laMablag = new UCLabel();
            this.laStatus = new UCLabel();
            this.labTedad = new UCLabel();
            this.labMablag = new UCLabel();
            this.labStatus = new UCLabel();
            this.labTedadSelect = new UCLabel();
            this.labMablagSelect = new UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new BubbleBarTab(this.components);

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.TellsListChanges = true;
            this.dataGridView1.CurrentCellChanged += new EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.OnListChanged += new ListChanged(this.dataGridView1_OnListChanged);

            // the current cheque: bank code, branch, account number and description
            this.amin8Label2.Text = "کد بانک :";
            this.amin8Label3.Text = "بانک/شعبه :";
            this.amin8Label4.Text = "شماره حساب :";
            this.amin8Label5.Text = "شرح :";
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Dock = DockStyle.Top;
            this.tableLayoutPanel2.Height = 44;
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.RowCount = 2;
            UCLabel[] chek = { amin8Label2, labCode_bank, amin8Label3, labShobe, amin8Label4, labSh_hesab, amin8Label5, labMem };
            for (int i = 0; i < chek.Length; i++)
            {
                chek[i].Dock = DockStyle.Fill;
                this.tableLayoutPanel2.Controls.Add(chek[i], i % 4, i / 4);
            }

            this.ChBoxShowOtherChek.Name = "ChBoxShowOtherChek";
            this.ChBoxShowOtherChek.Text = "نمایش چک های دیگر";
            this.ChBoxShowOtherChek.AutoSize = true;
            this.ChBoxShowOtherChek.CheckedChanged += new EventHandler(this.ChBoxShowOtherChek_CheckedChanged);
            this.ChBoxShowOtherChek2.Name = "ChBoxShowOtherChek2";
            this.ChBoxShowOtherChek2.Visible = false;
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Dock = DockStyle.Fill;
            this.TLPnlShowOthereChek.Name = "TLPnlShowOthereChek";
            this.TLPnlShowOthereChek.Dock = DockStyle.Top;
            this.TLPnlShowOthereChek.Height = 24;
            this.TLPnlShowOthereChek.ColumnCount = 3;
            this.TLPnlShowOthereChek.Controls.Add(this.ChBoxShowOtherChek, 0, 0);
            this.TLPnlShowOthereChek.Controls.Add(this.ChBoxShowOtherChek2, 1, 0);
            this.TLPnlShowOthereChek.Controls.Add(this.lblSearch, 2, 0);

            // the count and sum of all the cheques and of those chosen, and the operation
            this.laTedad.Text = "تعداد";
            this.laMablag.Text = "مبلغ";
            this.laStatus.Text = "عملیات";
            this.amin8Label1.Text = "همه";
            this.amin8Label6.Text = "انتخاب شده";
            this.labTedad.Name = "labTedad";
            this.labMablag.Name = "labMablag";
            this.labTedadSelect.Name = "labTedadSelect";
            this.labMablagSelect.Name = "labMablagSelect";
            this.labStatus.Name = "labStatus";
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = DockStyle.Bottom;
            this.tableLayoutPanel1.Height = 66;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.RowCount = 3;
            UCLabel[] sums = { null, laTedad, laMablag, laStatus, amin8Label1, labTedad, labMablag, labStatus, amin8Label6, labTedadSelect, labMablagSelect };
            for (int i = 1; i < sums.Length; i++)
            {
                sums[i].Dock = DockStyle.Fill;
                this.tableLayoutPanel1.Controls.Add(sums[i], i % 4, i / 4);
            }

            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.newAmin8GroupPanel1.Controls.Add(this.TLPnlShowOthereChek);
            this.newAmin8GroupPanel1.Controls.Add(this.tableLayoutPanel2);
            this.newAmin8GroupPanel1.Controls.Add(this.tableLayoutPanel1);

            this.bubbleBarTab1.Buttons.AddRange(new BubbleButton[] {
                new BubbleButton { Name = "mbtnSort", Text = "مرتب سازی" },
                new BubbleButton { Name = "mbtnSearch", Text = "جستجو" },
                new BubbleButton { Name = "mbtnExit", Text = "خروج" }});
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseListChekInAmaliat";
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.RightToLeft = RightToLeft.Yes;
            this.Load += new EventHandler(this.BrowseListChekInAmaliat_Load);
            this.Shown += new EventHandler(this.BrowseListChekInAmaliat_Shown);
        }
    }
}
