/*
 * Shows a window listing club members' purchase records, filtered by the customer, goods, group
 * and date range given to the constructor. Construction only stores those criteria. When the form
 * is first shown, SetGrid restores the saved grid settings and fetch loads the matching rows into
 * a binding list, which the BindingSource ds binds to the grid. Evaluate fills the bottom table of
 * labels with counts and sums for all loaded rows and for the selected ones; it runs after each
 * fetch, on list changes and on every selection change. Toolbar buttons and keyboard shortcuts
 * call the same Do* methods, and closing the form saves the grid settings.
 */
namespace Elsanex.MiriTro.Menu__ClienteleClub.ClienteleClubReport
{
    using Janus.Windows.GridEX;
    using Utilities;
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using DataBaseControlers;

    public class Browse_ReportAnalysisBuyClienteleClub : Amin8Form
    {
        private string nameCustomer;

        /// <summary>
        /// Zero turns the customer test in fetch off; any other value keeps only rows whose
        /// CodeCustomer equals it. Code_cala and GroupID work the same way.
        /// </summary>
        private decimal codeCustomer;

        private decimal Code_cala;

        private string NameKala;

        private int GroupID;

        private string GroupName;

        /// <summary>
        /// MaxDate and MinDate are compared with each row's Tarikh by ordinal string comparison,
        /// with both ends inclusive, so the order is only right when all of them share one
        /// fixed-width format. A null or empty bound leaves that side open.
        /// </summary>
        private string MaxDate;

        private string MinDate;

        private DataTable dtSelectedTitle;

        private NewAmin8DataGridView dataGridView1;

        private BindingSource ds;

        public UserControls.UCLabel lab_Search;

        private Amin8BubbleBar amin8BubbleBar1;

        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

        private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;

        private System.ComponentModel.IContainer components;

        private Panel panel1;

        private UserControls.NewUCGroupPanel amin8GroupPanel1;

        private UserControls.UCTableLayoutPanel tableLayoutPanel1;

        private UserControls.UCLabel labCount;

        private UserControls.UCLabel ucLabel2;

        private UserControls.UCLabel labSumPrice;

        private UserControls.UCLabel amin8Label1;

        private UserControls.UCLabel labCountSelected;

        private UserControls.UCLabel laMablag;

        private UserControls.UCLabel amin8Label6;

        private UserControls.UCLabel labBuyCountSelected;

        private UserControls.UCLabel laStatus;

        private UserControls.UCLabel laTedad;

        private UserControls.UCLabel labSumTedad;

        private UserControls.UCLabel labBuyCount;

        private UserControls.UCLabel ucLabel1;

        private UserControls.UCLabel labSumTedadSelected;

        private UserControls.UCLabel ucLabel4;

        private UserControls.UCLabel labSumPriceSelected;

        private clsViewAnalysisBuyClienteleClub currentViewAnalysis;

        public clsViewAnalysisBuyClienteleClub clsViewAnalysisBuyClienteleClub
        {
            get { return default(clsViewAnalysisBuyClienteleClub); }
            set { }
        }

        /// <summary>
        /// Holds the rows of the latest fetch and is replaced by a new list on each fetch. Evaluate
        /// computes the all-rows totals from it.
        /// </summary>
        private Amin8BindingList<clsViewAnalysisBuyClienteleClub> AListclsViewAnalysisBuyClienteleClub;

        /// <summary>
        /// Reads no data here. Rows are loaded only in the Shown handler, after the form has been
        /// laid out.
        /// </summary>
        public Browse_ReportAnalysisBuyClienteleClub(EnSetrr pESetrr, user pCurrentUser, decimal codeCustomer, string nameCustomer, decimal Code_cala, string NameKala, int GroupID, string GroupName, DataTable dtSelectedTitle, string MaxDate, string MinDate)
        {
            InitializeComponent();
            ESetrr = pESetrr;
            this.CurrentUser = pCurrentUser;
            this.dtSelectedTitle = dtSelectedTitle;
            this.codeCustomer = codeCustomer;
            this.nameCustomer = nameCustomer;
            this.Code_cala = Code_cala;
            this.NameKala = NameKala;
            this.GroupID = GroupID;
            this.GroupName = GroupName;
            this.MaxDate = MaxDate;
            this.MinDate = MinDate;
        }

        private void Browse_ReportAnalysisBuyClienteleClub_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Settings are applied before the rows arrive, so the grid's columns are configured when
        /// ds gets its new data source.
        /// </summary>
        private void Browse_ReportAnalysisBuyClienteleClub_Shown(object sender, EventArgs e)
        {
            SetGrid();
            fetch();
        }

        private void Browse_ReportAnalysisBuyClienteleClub_KeyDown(object sender, KeyEventArgs e)
        {
            // With KeyPreview on, the form sees these keys first. Each matched key sets Handled so
            // the focused control does not also act on it, and returns so only one action runs.
            if (e.Control && e.KeyCode == Keys.F) { e.Handled = true; DoSearch(); return; }
            if (e.Control && e.KeyCode == Keys.A) { e.Handled = true; DoSelectAll(); return; }
            if (e.Control && e.KeyCode == Keys.R) { e.Handled = true; DoReverseSelect(); return; }
            if (e.Control && e.KeyCode == Keys.S) { e.Handled = true; DoSelectRow(); return; }
            if (e.KeyCode == Keys.Escape) { e.Handled = true; DoExit(); return; }
            if (e.KeyCode == Keys.End) { e.Handled = true; DoEnd(); return; }
            if (e.KeyCode == Keys.Home) { e.Handled = true; DoHome(); return; }
        }

        private void Browse_ReportAnalysisBuyClienteleClub_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void Browse_ReportAnalysisBuyClienteleClub_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Persists the grid layout that SetGrid restored when the form was shown.
            dataGridView1.SaveSetting();
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Dispatches on the clicked button's Name. A name that matches none of these does
            // nothing.
            if (e.Button.Name == "mbtnClose")
                DoExit();
            if (e.Button.Name == "mbtnPrint")
                DoPrint(false);
            if (e.Button.Name == "mbtnPrintPreview")
                DoPrint(true);
            if (e.Button.Name == "mbtnHome")
                DoHome();
            if (e.Button.Name == "mbtnEnd")
                DoEnd();
            if (e.Button.Name == "mbtnSelectAll")
                DoSelectAll();
            if (e.Button.Name == "mbtnReverseSelect")
                DoReverseSelect();
            if (e.Button.Name == "mbtnDeleteAll")
                Evaluate();
        }

        /// <summary>
        /// Counts and totals of all rows, and of the selected rows in the "Selected" labels.
        /// </summary>
        private void Evaluate()
        {
            // Selected rows are mapped to their bound items, and OfType drops any item that is not
            // a view record. Example: with two selected rows priced 100 and 250,
            // labSumPriceSelected shows 350, while labSumPrice still sums every loaded row.
            var selected = dataGridView1.SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<clsViewAnalysisBuyClienteleClub>().ToList();
            labCount.Text = AListclsViewAnalysisBuyClienteleClub.Count.ToString();
            labBuyCount.Text = AListclsViewAnalysisBuyClienteleClub.Sum(r => r.BuyCount).ToString();
            labSumTedad.Text = AListclsViewAnalysisBuyClienteleClub.Sum(r => r.Tedad).ToString();
            labSumPrice.Text = AListclsViewAnalysisBuyClienteleClub.Sum(r => r.Price).ToString();
            labCountSelected.Text = selected.Count.ToString();
            labBuyCountSelected.Text = selected.Sum(r => r.BuyCount).ToString();
            labSumTedadSelected.Text = selected.Sum(r => r.Tedad).ToString();
            labSumPriceSelected.Text = selected.Sum(r => r.Price).ToString();
        }

        /// <summary>
        /// The club members' purchases of the customer, goods and group given (0: every one),
        /// dated from MinDate to MaxDate (either may be empty).
        /// </summary>
        private void fetch()
        {
            // The wait cursor is reset in finally, so it reverts even when loading throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                AListclsViewAnalysisBuyClienteleClub = new Amin8BindingList<clsViewAnalysisBuyClienteleClub>();
                using (LinqDataBaseDataContext dbContext = new LinqDataBaseDataContext())
                {
                    // ToList loads the table, and the filter and sort then run in memory. Each
                    // zero or empty criterion switches its test off. Example: codeCustomer 0,
                    // Code_cala 0 and GroupID 5 keep every customer's purchases of any goods in
                    // group 5. Rows with the same Tarikh keep a fixed order through ThenBy on Id.
                    var rows = dbContext.GetTable<clsViewAnalysisBuyClienteleClub>().ToList().Where(r =>
                        (codeCustomer == 0 || r.CodeCustomer == codeCustomer)
                        && (Code_cala == 0 || r.Code_cala == Code_cala)
                        && (GroupID == 0 || r.GroupID == GroupID)
                        && (string.IsNullOrEmpty(MinDate) || string.CompareOrdinal(r.Tarikh, MinDate) >= 0)
                        && (string.IsNullOrEmpty(MaxDate) || string.CompareOrdinal(r.Tarikh, MaxDate) <= 0))
                        .OrderBy(r => r.Tarikh).ThenBy(r => r.Id);
                    foreach (var item in rows)
                        AListclsViewAnalysisBuyClienteleClub.Add(item);
                }
                // The list is bound only once it is complete. The grid is then refreshed and the
                // totals are recomputed from the new list.
                ds.DataSource = AListclsViewAnalysisBuyClienteleClub;
                dataGridView1.ForceRefresh();
                Evaluate();
            }
            catch
            {
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public System.Linq.Expressions.Expression<Func<clsViewAnalysisBuyClienteleClub, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        /// <summary>
        /// Recomputes the labels whenever the grid reports a list change. CallAs is not consulted.
        /// </summary>
        private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
            Evaluate();
        }

        private void SetGrid()
        {
            try
            {
                // Loads this form's stored settings for the grid. Column auto-generation is then
                // switched off before RestoreSetting applies the stored columns, so binding the
                // list adds no extra columns.
                UISetting.GetSetting(this, dataGridView1);
                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.RestoreSetting();
            }
            catch
            {
            }
        }

        private void DoSort()
        {
        }

        private void DoSearch()
        {
        }

        private void DoPrint(bool Preview)
        {
            if (Preview)
                DoPrintWithPreview();
            else
                DoPrintWithOutPreview();
        }

        private void DoPrintWithPreview()
        {
            DoPrintWithOutPreview();
        }

        private void DoPrintWithOutPreview()
        {
        }

        private void DoExit()
        {
            Close();
        }

        /// <summary>
        /// Moves the BindingSource position, which the bound grid follows, to the last row. DoHome
        /// does the same for the first row.
        /// </summary>
        private void DoEnd()
        {
            ds.MoveLast();
        }

        private void DoHome()
        {
            ds.MoveFirst();
        }

        private void DoSelectRow()
        {
        }

        private void DoSelectAll()
        {
            dataGridView1.SelectAll();
        }

        private void DoReverseSelect()
        {
            // Flips each row's own Selected flag. With two of five rows selected, the other three
            // end up selected. Each flip can raise SelectionChanged and rerun Evaluate.
            foreach (DataGridViewRow r in dataGridView1.Rows)
                r.Selected = !r.Selected;
        }

        private void DefineKey()
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the BindingSource and the bubble bar tab, but only
            // on explicit disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in code. The toolbar and search label dock at the top, the totals
        /// panel at the bottom, and the grid fills the rest. The Fill grid is added first, so it is
        /// docked last and takes only the space the other controls leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.ds = new BindingSource(this.components);
            this.lab_Search = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            this.panel1 = new Panel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.SuspendLayout();

            this.mbtnDeleteAll.Name = "mbtnDeleteAll";
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.Add(this.mbtnDeleteAll);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.lab_Search.Name = "lab_Search";
            this.lab_Search.Dock = DockStyle.Top;

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.DataSource = this.ds;
            this.dataGridView1.OnListChanged += this.dataGridView1_OnListChanged;
            this.dataGridView1.SelectionChanged += (s, e) => Evaluate();

            // Each total beside its caption, and the total of the selected rows beside it.
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.RowCount = 4;
            UserControls.UCLabel[][] cells =
            {
                new[] { laTedad = new UserControls.UCLabel { Name = "laTedad", Text = "تعداد ردیف" }, labCount = new UserControls.UCLabel { Name = "labCount" }, amin8Label1 = new UserControls.UCLabel { Name = "amin8Label1", Text = "انتخاب شده" }, labCountSelected = new UserControls.UCLabel { Name = "labCountSelected" } },
                new[] { laStatus = new UserControls.UCLabel { Name = "laStatus", Text = "دفعات خرید" }, labBuyCount = new UserControls.UCLabel { Name = "labBuyCount" }, ucLabel1 = new UserControls.UCLabel { Name = "ucLabel1", Text = "انتخاب شده" }, labBuyCountSelected = new UserControls.UCLabel { Name = "labBuyCountSelected" } },
                new[] { amin8Label6 = new UserControls.UCLabel { Name = "amin8Label6", Text = "جمع تعداد" }, labSumTedad = new UserControls.UCLabel { Name = "labSumTedad" }, ucLabel2 = new UserControls.UCLabel { Name = "ucLabel2", Text = "انتخاب شده" }, labSumTedadSelected = new UserControls.UCLabel { Name = "labSumTedadSelected" } },
                new[] { laMablag = new UserControls.UCLabel { Name = "laMablag", Text = "جمع مبلغ" }, labSumPrice = new UserControls.UCLabel { Name = "labSumPrice" }, ucLabel4 = new UserControls.UCLabel { Name = "ucLabel4", Text = "انتخاب شده" }, labSumPriceSelected = new UserControls.UCLabel { Name = "labSumPriceSelected" } },
            };
            for (int row = 0; row < cells.Length; row++)
                for (int column = 0; column < 4; column++)
                    this.tableLayoutPanel1.Controls.Add(cells[row][column], column, row);

            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = DockStyle.Fill;
            this.amin8GroupPanel1.Controls.Add(this.tableLayoutPanel1);

            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Height = 110;
            this.panel1.Controls.Add(this.amin8GroupPanel1);

            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lab_Search);
            this.Controls.Add(this.amin8BubbleBar1);
            this.KeyPreview = true;
            this.Name = "Browse_ReportAnalysisBuyClienteleClub";
            this.Text = "تحلیل خرید اعضای باشگاه";
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Load += new EventHandler(this.Browse_ReportAnalysisBuyClienteleClub_Load);
            this.Shown += new EventHandler(this.Browse_ReportAnalysisBuyClienteleClub_Shown);
            this.KeyDown += new KeyEventHandler(this.Browse_ReportAnalysisBuyClienteleClub_KeyDown);
            this.KeyUp += new KeyEventHandler(this.Browse_ReportAnalysisBuyClienteleClub_KeyUp);
            this.FormClosing += new FormClosingEventHandler(this.Browse_ReportAnalysisBuyClienteleClub_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
