namespace Elsanex
{
    partial class Browse_SaghfeKharid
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.dgv = new Amin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newAmin8GroupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.dgv);
            this.newAmin8GroupPanel1.Controls.Add(this.lblSearch);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.TabIndex = 0;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Name = "dgv";
            this.dgv.TabIndex = 0;
            this.dgv.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            this.dgv.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv_CellBeginEdit);
            this.dgv.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValueChanged);
            this.dgv.RowErrorTextChanged += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgv_RowErrorTextChanged);
            this.dgv.RowErrorTextNeeded += new System.Windows.Forms.DataGridViewRowErrorTextNeededEventHandler(this.dgv_RowErrorTextNeeded);
            this.dgv.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(780, 20);
            this.lblSearch.TabIndex = 1;
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(784, 50);
            this.amin8BubbleBar1.TabIndex = 1;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // Browse_SaghfeKharid
            // 
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_SaghfeKharid";
            this.Load += new System.EventHandler(this.Browse_SaghfeKharid_Load);
            this.Shown += new System.EventHandler(this.Browse_SaghfeKharid_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Browse_SaghfeKharid_KeyDown);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }

        private UserControls.UCLabel lblSearch;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private Amin8DataGridView dgv;
    }
}
