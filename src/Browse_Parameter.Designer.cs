namespace Elsanex
{
    partial class Browse_Parameter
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
            this.dataGridView1 = new Amin8DataGridView();
            System.Windows.Forms.DataGridViewTextBoxColumn clmCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn clmName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewCheckBoxColumn clmSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lblSearch = new UserControls.UCLabel();
            this.gp = new UserControls.NewUCGroupPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bubbleBarTab2 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bubbleBarTab3 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bubbleBarTab4 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bubbleBarTab5 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bubbleBarTab6 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bubbleBarTab7 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bubbleBarTab8 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bubbleBarTab9 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bubbleButton1 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton2 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton3 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton4 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton5 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton6 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton7 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton8 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton9 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton10 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton11 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton12 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton13 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton14 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton15 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton16 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton17 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton18 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton19 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton20 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton29 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton30 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton31 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton32 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton33 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton34 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton35 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleButton36 = new DevComponents.DotNetBar.BubbleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // bubble buttons
            // 
            this.bubbleButton1.Name = "btnRadif";
            this.bubbleButton1.Text = "اول";
            this.bubbleButton2.Name = "btnNext";
            this.bubbleButton2.Text = "بعدی";
            this.bubbleButton3.Name = "btnLast";
            this.bubbleButton3.Text = "آخر";
            this.bubbleButton4.Name = "btnSearch";
            this.bubbleButton4.Text = "جستجو";
            this.bubbleButton5.Name = "bubbleButton5";
            this.bubbleButton6.Name = "bubbleButton6";
            this.bubbleButton7.Name = "btnAdd";
            this.bubbleButton7.Text = "جدید";
            this.bubbleButton8.Name = "btnEdit";
            this.bubbleButton8.Text = "اصلاح";
            this.bubbleButton9.Name = "bubbleButton9";
            this.bubbleButton10.Name = "bubbleButton10";
            this.bubbleButton11.Name = "bubbleButton11";
            this.bubbleButton12.Name = "bubbleButton12";
            this.bubbleButton13.Name = "bubbleButton13";
            this.bubbleButton14.Name = "bubbleButton14";
            this.bubbleButton15.Name = "btnSelect";
            this.bubbleButton15.Text = "انتخاب";
            this.bubbleButton16.Name = "bubbleButton16";
            this.bubbleButton17.Name = "bubbleButton17";
            this.bubbleButton18.Name = "btnAllSelection";
            this.bubbleButton18.Text = "انتخاب همه";
            this.bubbleButton19.Name = "bubbleButton19";
            this.bubbleButton20.Name = "btnDelete";
            this.bubbleButton20.Text = "حذف";
            this.bubbleButton29.Name = "btnSelectPerColumn";
            this.bubbleButton29.Text = "انتخاب ردیف های لیست";
            this.bubbleButton30.Name = "bubbleButton30";
            this.bubbleButton31.Name = "bubbleButton31";
            this.bubbleButton32.Name = "bubbleButton32";
            this.bubbleButton33.Name = "bubbleButton33";
            this.bubbleButton34.Name = "bubbleButton34";
            this.bubbleButton35.Name = "bubbleButton35";
            this.bubbleButton36.Name = "btnExit";
            this.bubbleButton36.Text = "خروج";
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
            this.bubbleButton1,
            this.bubbleButton2,
            this.bubbleButton3,
            this.bubbleButton4,
            this.bubbleButton7,
            this.bubbleButton8,
            this.bubbleButton15,
            this.bubbleButton18,
            this.bubbleButton20,
            this.bubbleButton29,
            this.bubbleButton36});
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab2.Name = "bubbleBarTab2";
            this.bubbleBarTab3.Name = "bubbleBarTab3";
            this.bubbleBarTab4.Name = "bubbleBarTab4";
            this.bubbleBarTab5.Name = "bubbleBarTab5";
            this.bubbleBarTab6.Name = "bubbleBarTab6";
            this.bubbleBarTab7.Name = "bubbleBarTab7";
            this.bubbleBarTab8.Name = "bubbleBarTab8";
            this.bubbleBarTab9.Name = "bubbleBarTab9";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(600, 60);
            this.amin8BubbleBar1.TabIndex = 0;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab2);
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab3);
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab4);
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab5);
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab6);
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab7);
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab8);
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab9);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // clmCode
            // 
            clmCode.DataPropertyName = "ID";
            clmCode.HeaderText = "Code";
            clmCode.Name = "clmCode";
            clmCode.ReadOnly = true;
            // 
            // clmName
            // 
            clmName.DataPropertyName = "ParameterName";
            clmName.HeaderText = "Name";
            clmName.Name = "clmName";
            clmName.ReadOnly = true;
            // 
            // clmSelect
            // 
            clmSelect.DataPropertyName = "ParameterSelect";
            clmSelect.HeaderText = "Select";
            clmSelect.Name = "clmSelect";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            clmCode,
            clmName,
            clmSelect});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.DataSourceChanged += new System.EventHandler(this.dataGridView1_DataSourceChanged);
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(600, 23);
            this.lblSearch.TabIndex = 1;
            // 
            // gp
            // 
            this.gp.Controls.Add(this.dataGridView1);
            this.gp.Controls.Add(this.lblSearch);
            this.gp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gp.Name = "gp";
            this.gp.TabIndex = 1;
            // 
            // Browse_Parameter
            // 
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.gp);
            this.Controls.Add(this.amin8BubbleBar1);
            this.KeyPreview = true;
            this.Name = "Browse_Parameter";
            this.Load += new System.EventHandler(this.Browse_Parameter_Load);
            this.Shown += new System.EventHandler(this.Browse_Parameter_Shown);
            this.SizeChanged += new System.EventHandler(this.Browse_Parameter_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Browse_Parameter_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        private Amin8DataGridView dataGridView1;
        public UserControls.UCLabel lblSearch;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab3;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab4;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab5;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab6;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab7;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab8;
        private DevComponents.DotNetBar.BubbleButton bubbleButton4;
        private DevComponents.DotNetBar.BubbleButton bubbleButton3;
        private DevComponents.DotNetBar.BubbleButton bubbleButton1;
        private DevComponents.DotNetBar.BubbleButton bubbleButton2;
        private DevComponents.DotNetBar.BubbleButton bubbleButton5;
        private DevComponents.DotNetBar.BubbleButton bubbleButton6;
        private DevComponents.DotNetBar.BubbleButton bubbleButton10;
        private DevComponents.DotNetBar.BubbleButton bubbleButton8;
        private DevComponents.DotNetBar.BubbleButton bubbleButton9;
        private DevComponents.DotNetBar.BubbleButton bubbleButton7;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab9;
        private DevComponents.DotNetBar.BubbleButton bubbleButton11;
        private DevComponents.DotNetBar.BubbleButton bubbleButton12;
        private DevComponents.DotNetBar.BubbleButton bubbleButton13;
        private DevComponents.DotNetBar.BubbleButton bubbleButton14;
        private DevComponents.DotNetBar.BubbleButton bubbleButton15;
        private DevComponents.DotNetBar.BubbleButton bubbleButton16;
        private DevComponents.DotNetBar.BubbleButton bubbleButton17;
        private DevComponents.DotNetBar.BubbleButton bubbleButton18;
        private DevComponents.DotNetBar.BubbleButton bubbleButton36;
        private DevComponents.DotNetBar.BubbleButton bubbleButton35;
        private DevComponents.DotNetBar.BubbleButton bubbleButton34;
        private DevComponents.DotNetBar.BubbleButton bubbleButton33;
        private DevComponents.DotNetBar.BubbleButton bubbleButton32;
        private DevComponents.DotNetBar.BubbleButton bubbleButton31;
        private DevComponents.DotNetBar.BubbleButton bubbleButton30;
        private DevComponents.DotNetBar.BubbleButton bubbleButton29;
        private DevComponents.DotNetBar.BubbleButton bubbleButton19;
        private DevComponents.DotNetBar.BubbleButton bubbleButton20;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab2;
        private UserControls.NewUCGroupPanel gp;
    }
}
