namespace Elsanex
{
    partial class Browse_MojoudiKalaDarAnbarha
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
            Utilities.GridEXLayout gridEXLayout1 = new Utilities.GridEXLayout();
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.lblSearch = new UserControls.UCLabel();
            this.dataGridView1 = new Elsanex.Amin8DataGridView();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.labRe = new UserControls.UCLabel();
            this.laStatus = new UserControls.UCLabel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.labIn = new UserControls.UCLabel();
            this.labInSelect = new UserControls.UCLabel();
            this.labOut = new UserControls.UCLabel();
            this.laMablag = new UserControls.UCLabel();
            this.amin8Label6 = new UserControls.UCLabel();
            this.labOutSelect = new UserControls.UCLabel();
            this.laTedad = new UserControls.UCLabel();
            this.ucLabel1 = new UserControls.UCLabel();
            this.LabReSelect = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bndViewMojodi = new System.Windows.Forms.BindingSource(this.components);
            this.panel1.SuspendLayout();
            this.amin8GroupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.amin8BubbleBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bndViewMojodi)).BeginInit();
            this.Elsanex_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Elsanex_Fill_Panel
            // 
            this.Elsanex_Fill_Panel.Size = new System.Drawing.Size(921, 256);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.amin8GroupPanel1);
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.amin8BubbleBar1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 84);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(921, 256);
            this.panel1.TabIndex = 0;
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.amin8GroupPanel1.Controls.Add(this.lblSearch);
            this.amin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.Location = new System.Drawing.Point(0, 0);
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Padding = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.amin8GroupPanel1.Size = new System.Drawing.Size(921, 231);
            this.amin8GroupPanel1.TabIndex = 0;
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.BackColor = System.Drawing.Color.Transparent;
            this.lblSearch.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblSearch.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(55)))), ((int)(((byte)(130)))));
            this.lblSearch.IsBlink = false;
            this.lblSearch.Location = new System.Drawing.Point(469, 134);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(0, 19);
            this.lblSearch.TabIndex = 9;
            this.lblSearch.UseUcLableEffect = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowDrop = true;
            this.dataGridView1.BindingSource1 = null;
            this.dataGridView1.ColumnBoundState1 = System.Data.DataRowState.Unchanged;
            this.dataGridView1.CountMember = null;
            this.dataGridView1.DataGridCanEdit = false;
            this.dataGridView1.DataGridKeyColumns = new string[0];
            this.dataGridView1.DataMember1 = null;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.dtCommand = null;
            this.dataGridView1.FilterOff = false;
            this.dataGridView1.GridEXLayout = gridEXLayout1;
            this.dataGridView1.GroupByBoxVisible = true;
            this.dataGridView1.IsDirty = false;
            this.dataGridView1.IsMemorizingColumn = false;
            this.dataGridView1.IsMemorizingSortingState = false;
            this.dataGridView1.LastUserID = null;
            this.dataGridView1.Location = new System.Drawing.Point(3, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ownerBindingSource = null;
            this.dataGridView1.RowStateIconMode = Elsanex.Amin8DataGridView.EdataRowStateIndicatorMode.BothRowMarkerAndRowState;
            this.dataGridView1.RowStateIndicatorColumnVisible = false;
            this.dataGridView1.SaveSortState = false;
            this.dataGridView1.SetBoundProperty = null;
            this.dataGridView1.SetCountBoundProperty = null;
            this.dataGridView1.Show72ColumnsAndSucceed = true;
            this.dataGridView1.Size = new System.Drawing.Size(915, 226);
            this.dataGridView1.SummaryString = "";
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.ThemedCheckBox = true;
            this.dataGridView1.TimerCount = 0;
            this.dataGridView1.TimerFlag = false;
            this.dataGridView1.TimerTick = new System.TimeSpan(0L);
            this.dataGridView1.TimerTickNext = null;
            this.dataGridView1.Updatablecommand = null;
            this.dataGridView1.DataSource = this.bndViewMojodi;
            this.dataGridView1.DataSourceChanged += new System.EventHandler(this.dataGridView1_DataSourceChanged);
            this.dataGridView1.SizeChanged += new System.EventHandler(this.dataGridView1_SizeChanged);
            this.dataGridView1.InitializingLayout += new System.EventHandler(this.dataGridView1_SizeChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tableLayoutPanel1.Controls.Add(this.labRe, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.laStatus, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label1, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.labIn, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.labInSelect, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.labOut, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.laMablag, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label6, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labOutSelect, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.laTedad, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucLabel1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.LabReSelect, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 231);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(921, 25);
            this.tableLayoutPanel1.TabIndex = 2;
            this.tableLayoutPanel1.TabStop = true;
            // 
            // labRe
            // 
            this.labRe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labRe.AutoSize = true;
            this.labRe.BackColor = System.Drawing.Color.Transparent;
            this.labRe.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.labRe.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labRe.IsBlink = false;
            this.labRe.Location = new System.Drawing.Point(631, 4);
            this.labRe.Margin = new System.Windows.Forms.Padding(4);
            this.labRe.Name = "labRe";
            this.labRe.Size = new System.Drawing.Size(23, 17);
            this.labRe.TabIndex = 6;
            this.labRe.Text = "لک";
            this.labRe.UseUcLableEffect = true;
            // 
            // laStatus
            // 
            this.laStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.laStatus.AutoSize = true;
            this.laStatus.BackColor = System.Drawing.Color.Transparent;
            this.laStatus.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.laStatus.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.laStatus.IsBlink = false;
            this.laStatus.Location = new System.Drawing.Point(885, 16);
            this.laStatus.Name = "laStatus";
            this.laStatus.Size = new System.Drawing.Size(26, 19);
            this.laStatus.TabIndex = 5;
            this.laStatus.Text = "          ";
            this.laStatus.UseUcLableEffect = true;
            // 
            // amin8Label1
            // 
            this.amin8Label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.amin8Label1.AutoSize = true;
            this.amin8Label1.BackColor = System.Drawing.Color.Transparent;
            this.amin8Label1.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.amin8Label1.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.amin8Label1.IsBlink = false;
            this.amin8Label1.Location = new System.Drawing.Point(899, 4);
            this.amin8Label1.Margin = new System.Windows.Forms.Padding(4);
            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label1.Size = new System.Drawing.Size(30, 17);
            this.amin8Label1.TabIndex = 5;
            this.amin8Label1.Text = "ریال";
            this.amin8Label1.UseUcLableEffect = true;
            // 
            // labIn
            // 
            this.labIn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labIn.AutoSize = true;
            this.labIn.BackColor = System.Drawing.Color.Transparent;
            this.labIn.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.labIn.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labIn.IsBlink = false;
            this.labIn.Location = new System.Drawing.Point(639, 16);
            this.labIn.Margin = new System.Windows.Forms.Padding(4);
            this.labIn.Name = "labIn";
            this.labIn.Size = new System.Drawing.Size(15, 17);
            this.labIn.TabIndex = 3;
            this.labIn.Text = "0";
            this.labIn.UseUcLableEffect = true;
            // 
            // labInSelect
            // 
            this.labInSelect.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labInSelect.AutoSize = true;
            this.labInSelect.BackColor = System.Drawing.Color.Transparent;
            this.labInSelect.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.labInSelect.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labInSelect.IsBlink = false;
            this.labInSelect.Location = new System.Drawing.Point(768, 16);
            this.labInSelect.Margin = new System.Windows.Forms.Padding(4);
            this.labInSelect.Name = "labInSelect";
            this.labInSelect.Size = new System.Drawing.Size(15, 17);
            this.labInSelect.TabIndex = 1;
            this.labInSelect.Text = "0";
            this.labInSelect.UseUcLableEffect = true;
            // 
            // labOut
            // 
            this.labOut.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labOut.AutoSize = true;
            this.labOut.BackColor = System.Drawing.Color.Transparent;
            this.labOut.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.labOut.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labOut.IsBlink = false;
            this.labOut.Location = new System.Drawing.Point(505, 16);
            this.labOut.Margin = new System.Windows.Forms.Padding(4);
            this.labOut.Name = "labOut";
            this.labOut.Size = new System.Drawing.Size(15, 17);
            this.labOut.TabIndex = 3;
            this.labOut.Text = "0";
            this.labOut.UseUcLableEffect = true;
            // 
            // laMablag
            // 
            this.laMablag.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.laMablag.AutoSize = true;
            this.laMablag.BackColor = System.Drawing.Color.Transparent;
            this.laMablag.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.laMablag.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.laMablag.IsBlink = false;
            this.laMablag.Location = new System.Drawing.Point(317, 4);
            this.laMablag.Margin = new System.Windows.Forms.Padding(4);
            this.laMablag.Name = "laMablag";
            this.laMablag.Size = new System.Drawing.Size(15, 17);
            this.laMablag.TabIndex = 5;
            this.laMablag.Text = "0";
            this.laMablag.UseUcLableEffect = true;
            // 
            // amin8Label6
            // 
            this.amin8Label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.amin8Label6.AutoSize = true;
            this.amin8Label6.BackColor = System.Drawing.Color.Transparent;
            this.amin8Label6.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.amin8Label6.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.amin8Label6.IsBlink = false;
            this.amin8Label6.Location = new System.Drawing.Point(433, 16);
            this.amin8Label6.Margin = new System.Windows.Forms.Padding(4);
            this.amin8Label6.Name = "amin8Label6";
            this.amin8Label6.Size = new System.Drawing.Size(64, 17);
            this.amin8Label6.TabIndex = 3;
            this.amin8Label6.Text = "ورودی :  ";
            this.amin8Label6.UseUcLableEffect = true;
            // 
            // labOutSelect
            // 
            this.labOutSelect.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labOutSelect.AutoSize = true;
            this.labOutSelect.BackColor = System.Drawing.Color.Transparent;
            this.labOutSelect.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.labOutSelect.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labOutSelect.IsBlink = false;
            this.labOutSelect.Location = new System.Drawing.Point(377, 16);
            this.labOutSelect.Margin = new System.Windows.Forms.Padding(4);
            this.labOutSelect.Name = "labOutSelect";
            this.labOutSelect.Size = new System.Drawing.Size(15, 17);
            this.labOutSelect.TabIndex = 1;
            this.labOutSelect.Text = "0";
            this.labOutSelect.UseUcLableEffect = true;
            // 
            // laTedad
            // 
            this.laTedad.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.laTedad.AutoSize = true;
            this.laTedad.BackColor = System.Drawing.Color.Transparent;
            this.laTedad.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.laTedad.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.laTedad.IsBlink = false;
            this.laTedad.Location = new System.Drawing.Point(11, 16);
            this.laTedad.Margin = new System.Windows.Forms.Padding(4);
            this.laTedad.Name = "laTedad";
            this.laTedad.Size = new System.Drawing.Size(15, 17);
            this.laTedad.TabIndex = 1;
            this.laTedad.Text = "0";
            this.laTedad.UseUcLableEffect = true;
            // 
            // ucLabel1
            // 
            this.ucLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ucLabel1.AutoSize = true;
            this.ucLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ucLabel1.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.ucLabel1.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ucLabel1.IsBlink = false;
            this.ucLabel1.Location = new System.Drawing.Point(333, 4);
            this.ucLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.ucLabel1.Name = "ucLabel1";
            this.ucLabel1.Size = new System.Drawing.Size(92, 17);
            this.ucLabel1.TabIndex = 1;
            this.ucLabel1.Text = "موجودی کالا : ";
            this.ucLabel1.UseUcLableEffect = true;
            // 
            // LabReSelect
            // 
            this.LabReSelect.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabReSelect.AutoSize = true;
            this.LabReSelect.BackColor = System.Drawing.Color.Transparent;
            this.LabReSelect.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.LabReSelect.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.LabReSelect.IsBlink = false;
            this.LabReSelect.Location = new System.Drawing.Point(231, 4);
            this.LabReSelect.Margin = new System.Windows.Forms.Padding(4);
            this.LabReSelect.Name = "LabReSelect";
            this.LabReSelect.Size = new System.Drawing.Size(15, 17);
            this.LabReSelect.TabIndex = 3;
            this.LabReSelect.Text = "0";
            this.LabReSelect.UseUcLableEffect = true;
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.AutoSizeTab = true;
            this.amin8BubbleBar1.BackColor = System.Drawing.Color.Transparent;
            this.amin8BubbleBar1.Tabs.AddRange(new DevComponents.DotNetBar.BubbleBarTab[] {
            this.bubbleBarTab1});
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Focusable = false;
            this.amin8BubbleBar1.isbottom = true;
            this.amin8BubbleBar1.Location = new System.Drawing.Point(0, 236);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(921, 20);
            this.amin8BubbleBar1.TabIndex = 1;
            this.amin8BubbleBar1.TabSelected = new System.Drawing.Point(-1, -1);
            this.amin8BubbleBar1.Text = "moshtryBubbleBarControl1";
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.AutoExpand = true;
            this.bubbleBarTab1.Checked = true;
            this.bubbleBarTab1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bubbleBarTab1.HoverImage = null;
            this.bubbleBarTab1.Image = null;
            this.bubbleBarTab1.ImageExpand = null;
            this.bubbleBarTab1.IsBarTearOffTab = false;
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.SelectedImage = null;
            this.bubbleBarTab1.Size = new System.Drawing.Size(64, 20);
            this.bubbleBarTab1.SuperTip = null;
            this.bubbleBarTab1.TabStop = false;
            this.bubbleBarTab1.Text = "گزینه ها";
            this.bubbleBarTab1.Tooltip = "گزینه ها";
            this.bubbleBarTab1.SubItems.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
            NewBubbleButton("boomExit"), NewBubbleButton("boomMantagheh_1"), NewBubbleButton("boomMantagheh_2"), NewBubbleButton("boomMantagheh_3"),
            NewBubbleButton("boomKala"), NewBubbleButton("boomPreviewReport"), NewBubbleButton("boomPrintReport"), NewBubbleButton("boomSort"),
            NewBubbleButton("boomFilter"), NewBubbleButton("boomSaveGrid"), NewBubbleButton("boomRestoreGrid"), NewBubbleButton("boomFooter"),
            NewBubbleButton("boomSelectAll")});
            // 
            // bndViewMojodi
            // 
            this.bndViewMojodi.DataSource = typeof(DataBaseControlers.viewMojodi);
            // 
            // Browse_MojoudiKalaDarAnbarha
            // 
            this.ClientSize = new System.Drawing.Size(921, 340);
            this.Controls.Add(this.panel1);
            this.IconObject = null;
            this.IsSizeable = true;
            this.Name = "Browse_MojoudiKalaDarAnbarha";
            this.ShowMaximumButton = true;
            this.ShowMenu = true;
            this.Text = "گزارش موجودی کالا در انبارها";
            this.Shown += new System.EventHandler(this.Browse_MojoudiKalaDarAnbarha_Shown);
            this.Load += new System.EventHandler(this.Browse_MojoudiKalaDarAnbarha_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.amin8GroupPanel1.ResumeLayout(false);
            this.amin8GroupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.amin8BubbleBar1.ResumeLayout(false);
            this.amin8BubbleBar1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bndViewMojodi)).EndInit();
            this.Elsanex_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        public UserControls.UCLabel lblSearch;
        private Elsanex.Amin8DataGridView dataGridView1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel labIn;
        private UserControls.UCLabel labInSelect;
        private UserControls.UCLabel amin8Label6;
        private UserControls.UCLabel labOutSelect;
        private UserControls.UCLabel laTedad;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel labOut;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private System.Windows.Forms.BindingSource bndViewMojodi;
        private UserControls.UCLabel labRe;
        private UserControls.UCLabel laStatus;
        private UserControls.UCLabel amin8Label1;
        private UserControls.UCLabel LabReSelect;
        private UserControls.UCLabel laMablag;

    }
}
