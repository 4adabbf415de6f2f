/*
 * Shows the rows that clsViewDaftarhKolMonth.Select returns for one account code, a pair of
 * converted date strings and a pair of decimal bounds in a read-only grid, with the row count in a
 * label below it. The constructor must call InitializeComponent first, because fetch and SetGrid
 * use the BindingSource, grid and label it creates. It then converts AzTarikh and TaTarikh with
 * Utility.ChangeDateToSarvar, stores every argument in a property and runs DefineKey, fetch and
 * SetGrid in that order. The seven grid columns are fixed in InitializeComponent and filled
 * through BindingSource ds from the list that fetch builds, and SetGrid gives each column except
 * Mah and NameMah a grouped whole-number format.
 */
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

    public class BrowseDaftarhKolMonth : Fennotro8Form
    {
        private clsViewDaftarhKolMonth viewDaftarhKolMonth;
        private int colorID;
        /// <summary>
        /// Holds the text that Utility.ChangeDateToSarvar returned for the constructor's argument,
        /// not the argument itself; taTarikh is handled the same way.
        /// </summary>
        private string azTarikh;
        private string taTarikh;
        private decimal azSanad;
        private decimal taSanad;
        private int rowCountInPage;
        private decimal codeHesab;
        private string onvanHesab;
        private IContainer components;
        private NewFennotro8DataGridView dataGridView1;
        /// <summary>
        /// Replaced by a new list on each fetch; ds points the grid at it and lab_Search shows its
        /// Count.
        /// </summary>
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
                return viewDaftarhKolMonth;
            }
            set
            {
                viewDaftarhKolMonth = value;
            }
        }

        public int ColorID
        {
            get
            {
                return colorID;
            }
            set
            {
                colorID = value;
            }
        }

        /// <summary>
        /// This setter and the others only store a value; rows are fetched once, in the
        /// constructor, so a change made after construction does not alter the grid.
        /// </summary>
        public string AzTarikh
        {
            get
            {
                return azTarikh;
            }
            set
            {
                azTarikh = value;
            }
        }

        public string TaTarikh
        {
            get
            {
                return taTarikh;
            }
            set
            {
                taTarikh = value;
            }
        }

        public decimal AzSanad
        {
            get
            {
                return azSanad;
            }
            set
            {
                azSanad = value;
            }
        }

        public decimal TaSanad
        {
            get
            {
                return taSanad;
            }
            set
            {
                taSanad = value;
            }
        }

        public int RowCountInPage
        {
            get
            {
                return rowCountInPage;
            }
            set
            {
                rowCountInPage = value;
            }
        }

        public decimal CodeHesab
        {
            get
            {
                return codeHesab;
            }
            set
            {
                codeHesab = value;
            }
        }

        public string OnvanHesab
        {
            get
            {
                return onvanHesab;
            }
            set
            {
                onvanHesab = value;
            }
        }

        public BrowseDaftarhKolMonth(EnSetrr pESetrr, user pCurrentUser, string AzTarikh, string TaTarikh, decimal AzSanad, decimal TaSanad, int RowCountInPage, decimal CodeHesab, string OnvanHesab)
        {
            // Runs first: fetch and SetGrid below use ds, dataGridView1 and lab_Search, which
            // exist only after it.
            this.InitializeComponent();
            base.ESetrr = pESetrr;
            base.CurrentUser = pCurrentUser;
            // The form is placed at the origin and sized to the primary screen's bounds; Load then
            // fits it to the main window's area when it opens inside it.
            this.Location = new Point(0, 0);
            this.Size = Screen.PrimaryScreen.Bounds.Size;
            this.AzSanad = AzSanad;
            this.TaSanad = TaSanad;
            // The converted strings, not the arguments, are what fetch passes to
            // clsViewDaftarhKolMonth.Select.
            this.AzTarikh = Utility.ChangeDateToSarvar(AzTarikh);
            this.TaTarikh = Utility.ChangeDateToSarvar(TaTarikh);
            this.RowCountInPage = RowCountInPage;
            this.CodeHesab = CodeHesab;
            this.OnvanHesab = OnvanHesab;
            this.Text = "گردش حساب" + " " + OnvanHesab + " در این دوره";
            this.ColorID = 0;
            this.FilterComboChange1.FilCtrlName_FilterComboBox.SelectedIndex = 5;
            this.FilterComboChange1.FilCtrlName_Operand.SelectedIndex = 1;
            this.dataGridView1.ColumnHeadersVisible = true;
            this.DefineKey();
            this.fetch();
            // The columns already exist from InitializeComponent and AutoGenerateColumns is false,
            // so binding in fetch adds none and the formats set here stay on the seven fixed
            // columns.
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
            // The form fills the main window's area (the screen's when it stands alone).
            Tools.FillFullScreen(this);
        }

        private void BrowseDaftarhKolMonth_Shown(object sender, EventArgs e)
        {
        }

        private void DefineKey()
        {
        }

        /// <summary>
        /// ds was created with components as its container, so disposing components here also
        /// releases the BindingSource with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            // Select gets CodeHesab, AzTarikh, TaTarikh, AzSanad and TaSanad in that order, and
            // its result is wrapped in a new binding list each time.
            AListDaftarhKolMonth = new Fennotro8BindingList<clsViewDaftarhKolMonth>(clsViewDaftarhKolMonth.Select(CodeHesab, AzTarikh, TaTarikh, AzSanad, TaSanad));
            ds.DataSource = AListDaftarhKolMonth;
            dataGridView1.DataSource = ds;
            // An empty result shows a count of 0 and an empty grid.
            lab_Search.Text = "تعداد ماه ها: " + AListDaftarhKolMonth.Count;
        }

        private void SetGrid()
        {
            // Format "#,0" groups digits and drops decimals, so a Bedeh of 1234567.4 shows as
            // 1,234,567 with the culture's group separator, while Mah and NameMah show as they
            // come.
            foreach (DataGridViewColumn column in dataGridView1.Columns)
                if (column.DataPropertyName != "Mah" && column.DataPropertyName != "NameMah")
                    column.DefaultCellStyle.Format = "#,0";
        }

        /// <summary>
        /// Each pair in the column table gives a column's Name and DataPropertyName (first string)
        /// and its header text (second string), and with AutoGenerateColumns false these are the
        /// only columns shown. lab_Search is added after the filling panel, so docking places it at
        /// the bottom first and the panel fills only the space left above it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.fennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.dataGridView1 = new NewFennotro8DataGridView();
            this.lab_Search = new UserControls.UCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.fennotro8GroupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            foreach (string[] column in new[]
            {
                new[] { "Mah", "ماه" }, new[] { "NameMah", "نام ماه" }, new[] { "Bedeh", "بدهکار" }, new[] { "Bestan", "بستانکار" },
                new[] { "JamBedeh", "جمع بدهکار" }, new[] { "JamBestan", "جمع بستانکار" }, new[] { "Mandeh", "مانده" },
            })
                this.dataGridView1.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = column[0], DataPropertyName = column[0], HeaderText = column[1] });
            // 
            // lab_Search
            // 
            this.lab_Search.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lab_Search.Name = "lab_Search";
            // 
            // fennotro8GroupPanel1
            // 
            this.fennotro8GroupPanel1.Controls.Add(this.dataGridView1);
            this.fennotro8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fennotro8GroupPanel1.Name = "fennotro8GroupPanel1";
            // 
            // BrowseDaftarhKolMonth
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.fennotro8GroupPanel1);
            this.Controls.Add(this.lab_Search);
            this.Name = "BrowseDaftarhKolMonth";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Load += new System.EventHandler(this.BrowseDaftarhKolMonth_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.fennotro8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
