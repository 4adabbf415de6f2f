namespace Elsanex
{
    partial class Browse_Workflow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.dgvWorkflow = new Elsanex.NewAmin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bndWorkflow = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWorkflow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndWorkflow)).BeginInit();
            this.grpAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvWorkflow
            // 
            this.dgvWorkflow.DataSource = this.bndWorkflow;
            this.dgvWorkflow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvWorkflow.Name = "dgvWorkflow";
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSearch.Name = "lblSearch";
            // 
            // grpAll
            // 
            this.grpAll.Controls.Add(this.dgvWorkflow);
            this.grpAll.Controls.Add(this.lblSearch);
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Name = "grpAll";
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "btnAdd", Text = "جدید", Tooltip = "جدید" });
            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "btnEdit", Text = "ویرایش", Tooltip = "ویرایش" });
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // Browse_Workflow
            // 
            this.Controls.Add(this.grpAll);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_Workflow";
            this.Load += new System.EventHandler(this.Browse_Workflow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWorkflow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndWorkflow)).EndInit();
            this.grpAll.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private UserControls.NewUCGroupPanel grpAll;
        private NewAmin8DataGridView dgvWorkflow;
        public UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private System.Windows.Forms.BindingSource bndWorkflow;
    }
}
