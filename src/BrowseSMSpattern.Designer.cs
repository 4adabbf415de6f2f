namespace Elsanex
{
    partial class BrowseSMSpattern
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
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.lblSearch = new UserControls.UCLabel();
            this.dataGridView1 = new Elsanex.NewAmin8DataGridView();
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newAmin8GroupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newAmin8GroupPanel1.Controls.Add(this.lblSearch);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newAmin8GroupPanel1.Location = new System.Drawing.Point(0, 0);
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Size = new System.Drawing.Size(791, 35);
            this.newAmin8GroupPanel1.TabIndex = 3;
            this.newAmin8GroupPanel1.Text = "input";
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblSearch.ForeColor = System.Drawing.Color.Blue;
            this.lblSearch.Location = new System.Drawing.Point(22, 7);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(115, 15);
            this.lblSearch.TabIndex = 4;
            this.lblSearch.Text = "performingsearch";
            this.lblSearch.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 35);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Nu_NoRecord = "N.U";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(791, 274);
            this.dataGridView1.TabIndex = 5;
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.AntiAlias = true;
            this.amin8BubbleBar1.BackColorGradientAngle = 90;
            this.amin8BubbleBar1.BarDockSide = DevComponents.DotNetBar.eBubbleDockSide.Bottom;
            this.amin8BubbleBar1.Directionality = DevComponents.DotNetBar.BubbleDirection.Up;
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Location = new System.Drawing.Point(0, 303);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(791, 63);
            this.amin8BubbleBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.amin8BubbleBar1.TabIndex = 6;
            this.amin8BubbleBar1.TabStop = false;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.Text = "amin8BubbleBar1";
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            this.amin8BubbleBar1.Resize += new System.EventHandler(this.amin8BubbleBar1_Resize);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.AutoSizeTextOnDesktop = DevComponents.DotNetBar.eAutoSizeOnDesktop.Both;
            this.bubbleBarTab1.AutoSizeTextOnMobile = DevComponents.DotNetBar.eAutoSizeOnMobile.Both;
            this.bubbleBarTab1.BubbleBar = this.amin8BubbleBar1;
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.ScrollButtonWidth = 18;
            this.bubbleBarTab1.Selected = true;
            this.bubbleBarTab1.Text = "bubbleBarTab1";
            // 
            // BrowseSMSpattern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(791, 366);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseSMSpattern";
            this.ParentAdmin8 = null;
            this.Text = "FrmBrowseGroup";
            this.Load += new System.EventHandler(this.BrowseGroup_Load);
            this.Shown += new System.EventHandler(this.BrowseGroup_Shown);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.newAmin8GroupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private UserControls.UCLabel lblSearch;
        private Elsanex.NewAmin8DataGridView dataGridView1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
    }
}
