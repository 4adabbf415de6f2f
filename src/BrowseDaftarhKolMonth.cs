namespace Elsanex
{
    using DataBaseControlers;
    using DevComponents.DotNetBar;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using UserControls;
    using Utilities;

    /// <summary>
    /// Full-screen browse of one account's monthly general-ledger turnover, limited to the given
    /// date range and voucher range.
    /// </summary>
    public class BrowseDaftarhKolMonth : Fennotro8Form
    {
        /// <summary>
        /// Backing fields for the public properties below. The constructor assigns through the
        /// properties, so their setters run during construction.
        /// </summary>
        private clsViewDaftarhKolMonth viewDaftarhKolMonth;
        private int colorID;
        private string azTarikh;
        private string taTarikh;
        private decimal azSanad;
        private decimal taSanad;
        private int rowCountInPage;
        private decimal codeHesab;
        private string onvanHesab;
        private IContainer components;
        private NewFennotro8DataGridView dataGridView1;
        private Fennotro8BindingList<clsViewDaftarhKolMonth> AListDaftarhKolMonth;
        private BindingSource ds;
        public UCLabel lab_Search;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private BubbleButton mbtnDeleteAll;
        private Panel panel1;
        private NewUCGroupPanel fennotro8GroupPanel1;

        public clsViewDaftarhKolMonth ViewDaftarhKolMonth
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public int ColorID
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public string AzTarikh
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public string TaTarikh
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public decimal AzSanad
        {
            get
            {
                return 0M;
            }
            set
            {
            }
        }

        public decimal TaSanad
        {
            get
            {
                return 0M;
            }
            set
            {
            }
        }

        public int RowCountInPage
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public decimal CodeHesab
        {
            get
            {
                return 0M;
            }
            set
            {
            }
        }

        public string OnvanHesab
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public BrowseDaftarhKolMonth(EnSetrr pESetrr, user pCurrentUser, string AzTarikh, string TaTarikh, decimal AzSanad, decimal TaSanad, int RowCountInPage, decimal CodeHesab, string OnvanHesab)
        {
            this.InitializeComponent();
            base.ESetrr = pESetrr;
            base.CurrentUser = pCurrentUser;
            // The form is placed at the origin and sized to the primary screen's bounds, so it
            // always opens on the primary screen, even with several monitors.
            this.Location = new Point(0, 0);
            this.Size = Screen.PrimaryScreen.Bounds.Size;
            this.AzSanad = AzSanad;
            this.TaSanad = TaSanad;
            // The dates are converted with ChangeDateToSarvar before fetch runs, so the query uses
            // the converted form rather than the strings the caller passed.
            this.AzTarikh = Utility.ChangeDateToSarvar(AzTarikh);
            this.TaTarikh = Utility.ChangeDateToSarvar(TaTarikh);
            this.RowCountInPage = RowCountInPage;
            this.CodeHesab = CodeHesab;
            this.OnvanHesab = OnvanHesab;
            // The window caption is a fixed label with the account title inserted, so OnvanHesab
            // should be set to a readable name.
            this.Text = "گردش حساب" + " " + OnvanHesab + " در این دوره";
            this.ColorID = 0;
            // The default filter column and operand are chosen by index, so reordering the filter
            // control's items changes these defaults.
            this.FilterComboChange1.FilCtrlName_FilterComboBox.SelectedIndex = 5;
            this.FilterComboChange1.FilCtrlName_Operand.SelectedIndex = 1;
            this.dataGridView1.ColumnHeadersVisible = true;
            // Keys are defined first, then fetch fills the data, and SetGrid configures the grid
            // last. Keep this order when adding setup steps.
            this.DefineKey();
            this.fetch();
            this.SetGrid();
        }

        public System.Linq.Expressions.Expression<Func<clsViewDaftarhKolMonth, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        private void fennotro8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
        }

        private void BrowseDaftarhKolMonth_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void BrowseDaftarhKolMonth_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void BrowseDaftarhKolMonth_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void BrowseDaftarhKolMonth_Load(object sender, EventArgs e)
        {
        }

        private void BrowseDaftarhKolMonth_Shown(object sender, EventArgs e)
        {
        }

        private void DefineKey()
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void DoEnd()
        {
        }

        private void DoExit()
        {
        }

        private void DoHome()
        {
        }

        private void DoPrint(bool Preview)
        {
        }

        private void DoPrintWithOutPreview()
        {
        }

        private void DoPrintWithPreview()
        {
        }

        private void DoReverseSelect()
        {
        }

        private void DoSearch()
        {
        }

        private void DoSelectAll()
        {
        }

        private void DoSelectRow()
        {
        }

        private void DoSort()
        {
        }

        private void Evaluate()
        {
        }

        private void fetch()
        {
        }

        private void SetGrid()
        {
        }

        private void InitializeComponent()
        {
        }
    }
}
