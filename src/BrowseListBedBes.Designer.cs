using System.Windows.Forms;
using UserControls;
using Utilities;

namespace Elsanex
{
    partial class BrowseListBedBes
    {
        private BindingSource bindingSource1;
        private FanctionKeyCollection fanctionKeyCollection1;
        private DataGridViewTextBoxColumn ColumnRNumber;
        private DataGridViewTextBoxColumn ColumnBed;
        private DataGridViewTextBoxColumn ColumnBes;
        private DataGridViewTextBoxColumn ColumnMandeh;
        private DataGridViewTextBoxColumn ColumnTashMandehModat;
        private DataGridViewTextBoxColumn ColumnTashBed;
        private DataGridViewTextBoxColumn ColumnTashBes;
        private DataGridViewTextBoxColumn ColumnCode;
        private DataGridViewTextBoxColumn ColumnOnvan;
        private DataGridViewTextBoxColumn ColumnEnDateDarPar;
        private DataGridViewTextBoxColumn ColumnTasBedBes;
        private DataGridViewTextBoxColumn ColumnMandehMoin;
        private DataGridViewTextBoxColumn ColumnTedDay;
        private DataGridViewTextBoxColumn ColumnRasMoeen;
        private DataGridViewTextBoxColumn ColumnTel;
        private DataGridViewTextBoxColumn ColumnMem;
        private DataGridViewTextBoxColumn ColumnFatherName;
        private DataGridViewTextBoxColumn ColumnLastDateSaleBuy;
        private DataGridViewTextBoxColumn ColumnLastDateTasvi;
        private DataGridViewTextBoxColumn ColumnLastDateFactorAfterTasvi;
        private DataGridViewTextBoxColumn ColumnBankAccountName;
        private DataGridViewTextBoxColumn ColumnLevel1CodeSelect;
        private DataGridViewTextBoxColumn ColumnLevel2CodeSelect;
        private DataGridViewTextBoxColumn ColumnLevel3CodeSelect;

        private ClsColumnProperties ColPro__bed = new ClsColumnProperties(true);
        private ClsColumnProperties ColPro__bes = new ClsColumnProperties(true);
        private ClsColumnProperties ColPro__tashBed = new ClsColumnProperties(false);
        private ClsColumnProperties ColPro__tashBes = new ClsColumnProperties(false);
        private ClsColumnProperties ColPro__MandehMoin = new ClsColumnProperties(false);
        private ClsColumnProperties ColPro__TedDay = new ClsColumnProperties(false);
        private ClsColumnProperties ColPro__RasMoeen = new ClsColumnProperties(false);

        private static DataGridViewTextBoxColumn Column(string name, string property, string caption, bool visible, string format = "")
        {
            var column = new DataGridViewTextBoxColumn { Name = name, DataPropertyName = property, HeaderText = caption, Visible = visible, ReadOnly = true };
            column.DefaultCellStyle.Format = format;
            return column;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingSource1 = new BindingSource(this.components);
            this.fanctionKeyCollection1 = new FanctionKeyCollection(this);
            this.labTopicSumMandehModat = new UCLabel();
            this.labSumMandehModat = new UCLabel();
            this.labSumMandeh = new UCLabel();
            this.labCount = new UCLabel();
            this.label10 = new UCLabel();
            this.lblSearch = new UCLabel();
            this.tableLayoutPanel1 = new UCTableLayoutPanel();
            this.labTopicSumMandeh = new UCLabel();
            this.labRas = new UCLabel();
            this.tableLayoutPanel2 = new UCTableLayoutPanel();
            this.label4 = new UCLabel();
            this.label6 = new UCLabel();
            this.tableLayoutPanelRas = new UCTableLayoutPanel();
            this.labStart = new UCLabel();
            this.labDateRas = new UCLabel();
            this.labStartDate = new UCLabel();
            this.label15 = new UCLabel();
            this.labTedDay = new UCLabel();
            this.label7 = new UCLabel();
            this.amin8DataGridView1 = new NewAmin8DataGridView();
            this.splitContainer1 = new SplitContainer();
            this.tableLayoutPanel5 = new UCTableLayoutPanel();
            this.label12 = new UCLabel();
            this.lblTel = new UCLabel();
            this.tableLayoutPanel6 = new UCTableLayoutPanel();
            this.label13 = new UCLabel();
            this.lblMem = new UCLabel();
            this.newAmin8GroupPanel1 = new NewUCGroupPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnEnableRasBedehkari = new DevComponents.DotNetBar.BubbleButton();
            this.ColumnRNumber = Column("ColumnRNumber", "RNumber", "ردیف", true);
            this.ColumnBed = Column("ColumnBed", "mablaghmbedehkar", "بدهکار", true, "n0");
            this.ColumnBes = Column("ColumnBes", "mablaghmbestankar", "بستانکار", true, "n0");
            this.ColumnMandeh = Column("ColumnMandeh", "mandeh", "مانده", true, "n0");
            this.ColumnTashMandehModat = Column("ColumnTashMandehModat", "tashMandehModat", "تاز مانده", false, "n0");
            this.ColumnTashBed = Column("ColumnTashBed", "mablaghmtashbedehkar", "تاز بد", false, "n0");
            this.ColumnTashBes = Column("ColumnTashBes", "mablaghmtasbestankar", "تاز بس", false, "n0");
            this.ColumnCode = Column("ColumnCode", "code", "تفصیلی", true);
            this.ColumnOnvan = Column("ColumnOnvan", "name", "شرح", true);
            this.ColumnEnDateDarPar = Column("ColumnEnDateDarPar", "", "تاریخ تاخیر", false);
            this.ColumnTasBedBes = Column("ColumnTasBedBes", "TasBedBes", "TasBedBes", false, "n0");
            this.ColumnMandehMoin = Column("ColumnMandehMoin", "", "مانده مجموعه", false, "n0");
            this.ColumnTedDay = Column("ColumnTedDay", "", "تد", false);
            this.ColumnRasMoeen = Column("ColumnRasMoeen", "", "رس", false);
            this.ColumnTel = Column("ColumnTel", "tafzili_tel", "تلفن", true);
            this.ColumnMem = Column("ColumnMem", "tafzili_mem", "فاکس", false);
            this.ColumnFatherName = Column("ColumnFatherName", "tafzili_FatherName", "نام پدر", false);
            this.ColumnLastDateSaleBuy = Column("ColumnLastDateSaleBuy", "LastDateSaleBuy", "تاریخ آخرین خرید و فروش", true);
            this.ColumnLastDateTasvi = Column("ColumnLastDateTasvi", "", "تاریخ آخرین تسویه", true);
            this.ColumnLastDateFactorAfterTasvi = Column("ColumnLastDateFactorAfterTasvi", "LastDateFactorAfterTasvi", "آخرین تاریخ فاکتور پس از تسویه حساب", true);
            this.ColumnBankAccountName = Column("ColumnBankAccountName", "bankaccountname", "نام بانک", false);
            this.ColumnLevel1CodeSelect = Column("ColumnLevel1CodeSelect", "Level1CodeSelect", "سطح 1", false);
            this.ColumnLevel2CodeSelect = Column("ColumnLevel2CodeSelect", "Level2CodeSelect", "سطح 2", false);
            this.ColumnLevel3CodeSelect = Column("ColumnLevel3CodeSelect", "Level3CodeSelect", "سطح 3", false);
            ((System.ComponentModel.ISupportInitialize)(this.amin8DataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            //
            // amin8DataGridView1: the accounts, one row each; the ras columns show once ras is on
            //
            this.amin8DataGridView1.Name = "amin8DataGridView1";
            this.amin8DataGridView1.Dock = DockStyle.Fill;
            this.amin8DataGridView1.AutoGenerateColumns = false;
            this.amin8DataGridView1.AllowUserToAddRows = false;
            this.amin8DataGridView1.RightToLeft = RightToLeft.Yes;
            this.amin8DataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.ColumnRNumber, this.ColumnBed, this.ColumnBes, this.ColumnMandeh, this.ColumnTashMandehModat,
                this.ColumnTashBed, this.ColumnTashBes, this.ColumnCode, this.ColumnOnvan, this.ColumnEnDateDarPar,
                this.ColumnTasBedBes, this.ColumnMandehMoin, this.ColumnTedDay, this.ColumnRasMoeen, this.ColumnTel,
                this.ColumnMem, this.ColumnFatherName, this.ColumnLastDateSaleBuy, this.ColumnLastDateTasvi,
                this.ColumnLastDateFactorAfterTasvi, this.ColumnBankAccountName, this.ColumnLevel1CodeSelect,
                this.ColumnLevel2CodeSelect, this.ColumnLevel3CodeSelect});
            this.amin8DataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            this.ColPro__RNumber.Column = this.ColumnRNumber;
            this.ColPro__code.Column = this.ColumnCode;
            this.ColPro__EnDateDarPar.Column = this.ColumnEnDateDarPar;
            this.ColPro__bed.Column = this.ColumnBed;
            this.ColPro__bes.Column = this.ColumnBes;
            this.ColPro__tashMandehModat.Column = this.ColumnTashMandehModat;
            this.ColPro__tashBed.Column = this.ColumnTashBed;
            this.ColPro__tashBes.Column = this.ColumnTashBes;
            this.ColPro__TasBedBes.Column = this.ColumnTasBedBes;
            this.ColPro__mandeh.Column = this.ColumnMandeh;
            this.ColPro__onvan.Column = this.ColumnOnvan;
            this.ColPro__MandehMoin.Column = this.ColumnMandehMoin;
            this.ColPro__TedDay.Column = this.ColumnTedDay;
            this.ColPro__RasMoeen.Column = this.ColumnRasMoeen;
            this.ColPro__tel.Column = this.ColumnTel;
            this.ColPro__mem.Column = this.ColumnMem;
            this.ColPro__FatherName.Column = this.ColumnFatherName;
            this.ColPro__LastDateSaleBuy.Column = this.ColumnLastDateSaleBuy;
            this.ColPro__LastDateTasvi.Column = this.ColumnLastDateTasvi;
            this.ColPro__LastDateFactorAfterTasvi.Column = this.ColumnLastDateFactorAfterTasvi;
            this.ColPro__BankAccountName.Column = this.ColumnBankAccountName;
            //
            // the sums under the grid: count, balance of the list and of the period; the ras panel beside them
            //
            this.label10.Text = "تعداد:";
            this.labCount.Name = "labCount";
            this.labCount.Text = "0";
            this.labTopicSumMandeh.Text = "جمع مانده:";
            this.labSumMandeh.Name = "labSumMandeh";
            this.labSumMandeh.Text = "0";
            this.labTopicSumMandehModat.Text = "جمع مانده دوره:";
            this.labSumMandehModat.Name = "labSumMandehModat";
            this.labSumMandehModat.Text = "0";
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Visible = false;
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.Controls.Add(this.label10, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labCount, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labTopicSumMandeh, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labSumMandeh, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labTopicSumMandehModat, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.labSumMandehModat, 1, 2);
            this.label4.Text = "شروع:";
            this.label6.Text = "تاریخ رس:";
            this.label15.Text = "تعداد روز:";
            this.label7.Text = "رس:";
            this.labStart.Name = "labStart";
            this.labDateRas.Name = "labDateRas";
            this.labStartDate.Name = "labStartDate";
            this.labTedDay.Name = "labTedDay";
            this.labRas.Name = "labRas";
            this.tableLayoutPanelRas.Dock = DockStyle.Fill;
            this.tableLayoutPanelRas.ColumnCount = 2;
            this.tableLayoutPanelRas.RowCount = 5;
            this.tableLayoutPanelRas.Controls.Add(this.labStartDate, 0, 0);
            this.tableLayoutPanelRas.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanelRas.Controls.Add(this.labStart, 1, 1);
            this.tableLayoutPanelRas.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanelRas.Controls.Add(this.labDateRas, 1, 2);
            this.tableLayoutPanelRas.Controls.Add(this.label15, 0, 3);
            this.tableLayoutPanelRas.Controls.Add(this.labTedDay, 1, 3);
            this.tableLayoutPanelRas.Controls.Add(this.label7, 0, 4);
            this.tableLayoutPanelRas.Controls.Add(this.labRas, 1, 4);
            this.label12.Text = "تلفن:";
            this.label13.Text = "فاکس:";
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.Controls.Add(this.label12, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.lblTel, 1, 0);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.Controls.Add(this.label13, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.lblMem, 1, 0);
            // tableLayoutPanel1: the sums, the phone and fax, and (column 2, shown with ras) the ras panel
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.SetRowSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 1, 1);
            //
            // splitContainer1: the grid above, the sums below
            //
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.SplitterDistance = 330;
            this.splitContainer1.Panel1.Controls.Add(this.amin8DataGridView1);
            this.splitContainer1.Panel1.Controls.Add(this.lblSearch);
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.splitContainer1);
            //
            // amin8BubbleBar1: ras of the debts on and off
            //
            this.mbtnEnableRasBedehkari.Name = "mbtnEnableRasBedehkari";
            this.mbtnEnableRasBedehkari.Text = "رس بدهکاری";
            this.mbtnEnableRasBedehkari.AutoCheckOnClick = true;
            this.bubbleBarTab1.Buttons.Add(this.mbtnEnableRasBedehkari);
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            //
            // BrowseListBedBes
            //
            this.ClientSize = new System.Drawing.Size(1020, 500);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseListBedBes";
            this.RightToLeft = RightToLeft.Yes;
            this.Text = "لیست بدهکاران و بستانکاران";
            this.Load += new System.EventHandler(this.Browse_list_chek_ba_Load);
            this.Shown += new System.EventHandler(this.Browse_list_chek_ba_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.amin8DataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
