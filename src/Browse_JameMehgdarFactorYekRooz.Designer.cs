namespace Elsanex
{
    partial class Browse_JameMehgdarFactorYekRooz
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Browse_JameMehgdarFactorYekRooz));
            this.lblSearch = new UserControls.UCLabel();
            this.dataGridView1 = new Elsanex.NewAmin8DataGridView();
            this.gp = new UserControls.NewUCGroupPanel();
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnPrintF4 = new DevComponents.DotNetBar.BubbleButton();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.la1 = new UserControls.UCLabel();
            this.lblSumQuantity = new UserControls.UCLabel();
            this.lblRowCount = new UserControls.UCLabel();
            this.la2 = new UserControls.UCLabel();
            this.ucLabel1 = new UserControls.UCLabel();
            this.lblSumHours = new UserControls.UCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.amin8BubbleBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSearch
            // 
            resources.ApplyResources(this.lblSearch, "lblSearch");
            this.lblSearch.Name = "lblSearch";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.ClickAsKey = false;
            this.dataGridView1.EnterAsTab = true;
            this.dataGridView1.EnterAsTabForEachCell = false;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.DataSource = this.bindingSource1;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // gp
            // 
            resources.ApplyResources(this.gp, "gp");
            this.gp.Controls.Add(this.dataGridView1);
            this.gp.GroupPanelName = "";
            this.gp.Name = "gp";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
            this.mbtnPrintF4});
            this.amin8BubbleBar1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.amin8BubbleBar1.Expanded = true;
            // 
            // 
            // 
            this.amin8BubbleBar1.Footer.BubbleSpacing = 2;
            this.amin8BubbleBar1.Footer.Visible = false;
            resources.ApplyResources(this.amin8BubbleBar1, "amin8BubbleBar1");
            // 
            // 
            // 
            this.amin8BubbleBar1.ItemContainer.BubbleSpacing = 3;
            this.amin8BubbleBar1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.AddRange(new DevComponents.DotNetBar.BubbleBarTab[] {
            this.bubbleBarTab1});
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            resources.ApplyResources(this.bubbleBarTab1, "bubbleBarTab1");
            // 
            // 
            // 
            this.bubbleBarTab1.FeatureBounds = ((System.Drawing.Rectangle)(resources.GetObject("resource.FeatureBounds")));
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            // 
            // mbtnPrintF4
            // 
            this.mbtnPrintF4.Image = global::Elsanex.Properties.Resources.Tools_Print24X24;
            this.mbtnPrintF4.Name = "mbtnPrintF4";
            resources.ApplyResources(this.mbtnPrintF4, "mbtnPrintF4");
            this.mbtnPrintF4.Tooltip = "چاپ [F4]";
            // 
            // bindingSource1
            // 
            this.bindingSource1.AllowNew = false;
            this.bindingSource1.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bindingSource1_ListChanged);
            // 
            // amin8TableLayoutPanel1
            // 
            resources.ApplyResources(this.amin8TableLayoutPanel1, "amin8TableLayoutPanel1");
            this.amin8TableLayoutPanel1.Controls.Add(this.gp, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.la1, 4, 2);
            this.amin8TableLayoutPanel1.Controls.Add(this.lblSumQuantity, 2, 2);
            this.amin8TableLayoutPanel1.Controls.Add(this.lblRowCount, 2, 2);
            this.amin8TableLayoutPanel1.Controls.Add(this.la2, 4, 2);
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            // 
            // la1
            // 
            this.la1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.la1, "la1");
            this.la1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(239)))));
            this.la1.Name = "la1";
            // 
            // lblSumQuantity
            // 
            this.lblSumQuantity.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblSumQuantity, "lblSumQuantity");
            this.lblSumQuantity.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(239)))));
            this.lblSumQuantity.Name = "lblSumQuantity";
            // 
            // lblRowCount
            // 
            this.lblRowCount.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblRowCount, "lblRowCount");
            this.lblRowCount.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(239)))));
            this.lblRowCount.Name = "lblRowCount";
            // 
            // la2
            // 
            this.la2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.la2, "la2");
            this.la2.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(239)))));
            this.la2.Name = "la2";
            // 
            // ucLabel1
            // 
            this.ucLabel1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucLabel1, "ucLabel1");
            this.ucLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(239)))));
            this.ucLabel1.Name = "ucLabel1";
            // 
            // lblSumHours
            // 
            this.lblSumHours.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblSumHours, "lblSumHours");
            this.lblSumHours.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(239)))));
            this.lblSumHours.Name = "lblSumHours";
            // 
            // Browse_JameMehgdarFactorYekRooz
            // 
            this.AcceptButton = this.mbtnPrintF4;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Controls.Add(this.lblSearch);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.DataGridviewToPrint = null;
            this.lblDescriptions = null;
            this.lblPageNumber = null;
            this.Name = "Browse_JameMehgdarFactorYekRooz";
            this.TopBoxText = "";
            this.Load += new System.EventHandler(this.Browse_JameMehgdarFactorYekRooz_Load);
            this.Shown += new System.EventHandler(this.Browse_JameMehgdarFactorYekRooz_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Browse_JameMehgdarFactorYekRooz_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.amin8BubbleBar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.amin8TableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        public UserControls.UCLabel lblSearch;
        private NewAmin8DataGridView dataGridView1;
        private UserControls.NewUCGroupPanel gp;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnPrintF4;
        private System.Windows.Forms.BindingSource bindingSource1;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCLabel la1;
        private UserControls.UCLabel lblSumQuantity;
        private UserControls.UCLabel lblRowCount;
        private UserControls.UCLabel la2;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel lblSumHours;
    }
}
