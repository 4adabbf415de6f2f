/*
 * Shows the rows of clsViewDaftarhRooznamehMonth between AzTarikh and TaTarikh and between AzSanad
 * and TaSanad in a read-only grid, with a line giving the row count and the Bedeh and Bestan sums.
 * The constructor stores the ranges and runs DefineKey, then fetch: it loads the rows through
 * clsViewDaftarhRooznamehMonth.Select, binds them to the grid through the BindingSource ds and
 * calls Evaluate. SetGrid then formats the amount columns. Load stretches the form over the
 * screen, and the bar's buttons and the keys run sort, search, sum and exit.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Drawing;
using System.Linq;

using DataBaseControlers;

using DevComponents.DotNetBar;

using Utilities;

using UserControls;

namespace Elsanex
{
    public class Browse_DaftarhRooznamehMonth : Amin8Form
    {
        // Field
        private Amin8BindingList<clsViewDaftarhRooznamehMonth> AListDaftarhRooznamehMonth;
        private IContainer components;
        private NewAmin8DataGridView dataGridView1;
        /// <summary>
        /// Stands between the list and the grid: the grid's DataSource is ds, not the list itself.
        /// </summary>
        private BindingSource ds;
        public UCLabel lab_Search;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private BubbleButton mbtnDeleteAll;
        private Panel panel1;
        private NewUCGroupPanel amin8GroupPanel1;


        // Properties
        public clsViewDaftarhRooznamehMonth ViewDaftarhRooznamehMonth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public int ColorID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Holds the text returned by Utility.ChangeDateToSarvar, which is also what is passed to
        /// Select and shown in the title.
        /// </summary>
        public string AzTarikh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public string TaTarikh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public decimal AzSanad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public decimal TaSanad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public int RowCountInPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Passed on to Select along with the ranges; only fetch reads it.
        /// </summary>
        public bool WithEfEkh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }


        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Browse_DaftarhRooznamehMonth(EnSetrr pESetrr, user pCurrentUser,
            string AzTarikh, string TaTarikh, decimal AzSanad, decimal TaSanad, int RowCountInPage, bool WithEfEkh)
          {
            // Must run first, because ds, the grid and its columns, which fetch and SetGrid use,
            // are created there.
            this.InitializeComponent();
            base.ESetrr = pESetrr;
            base.CurrentUser = pCurrentUser;
            // Position and size cover the whole primary screen; Load also calls
            // Tools.FillFullScreen.
            this.Location = new Point(0, 0);
            this.Size = Screen.PrimaryScreen.Bounds.Size;
            this.AzSanad = AzSanad;
            this.TaSanad = TaSanad;
            // Dates are converted once here, so the title and every fetch use the converted text.
            this.AzTarikh = Utility.ChangeDateToSarvar(AzTarikh);
            this.TaTarikh = Utility.ChangeDateToSarvar(TaTarikh);
            this.RowCountInPage = RowCountInPage;
            this.WithEfEkh = WithEfEkh;
            this.Text = "دفتر روزنامه ماهانه" + " از " + this.AzTarikh + " تا " + this.TaTarikh;
            this.ColorID = 0;
            this.dataGridView1.ColumnHeadersVisible = true;
            // fetch reads the range properties set above, so it must come after them; it runs in
            // the constructor, before the form is shown.
            this.DefineKey();
            this.fetch();
            this.SetGrid();
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Browse_DaftarhRooznamehMonth_Load(object sender, EventArgs e)
        {
            Tools.FillFullScreen(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Browse_DaftarhRooznamehMonth_Shown(object sender, EventArgs e)
        {
            this.dataGridView1.Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Browse_DaftarhRooznamehMonth_KeyDown(object sender, KeyEventArgs e)
        {
            // the base's keys: the bound keys, Escape closes, the rest run the bar's buttons
            this.OnKeyDown(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Browse_DaftarhRooznamehMonth_KeyUp(object sender, KeyEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Browse_DaftarhRooznamehMonth_FormClosing(object sender, FormClosingEventArgs e)
        {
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

                case "mbtnPrint":
                    this.DoPrintWithOutPreview();
                    break;

                case "mbtnPrintViewer":
                    this.DoPrintWithPreview();
                    break;

                case "mbtnEvaluate":
                    this.Evaluate();
                    break;

                case "mbtnExit":
                    this.DoExit();
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Evaluate()
        {
            // Counts and sums the whole list. Example: two rows with Bedeh 1,000 and 2,500 and
            // Bestan 0 and 3,500 give a count of 2, a Bedeh sum of 3,500 and a Bestan sum of
            // 3,500, with thousands grouped by the current culture.
            this.lab_Search.Text = "تعداد ردیف ها: " + this.AListDaftarhRooznamehMonth.Count
                + "   جمع بدهکار: " + this.AListDaftarhRooznamehMonth.Sum(r => r.Bedeh).ToString("#,0")
                + "   جمع بستانکار: " + this.AListDaftarhRooznamehMonth.Sum(r => r.Bestan).ToString("#,0");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fetch()
        {
            // Each fetch builds a new list and points ds at it, so a second call replaces the rows
            // rather than adding to them.
            this.AListDaftarhRooznamehMonth = new Amin8BindingList<clsViewDaftarhRooznamehMonth>(clsViewDaftarhRooznamehMonth.Select(this.AzTarikh, this.TaTarikh, this.AzSanad, this.TaSanad, this.WithEfEkh));
            this.ds.DataSource = this.AListDaftarhRooznamehMonth;
            this.dataGridView1.DataSource = this.ds;
            this.Evaluate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Expression<Func<clsViewDaftarhRooznamehMonth, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetGrid()
        {
            // Only columns bound to Bedeh or Bestan get the grouped, no-decimal format. The match
            // is on DataPropertyName, so a column's Name does not affect it.
            foreach (DataGridViewColumn column in this.dataGridView1.Columns)
                if (column.DataPropertyName == "Bedeh" || column.DataPropertyName == "Bestan")
                    column.DefaultCellStyle.Format = "#,0";
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSort()
        {
            // Sort and search act on the column that holds the current cell.
            this.dataGridView1.SortByCurrentColumn();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSearch()
        {
            this.dataGridView1.SearchInCurrentColumn();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrint(bool Preview)
        {
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrintWithPreview()
        {
            this.DoPrint(true);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrintWithOutPreview()
        {
            this.DoPrint(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoExit()
        {
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoEnd()
        {
            this.dataGridView1.GoEnd();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoHome()
        {
            this.dataGridView1.GoFirst();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSelectRow()
        {
            this.dataGridView1.SelectRow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSelectAll()
        {
            this.dataGridView1.selectAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoReverseSelect()
        {
            this.dataGridView1.RowsSelectReverse();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DefineKey()
        {
            // KeyPreview lets the form get these keys first while the grid has focus; row marking
            // is left to the grid's own methods.
            this.KeyPreview = true;
            this.AddKey(Keys.Control | Keys.Home, new clsMethodCaller(DoHome), Keys.Control | Keys.Home);
            this.AddKey(Keys.Control | Keys.End, new clsMethodCaller(DoEnd), Keys.Control | Keys.End);
            this.AddKey(Keys.F3, new clsMethodCaller(DoSort), Keys.F3);
            this.AddKey(Keys.F4, new clsMethodCaller(DoSearch), Keys.F4);
            this.AddKey(Keys.F5, new clsMethodCaller(DoSelectRow), Keys.F5);
            this.AddKey(Keys.A, new clsMethodCaller(DoSelectAll), Keys.Control | Keys.A);
            this.AddKey(Keys.R, new clsMethodCaller(DoReverseSelect), Keys.Control | Keys.R);
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components owns ds and bubbleBarTab1, which were created with it, so disposing it
            // frees them along with the form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid shows only the six columns added here, each bound by a DataPropertyName equal
        /// to its Name, because AutoGenerateColumns is off. BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout hold back initialization and layout until all settings are
        /// made. The Fill group panel is added first and the bar last, so the bar docks at the very
        /// bottom, panel1 above it, and the grid fills what is left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            BubbleButton mbtnSort = new BubbleButton();
            BubbleButton mbtnSearch = new BubbleButton();
            BubbleButton mbtnEvaluate = new BubbleButton();
            BubbleButton mbtnExit = new BubbleButton();
            this.components = new Container();
            this.ds = new BindingSource(this.components);
            this.amin8GroupPanel1 = new NewUCGroupPanel();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.panel1 = new Panel();
            this.lab_Search = new UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new BubbleBarTab(this.components);
            this.mbtnDeleteAll = new BubbleButton();
            ((ISupportInitialize)(this.ds)).BeginInit();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.amin8GroupPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1: a month's general accounts, one row each
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            foreach (string[] column in new[]
            {
                new[] { "Mah", "ماه" }, new[] { "NameMah", "نام ماه" }, new[] { "CodeHesab", "کد حساب" }, new[] { "NameHesab", "نام حساب" },
                new[] { "Bedeh", "بدهکار" }, new[] { "Bestan", "بستانکار" },
            })
                this.dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = column[0], DataPropertyName = column[0], HeaderText = column[1] });
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.amin8GroupPanel1.Dock = DockStyle.Fill;
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            // 
            // lab_Search: the count and totals of the rows
            // 
            this.lab_Search.Dock = DockStyle.Fill;
            this.lab_Search.Name = "lab_Search";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lab_Search);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Height = 24;
            this.panel1.Name = "panel1";
            // 
            // amin8BubbleBar1
            // 
            mbtnSort.Name = "mbtnSort";
            mbtnSort.Icon = global::Elsanex.Properties.Resources.Sort;
            mbtnSort.Text = "مرتب سازی F3";
            mbtnSearch.Name = "mbtnSearch";
            mbtnSearch.Icon = global::Elsanex.Properties.Resources.Find;
            mbtnSearch.Text = "جستجو F4";
            mbtnEvaluate.Name = "mbtnEvaluate";
            mbtnEvaluate.Text = "جمع ردیف ها";
            mbtnExit.Name = "mbtnExit";
            mbtnExit.Text = "خروج Esc";
            this.mbtnDeleteAll.Name = "mbtnDeleteAll";
            this.mbtnDeleteAll.Visible = false;
            this.bubbleBarTab1.Buttons.AddRange(new BubbleButton[] { this.mbtnDeleteAll, mbtnSort, mbtnSearch, mbtnEvaluate, mbtnExit });
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // Browse_DaftarhRooznamehMonth
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_DaftarhRooznamehMonth";
            this.RightToLeft = RightToLeft.Yes;
            this.Load += new EventHandler(this.Browse_DaftarhRooznamehMonth_Load);
            this.Shown += new EventHandler(this.Browse_DaftarhRooznamehMonth_Shown);
            this.KeyDown += new KeyEventHandler(this.Browse_DaftarhRooznamehMonth_KeyDown);
            ((ISupportInitialize)(this.ds)).EndInit();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.amin8GroupPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }


}
