namespace Elsanex
{
    partial class BrowseKala2NotGardesh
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseKala2NotGardesh));
            this.AListViewKala2NotGardesh = new DataBaseControlers.Amin8BindingList<DataBaseControlers.clsViewKala2NotGardesh>();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.lab_Search = new UserControls.UCLabel();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.lab_Ted_out = new UserControls.UCLabel();
            this.labRas = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab();
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            ((System.ComponentModel.ISupportInitialize)(this.AListViewKala2NotGardesh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.amin8GroupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // AListViewKala2NotGardesh
            // 
            this.AListViewKala2NotGardesh.AddItemEventHandler = null;
            this.AListViewKala2NotGardesh.AddRangeEventHandler = null;
            this.AListViewKala2NotGardesh.ClearItemsEventHandler = null;
            this.AListViewKala2NotGardesh.InsertItemEventHandler = null;
            this.AListViewKala2NotGardesh.RemoveItemEventHandler = null;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 32;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.Size = new System.Drawing.Size(705, 306);
            this.dataGridView1.TabIndex = 20;
            // 
            // ds
            // 
            this.ds.DataSource = this.AListViewKala2NotGardesh;
            // 
            // lab_Search
            // 
            this.lab_Search.BackColor = System.Drawing.Color.Transparent;
            this.lab_Search.Font = new System.Drawing.Font("B Nazanin", 24F, System.Drawing.FontStyle.Bold);
            this.lab_Search.Location = new System.Drawing.Point(3, 3);
            this.lab_Search.Multiline = true;
            this.lab_Search.Name = "lab_Search";
            this.lab_Search.Size = new System.Drawing.Size(595, 77);
            this.lab_Search.TabIndex = 13;
            this.lab_Search.Text = "------------";
            this.lab_Search.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lab_Ted_out, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labRas, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(608, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(100, 77);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // lab_Ted_out
            // 
            this.lab_Ted_out.BackColor = System.Drawing.Color.Transparent;
            this.lab_Ted_out.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_Ted_out.Font = new System.Drawing.Font("B Nazanin", 24F, System.Drawing.FontStyle.Bold);
            this.lab_Ted_out.Location = new System.Drawing.Point(53, 3);
            this.lab_Ted_out.Multiline = true;
            this.lab_Ted_out.Name = "lab_Ted_out";
            this.lab_Ted_out.Size = new System.Drawing.Size(44, 32);
            this.lab_Ted_out.TabIndex = 4;
            this.lab_Ted_out.Text = "------------";
            // 
            // labRas
            // 
            this.labRas.BackColor = System.Drawing.Color.Transparent;
            this.labRas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labRas.Font = new System.Drawing.Font("B Nazanin", 24F, System.Drawing.FontStyle.Bold);
            this.labRas.Location = new System.Drawing.Point(53, 41);
            this.labRas.Multiline = true;
            this.labRas.Name = "labRas";
            this.labRas.Size = new System.Drawing.Size(44, 33);
            this.labRas.TabIndex = 3;
            this.labRas.Text = "------------";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.BackColor = System.Drawing.Color.Transparent;
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Location = new System.Drawing.Point(0, 0);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(715, 144);
            this.amin8BubbleBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.amin8BubbleBar1.TabIndex = 19;
            this.amin8BubbleBar1.TabStop = false;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.Text = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tooltips = true;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.BubbleButtons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
            this.mbtnDeleteAll});
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Text = "عمليات";
            // 
            // mbtnDeleteAll
            // 
            this.mbtnDeleteAll.TooltipText = "حذف";
            this.mbtnDeleteAll.Image = global::Elsanex.Properties.Resources.DeleteAll48x48;
            this.mbtnDeleteAll.Name = "mbtnDeleteAll";
            this.mbtnDeleteAll.Text = "حذف";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.amin8GroupPanel1);
            this.panel1.Controls.Add(this.amin8BubbleBar1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(715, 444);
            this.panel1.TabIndex = 20;
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.BackColor2 = System.Drawing.Color.Empty;
            this.amin8GroupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.amin8GroupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.amin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.amin8GroupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8GroupPanel1.Font = new System.Drawing.Font("B Nazanin", 12F);
            this.amin8GroupPanel1.ForeColor = System.Drawing.Color.Black;
            this.amin8GroupPanel1.Location = new System.Drawing.Point(0, 144);
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Size = new System.Drawing.Size(715, 300);
            // 
            // 
            // 
            this.amin8GroupPanel1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.amin8GroupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.amin8GroupPanel1.Style.BorderBottomWidth = 2;
            this.amin8GroupPanel1.Style.BorderColor = System.Drawing.Color.Black;
            this.amin8GroupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.amin8GroupPanel1.Style.BorderLeftWidth = 2;
            this.amin8GroupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.amin8GroupPanel1.Style.BorderRightWidth = 2;
            this.amin8GroupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.amin8GroupPanel1.Style.BorderTopWidth = 2;
            this.amin8GroupPanel1.Style.CornerDiameter = 4;
            this.amin8GroupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            // 
            // 
            // 
            this.amin8GroupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.amin8GroupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // BrowseKala2NotGardesh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(715, 444);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("B Nazanin", 14.25F);
            this.KeyPreview = true;
            this.Name = "BrowseKala2NotGardesh";
            this.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.Text = "لیست کالاهای غیر گردشی";
            this.TextMarkupBodyTag = "font";
            this.Load += new System.EventHandler(this.BrowseKala2NotGardesh_Load);
            this.Shown += new System.EventHandler(this.BrowseKala2NotGardesh_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.BrowseKala2NotGardesh_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BrowseKala2NotGardesh_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.AListViewKala2NotGardesh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.amin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NewAmin8DataGridView dataGridView1;
        private System.Windows.Forms.BindingSource ds;        
        public UserControls.UCLabel lab_Search;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        public UserControls.UCLabel lab_Ted_out;
        public UserControls.UCLabel labRas;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
        private System.Windows.Forms.Panel panel1;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private DataBaseControlers.Amin8BindingList<DataBaseControlers.clsViewKala2NotGardesh> AListViewKala2NotGardesh;
    }
}
