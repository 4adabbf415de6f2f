namespace Elsanex
{
    partial class BrowseCRMFactor
    {
        private System.ComponentModel.IContainer components = null;
        private UserControls.NewUCGroupPanel grpAll;
        private Amin8DataGridView grdFactor;
        public UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private System.Windows.Forms.BindingSource bndFactor;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel pnlFilter;
        private UserControls.UCButton btnShow;
        public Amin8TextBox txtToDate;
        private UserControls.UCLabel amin8Label1;
        public Amin8TextBox txtFromDate;
        private UserControls.UCLabel amin8Label2;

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
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.amin8Label2 = new UserControls.UCLabel();
            this.txtFromDate = new Amin8TextBox();
            this.amin8Label1 = new UserControls.UCLabel();
            this.txtToDate = new Amin8TextBox();
            this.btnShow = new UserControls.UCButton();
            this.grdFactor = new Amin8DataGridView();
            this.bndFactor = new System.Windows.Forms.BindingSource(this.components);
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.grpAll.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAll
            // 
            this.grpAll.Controls.Add(this.splitContainer1);
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Name = "grpAll";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.pnlFilter);
            this.splitContainer1.Panel2.Controls.Add(this.grdFactor);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.amin8Label2);
            this.pnlFilter.Controls.Add(this.txtFromDate);
            this.pnlFilter.Controls.Add(this.amin8Label1);
            this.pnlFilter.Controls.Add(this.txtToDate);
            this.pnlFilter.Controls.Add(this.btnShow);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilter.Name = "pnlFilter";
            // 
            // amin8Label2
            // 
            this.amin8Label2.Location = new System.Drawing.Point(12, 15);
            this.amin8Label2.Name = "amin8Label2";
            this.amin8Label2.Text = "از تاریخ";
            // 
            // txtFromDate
            // 
            this.txtFromDate.Location = new System.Drawing.Point(90, 12);
            this.txtFromDate.Name = "txtFromDate";
            this.txtFromDate.Size = new System.Drawing.Size(120, 24);
            // 
            // amin8Label1
            // 
            this.amin8Label1.Location = new System.Drawing.Point(230, 15);
            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label1.Text = "تا تاریخ";
            // 
            // txtToDate
            // 
            this.txtToDate.Location = new System.Drawing.Point(310, 12);
            this.txtToDate.Name = "txtToDate";
            this.txtToDate.Size = new System.Drawing.Size(120, 24);
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(450, 10);
            this.btnShow.Name = "btnShow";
            this.btnShow.Text = "نمایش";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // grdFactor
            // 
            this.grdFactor.AllowUserToAddRows = false;
            this.grdFactor.DataSource = this.bndFactor;
            this.grdFactor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdFactor.Name = "grdFactor";
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSearch.Name = "lblSearch";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // BrowseCRMFactor
            // 
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.grpAll);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseCRMFactor";
            this.Shown += new System.EventHandler(this.BrowseCRMFactor_Shown);
            this.grpAll.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
