namespace Elsanex.Menu__Cost
{
    partial class Browse_SortedKalaByLevelFloat
    {
        private System.ComponentModel.IContainer components;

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
            this.gpMain = new UserControls.NewUCGroupPanel();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.lblSumTedadValue = new UserControls.UCLabel();
            this.lblSumTedadTitle = new UserControls.UCLabel();
            this.lblSumPriceValue = new UserControls.UCLabel();
            this.lblSumPriceTitle = new UserControls.UCLabel();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newAmin8DataGridView1 = new NewAmin8DataGridView();
            this.lblAVGSellPriceTitle = new UserControls.UCLabel();
            this.lblAVGSellPriceValue = new UserControls.UCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.gpMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.lblSumTedadTitle);
            this.tableLayoutPanel1.Controls.Add(this.lblSumTedadValue);
            this.tableLayoutPanel1.Controls.Add(this.lblSumPriceTitle);
            this.tableLayoutPanel1.Controls.Add(this.lblSumPriceValue);
            this.tableLayoutPanel1.Controls.Add(this.lblAVGSellPriceTitle);
            this.tableLayoutPanel1.Controls.Add(this.lblAVGSellPriceValue);
            this.tableLayoutPanel1.Controls.Add(this.lblSearch);
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblSumTedadTitle
            // 
            this.lblSumTedadTitle.Name = "lblSumTedadTitle";
            // 
            // lblSumTedadValue
            // 
            this.lblSumTedadValue.Name = "lblSumTedadValue";
            // 
            // lblSumPriceTitle
            // 
            this.lblSumPriceTitle.Name = "lblSumPriceTitle";
            // 
            // lblSumPriceValue
            // 
            this.lblSumPriceValue.Name = "lblSumPriceValue";
            // 
            // lblAVGSellPriceTitle
            // 
            this.lblAVGSellPriceTitle.Name = "lblAVGSellPriceTitle";
            // 
            // lblAVGSellPriceValue
            // 
            this.lblAVGSellPriceValue.Name = "lblAVGSellPriceValue";
            // 
            // lblSearch
            // 
            this.lblSearch.Name = "lblSearch";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // newAmin8DataGridView1
            // 
            this.newAmin8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8DataGridView1.Name = "newAmin8DataGridView1";
            this.newAmin8DataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.newAmin8DataGridView1_CellValueChanged);
            // 
            // gpMain
            // 
            this.gpMain.Controls.Add(this.tableLayoutPanel1);
            this.gpMain.Controls.Add(this.amin8BubbleBar1);
            this.gpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpMain.Name = "gpMain";
            // 
            // Browse_SortedKalaByLevelFloat
            // 
            this.Controls.Add(this.gpMain);
            this.Name = "Browse_SortedKalaByLevelFloat";
            this.Load += new System.EventHandler(this.Browse_SortedKalaByLevelFloat_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private UserControls.NewUCGroupPanel gpMain;
        private System.Windows.Forms.BindingSource bindingSource1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel lblSumTedadValue;
        private UserControls.UCLabel lblSumTedadTitle;
        private UserControls.UCLabel lblSumPriceValue;
        private UserControls.UCLabel lblSumPriceTitle;
        public UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private NewAmin8DataGridView newAmin8DataGridView1;
        private UserControls.UCLabel lblAVGSellPriceTitle;
        private UserControls.UCLabel lblAVGSellPriceValue;
    }
}
