using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using UserControls;

namespace Elsanex
{
    partial class Browse_BargeSafi
    {
        private NewUCGroupPanel grpFilters;
        private UCLabel lblTitle;
        private NewAmin8CheckBox noShowSumVazn;
        private NewAmin8CheckBox noShowSumTedad;
        private NewAmin8CheckBox noShowSumSumPrice;
        private BubbleBarButton btnPrint;
        private BubbleBarButton btnPrnWithOutPreview;
        private BubbleBarButton btnFind;
        private BubbleBarButton btnSort;
        private BubbleBarButton btnSelect;
        private BubbleBarButton btnSelectAll;
        private BubbleBarButton btnUnSelectAll;
        private BubbleBarButton btnHome;
        private BubbleBarButton btnEnd;
        private BubbleBarButton btnExit;
        private ColumnManager columnManager2;

        /// <summary>
        /// The button bar and title on top, the print options (sums not to print) under them, then the goods' lines
        /// with their totals and the receipts with theirs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new BubbleBarTab(this.components);
            this.lblTitle = new UCLabel();
            this.grpFilters = new NewUCGroupPanel();
            this.noShowSumVazn = new NewAmin8CheckBox();
            this.noShowSumTedad = new NewAmin8CheckBox();
            this.noShowSumSumPrice = new NewAmin8CheckBox();
            this.newAmin8GroupPanel1 = new NewUCGroupPanel();
            this.tableLayoutPanel2 = new UCTableLayoutPanel();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.dataGridView2 = new NewAmin8DataGridView();
            this.amin8TableLayoutPanel1 = new UCTableLayoutPanel();
            this.amin8TableLayoutPanel2 = new UCTableLayoutPanel();
            this.lblTtlCount = new UCLabel();
            this.lblTtlSumSumPrice = new UCLabel();
            this.lblTtlSumTedad = new UCLabel();
            this.lblTtlSumVazn = new UCLabel();
            this.lblTtlSumMakharej = new UCLabel();
            this.lblDtlCount = new UCLabel();
            this.lblDtlSumSumPrice = new UCLabel();
            this.lblDtlSumTedad = new UCLabel();
            this.lblDtlSumVazn = new UCLabel();
            this.lblDtlSumMakharej = new UCLabel();
            this.lblSearch = new UCLabel();
            this.columnManager2 = new ColumnManager(this.components);
            this.SuspendLayout();

            this.btnPrint = Button("btnPrint", "Print", "پیش نمایش");
            this.btnPrnWithOutPreview = Button("btnPrnWithOutPreview", "PrintWithOutPreview", "چاپ");
            this.btnFind = Button("btnFind", "Search", "جستجو");
            this.btnSort = Button("btnSort", "Sort", "ترتیب");
            this.btnSelect = Button("btnSelect", "Select", "انتخاب");
            this.btnSelectAll = Button("btnSelectAll", "SelectAll", "انتخاب همه");
            this.btnUnSelectAll = Button("btnUnSelectAll", "UnSelectAll", "لغو انتخاب");
            this.btnHome = Button("btnHome", "Home", "ابتدا");
            this.btnEnd = Button("btnEnd", "End", "انتها");
            this.btnExit = Button("btnExit", "Exit", "خروج");
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Height = 48;
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;

            this.lblTitle.Text = "برگه صافی";
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;

            this.noShowSumVazn.Text = "جمع وزن چاپ نشود";
            this.noShowSumTedad.Text = "جمع تعداد چاپ نشود";
            this.noShowSumSumPrice.Text = "جمع مبلغ چاپ نشود";
            foreach (CheckBox box in new CheckBox[] { this.noShowSumSumPrice, this.noShowSumTedad, this.noShowSumVazn })
            {
                box.Dock = DockStyle.Right;
                box.Width = 150;
                this.grpFilters.Controls.Add(box);
            }
            this.grpFilters.Text = "چاپ";
            this.grpFilters.Dock = DockStyle.Top;
            this.grpFilters.Height = 48;

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.OnListChanged += this.dataGridView1_OnListChanged;
            this.dataGridView1.TellsListChanges = true;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Dock = DockStyle.Fill;
            this.dataGridView2.OnListChanged += this.dataGridView2_OnListChanged;
            this.dataGridView2.TellsListChanges = true;
            this.columnManager2.DataGridView = this.dataGridView1;
            Totals(this.amin8TableLayoutPanel1, this.lblTtlCount, this.lblTtlSumSumPrice, this.lblTtlSumTedad, this.lblTtlSumVazn, this.lblTtlSumMakharej);
            Totals(this.amin8TableLayoutPanel2, this.lblDtlCount, this.lblDtlSumSumPrice, this.lblDtlSumTedad, this.lblDtlSumVazn, this.lblDtlSumMakharej);

            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel2.Controls.Add(this.dataGridView1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.amin8TableLayoutPanel1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.dataGridView2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.amin8TableLayoutPanel2, 0, 3);
            this.lblSearch.Dock = DockStyle.Bottom;
            this.newAmin8GroupPanel1.Text = "کالاها و دریافتی ها";
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.tableLayoutPanel2);
            this.newAmin8GroupPanel1.Controls.Add(this.lblSearch);

            this.ClientSize = new Size(900, 560);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.grpFilters);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_BargeSafi";
            this.Text = "برگه صافی";
            this.RightToLeft = RightToLeft.Yes;
            this.Load += this.Browse_BargeSafi_Load;
            this.Shown += this.Browse_BargeSafi_Shown;
            this.ResumeLayout(false);
        }

        private BubbleBarButton Button(string name, string tag, string caption)
        {
            var button = new BubbleBarButton { Name = name, Tag = tag, Text = caption, Tooltip = caption };
            this.bubbleBarTab1.Buttons.Add(button);
            return button;
        }

        /// <summary>A line of totals: the count, then the sums of price, count, weight and outgoing.</summary>
        private static void Totals(UCTableLayoutPanel panel, params UCLabel[] labels)
        {
            panel.Dock = DockStyle.Fill;
            panel.ColumnCount = labels.Length;
            panel.RowCount = 1;
            for (int i = 0; i < labels.Length; i++)
            {
                panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / labels.Length));
                labels[i].Dock = DockStyle.Fill;
                labels[i].TextAlign = ContentAlignment.MiddleCenter;
                labels[i].Text = "0";
                panel.Controls.Add(labels[i], i, 0);
            }
        }
    }
}
