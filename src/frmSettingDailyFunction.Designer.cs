namespace Elsanex
{
    partial class frmSettingDailyFunction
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
            this.amin8TableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.btnGhabol = new UserControls.UCButton();
            this.btnRad = new UserControls.UCButton();
            this.groupBox3 = new UserControls.UCGroupPanel();
            this.amin8DataGridView1 = new Amin8DataGridView();
            this.clmCodeKar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmFirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmLastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmLevel1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmLevel1Name = new System.Windows.Forms.DataGridViewButtonColumn();
            this.clmLevel2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmLevel2Name = new System.Windows.Forms.DataGridViewButtonColumn();
            this.clmLevel3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmLevel3Name = new System.Windows.Forms.DataGridViewButtonColumn();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab2 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.amin8DataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(900, 60);
            this.amin8BubbleBar1.TabIndex = 0;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab2);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab2
            // 
            this.bubbleBarTab2.Name = "bubbleBarTab2";
            // 
            // clmCodeKar
            // 
            this.clmCodeKar.HeaderText = "Code";
            this.clmCodeKar.Name = "clmCodeKar";
            this.clmCodeKar.ReadOnly = true;
            // 
            // clmFirstName
            // 
            this.clmFirstName.HeaderText = "First name";
            this.clmFirstName.Name = "clmFirstName";
            this.clmFirstName.ReadOnly = true;
            // 
            // clmLastName
            // 
            this.clmLastName.HeaderText = "Last name";
            this.clmLastName.Name = "clmLastName";
            this.clmLastName.ReadOnly = true;
            // 
            // clmLevel1
            // 
            this.clmLevel1.HeaderText = "Level 1";
            this.clmLevel1.Name = "clmLevel1";
            this.clmLevel1.ReadOnly = true;
            // 
            // clmLevel1Name
            // 
            this.clmLevel1Name.HeaderText = "Level 1";
            this.clmLevel1Name.Name = "clmLevel1Name";
            // 
            // clmLevel2
            // 
            this.clmLevel2.HeaderText = "Level 2";
            this.clmLevel2.Name = "clmLevel2";
            this.clmLevel2.ReadOnly = true;
            // 
            // clmLevel2Name
            // 
            this.clmLevel2Name.HeaderText = "Level 2";
            this.clmLevel2Name.Name = "clmLevel2Name";
            // 
            // clmLevel3
            // 
            this.clmLevel3.HeaderText = "Level 3";
            this.clmLevel3.Name = "clmLevel3";
            this.clmLevel3.ReadOnly = true;
            // 
            // clmLevel3Name
            // 
            this.clmLevel3Name.HeaderText = "Level 3";
            this.clmLevel3Name.Name = "clmLevel3Name";
            // 
            // amin8DataGridView1
            // 
            this.amin8DataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmCodeKar,
            this.clmFirstName,
            this.clmLastName,
            this.clmLevel1,
            this.clmLevel1Name,
            this.clmLevel2,
            this.clmLevel2Name,
            this.clmLevel3,
            this.clmLevel3Name});
            this.amin8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8DataGridView1.Name = "amin8DataGridView1";
            this.amin8DataGridView1.TabIndex = 0;
            this.amin8DataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.amin8DataGridView1_CellClick);
            this.amin8DataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.amin8DataGridView1_CellValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.amin8DataGridView1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabIndex = 1;
            // 
            // btnGhabol
            // 
            this.btnGhabol.Name = "btnGhabol";
            this.btnGhabol.Size = new System.Drawing.Size(100, 30);
            this.btnGhabol.TabIndex = 0;
            this.btnGhabol.Text = "قبول";
            this.btnGhabol.Click += new System.EventHandler(this.btnGhabol_Click);
            // 
            // btnRad
            // 
            this.btnRad.Name = "btnRad";
            this.btnRad.Size = new System.Drawing.Size(100, 30);
            this.btnRad.TabIndex = 1;
            this.btnRad.Text = "انصراف";
            this.btnRad.Click += new System.EventHandler(this.btnRad_Click);
            // 
            // amin8TableLayoutPanel2
            // 
            this.amin8TableLayoutPanel2.Controls.Add(this.btnGhabol);
            this.amin8TableLayoutPanel2.Controls.Add(this.btnRad);
            this.amin8TableLayoutPanel2.ColumnCount = 2;
            this.amin8TableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8TableLayoutPanel2.Name = "amin8TableLayoutPanel2";
            this.amin8TableLayoutPanel2.Size = new System.Drawing.Size(900, 40);
            this.amin8TableLayoutPanel2.TabIndex = 2;
            // 
            // frmSettingDailyFunction
            // 
            this.ClientSize = new System.Drawing.Size(900, 550);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.amin8TableLayoutPanel2);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "frmSettingDailyFunction";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSettingDailyFunction_FormClosing);
            this.Load += new System.EventHandler(this.frmSettingDailyFunction_Load);
            ((System.ComponentModel.ISupportInitialize)(this.amin8DataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

        private UserControls.UCButton btnGhabol;
        private UserControls.UCButton btnRad;
        private UserControls.UCGroupPanel groupBox3;
        private Amin8DataGridView amin8DataGridView1;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel2;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCodeKar;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmFirstName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmLastName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmLevel1;
        private System.Windows.Forms.DataGridViewButtonColumn clmLevel1Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmLevel2;
        private System.Windows.Forms.DataGridViewButtonColumn clmLevel2Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmLevel3;
        private System.Windows.Forms.DataGridViewButtonColumn clmLevel3Name;
    }
}
