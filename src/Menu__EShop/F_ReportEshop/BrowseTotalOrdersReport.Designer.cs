namespace Elsanex.Menu__EShop.F_ReportEshop
{
    partial class BrowseTotalOrdersReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseTotalOrdersReport));
            this.dataGridView1 = new Elsanex.NewAmin8DataGridView();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.lab_Search = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.labSumPrice = new UserControls.UCLabel();
            this.laStatus = new UserControls.UCLabel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.labSumCount = new UserControls.UCLabel();
            this.labSumDiscount = new UserControls.UCLabel();
            this.labSumCountWeb = new UserControls.UCLabel();
            this.laMablag = new UserControls.UCLabel();
            this.amin8Label6 = new UserControls.UCLabel();
            this.labSumTax = new UserControls.UCLabel();
            this.laTedad = new UserControls.UCLabel();
            this.ucLabel1 = new UserControls.UCLabel();
            this.LabSumDues = new UserControls.UCLabel();
            this.ucLabel2 = new UserControls.UCLabel();
            this.labSumCountApp = new UserControls.UCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.amin8BubbleBar1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.amin8GroupPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.OnListChanged += new Elsanex.ListChanged(this.dataGridView1_OnListChanged);
            // 
            // ds
            // 
            this.ds.AllowNew = true;
            this.ds.DataSource = typeof(DataBaseControlers.Amin8BindingList<DataBaseControlers.Class.F_Orders.clsViewTotalOrdersReport>);
            // 
            // lab_Search
            // 
            this.lab_Search.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.lab_Search.Cursor = System.Windows.Forms.Cursors.Default;
            this.lab_Search.DefaultCellStyle = dataGridViewCellStyle1;
            this.lab_Search.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.lab_Search, "lab_Search");
            this.lab_Search.Name = "lab_Search";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.BackColor = System.Drawing.Color.Transparent;
            this.amin8BubbleBar1.BackgroundStyle.Class = "BubbleBarContainer";
            this.amin8BubbleBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.amin8BubbleBar1.BackgroundStyle.PaddingBottom = 3;
            this.amin8BubbleBar1.BackgroundStyle.PaddingLeft = 3;
            this.amin8BubbleBar1.BackgroundStyle.PaddingRight = 3;
            this.amin8BubbleBar1.BackgroundStyle.PaddingTop = 3;
            this.amin8BubbleBar1.CornerPosition = DevComponents.DotNetBar.eCornerPosition.BottomLeft;
            this.amin8BubbleBar1.EnableItemHotTracking = true;
            this.amin8BubbleBar1.FullRowSelect = true;
            this.amin8BubbleBar1.ImageUpdateSize = new System.Drawing.Size(45, 45);
            this.amin8BubbleBar1.Indent = 2;
            this.amin8BubbleBar1.ItemGroup = "Bubbles";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            resources.ApplyResources(this.amin8BubbleBar1, "amin8BubbleBar1");
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
            this.mbtnDeleteAll});
            this.bubbleBarTab1.StaticItemPadding = new System.Windows.Forms.Padding(0);
            this.bubbleBarTab1.Text = "bubbleBarTab1";
            // 
            // mbtnDeleteAll
            // 
            this.mbtnDeleteAll.Image = global::Elsanex.Properties.Resources.Delete;
            resources.ApplyResources(this.mbtnDeleteAll, "mbtnDeleteAll");
            this.mbtnDeleteAll.Name = "mbtnDeleteAll";
            this.mbtnDeleteAll.Tooltip = resources.GetString("mbtnDeleteAll.Tooltip");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(195)))), ((int)(((byte)(208)))));
            this.panel1.Controls.Add(this.lab_Search);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.amin8GroupPanel1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.amin8GroupPanel1, "amin8GroupPanel1");
            this.amin8GroupPanel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            // 
            // 
            // 
            this.amin8GroupPanel1.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.amin8GroupPanel1.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.amin8GroupPanel1.Style.BorderColor.ColorName = "DarkBlue";
            this.amin8GroupPanel1.Style.BorderColor2.ColorName = "DarkBlue";
            this.amin8GroupPanel1.Style.CornerDiameter = 30;
            this.amin8GroupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.amin8GroupPanel1.Style.ForeColor.Color = System.Drawing.Color.White;
            this.amin8GroupPanel1.Style.ForeColor.ColorName = "White";
            this.amin8GroupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.amin8GroupPanel1.StyleMouseDown.ForeColor.Color = System.Drawing.Color.White;
            this.amin8GroupPanel1.StyleMouseDown.ForeColor.ColorName = "White";
            this.amin8GroupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.amin8GroupPanel1.StyleMouseOver.ForeColor.Color = System.Drawing.Color.White;
            this.amin8GroupPanel1.StyleMouseOver.ForeColor.ColorName = "White";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labSumPrice, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.laStatus, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labSumCount, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.labSumDiscount, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.labSumCountWeb, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.laMablag, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label6, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labSumTax, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.laTedad, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucLabel1, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.LabSumDues, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.ucLabel2, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labSumCountApp, 2, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // labSumPrice
            // 
            this.labSumPrice.Maximum = null;
            this.labSumPrice.Minimum = null;
            this.labSumPrice.Name = "labSumPrice";
            resources.ApplyResources(this.labSumPrice, "labSumPrice");
            // 
            // laStatus
            // 
            this.laStatus.Maximum = null;
            this.laStatus.Minimum = null;
            this.laStatus.Name = "laStatus";
            resources.ApplyResources(this.laStatus, "laStatus");
            // 
            // amin8Label1
            // 
            this.amin8Label1.Maximum = null;
            this.amin8Label1.Minimum = null;
            this.amin8Label1.Name = "amin8Label1";
            resources.ApplyResources(this.amin8Label1, "amin8Label1");
            // 
            // labSumCount
            // 
            this.labSumCount.Maximum = null;
            this.labSumCount.Minimum = null;
            this.labSumCount.Name = "labSumCount";
            resources.ApplyResources(this.labSumCount, "labSumCount");
            // 
            // labSumDiscount
            // 
            this.labSumDiscount.Maximum = null;
            this.labSumDiscount.Minimum = null;
            this.labSumDiscount.Name = "labSumDiscount";
            resources.ApplyResources(this.labSumDiscount, "labSumDiscount");
            // 
            // labSumCountWeb
            // 
            this.labSumCountWeb.Maximum = null;
            this.labSumCountWeb.Minimum = null;
            this.labSumCountWeb.Name = "labSumCountWeb";
            resources.ApplyResources(this.labSumCountWeb, "labSumCountWeb");
            // 
            // laMablag
            // 
            this.laMablag.Maximum = null;
            this.laMablag.Minimum = null;
            this.laMablag.Name = "laMablag";
            resources.ApplyResources(this.laMablag, "laMablag");
            // 
            // amin8Label6
            // 
            this.amin8Label6.Maximum = null;
            this.amin8Label6.Minimum = null;
            this.amin8Label6.Name = "amin8Label6";
            resources.ApplyResources(this.amin8Label6, "amin8Label6");
            // 
            // labSumTax
            // 
            this.labSumTax.Maximum = null;
            this.labSumTax.Minimum = null;
            this.labSumTax.Name = "labSumTax";
            resources.ApplyResources(this.labSumTax, "labSumTax");
            // 
            // laTedad
            // 
            this.laTedad.Maximum = null;
            this.laTedad.Minimum = null;
            this.laTedad.Name = "laTedad";
            resources.ApplyResources(this.laTedad, "laTedad");
            // 
            // ucLabel1
            // 
            this.ucLabel1.Maximum = null;
            this.ucLabel1.Minimum = null;
            this.ucLabel1.Name = "ucLabel1";
            resources.ApplyResources(this.ucLabel1, "ucLabel1");
            // 
            // LabSumDues
            // 
            this.LabSumDues.Maximum = null;
            this.LabSumDues.Minimum = null;
            this.LabSumDues.Name = "LabSumDues";
            resources.ApplyResources(this.LabSumDues, "LabSumDues");
            // 
            // ucLabel2
            // 
            this.ucLabel2.Maximum = null;
            this.ucLabel2.Minimum = null;
            this.ucLabel2.Name = "ucLabel2";
            resources.ApplyResources(this.ucLabel2, "ucLabel2");
            // 
            // labSumCountApp
            // 
            this.labSumCountApp.Maximum = null;
            this.labSumCountApp.Minimum = null;
            this.labSumCountApp.Name = "labSumCountApp";
            resources.ApplyResources(this.labSumCountApp, "labSumCountApp");
            // 
            // BrowseTotalOrdersReport
            // 
            // the layout its resources don't hold: the search line and the bar on top, the totals' panel at the foot, the list between
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Height = 25;
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8GroupPanel1.Height = 30; // its totals table stays hidden, as the screen's Load hides it
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = null;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.panel1);
            this.Name = "BrowseTotalOrdersReport";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BrowseTotalOrdersReport_FormClosing);
            this.Load += new System.EventHandler(this.BrowseTotalOrdersReport_Load);
            this.Shown += new System.EventHandler(this.BrowseTotalOrdersReport_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BrowseTotalOrdersReport_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.BrowseTotalOrdersReport_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.amin8BubbleBar1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.amin8GroupPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NewAmin8DataGridView dataGridView1;
        private System.Windows.Forms.BindingSource ds;
        public UserControls.UCLabel lab_Search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
        private System.Windows.Forms.Panel panel1;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel labSumPrice;
        private UserControls.UCLabel laStatus;
        private UserControls.UCLabel amin8Label1;
        private UserControls.UCLabel labSumCount;
        private UserControls.UCLabel labSumDiscount;
        private UserControls.UCLabel labSumCountWeb;
        private UserControls.UCLabel laMablag;
        private UserControls.UCLabel amin8Label6;
        private UserControls.UCLabel labSumTax;
        private UserControls.UCLabel laTedad;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel LabSumDues;
        private UserControls.UCLabel ucLabel2;
        private UserControls.UCLabel labSumCountApp;
    }
}
