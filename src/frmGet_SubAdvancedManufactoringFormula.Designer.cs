using System.Windows.Forms;

namespace Elsanex
{
    public partial class frmGet_SubAdvancedManufactoringFormula
    {
        private UserControls.UCButton btnDelete;

        /// <summary>The text of the question or error the dialog shows.</summary>
        private new string Msg;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpTakhfifat = new UserControls.NewUCGroupPanel();
            this.pnlAl = new Panel();
            this.paCodeKala_a = new Panel();
            this.laCodeKala_a = new UserControls.UCLabel();
            this.labCodeKala_a = new UserControls.UCLabel();
            this.labNameKala_a = new UserControls.UCLabel();
            this.paCodeKala_b = new Panel();
            this.laCodeKala_b = new UserControls.UCLabel();
            this.txtCodeKala_b = new Amin8TextBox();
            this.labNameKala_b = new UserControls.UCLabel();
            this.paTedad = new Panel();
            this.laTedad = new UserControls.UCLabel();
            this.txtTedad = new Amin8TextBox();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.btnRegister = new UserControls.UCButton();
            this.btnEdit = new UserControls.UCButton();
            this.btnDelete = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.grpTakhfifat.SuspendLayout();
            this.pnlAl.SuspendLayout();
            this.SuspendLayout();
            // 
            // paCodeKala_a: the goods item whose formula line it is
            // 
            this.labNameKala_a.Name = "labNameKala_a";
            this.labNameKala_a.Text = "کالا";
            this.labNameKala_a.Location = new System.Drawing.Point(300, 6);
            this.labNameKala_a.Size = new System.Drawing.Size(70, 22);
            this.laCodeKala_a.Location = new System.Drawing.Point(200, 6);
            this.laCodeKala_a.Size = new System.Drawing.Size(90, 22);
            this.laCodeKala_a.Name = "laCodeKala_a";
            this.labCodeKala_a.Location = new System.Drawing.Point(6, 6);
            this.labCodeKala_a.Size = new System.Drawing.Size(190, 22);
            this.labCodeKala_a.Name = "labCodeKala_a";
            this.paCodeKala_a.Controls.AddRange(new Control[] { this.labNameKala_a, this.laCodeKala_a, this.labCodeKala_a });
            this.paCodeKala_a.Dock = DockStyle.Top;
            this.paCodeKala_a.Height = 34;
            this.paCodeKala_a.Name = "paCodeKala_a";
            // 
            // paCodeKala_b: the goods item it is made of
            // 
            this.laCodeKala_b.Location = new System.Drawing.Point(300, 6);
            this.laCodeKala_b.Size = new System.Drawing.Size(70, 22);
            this.laCodeKala_b.Name = "laCodeKala_b";
            this.txtCodeKala_b.Location = new System.Drawing.Point(200, 6);
            this.txtCodeKala_b.Size = new System.Drawing.Size(90, 22);
            this.txtCodeKala_b.Name = "txtCodeKala_b";
            this.txtCodeKala_b.Visible = false;
            this.txtCodeKala_b.Leave += new System.EventHandler(this.txtCodeGorouhKala_Leave);
            this.labNameKala_b.Location = new System.Drawing.Point(6, 6);
            this.labNameKala_b.Size = new System.Drawing.Size(190, 22);
            this.labNameKala_b.Name = "labNameKala_b";
            this.paCodeKala_b.Controls.AddRange(new Control[] { this.laCodeKala_b, this.txtCodeKala_b, this.labNameKala_b });
            this.paCodeKala_b.Dock = DockStyle.Top;
            this.paCodeKala_b.Height = 34;
            this.paCodeKala_b.Name = "paCodeKala_b";
            // 
            // paTedad
            // 
            this.laTedad.Name = "laTedad";
            this.laTedad.Text = "تعداد";
            this.laTedad.Location = new System.Drawing.Point(300, 6);
            this.laTedad.Size = new System.Drawing.Size(70, 22);
            this.txtTedad.Location = new System.Drawing.Point(200, 6);
            this.txtTedad.Size = new System.Drawing.Size(90, 22);
            this.txtTedad.Name = "txtTedad";
            this.paTedad.Controls.AddRange(new Control[] { this.laTedad, this.txtTedad });
            this.paTedad.Dock = DockStyle.Top;
            this.paTedad.Height = 34;
            this.paTedad.Name = "paTedad";
            // 
            // pnlAl
            // 
            this.pnlAl.Controls.Add(this.paTedad);
            this.pnlAl.Controls.Add(this.paCodeKala_b);
            this.pnlAl.Controls.Add(this.paCodeKala_a);
            this.pnlAl.Dock = DockStyle.Fill;
            this.pnlAl.Name = "pnlAl";
            // 
            // grpTakhfifat
            // 
            this.grpTakhfifat.Controls.Add(this.pnlAl);
            this.grpTakhfifat.Dock = DockStyle.Fill;
            this.grpTakhfifat.Name = "grpTakhfifat";
            // 
            // the buttons
            // 
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Text = "ثبت";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "حذف";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.amin8TableLayoutPanel1.ColumnCount = 4;
            this.amin8TableLayoutPanel1.RowCount = 1;
            this.amin8TableLayoutPanel1.Controls.Add(this.btnRegister, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnEdit, 1, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnDelete, 2, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnCancel, 3, 0);
            this.amin8TableLayoutPanel1.Dock = DockStyle.Bottom;
            this.amin8TableLayoutPanel1.Height = 36;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            // 
            // frmGet_SubAdvancedManufactoringFormula
            // 
            this.ClientSize = new System.Drawing.Size(390, 160);
            this.Controls.Add(this.grpTakhfifat);
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.Name = "frmGet_SubAdvancedManufactoringFormula";
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "جزء فرمول تولید";
            this.Load += new System.EventHandler(this.frmGet_SubAdvancedManufactoringFormula_Load);
            this.pnlAl.ResumeLayout(false);
            this.grpTakhfifat.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
