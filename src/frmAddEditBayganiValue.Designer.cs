namespace Elsanex
{
    partial class frmAddEditBayganiValue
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddEditBayganiValue));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnOk = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.pDesktop = new System.Windows.Forms.Panel();
            this.pBackground = new System.Windows.Forms.Panel();
            this.picCorsor = new System.Windows.Forms.PictureBox();
            this.rHorizontal = new UserControls.UCRuler();
            this.rVertical = new UserControls.UCRuler();
            this.chbpicture = new UserControls.MyCheckBox();
            this.btnPreview = new UserControls.UCButton();
            this.btnDelete = new UserControls.UCButton();
            this.btnEslah = new UserControls.UCButton();
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.MBTNADDPICTURE = new DevComponents.DotNetBar.BubbleButton();
            this.MBTNDELPICTURE = new DevComponents.DotNetBar.BubbleButton();
            this.pDesktop.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.HoverBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(250)))), ((int)(((byte)(215))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(250)))), ((int)(((byte)(215))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(209)))), ((int)(((byte)(108))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(209)))), ((int)(((byte)(108)))))};
            this.btnOk.Image = global::Elsanex.Properties.Resources.ok24;
            this.btnOk.Location = new System.Drawing.Point(13, 582);
            this.btnOk.Name = "btnOk";
            this.btnOk.NonHoverBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(231)))), ((int)(((byte)(246))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(135)))), ((int)(((byte)(155)))))};
            this.btnOk.Size = new System.Drawing.Size(195, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "     &Ok";
            this.btnOk.UDXImage = global::Elsanex.Properties.Resources.F1;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.HoverBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(250)))), ((int)(((byte)(215))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(250)))), ((int)(((byte)(215))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(209)))), ((int)(((byte)(108))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(209)))), ((int)(((byte)(108)))))};
            this.btnCancel.Image = global::Elsanex.Properties.Resources.cancel24;
            this.btnCancel.Location = new System.Drawing.Point(213, 614);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NonHoverBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(231)))), ((int)(((byte)(246))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(135)))), ((int)(((byte)(155)))))};
            this.btnCancel.Size = new System.Drawing.Size(210, 35);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "     &Close";
            this.btnCancel.UDXImage = global::Elsanex.Properties.Resources.F1;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pDesktop
            // 
            this.pDesktop.BackColor = System.Drawing.Color.White;
            this.pDesktop.Controls.Add(this.pBackground);
            this.pDesktop.Cursor = System.Windows.Forms.Cursors.Default;
            this.pDesktop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pDesktop.AutoScroll = true;
            this.pDesktop.Location = new System.Drawing.Point(0, 0);
            this.pDesktop.Name = "pDesktop";
            this.pDesktop.Size = new System.Drawing.Size(982, 540);
            this.pDesktop.TabIndex = 11;
            // 
            // pBackground
            // 
            this.pBackground.AutoScroll = true;
            this.pBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(200)))));
            this.pBackground.Cursor = System.Windows.Forms.Cursors.Default;
            this.pBackground.Location = new System.Drawing.Point(0, 0);
            this.pBackground.Name = "pBackground";
            this.pDesktop.Controls.Add(this.picCorsor);
            // 
            // picCorsor: the template's picture shown at the field being placed
            // 
            this.picCorsor.Name = "picCorsor";
            this.picCorsor.Visible = false;
            this.pBackground.Size = new System.Drawing.Size(284, 258);
            this.pBackground.TabIndex = 6;
            this.pBackground.Enter += new System.EventHandler(this.pBackground_Enter);
            this.pBackground.Leave += new System.EventHandler(this.pBackground_Leave);
            // 
            // rHorizontal
            // 
            this.rHorizontal.Location = new System.Drawing.Point(0, 0);
            this.rHorizontal.MeasureUnit = Ruler.MeasurementUnitPossibilities.Pixel;
            this.rHorizontal.MinimumSize = new System.Drawing.Size(10, 30);
            this.rHorizontal.Offset = 0;
            this.rHorizontal.ShowIndents = false;
            this.rHorizontal.Size = new System.Drawing.Size(900, 30);
            this.rHorizontal.StepSize = 20;
            this.rHorizontal.TabIndex = 0;
            this.rHorizontal.Text = "UCRuler1";
            this.rHorizontal.TextOrentation = System.Windows.Forms.Orientation.Horizontal;
            this.rHorizontal.UnitsPerMajorTick = 20;
            // 
            // rVertical
            // 
            this.rVertical.Location = new System.Drawing.Point(0, 30);
            this.rVertical.MeasureUnit = Ruler.MeasurementUnitPossibilities.Pixel;
            this.rVertical.MinimumSize = new System.Drawing.Size(10, 30);
            this.rVertical.Offset = 0;
            this.rVertical.ShowIndents = false;
            this.rVertical.Size = new System.Drawing.Size(30, 641);
            this.rVertical.StepSize = 20;
            this.rVertical.TabIndex = 0;
            this.rVertical.Text = "UCRuler2";
            this.rVertical.TextOrentation = System.Windows.Forms.Orientation.Vertical;
            this.rVertical.UnitsPerMajorTick = 20;
            // 
            // chbpicture
            // 
            this.chbpicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chbpicture.AutoSize = true;
            this.chbpicture.Checked = true;
            this.chbpicture.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbpicture.Location = new System.Drawing.Point(14, 622);
            this.chbpicture.Name = "chbpicture";
            this.chbpicture.Size = new System.Drawing.Size(102, 17);
            this.chbpicture.TabIndex = 2;
            this.chbpicture.Text = "نمایش تصویر";
            this.chbpicture.UseVisualStyleBackColor = true;
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreview.HoverBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(250)))), ((int)(((byte)(215))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(250)))), ((int)(((byte)(215))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(209)))), ((int)(((byte)(108))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(209)))), ((int)(((byte)(108)))))};
            this.btnPreview.Image = global::Elsanex.Properties.Resources.pipeviewer24;
            this.btnPreview.Location = new System.Drawing.Point(613, 582);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.NonHoverBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(231)))), ((int)(((byte)(246))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(135)))), ((int)(((byte)(155)))))};
            this.btnPreview.Size = new System.Drawing.Size(195, 25);
            this.btnPreview.TabIndex = 0;
            this.btnPreview.Text = "     &Print Preview";
            this.btnPreview.UDXImage = global::Elsanex.Properties.Resources.Search;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.HoverBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(250)))), ((int)(((byte)(215))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(250)))), ((int)(((byte)(215))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(209)))), ((int)(((byte)(108))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(209)))), ((int)(((byte)(108)))))};
            this.btnDelete.Image = global::Elsanex.Properties.Resources.deal;
            this.btnDelete.Location = new System.Drawing.Point(413, 582);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NonHoverBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(231)))), ((int)(((byte)(246))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(135)))), ((int)(((byte)(155)))))};
            this.btnDelete.Size = new System.Drawing.Size(195, 25);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "     &Delete";
            this.btnDelete.UDXImage = global::Elsanex.Properties.Resources.F3;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEslah
            // 
            this.btnEslah.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEslah.HoverBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(250)))), ((int)(((byte)(215))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(250)))), ((int)(((byte)(215))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(209)))), ((int)(((byte)(108))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(209)))), ((int)(((byte)(108)))))};
            this.btnEslah.Image = global::Elsanex.Properties.Resources.eslah;
            this.btnEslah.Location = new System.Drawing.Point(213, 582);
            this.btnEslah.Name = "btnEslah";
            this.btnEslah.NonHoverBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(231)))), ((int)(((byte)(246))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(135)))), ((int)(((byte)(155)))))};
            this.btnEslah.Size = new System.Drawing.Size(195, 25);
            this.btnEslah.TabIndex = 0;
            this.btnEslah.Text = "     &Edit";
            this.btnEslah.UDXImage = global::Elsanex.Properties.Resources.F2;
            this.btnEslah.Click += new System.EventHandler(this.btnEslah_Click);
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.BubbleBarTabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.None;
            this.amin8BubbleBar1.Location = new System.Drawing.Point(203, 82);
            // 
            // 
            // 
            this.amin8BubbleBar1.Office2007CompatiblePaintOptions.ApplicationButtonVisibility = true;
            this.amin8BubbleBar1.Office2007CompatiblePaintOptions.BottomLeftCornerDiagonalBorderGradientAngle = 90;
            this.amin8BubbleBar1.Office2007CompatiblePaintOptions.ColorizationColorHSL = new DevComponents.DotNetBar.ColorHSL(((float)(160F)), ((float)(5.619652F)), ((float)(200F)));
            this.amin8BubbleBar1.Office2007CompatiblePaintOptions.ColorizationIntensity = 25;
            this.amin8BubbleBar1.Office2007CompatiblePaintOptions.ColorSchemeStyle = DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Silver;
            this.amin8BubbleBar1.Office2007CompatiblePaintOptions.DrawBottomLeftCornerDiagonalBorder = true;
            this.amin8BubbleBar1.Size = new System.Drawing.Size(5, 5);
            this.amin8BubbleBar1.TabsVisibleInPopup = false;
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.ActionSetCount = 2;
            this.bubbleBarTab1.BarItemSpacing = 6;
            this.bubbleBarTab1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.MBTNADDPICTURE,
            this.MBTNDELPICTURE});
            this.bubbleBarTab1.Text = "bubbleBarTab1";
            // 
            // MBTNADDPICTURE
            // 
            this.MBTNADDPICTURE.HotCustomSize = new System.Drawing.Size(60, 65);
            this.MBTNADDPICTURE.Image = global::Elsanex.Properties.Resources.CameraAdd;
            this.MBTNADDPICTURE.ImageFixedSize = new System.Drawing.Size(42, 42);
            this.MBTNADDPICTURE.ImagePaddingHorizontal = 3;
            this.MBTNADDPICTURE.ImagePaddingVertical = 0;
            this.MBTNADDPICTURE.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.MBTNADDPICTURE.Name = "MBTNADDPICTURE";
            this.MBTNADDPICTURE.Shortcuts.Add(DevComponents.DotNetBar.eShortcutKey.F3);
            this.MBTNADDPICTURE.Text = "<font size=\"10\">اضافه کردن عکس</font>";
            // 
            // MBTNDELPICTURE
            // 
            this.MBTNDELPICTURE.HotCustomSize = new System.Drawing.Size(60, 65);
            this.MBTNDELPICTURE.Image = global::Elsanex.Properties.Resources.DeleteImage;
            this.MBTNDELPICTURE.ImageFixedSize = new System.Drawing.Size(42, 42);
            this.MBTNDELPICTURE.ImagePaddingHorizontal = 3;
            this.MBTNDELPICTURE.ImagePaddingVertical = 0;
            this.MBTNDELPICTURE.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.MBTNDELPICTURE.Name = "MBTNDELPICTURE";
            this.MBTNDELPICTURE.Shortcuts.Add(DevComponents.DotNetBar.eShortcutKey.F4);
            this.MBTNDELPICTURE.Text = "<font size=\"10\">پاک کردن عکس</font>";
            // 
            // frmAddEditBayganiValue
            // 
            this.ClientSize = new System.Drawing.Size(982, 657);
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 80);
            this.Controls.Add(this.btnEslah);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.chbpicture);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.rVertical);
            this.Controls.Add(this.rHorizontal);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pDesktop);
            this.Controls.Add(this.amin8BubbleBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmAddEditBayganiValue";
            this.Shown += new System.EventHandler(this.frmAddEditBayganiValue_Shown);
            this.Load += new System.EventHandler(this.frmAddEditBayganiValue_Load);
            this.pDesktop.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UserControls.UCButton btnOk;
        private UserControls.UCButton btnCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel pDesktop;
        private UserControls.UCRuler rHorizontal;
        private UserControls.UCRuler rVertical;
        private System.Windows.Forms.Panel pBackground;
        private System.Windows.Forms.PictureBox picCorsor;
        private UserControls.UCButton btnPreview;
        private UserControls.MyCheckBox chbpicture;
        private UserControls.UCButton btnEslah;
        private UserControls.UCButton btnDelete;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton MBTNADDPICTURE;
        private DevComponents.DotNetBar.BubbleButton MBTNDELPICTURE;
    }
}
