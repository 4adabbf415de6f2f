namespace Elsanex
{
    partial class Browse_OftTozieAnbar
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
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.dgvOftTozieAnbar = new NewAmin8DataGridView();
            this.lab_search = new UserControls.UCLabel();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.la1 = new UserControls.UCLabel();
            this.lab1 = new UserControls.UCLabel();
            this.la2 = new UserControls.UCLabel();
            this.lab2 = new UserControls.UCLabel();
            this.la3 = new UserControls.UCLabel();
            this.lab3 = new UserControls.UCLabel();
            this.la4 = new UserControls.UCLabel();
            this.lab4 = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bndOftTozieAnbar = new System.Windows.Forms.BindingSource(this.components);
            this.newAmin8GroupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOftTozieAnbar)).BeginInit();
            this.amin8TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bndOftTozieAnbar)).BeginInit();
            this.SuspendLayout();
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.dgvOftTozieAnbar);
            this.newAmin8GroupPanel1.Controls.Add(this.lab_search);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8TableLayoutPanel1);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.TabIndex = 0;
            // 
            // dgvOftTozieAnbar
            // 
            this.dgvOftTozieAnbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOftTozieAnbar.Name = "dgvOftTozieAnbar";
            this.dgvOftTozieAnbar.TabIndex = 0;
            this.dgvOftTozieAnbar.OnListChanged += this.dgvOftTozieAnbar_OnListChanged;
            // 
            // lab_search
            // 
            this.lab_search.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lab_search.Name = "lab_search";
            this.lab_search.Size = new System.Drawing.Size(780, 20);
            this.lab_search.TabIndex = 1;
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.ColumnCount = 4;
            this.amin8TableLayoutPanel1.RowCount = 2;
            this.amin8TableLayoutPanel1.Controls.Add(this.la1, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab1, 1, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.la2, 2, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab2, 3, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.la3, 0, 1);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab3, 1, 1);
            this.amin8TableLayoutPanel1.Controls.Add(this.la4, 2, 1);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab4, 3, 1);
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.Size = new System.Drawing.Size(780, 48);
            this.amin8TableLayoutPanel1.TabIndex = 2;
            // 
            // la1
            // 
            this.la1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.la1.Name = "la1";
            this.la1.TabIndex = 0;
            // 
            // lab1
            // 
            this.lab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab1.Name = "lab1";
            this.lab1.TabIndex = 1;
            // 
            // la2
            // 
            this.la2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.la2.Name = "la2";
            this.la2.TabIndex = 2;
            // 
            // lab2
            // 
            this.lab2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2.Name = "lab2";
            this.lab2.TabIndex = 3;
            // 
            // la3
            // 
            this.la3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.la3.Name = "la3";
            this.la3.TabIndex = 4;
            // 
            // lab3
            // 
            this.lab3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab3.Name = "lab3";
            this.lab3.TabIndex = 5;
            // 
            // la4
            // 
            this.la4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.la4.Name = "la4";
            this.la4.TabIndex = 6;
            // 
            // lab4
            // 
            this.lab4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab4.Name = "lab4";
            this.lab4.TabIndex = 7;
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(784, 50);
            this.amin8BubbleBar1.TabIndex = 1;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // Browse_OftTozieAnbar
            // 
            this.ClientSize = new System.Drawing.Size(784, 511);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_OftTozieAnbar";
            this.Load += new System.EventHandler(this.Browse_OftTozieAnbar_Load);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOftTozieAnbar)).EndInit();
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bndOftTozieAnbar)).EndInit();
            this.ResumeLayout(false);
        }

        private NewAmin8DataGridView dgvOftTozieAnbar;
        private UserControls.UCLabel lab_search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private System.Windows.Forms.BindingSource bndOftTozieAnbar;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCLabel la1;
        private UserControls.UCLabel lab1;
        private UserControls.UCLabel la2;
        private UserControls.UCLabel lab2;
        private UserControls.UCLabel lab4;
        private UserControls.UCLabel lab3;
        private UserControls.UCLabel la3;
        private UserControls.UCLabel la4;
    }
}
