namespace Elsanex
{
    partial class BrowseBayganiTemplate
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseBayganiTemplate));
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.grdBayGani = new Elsanex.Amin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnDesign = new DevComponents.DotNetBar.BubbleButton();
            this.amin8GroupPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.ArrowPosition = Janus.Windows.UI.Dock.PanelArrowPosition.Bottom;
            this.amin8GroupPanel1.BackColor2 = System.Drawing.Color.White;
            this.amin8GroupPanel1.BackgroundImage = null;
            this.amin8GroupPanel1.Controls.Add(this.grdBayGani);
            this.amin8GroupPanel1.Controls.Add(this.lblSearch);
            this.amin8GroupPanel1.DefaultButton = null;
            this.amin8GroupPanel1.DefaultControl = null;
            // 
            // 
            // 
            this.amin8GroupPanel1.DesignerForeColor = System.Drawing.SystemColors.ControlText;
            this.amin8GroupPanel1.Label = "";
            this.amin8GroupPanel1.LabelAlignment = Janus.Windows.UI.Dock.LabelAlignment.Right;
            this.amin8GroupPanel1.LabelBackColor = System.Drawing.Color.White;
            this.amin8GroupPanel1.LabelBackColor2 = System.Drawing.Color.LightBlue;
            this.amin8GroupPanel1.LabelStyle = Janus.Windows.UI.Dock.PanelLabelStyle.DoubleClick;
            this.amin8GroupPanel1.Location = new System.Drawing.Point(39, 52);
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Size = new System.Drawing.Size(476, 255);
            this.amin8GroupPanel1.TabIndex = 123;
            this.amin8GroupPanel1.Text = "لیست بایگانی";
            this.amin8GroupPanel1.UseThemes = false;
            this.amin8GroupPanel1.Visible = false;
            // 
            // grdBayGani
            // 
            this.grdBayGani.AcceptsReturn = false;
            this.grdBayGani.Accessible = false;
            this.grdBayGani.AccessibleDescription = "";
            this.grdBayGani.AccessibleName = "";
            this.grdBayGani.AccessibleRole = System.Windows.Forms.AccessibleRole.Table;
            this.grdBayGani.BackColor = System.Drawing.SystemColors.Window;
            this.grdBayGani.CausesValidation = false;
            this.grdBayGani.ColumnHeaderHeight = 15;
            this.grdBayGani.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdBayGani.DataMember = "";
            this.grdBayGani.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdBayGani.FormatColumnsVisibleOnly = false;
            this.grdBayGani.FreezeFirstColumn = false;
            this.grdBayGani.Gactive = true;
            this.grdBayGani.GridControl = null;
            this.grdBayGani.HideActiveInNotfocused = false;
            this.grdBayGani.Location = new System.Drawing.Point(0, 0);
            this.grdBayGani.Name = "grdBayGani";
            this.grdBayGani.RowHeight = 15;
            this.grdBayGani.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.grdBayGani.Size = new System.Drawing.Size(110, 105);
            this.grdBayGani.SqlLogFile = "";
            this.grdBayGani.SqlLoggingEnable = false;
            this.grdBayGani.TabIndex = 1;
            this.grdBayGani.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.NextControl;
            this.grdBayGani.UpdateUISettings = false;
            this.grdBayGani.UpdateWhenNav = true;
            this.grdBayGani.DataSourceChanged += new System.EventHandler(this.grdBayGani_DataSourceChanged);
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.BackColor = System.Drawing.Color.Transparent;
            this.lblSearch.Location = new System.Drawing.Point(466, 30);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(0, 0);
            this.lblSearch.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = UserControls.UCImage.GetImage("Backgrounds.gradientbg.main_form7.jpg");
            this.panel1.Controls.Add(this.amin8BubbleBar1);
            this.panel1.Controls.Add(this.amin8GroupPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(564, 342);
            this.panel1.TabIndex = 124;
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.amin8BubbleBar1.BackColor = System.Drawing.Color.Transparent;
            this.amin8BubbleBar1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.amin8BubbleBar1.Items.AddRange(new DevComponents.DotNetBar.BubbleBarTab[] {
            this.bubbleBarTab1});
            this.amin8BubbleBar1.Location = new System.Drawing.Point(0, 282);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(564, 60);
            this.amin8BubbleBar1.TabIndex = 1;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
            this.mbtnDesign});
            this.bubbleBarTab1.Checked = true;
            this.bubbleBarTab1.Guid = new System.Guid("d79b666a-c702-4a1a-9d88-b53954fecc17");
            this.bubbleBarTab1.Image = ((System.Drawing.Image)(resources.GetObject("bubbleBarTab1.Image")));
            this.bubbleBarTab1.ImagePaddingHorizontal = 8;
            this.bubbleBarTab1.ImagePaddingVertical = 8;
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // mbtnDesign
            // 
            this.mbtnDesign.Enabled = true;
            this.mbtnDesign.Guid = new System.Guid("8ca7b1d7-7637-46cb-8858-436a95abbffa");
            this.mbtnDesign.Image = ((System.Drawing.Image)(resources.GetObject("mbtnDesign.Image")));
            this.mbtnDesign.ImageFixedSize = new System.Drawing.Size(64, 64);
            this.mbtnDesign.ImagePaddingHorizontal = 20;
            this.mbtnDesign.ImagePaddingVertical = 20;
            this.mbtnDesign.ItemAlignment = DevComponents.DotNetBar.eBubbleButtonAlignment.Left;
            this.mbtnDesign.Tag = "m&design";
            this.mbtnDesign.Text = "&طراحی";
            this.mbtnDesign.Tooltip = "طراحی فرمهای بایگانی <b>Ctrl + F8</b>";
            // 
            // BrowseBayganiTemplate
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.CancelButton = null;
            this.ClientSize = new System.Drawing.Size(564, 342);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowseBayganiTemplate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "فرمهای بایگانی";
            this.Load += new System.EventHandler(this.BrowseBayganiTemplate_Load);
            this.Shown += new System.EventHandler(this.BrowseBayganiTemplate_Shown);
            this.SizeChanged += new System.EventHandler(this.BrowseBayganiTemplate_SizeChanged);
            this.amin8GroupPanel1.ResumeLayout(false);
            this.amin8GroupPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private UserControls.UCLabel lblSearch;
        private Amin8DataGridView grdBayGani;
        private System.Windows.Forms.Panel panel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleButton mbtnDesign;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
    }
}
