using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Elsanex
{
    partial class BrowseSumTedadGroupByKala
    {
        private System.Windows.Forms.TextBox txtSharh;
        private Amin8LevelAfloat ucLevel;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private System.Windows.Forms.CheckBox chkShowPic;

        private static DataGridViewTextBoxColumn Column(string name, string caption, bool visible, string format = "")
        {
            var column = new DataGridViewTextBoxColumn { Name = name, DataPropertyName = name, HeaderText = caption, Visible = visible, ReadOnly = true };
            column.DefaultCellStyle.Format = format;
            return column;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new Amin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.labSumGatee = new UserControls.UCLabel();
            this.label5 = new UserControls.UCLabel();
            this.labSumTedad = new UserControls.UCLabel();
            this.label2 = new UserControls.UCLabel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new BubbleBarTab(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSharh = new System.Windows.Forms.TextBox();
            this.ucLevel = new Amin8LevelAfloat();
            this.chkShowPic = new System.Windows.Forms.CheckBox();

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                Column("CodeHesab", "کد حساب", true), Column("NameHesab", "نام حساب", true), Column("Address", "آدرس", false),
                Column("Telephone", "تلفن", false), Column("Fax", "فکس", false), Column("Cellular", "همراه", false),
                Column("ShowByCode", "کد نمایشی", false), Column("Code", "کد کالا", true), Column("Name", "نام کالا", true),
                Column("SumOfTedadGroupByKala", "تعداد", true, "#,0.###"), Column("SumOfGhateeGroupByKala", "قطعه", true, "#,0.###"),
                Column("SumOfTanzilGroupByKala", "تنزیل", true, "#,0"), Column("SumOfAsliGroupByKala", "مبلغ اصلی", true, "#,0"),
                Column("NotShow", "", false) });
            this.dataGridView1.DataSourceChanged += new System.EventHandler(this.dataGridView1_DataSourceChanged);
            // a double click on a row opens the detail of that row's account
            this.dataGridView1.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) SetGridSize(); };

            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Text = "شرح :";
            this.txtSharh.Name = "txtSharh";
            this.txtSharh.ReadOnly = true;
            this.txtSharh.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Height = 30;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140));
            this.tableLayoutPanel1.Controls.Add(this.lblSearch, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtSharh, 1, 0);
            this.chkShowPic.Name = "chkShowPic";
            this.chkShowPic.Text = "چاپ بدون تصویر";
            this.tableLayoutPanel1.Controls.Add(this.chkShowPic, 2, 0);

            // the footer: the totals of the quantities and the pieces
            this.label2.Name = "label2";
            this.label2.Text = "جمع تعداد :";
            this.labSumTedad.Name = "labSumTedad";
            this.labSumTedad.Tag = "SumOfTedadGroupByKala";
            this.label5.Name = "label5";
            this.label5.Text = "جمع قطعه :";
            this.labSumGatee.Name = "labSumGatee";
            this.labSumGatee.Tag = "SumOfGhateeGroupByKala";
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.Dock = DockStyle.Fill;
            this.amin8TableLayoutPanel1.ColumnCount = 4;
            this.amin8TableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.labSumTedad, 1, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.label5, 2, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.labSumGatee, 3, 0);
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = DockStyle.Bottom;
            this.amin8GroupPanel1.Height = 50;
            this.amin8GroupPanel1.Controls.Add(this.amin8TableLayoutPanel1);

            this.ucLevel.Name = "ucLevel";
            this.ucLevel.Dock = DockStyle.Top;
            this.ucLevel.Visible = false;

            this.bubbleBarTab1.Name = "bubbleBarTab1";
            foreach (var button in new[] { new BubbleButton { Name = "btnExit", Text = "خروج" }, new BubbleButton { Name = "btnSearch", Text = "جستجو" }, new BubbleButton { Name = "btnInp", Text = "چاپ" },
                new BubbleButton { Name = "btnShPrint", Text = "پیش نمایش چاپ" }, new BubbleButton { Name = "btnHome", Text = "اول" }, new BubbleButton { Name = "btnEnd", Text = "آخر" },
                new BubbleButton { Name = "btnNext", Text = "صفحه بعد" }, new BubbleButton { Name = "btnPrior", Text = "صفحه قبل" }, new BubbleButton { Name = "btnShowImage", Text = "تصویر" } })
                this.bubbleBarTab1.Buttons.Add(button);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.ucLevel);
            this.panel1.Controls.Add(this.tableLayoutPanel1);

            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseSumTedadGroupByKala";
            this.Load += new System.EventHandler(this.BrowseSumTedadGroupByKala_Load);
            this.Shown += new System.EventHandler(this.BrowseSumTedadGroupByKala_Shown);
        }
    }
}
