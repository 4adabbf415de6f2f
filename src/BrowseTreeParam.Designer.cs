namespace Elsanex
{
    partial class BrowseTreeParam
    {
        private System.ComponentModel.IContainer components = null;
        private UserControls.UCTreeView trvParams;
        private Amin8DataGridView dataGridView1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        public UserControls.UCLabel lblSearch;
        private System.Windows.Forms.Panel panel1;
        private UserControls.NewUCGroupPanel gp;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDataGrd3__recIndex, ColDataGrd3__TypeName, ColDataGrd3__value1, ColDataGrd3__value2, ColDataGrd3__valuetype, ColDataGrd3__parent_code, ColDataGrd3__pic_index;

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
            this.gp = new UserControls.NewUCGroupPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.trvParams = new UserControls.UCTreeView();
            this.dataGridView1 = new Amin8DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.gp.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gp
            // 
            this.gp.Controls.Add(this.splitContainer1);
            this.gp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gp.Name = "gp";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.trvParams);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView1);
            // 
            // trvParams
            // 
            this.trvParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvParams.Name = "trvParams";
            // 
            // dataGridView1
            // 
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.amin8BubbleBar1);
            this.panel1.Controls.Add(this.lblSearch);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Height = 60;
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSearch.Name = "lblSearch";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // BrowseTreeParam
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.gp);
            this.Controls.Add(this.panel1);
            this.Name = "BrowseTreeParam";
            this.Shown += new System.EventHandler(this.BrowseTreeParam_Shown);
            this.gp.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
