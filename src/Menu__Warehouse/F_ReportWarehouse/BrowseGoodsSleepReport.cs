/*
 * Builds a report window that lists goods that still hold stock but have not moved after a given
 * date. The constructor stores the caller's criteria in fields. SetGrid then defines the grid
 * columns, and DefineKey binds Escape, Home and End. Last, fetch queries the movement rows, groups
 * and totals them, and binds the result to the grid. SetGrid and fetch both read WithAnbar and
 * WithSerial, so the visible warehouse and serial columns match the keys the rows are grouped by.
 * Searching goes through filterMethod, which is handed to the binding list as its filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using UserControls;
using System.Data.Linq;
using Microsoft.Win32;
using DataBaseControlers;
using System.Linq.Expressions;
using DevComponents.DotNetBar;

namespace Elsanex.Menu__Warehouse.F_ReportWarehouse
{
    public class BrowseGoodsSleepReport : Amin8Form 
    {
        #region Variables

        /// <summary>
        /// Column definition for the goods code, kept in a field after SetGrid adds it to the grid.
        /// </summary>
        ClsColumnProperties ColPro__codeCala;
        /// <summary>
        /// Rows produced by fetch, replaced on each call and bound to the grid.
        /// </summary>
        private Amin8BindingList<clsViewGoodsSleepReport> AList;
        private clsViewGoodsSleepReport v;
        /// <summary>
        /// Cut-off date string. fetch compares each group's last movement date to it by ordinal
        /// string order, and a null or empty value keeps every group.
        /// </summary>
        private string TaTarikh;
        private long Code_Hesab;
        private string hesab_name;
        /// <summary>
        /// Goods code used in the database query. 0 keeps every goods item.
        /// </summary>
        private int code_cala;
        private string cala_name;
        private int codeKala2;
        private string nameKala2;
        /// <summary>
        /// Warehouse code used in the database query. 0 keeps every warehouse.
        /// </summary>
        private int CodeAnbar;
        private string NameAnbar;
        private string TitleLevelAfloat;
        private string exp;
        private List<long> ListIDLevel1;
        private List<long> ListIDLevel2;
        private List<long> ListIDLevel3;
        private bool ShowLevel1;
        private bool ShowLevel2;
        private bool ShowLevel3;
        private bool WithCala2;
        /// <summary>
        /// When true, rows are split by serial and the serial column is shown.
        /// </summary>
        private bool WithSerial;
        /// <summary>
        /// When true, rows are split by warehouse and the warehouse column is shown. Otherwise
        /// every movement falls under warehouse key 0.
        /// </summary>
        private bool WithAnbar;
        private bool CalculateSumBaste;
        private bool WithLevel1;
        private bool WithLevel2;
        private bool WithLevel3;
        /// <summary>
        /// Each Active flag turns on an exact-match filter in fetch against its paired value: Tol,
        /// Arz or Ghotr.
        /// </summary>
        private bool ActiveTol;
        private double Tol;
        private bool ActiveArz;
        private double Arz;
        private bool ActiveGhotr;
        private double Ghotr;
        private bool ActiveBaste;
        private double WithBaste;
        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dataGridView1;
        private BindingSource ds;
        public UCLabel lab_Search;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private BubbleButton mbtnDeleteAll;
        private System.Windows.Forms.Panel panel1;
        private NewUCGroupPanel amin8GroupPanel1;
        private clsViewGoodsSleepReport kht;

        /// <summary>
        /// Always returns null and discards any value assigned.
        /// </summary>
        public clsViewGoodsSleepReport ViewAnbarRang
        {
            get { return null; }
            set { }
        }

        #endregion Variables

        #region Constructor

        public BrowseGoodsSleepReport(EnSetrr pESetrr, user pCurrentUser, 
            string pTaTarikh, 
            long pCode_Hesab,string phesab_name,
            int pcode_cala,
            string pcala_name,
            int pcodeKala2,
            string pnameKala2,
            int pCodeAnbar,
            string pNameAnbar,
            string pTitleLevelAfloat,
            string pexp,
            List<long> pListIDLevel1,List<long> pListIDLevel2,List<long> pListIDLevel3,
            bool pShowLevel1,bool pShowLevel2, bool pShowLevel3,
            bool pWithCala2,bool pWithSerial,bool pWithAnbar,
            bool pWithLevel1, bool pWithLevel2, bool pWithLevel3,
            bool pActiveTol, double pTol,
            bool pActiveArz, double pArz,
            bool pActiveGhotr, double pGhotr,
            bool pActiveBaste, double pBaste) 
            : base(pCurrentUser, pESetrr)
        {
            // Must run first, because it creates dataGridView1 and lab_Search, which SetGrid and
            // fetch use.
            InitializeComponent();
            TaTarikh = pTaTarikh;
            Code_Hesab = pCode_Hesab;
            hesab_name = phesab_name;
            code_cala = pcode_cala;
            cala_name = pcala_name;
            codeKala2 = pcodeKala2;
            nameKala2 = pnameKala2;
            CodeAnbar = pCodeAnbar;
            NameAnbar = pNameAnbar;
            TitleLevelAfloat = pTitleLevelAfloat;
            exp = pexp;
            ListIDLevel1 = pListIDLevel1;
            ListIDLevel2 = pListIDLevel2;
            ListIDLevel3 = pListIDLevel3;
            ShowLevel1 = pShowLevel1;
            ShowLevel2 = pShowLevel2;
            ShowLevel3 = pShowLevel3;
            WithCala2 = pWithCala2;
            WithSerial = pWithSerial;
            WithAnbar = pWithAnbar;
            WithLevel1 = pWithLevel1;
            WithLevel2 = pWithLevel2;
            WithLevel3 = pWithLevel3;
            ActiveTol = pActiveTol;
            Tol = pTol;
            ActiveArz = pActiveArz;
            Arz = pArz;
            ActiveGhotr = pActiveGhotr;
            Ghotr = pGhotr;
            ActiveBaste = pActiveBaste;
            WithBaste = pBaste;
            // Columns are defined before fetch binds the rows. The query runs once, here, while
            // the form is being constructed.
            SetGrid();
            DefineKey();
            fetch();
        }
                       
        #endregion Constructor

        #region Events

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the BindingSource created in InitializeComponent, so disposing the
            // container releases it too.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// These handlers are wired in InitializeComponent, but their bodies are empty, so the
        /// events have no effect here.
        /// </summary>
        private void BrowseGoodsSleepReport_Load(object sender, EventArgs e) { }

        private void BrowseGoodsSleepReport_Shown(object sender, EventArgs e) { }

        private void BrowseGoodsSleepReport_KeyDown(object sender, KeyEventArgs e) { }

        private void BrowseGoodsSleepReport_KeyUp(object sender, KeyEventArgs e) { }

        private void BrowseGoodsSleepReport_FormClosing(object sender, FormClosingEventArgs e) { }

        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e) { }
        #endregion Events

        #region Methods
        protected override void DoSetHotkeyParams() { }

        private void Evaluate() { }

        /// <summary>
        /// The goods (of the warehouse, of the serial, when the rows are told apart by them) whose movements
        /// (dbo.Mojoudi) all lie on or before the date and that still have stock: each with the date it last
        /// moved and the stock left. A goods item or warehouse of 0 leaves every one in; a size asked for keeps
        /// only the movements of that size. The movements carry no account, second goods item, floating level
        /// or package, so those do not narrow.
        /// </summary>
        private void fetch()
        {
            // Goods and store tables are loaded whole and turned into dictionaries, so the grouped
            // rows can look up names in memory.
            var db = LinqDataBaseDataContext.CurrentContext;
            // Keyed by idKala. ToDictionary throws if two goods share an id.
            var kalas = db.Kalas.ToList().ToDictionary(k => k.idKala, k => k.NameKala);
            // Keyed by Code. When WithAnbar is false every row looks up key 0, so NameAnbar stays
            // "" unless a store has code 0.
            var stores = db.GetTable<store>().ToList().ToDictionary(a => a.Code, a => a.Name);
            // Only the goods and warehouse conditions run in the database. After ToList, the size
            // filters, grouping and totals run in memory. Sizes are compared after conversion to
            // double: with ActiveTol set and Tol 2.5, only Tul exactly 2.5 remains. A null serial
            // groups with an empty one. Stock is the sum of Input minus Output, so inputs of 10
            // against outputs of 4 and 6 give 0, and the row is dropped. LastDate is the largest
            // Tarikh by string order, with null counted as "". Rows sort by goods code, then
            // warehouse name, then serial.
            var rows = db.Mojoudis.Where(m => (code_cala == 0 || m.Code_Kala == code_cala) && (CodeAnbar == 0 || m.Anbar_Code == CodeAnbar)).ToList()
                .Where(m => (!ActiveTol || (double)m.Tul == Tol) && (!ActiveArz || (double)m.Arzz == Arz) && (!ActiveGhotr || (double)m.Gotr == Ghotr))
                .GroupBy(m => new { m.Code_Kala, Anbar = WithAnbar ? m.Anbar_Code : 0, Serial = WithSerial ? m.Serial ?? "" : "" })
                .Select(g => new clsViewGoodsSleepReport
                {
                    codeCala = g.Key.Code_Kala,
                    nameCala = kalas.TryGetValue(g.Key.Code_Kala, out var kala) ? kala : "",
                    NameAnbar = stores.TryGetValue(g.Key.Anbar, out var anbar) ? anbar : "",
                    Serial = g.Key.Serial,
                    LastDate = g.Max(m => m.Tarikh ?? ""),
                    Mojodi = g.Sum(m => m.Input - m.Output)
                })
                .Where(r => r.Mojodi > 0 && (string.IsNullOrEmpty(TaTarikh) || string.CompareOrdinal(r.LastDate, TaTarikh) <= 0))
                .OrderBy(r => r.codeCala).ThenBy(r => r.NameAnbar).ThenBy(r => r.Serial).ToList();
            // The rows are wrapped in a binding list that also carries filterMethod for searching,
            // then handed to the grid.
            AList = new Amin8BindingList<clsViewGoodsSleepReport>(rows);
            AList.FilterMethod = filterMethod;
            ParentBindingSource_SetBindingSource(AList, dataGridView1);
            // Shows the not-found label only when no goods qualify.
            lab_Search.Visible = AList.Count == 0;
        }

        /// <summary>
        /// تابع فیلتر پردازش درخواست جستجوی کاربر
        /// </summary>
        /// <param name="propertyName">ستونی که جستجو باید روی آن صورت بگیرد</param>
        /// <param name="filterString">رشته ای که جستجو باید به دنبال آن بگردد</param>
        /// <param name="filterOperand">نوع عملگر جستجو</param>
        public Expression<Func<clsViewGoodsSleepReport, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // Only the goods-name column yields a filter, matched either by its property name or
            // by its Persian header. Any other column returns null.
            Expression<Func<clsViewGoodsSleepReport, bool>> expression = null;
            if (propertyName == "nameCala" || propertyName == "نام کالا")
                expression = filter<clsViewGoodsSleepReport>(c => c.nameCala, filterString, filterOperand);
            return expression;
        }
        private void SetGrid()
        {
            // The order of these assignments sets the column order in the grid. Each property name
            // matches a member filled in fetch.
            ColPro__codeCala = new ClsColumnProperties("codeCala", 80, "کد کالا");
            dataGridView1.CadColumn = ColPro__codeCala;
            dataGridView1.CadColumn = new ClsColumnProperties("nameCala", 200, "نام کالا");
            // Hidden unless rows are grouped by warehouse, because otherwise every name comes from
            // key 0.
            dataGridView1.CadColumn = new ClsColumnProperties("NameAnbar", 120, "انبار") { Visible = WithAnbar };
            // Hidden unless rows are grouped by serial, because otherwise every Serial is "".
            dataGridView1.CadColumn = new ClsColumnProperties("Serial", 100, "سریال") { Visible = WithSerial };
            dataGridView1.CadColumn = new ClsColumnProperties("LastDate", 100, "آخرین گردش");
            dataGridView1.CadColumn = new ClsColumnProperties("Mojodi", 90, "موجودی");
        }

        /// <summary>
        /// مرتب سازی
        /// </summary>
        private void DoSort() { }
        /// <summary>
        /// جستجو
        /// </summary>
        private void DoSearch() { }

        /// <summary>
        ///چاپ 
        /// </summary>
        /// <param name="Preview">آیا با نمایش صفحه فعال می گردد</param>
        private void DoPrint(bool Preview) { }

        /// <summary>
        /// پیش نمایش چاپ
        /// </summary>
        private void DoPrintWithPreview() { }
        /// <summary>
        /// چاپ بدون تنظیمات
        /// </summary>
        private void DoPrintWithOutPreview() { }

        /// <summary>
        /// خروج و بستن فرم جاریس
        /// </summary>
        private void DoExit()
        {
            // Bound to Escape in DefineKey.
            Close();
        }

        private void DoEnd()
        {
            // Focus moves to the grid even when it is empty. With no rows the method stops there.
            dataGridView1.Focus();
            if (dataGridView1.Rows.Count == 0)
                return;
            // Jumps to the last row while keeping the column of the current cell.
            dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[dataGridView1.CurrentCell.ColumnIndex];
        }

        private void DoHome()
        {
            dataGridView1.Focus();
            if (dataGridView1.Rows.Count == 0)
                return;
            // Jumps to the first row, in the column of the leftmost displayed cell rather than the
            // current one.
            dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[dataGridView1.FirstDisplayedCell.ColumnIndex];
        }

        /// <summary>
        /// انتخاب سطر جاری
        /// </summary>
        private void DoSelectRow() { }

        /// <summary>
        /// انتخاب همه سطر ها
        /// </summary>
        private void DoSelectAll() { }
        /// <summary>
        /// وارونه سازی سطر های انتخاب شده
        /// </summary>
        private void DoReverseSelect() { }
        private void DefineKey()
        {
            // Lets the form receive these keys before the focused grid does.
            this.KeyPreview = true;
            DefineKeyDown(Keys.Escape, () => { DoExit(); });
            DefineKeyDown(Keys.Home, () => { DoHome(); });
            DefineKeyDown(Keys.End, () => { DoEnd(); });
        }
        #endregion Methods

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.lab_Search = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab();
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel1.SuspendLayout();
            this.amin8GroupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataGridView1.DataSource = this.ds;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 32;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.TabIndex = 20;
            // 
            // lab_Search
            // 
            this.lab_Search.BackColor = System.Drawing.Color.Transparent;
            this.lab_Search.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_Search.Name = "lab_Search";
            this.lab_Search.Size = new System.Drawing.Size(705, 30);
            this.lab_Search.Text = "کالای راکدی یافت نشد";
            this.lab_Search.Visible = false;
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.BackColor = System.Drawing.Color.Transparent;
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(715, 90);
            this.amin8BubbleBar1.TabStop = false;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.Tooltips = true;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.BubbleButtons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
            this.mbtnDeleteAll});
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Text = "عمليات";
            // 
            // mbtnDeleteAll
            // 
            this.mbtnDeleteAll.TooltipText = "حذف";
            this.mbtnDeleteAll.Image = global::Elsanex.Properties.Resources.DeleteAll48x48;
            this.mbtnDeleteAll.Name = "mbtnDeleteAll";
            this.mbtnDeleteAll.Text = "حذف";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.amin8GroupPanel1);
            this.panel1.Controls.Add(this.amin8BubbleBar1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.amin8GroupPanel1.Controls.Add(this.lab_Search);
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            // 
            // BrowseGoodsSleepReport
            // 
            this.ClientSize = new System.Drawing.Size(715, 444);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "BrowseGoodsSleepReport";
            this.Text = "گزارش کالاهای راکد";
            this.Load += new System.EventHandler(this.BrowseGoodsSleepReport_Load);
            this.Shown += new System.EventHandler(this.BrowseGoodsSleepReport_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BrowseGoodsSleepReport_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.BrowseGoodsSleepReport_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BrowseGoodsSleepReport_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel1.ResumeLayout(false);
            this.amin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code
    }
}
