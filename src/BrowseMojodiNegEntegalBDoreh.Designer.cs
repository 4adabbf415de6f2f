using System.Windows.Forms;

namespace Elsanex
{
    partial class BrowseMojodiNegEntegalBDoreh
    {
        private UserControls.UCLabel labCount;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.dataGridView1 = new Amin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.labCount = new UserControls.UCLabel();
            this.panel2 = new Panel();
            this.btnGhabol = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Dock = DockStyle.Top;
            this.labCount.Name = "labCount";
            this.labCount.Dock = DockStyle.Left;
            this.btnGhabol.Name = "btnGhabol";
            this.btnGhabol.Text = "قبول";
            this.btnGhabol.Dock = DockStyle.Right;
            this.btnGhabol.Click += new System.EventHandler(this.btnGhabol_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Dock = DockStyle.Right;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.panel2.Name = "panel2";
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Height = 34;
            this.panel2.Controls.Add(this.labCount);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnGhabol);
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Text = "حساب های با مانده منفی";
            this.amin8GroupPanel1.Dock = DockStyle.Fill;
            this.amin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.amin8GroupPanel1.Controls.Add(this.lblSearch);

            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.panel2);
            this.Name = "BrowseMojodiNegEntegalBDoreh";
            this.Text = "موجودی منفی انتقال به دوره";
            this.RightToLeft = RightToLeft.Yes;
            this.Load += new System.EventHandler(this.BrowseMojodiNegEntegalBDoreh_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
