namespace Elsanex
{
    partial class BrowseDeleteEditDasteChek
    {
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.BindingSource bindingSourceB1;
        private FanctionKeyCollection fanctionKeyCollection1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new UserControls.NewUCGroupPanel();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnEdit = new UserControls.UCButton();
            this.btnDelete = new UserControls.UCButton();
            this.btnExit = new UserControls.UCButton();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceB1 = new System.Windows.Forms.BindingSource(this.components);
            this.fanctionKeyCollection1 = new FanctionKeyCollection(this);
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            // 
            // BtnEdit, btnDelete, btnExit: their keys in Tag
            // 
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Text = "اصلاح";
            this.BtnEdit.Tag = System.Windows.Forms.Keys.F3;
            this.BtnEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "حذف";
            this.btnDelete.Tag = System.Windows.Forms.Keys.Delete;
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "خروج";
            this.btnExit.Tag = System.Windows.Forms.Keys.Escape;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.BtnEdit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Height = 40;
            this.panel1.Name = "panel1";
            // 
            // BrowseDeleteEditDasteChek
            // 
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "BrowseDeleteEditDasteChek";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "دسته چک ها";
            this.Load += new System.EventHandler(this.BrowseDeleteEditDasteChek_Load);
            this.Shown += new System.EventHandler(this.BrowseDeleteEditDasteChek_Shown);
            this.ResumeLayout(false);
        }
    }
}
