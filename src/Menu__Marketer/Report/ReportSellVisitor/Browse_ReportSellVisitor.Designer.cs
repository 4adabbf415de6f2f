using UserControls;
namespace Elsanex.Menu__Marketer.Report.ReportSellVisitor
{
    partial class Browse_ReportSellVisitor
    {
        private System.ComponentModel.IContainer components = null;
        private NewAmin8DataGridView dataGridView1;
        private System.Windows.Forms.BindingSource ds;
        public UserControls.UCLabel lab_Search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
        private System.Windows.Forms.Panel panel1;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel lblRowCountTitle;
        private UserControls.UCLabel lblSumCountFactor;
        private UserControls.UCLabel lblSumPredictPriceWorkDayTitle;
        private UserControls.UCLabel lblCount;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel ucLabel2;
        private UserControls.UCLabel ucLabel3;
        private UserControls.UCLabel LblSumTedad;
        private UserControls.UCLabel LblSumWeight;
        private UserControls.UCLabel LblSumPrice;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.lab_Search = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.lblRowCountTitle = new UserControls.UCLabel();
            this.lblSumCountFactor = new UserControls.UCLabel();
            this.lblSumPredictPriceWorkDayTitle = new UserControls.UCLabel();
            this.lblCount = new UserControls.UCLabel();
            this.ucLabel1 = new UserControls.UCLabel();
            this.ucLabel2 = new UserControls.UCLabel();
            this.ucLabel3 = new UserControls.UCLabel();
            this.LblSumTedad = new UserControls.UCLabel();
            this.LblSumWeight = new UserControls.UCLabel();
            this.LblSumPrice = new UserControls.UCLabel();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lab_Search
            // 
            this.lab_Search.Name = "lab_Search";
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.Add(this.mbtnDeleteAll);
            // 
            // mbtnDeleteAll
            // 
            this.mbtnDeleteAll.Name = "mbtnDeleteAll";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.lblRowCountTitle);
            this.tableLayoutPanel1.Controls.Add(this.lblSumCountFactor);
            this.tableLayoutPanel1.Controls.Add(this.lblSumPredictPriceWorkDayTitle);
            this.tableLayoutPanel1.Controls.Add(this.lblCount);
            this.tableLayoutPanel1.Controls.Add(this.ucLabel1);
            this.tableLayoutPanel1.Controls.Add(this.ucLabel2);
            this.tableLayoutPanel1.Controls.Add(this.ucLabel3);
            this.tableLayoutPanel1.Controls.Add(this.LblSumTedad);
            this.tableLayoutPanel1.Controls.Add(this.LblSumWeight);
            this.tableLayoutPanel1.Controls.Add(this.LblSumPrice);
            // 
            // labels
            // 
            this.lblRowCountTitle.Name = "lblRowCountTitle";
            this.lblSumCountFactor.Name = "lblSumCountFactor";
            this.lblSumPredictPriceWorkDayTitle.Name = "lblSumPredictPriceWorkDayTitle";
            this.lblCount.Name = "lblCount";
            this.ucLabel1.Name = "ucLabel1";
            this.ucLabel2.Name = "ucLabel2";
            this.ucLabel3.Name = "ucLabel3";
            this.LblSumTedad.Name = "LblSumTedad";
            this.LblSumWeight.Name = "LblSumWeight";
            this.LblSumPrice.Name = "LblSumPrice";
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Controls.Add(this.amin8GroupPanel1);
            // 
            // Browse_ReportSellVisitor
            // 
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lab_Search);
            this.Controls.Add(this.amin8BubbleBar1);
            this.KeyPreview = true;
            this.Name = "Browse_ReportSellVisitor";
            this.Load += this.Browse_ReportSellVisitor_Load;
            this.Shown += this.Browse_ReportSellVisitor_Shown;
            this.KeyDown += this.Browse_ReportSellVisitor_KeyDown;
            this.KeyUp += this.Browse_ReportSellVisitor_KeyUp;
            this.FormClosing += this.Browse_ReportSellVisitor_FormClosing;
            this.ResumeLayout(false);
        }
    }
}
