namespace Elsanex
{
    partial class FrmLevelAfloatScheduling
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
            this.btnExit = new UserControls.UCButton();
            this.BtnSave = new UserControls.UCButton();
            this.btnEdit = new UserControls.UCButton();
            this.BtnDelete = new UserControls.UCButton();
            this.amin8DataGridView1 = new NewAmin8DataGridView();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.txtVisitorAdd = new Amin8TextBox();
            this.LabNameVisitorAdd = new UserControls.UCLabel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.pnlAdd = new System.Windows.Forms.Panel();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.txtVisitorEdit = new Amin8TextBox();
            this.amin8Label3 = new UserControls.UCLabel();
            this.LabNameVisitorEdit = new UserControls.UCLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.CmBoxMinDistance = new UserControls.MyComboBox();
            this.amin8Label2 = new UserControls.UCLabel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.amin8Label7 = new UserControls.UCLabel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.amin8Label4 = new UserControls.UCLabel();
            this.CmBoxTimeInterval = new UserControls.MyComboBox();
            this.amin8Label6 = new UserControls.UCLabel();
            this.amin8Label5 = new UserControls.UCLabel();
            this.LabSMSPatternType = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.labNumberRow = new UserControls.UCLabel();
            this.labCount = new UserControls.UCLabel();
            this.SuspendLayout();
            //
            // tableLayoutPanel2
            //
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Controls.Add(this.amin8Label4);
            this.tableLayoutPanel2.Controls.Add(this.CmBoxTimeInterval);
            this.tableLayoutPanel2.Controls.Add(this.amin8Label5);
            //
            // tableLayoutPanel3
            //
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Controls.Add(this.amin8Label2);
            this.tableLayoutPanel3.Controls.Add(this.CmBoxMinDistance);
            this.tableLayoutPanel3.Controls.Add(this.amin8Label6);
            this.tableLayoutPanel3.Controls.Add(this.amin8Label7);
            //
            // pnlAdd
            //
            this.pnlAdd.Name = "pnlAdd";
            this.pnlAdd.Controls.Add(this.amin8Label1);
            this.pnlAdd.Controls.Add(this.txtVisitorAdd);
            this.pnlAdd.Controls.Add(this.LabNameVisitorAdd);
            this.pnlAdd.Controls.Add(this.tableLayoutPanel2);
            this.pnlAdd.Controls.Add(this.tableLayoutPanel3);
            this.pnlAdd.Controls.Add(this.LabSMSPatternType);
            //
            // pnlEdit
            //
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Controls.Add(this.amin8Label3);
            this.pnlEdit.Controls.Add(this.txtVisitorEdit);
            this.pnlEdit.Controls.Add(this.LabNameVisitorEdit);
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Controls.Add(this.BtnSave);
            this.tableLayoutPanel1.Controls.Add(this.btnEdit);
            this.tableLayoutPanel1.Controls.Add(this.BtnDelete);
            this.tableLayoutPanel1.Controls.Add(this.btnExit);
            //
            // amin8TableLayoutPanel1
            //
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.Controls.Add(this.pnlAdd);
            this.amin8TableLayoutPanel1.Controls.Add(this.pnlEdit);
            this.amin8TableLayoutPanel1.Controls.Add(this.tableLayoutPanel1);
            //
            // newAmin8GroupPanel1
            //
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Controls.Add(this.lblSearch);
            this.newAmin8GroupPanel1.Controls.Add(this.labNumberRow);
            this.newAmin8GroupPanel1.Controls.Add(this.labCount);
            //
            // amin8DataGridView1
            //
            this.amin8DataGridView1.Name = "amin8DataGridView1";
            this.amin8DataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.amin8DataGridView1_CellEndEdit);
            //
            // txtVisitorAdd
            //
            this.txtVisitorAdd.Name = "txtVisitorAdd";
            this.txtVisitorAdd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVisitorAdd_KeyDown);
            this.txtVisitorAdd.Leave += new System.EventHandler(this.txtVisitorAdd_Leave);
            //
            // txtVisitorEdit
            //
            this.txtVisitorEdit.Name = "txtVisitorEdit";
            this.txtVisitorEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVisitorEdit_KeyDown);
            this.txtVisitorEdit.Leave += new System.EventHandler(this.txtVisitorEdit_Leave);
            //
            // CmBoxTimeInterval
            //
            this.CmBoxTimeInterval.Name = "CmBoxTimeInterval";
            //
            // CmBoxMinDistance
            //
            this.CmBoxMinDistance.Name = "CmBoxMinDistance";
            //
            // labels
            //
            this.LabNameVisitorAdd.Name = "LabNameVisitorAdd";
            this.LabNameVisitorEdit.Name = "LabNameVisitorEdit";
            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label2.Name = "amin8Label2";
            this.amin8Label3.Name = "amin8Label3";
            this.amin8Label4.Name = "amin8Label4";
            this.amin8Label5.Name = "amin8Label5";
            this.amin8Label6.Name = "amin8Label6";
            this.amin8Label7.Name = "amin8Label7";
            this.lblSearch.Name = "lblSearch";
            this.LabSMSPatternType.Name = "LabSMSPatternType";
            //
            // buttons
            //
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            //
            // amin8BubbleBar1
            //
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            //
            // FrmLevelAfloatScheduling
            //
            // layout: the visitor to add with its intervals, the visitor to edit, the buttons; the list below
            this.amin8Label1.Text = "کد بازاریاب";
            this.amin8Label3.Text = "کد بازاریاب جایگزین";
            this.amin8Label4.Text = "فاصله اعلام حضور";
            this.amin8Label2.Text = "کمترین فاصله دو ویزیت";
            foreach (System.Windows.Forms.Control c in new System.Windows.Forms.Control[] { this.tableLayoutPanel3, this.tableLayoutPanel2, this.LabNameVisitorAdd, this.txtVisitorAdd, this.amin8Label1,
                this.LabNameVisitorEdit, this.txtVisitorEdit, this.amin8Label3 })
                c.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.ColumnCount = this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel2.Height = this.tableLayoutPanel3.Height = 30;
            this.pnlAdd.Dock = this.pnlEdit.Dock = this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8TableLayoutPanel1.ColumnCount = 3;
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8TableLayoutPanel1.Height = 170;
            this.BtnSave.Text = "ثبت";
            this.btnEdit.Text = "جایگزینی";
            this.BtnDelete.Text = "حذف";
            this.btnExit.Text = "خروج";
            this.amin8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newAmin8GroupPanel1.Height = 60;
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.Size = new System.Drawing.Size(900, 600);
            this.Text = "زمان بندی ویزیت بازاریاب";
            this.Controls.Add(this.amin8DataGridView1);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "FrmLevelAfloatScheduling";
            this.Load += new System.EventHandler(this.FrmLevelAfloatScheduling_Load);
            this.ResumeLayout(false);
        }

        private UserControls.UCButton btnExit;
        private UserControls.UCButton BtnSave;
        private UserControls.UCButton btnEdit;
        private NewAmin8DataGridView amin8DataGridView1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private Amin8TextBox txtVisitorAdd;
        private UserControls.UCLabel LabNameVisitorAdd;
        private UserControls.UCLabel amin8Label1;
        private UserControls.UCLabel lblSearch;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private System.Windows.Forms.Panel pnlAdd;
        private System.Windows.Forms.Panel pnlEdit;
        private Amin8TextBox txtVisitorEdit;
        private UserControls.UCLabel amin8Label3;
        private UserControls.UCLabel LabNameVisitorEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UserControls.UCButton BtnDelete;
        private UserControls.MyComboBox CmBoxMinDistance;
        private UserControls.UCLabel amin8Label2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private UserControls.UCLabel amin8Label7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private UserControls.UCLabel amin8Label4;
        private UserControls.MyComboBox CmBoxTimeInterval;
        private UserControls.UCLabel amin8Label6;
        private UserControls.UCLabel amin8Label5;
        private UserControls.UCLabel LabSMSPatternType;
        private Amin8BubbleBar amin8BubbleBar1;
        private System.Windows.Forms.GroupBox groupBox3, groupBox4, groupBox5;
        private UserControls.UCLabel labNumberRow, labCount;
    }
}
