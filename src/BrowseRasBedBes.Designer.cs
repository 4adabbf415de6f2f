using System.Windows.Forms;
using UserControls;
using Utilities;

namespace Elsanex
{
    partial class BrowseRasBedBes
    {
        private FanctionKeyCollection fanctionKeyCollection1;
        private DataGridViewTextBoxColumn ColumnEnDateDarPar;
        private DataGridViewTextBoxColumn ColumnBed;
        private DataGridViewTextBoxColumn ColumnBes;
        private DataGridViewTextBoxColumn ColumnMandehMoin;
        private DataGridViewTextBoxColumn ColumnTedDay;
        private DataGridViewTextBoxColumn ColumnRasMoeen;
        private DataGridViewTextBoxColumn ColumnSharh;
        private DataGridViewTextBoxColumn ColumnSerial;

        private ClsColumnProperties ColPro__EnDateDarPar = new ClsColumnProperties(true);
        private ClsColumnProperties ColPro__bed = new ClsColumnProperties(true);
        private ClsColumnProperties ColPro__bes = new ClsColumnProperties(true);
        private ClsColumnProperties ColPro__MandehMoin = new ClsColumnProperties(true);
        private ClsColumnProperties ColPro__TedDay = new ClsColumnProperties(false);
        private ClsColumnProperties ColPro__RasMoeen = new ClsColumnProperties(false);
        private ClsColumnProperties ColPro__sharh = new ClsColumnProperties(true);

        private static DataGridViewTextBoxColumn Column(string name, string property, string caption, bool visible, string format = "")
        {
            var column = new DataGridViewTextBoxColumn { Name = name, DataPropertyName = property, HeaderText = caption, Visible = visible };
            column.DefaultCellStyle.Format = format;
            return column;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fanctionKeyCollection1 = new FanctionKeyCollection(this);
            this.label3 = new UCLabel();
            this.labSumMandehSelected = new UCLabel();
            this.labSumMandeh = new UCLabel();
            this.labCount = new UCLabel();
            this.label10 = new UCLabel();
            this.lblSearch = new UCLabel();
            this.dataGridView1 = new Amin8DataGridView();
            this.tableLayoutPanel1 = new UCTableLayoutPanel();
            this.label1 = new UCLabel();
            this.labCountRowSelect = new UCLabel();
            this.label5 = new UCLabel();
            this.timerUpDateSearchAndSum = new Timer(this.components);
            this.tableLayoutPanelRas = new UCTableLayoutPanel();
            this.label7 = new UCLabel();
            this.labStart = new UCLabel();
            this.labDateRas = new UCLabel();
            this.label15 = new UCLabel();
            this.labTedDay = new UCLabel();
            this.labRas = new UCLabel();
            this.labStartDate = new UCLabel();
            this.newAmin8GroupPanel1 = new NewUCGroupPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnEnableRas = new DevComponents.DotNetBar.BubbleButton();
            this.ColumnEnDateDarPar = Column("ColumnEnDateDarPar", "EnDateDarPar", "تاریخ", true);
            this.ColumnBed = Column("ColumnBed", "bed", "بدهکار", true, "n0");
            this.ColumnBes = Column("ColumnBes", "bes", "بستانکار", true, "n0");
            this.ColumnMandehMoin = Column("ColumnMandehMoin", "MandehMoin", "مانده", true, "n0");
            this.ColumnTedDay = Column("ColumnTedDay", "TedDay", "تد", false);
            this.ColumnRasMoeen = Column("ColumnRasMoeen", "RasMoeen", "رس", false);
            this.ColumnSharh = Column("ColumnSharh", "sharh", "شرح", true);
            this.ColumnSerial = Column("ColumnSerial", "Serial", "سریال", true);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            //
            // dataGridView1: the account's voucher rows, one a row; the ras columns show once ras is on
            //
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.RightToLeft = RightToLeft.Yes;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.ColumnEnDateDarPar, this.ColumnBed, this.ColumnBes, this.ColumnMandehMoin,
                this.ColumnTedDay, this.ColumnRasMoeen, this.ColumnSharh, this.ColumnSerial});
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.DataSourceChanged += new System.EventHandler(this.dataGridView1_DataSourceChanged);
            this.ColPro__EnDateDarPar.Column = this.ColumnEnDateDarPar;
            this.ColPro__bed.Column = this.ColumnBed;
            this.ColPro__bes.Column = this.ColumnBes;
            this.ColPro__MandehMoin.Column = this.ColumnMandehMoin;
            this.ColPro__TedDay.Column = this.ColumnTedDay;
            this.ColPro__RasMoeen.Column = this.ColumnRasMoeen;
            this.ColPro__sharh.Column = this.ColumnSharh;
            //
            // the sums under the grid: count, total, rows marked and their total; the ras panel in column 2
            //
            this.label10.Text = "تعداد:";
            this.labCount.Name = "labCount";
            this.label3.Text = "جمع:";
            this.labSumMandeh.Name = "labSumMandeh";
            this.label1.Text = "تعداد انتخاب شده:";
            this.labCountRowSelect.Name = "labCountRowSelect";
            this.label5.Text = "جمع انتخاب شده:";
            this.labSumMandehSelected.Name = "labSumMandehSelected";
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Visible = false;
            this.label7.Text = "شروع:";
            this.label15.Text = "تعداد روز:";
            this.labStart.Name = "labStart";
            this.labDateRas.Name = "labDateRas";
            this.labStartDate.Name = "labStartDate";
            this.labTedDay.Name = "labTedDay";
            this.labRas.Name = "labRas";
            this.tableLayoutPanelRas.Dock = DockStyle.Fill;
            this.tableLayoutPanelRas.ColumnCount = 2;
            this.tableLayoutPanelRas.RowCount = 3;
            this.tableLayoutPanelRas.Controls.Add(this.labStartDate, 0, 0);
            this.tableLayoutPanelRas.Controls.Add(this.labDateRas, 1, 0);
            this.tableLayoutPanelRas.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanelRas.Controls.Add(this.labStart, 1, 1);
            this.tableLayoutPanelRas.Controls.Add(this.label15, 0, 2);
            this.tableLayoutPanelRas.Controls.Add(this.labTedDay, 1, 2);
            this.tableLayoutPanelRas.Controls.Add(this.labRas, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = DockStyle.Bottom;
            this.tableLayoutPanel1.Height = 92;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0F));
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labCount, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labSumMandeh, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labCountRowSelect, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labSumMandehSelected, 1, 3);
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.newAmin8GroupPanel1.Controls.Add(this.lblSearch);
            this.newAmin8GroupPanel1.Controls.Add(this.tableLayoutPanel1);
            //
            // amin8BubbleBar1: ras on and off
            //
            this.mbtnEnableRas.Name = "mbtnEnableRas";
            this.mbtnEnableRas.Text = "رس";
            this.mbtnEnableRas.AutoCheckOnClick = true;
            this.bubbleBarTab1.Buttons.Add(this.mbtnEnableRas);
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            //
            // BrowseRasBedBes
            //
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseRasBedBes";
            this.RightToLeft = RightToLeft.Yes;
            this.Load += new System.EventHandler(this.Browse_list_chek_ba_Load);
            this.Shown += new System.EventHandler(this.Browse_list_chek_ba_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
