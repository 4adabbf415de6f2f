namespace Elsanex
{
    partial class Browse_StockHolder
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Browse_StockHolder));
            this.lblSearch = new UserControls.UCLabel();

            this.ds = new System.Windows.Forms.BindingSource(this.components);

            this.gp = new UserControls.NewUCGroupPanel();
            this.dataGridView1 = new Elsanex.NewAmin8DataGridView(new System.ComponentModel.Container());


            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.gp)).BeginInit();
            this.gp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();

            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.BackColor = System.Drawing.Color.Transparent;
            this.lblSearch.Location = new System.Drawing.Point(3, 8);
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSearch.Text = "!%$";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // gp
            // 
            this.gp.BackgroundStyle.Class = DevComponents.DotNetBar.eBackgroundStyle.Custom.ToString();
            this.gp.BackgroundStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.gp.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this.gp.Color2 = System.Drawing.Color.AliceBlue;
            this.gp.Controls.Add(this.dataGridView1);
            this.gp.DistributeAngle = 90;
            this.gp.DrawFilletCorners = false;
            this.gp.ForeColor = System.Drawing.Color.Black;
            this.gp.GradiantAngle = 90;
            this.gp.Location = new System.Drawing.Point(9, 187);
            this.gp.Size = new System.Drawing.Size(866, 510);
            this.gp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gp.Name = "gp";
            this.gp.NumRecordInPage = 1;
            this.gp.SelectedTextColor = System.Drawing.Color.Black;
            this.gp.Text = "锔 IDزTxtgrid";
            this.dataGridView1.ahuTejarateFardi = null;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumns.Clear();
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumns.Clear();
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.lstMyProContainerPerStock = null;
            this.dataGridView1.Location = new System.Drawing.Point(-2, 0);
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.MasterArticleAccount = null;
            this.dataGridView1.MasterGroup = null;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.VisibleMojoodiKala = false;

            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.BackColor = System.Drawing.Color.Transparent;
            this.amin8BubbleBar1.CButtonAdd = new DevComponents.DotNetBar.ButtonItem("buttonXAdd");
            this.amin8BubbleBar1.CButtonCart = new DevComponents.DotNetBar.ButtonItem("buttonXCart");
            this.amin8BubbleBar1.CButtonDelete = new DevComponents.DotNetBar.ButtonItem("buttonXDelete");
            this.amin8BubbleBar1.CButtonDesc = new DevComponents.DotNetBar.ButtonItem("buttonXDesc");
            this.amin8BubbleBar1.CButtonEdit = new DevComponents.DotNetBar.ButtonItem("buttonXEdit");
            this.amin8BubbleBar1.CButtonEnd = new DevComponents.DotNetBar.ButtonItem("buttonXEnd");
            this.amin8BubbleBar1.CButtonExit = new DevComponents.DotNetBar.ButtonItem("buttonXExit");
            this.amin8BubbleBar1.CButtonFilter1 = new DevComponents.DotNetBar.ButtonItem("CButtonFilter1");
            this.amin8BubbleBar1.CButtonFilter2 = new DevComponents.DotNetBar.ButtonItem("CButtonFilter2");
            this.amin8BubbleBar1.CButtonHome = new DevComponents.DotNetBar.ButtonItem("buttonXHome");
            this.amin8BubbleBar1.CButtonInfo = new DevComponents.DotNetBar.ButtonItem("buttonXInfo");
            this.amin8BubbleBar1.CButtonPrevious = new DevComponents.DotNetBar.ButtonItem("buttonXPrevious");
            this.amin8BubbleBar1.CButtonPrint = new DevComponents.DotNetBar.ButtonItem("buttonXPrint");
            this.amin8BubbleBar1.CButtonPrintPreview = new DevComponents.DotNetBar.ButtonItem("buttonXPrintPreview");
            this.amin8BubbleBar1.CButtonRefresh = new DevComponents.DotNetBar.ButtonItem("CButtonRefresh");
            this.amin8BubbleBar1.CButtonSave = new DevComponents.DotNetBar.ButtonItem("buttonXSave");
            this.amin8BubbleBar1.CButtonSearch = new DevComponents.DotNetBar.ButtonItem("buttonXSearch");
            this.amin8BubbleBar1.CButtonSort = new DevComponents.DotNetBar.ButtonItem("buttonXSort");
            this.amin8BubbleBar1.CButtonZoomIn = new DevComponents.DotNetBar.ButtonItem("CButtonZoomIn");
            this.amin8BubbleBar1.CButtonZoomOut = new DevComponents.DotNetBar.ButtonItem("CButtonZoomOut");
            this.amin8BubbleBar1.ForeColor = System.Drawing.Color.Black;
            this.amin8BubbleBar1.Items.AddRange(new DevComponents.DotNetBar.BubbleBarTab[] {
            this.bubbleBarTab1});
            this.amin8BubbleBar1.Location = new System.Drawing.Point(-2, 36);
            this.amin8BubbleBar1.Size = new System.Drawing.Size(886, 56);
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";

            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // Browse_StockHolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.BackgroundImage = global::Elsanex.Properties.Resources.Main_Background;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.gp);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_StockHolder";
            this.Load += new System.EventHandler(this.Browse_StockHolder_Load);
            this.Shown += new System.EventHandler(this.Browse_StockHolder_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gp)).EndInit();
            this.gp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource ds;
        private UserControls.NewUCGroupPanel gp;
        private Elsanex.NewAmin8DataGridView dataGridView1;
        public UserControls.UCLabel lblSearch;
        private Elsanex.Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

    }
}
