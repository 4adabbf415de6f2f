namespace Elsanex
{
    partial class frmBarnameGhazadehi
    {
        private System.ComponentModel.IContainer components;

        private Amin8DataGridView amin8DataGridView1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel laFromDate;
        private Amin8TextBox txtFromDate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private UserControls.UCButton btnSave;
        private UserControls.UCButton btnCancel;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private System.Windows.Forms.BindingSource bsFeedingStructureList;
        private UserControls.UCLabel laToDate;
        private Amin8TextBox txtToDate;
        private UserControls.UCLabel laSavedStructured;
        private UserControls.MyComboBox cmbSavedStructured;
        private UserControls.UCButton btnDelete;
        private Amin8DataGridView grdDateRanges;
        private System.Windows.Forms.BindingSource bsFeedingStructureDateRangeList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlWaterHeat;
        private UserControls.UCLabel laWaterTemp;
        public Amin8TextBox txtWaterHeat;
        private UserControls.UCButton btnWaterHeat;
        private DataBaseControlers.clsDBFeedingStructure.FeedingStructuresDateRangePropertiesList lstFeedingStructuresDateRangeProperties;
        private clsDataBase.Selects objSelects;
        private DataBaseControlers.stTitle sTitleGhazadehi;
        private DataBaseControlers.stTitle sTitleTalafat;
        private DataBaseControlers.stTitle sTitleSeid;
        private DataBaseControlers.stTitle sTitleDaroodehi;
        private DataBaseControlers.stTitle sTitleMahiRizi;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnDelete = new UserControls.UCButton();
            btnSave = new UserControls.UCButton();
            btnCancel = new UserControls.UCButton();
            btnWaterHeat = new UserControls.UCButton();
            amin8DataGridView1 = new Amin8DataGridView();
            grdDateRanges = new Amin8DataGridView();
            bsFeedingStructureList = new System.Windows.Forms.BindingSource(components);
            bsFeedingStructureDateRangeList = new System.Windows.Forms.BindingSource(components);
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            panel1 = new System.Windows.Forms.Panel();
            pnlWaterHeat = new System.Windows.Forms.Panel();
            laFromDate = new UserControls.UCLabel();
            laToDate = new UserControls.UCLabel();
            laSavedStructured = new UserControls.UCLabel();
            laWaterTemp = new UserControls.UCLabel();
            txtFromDate = new Amin8TextBox();
            txtToDate = new Amin8TextBox();
            txtWaterHeat = new Amin8TextBox();
            cmbSavedStructured = new UserControls.MyComboBox();
            newAmin8GroupPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1: the dates and the saved plans
            // 
            laFromDate.Text = "از تاریخ";
            laToDate.Text = "تا تاریخ";
            laSavedStructured.Text = "برنامه های ذخیره شده";
            txtFromDate.Name = "txtFromDate";
            txtFromDate.Leave += txtFromDate_Leave;
            txtToDate.Name = "txtToDate";
            txtToDate.Leave += txtToDate_Leave;
            cmbSavedStructured.Name = "cmbSavedStructured";
            cmbSavedStructured.EnabledChanged += cmbSavedStructured_EnabledChanged;
            tableLayoutPanel1.ColumnCount = 6;
            tableLayoutPanel1.Controls.Add(laFromDate, 0, 0);
            tableLayoutPanel1.Controls.Add(txtFromDate, 1, 0);
            tableLayoutPanel1.Controls.Add(laToDate, 2, 0);
            tableLayoutPanel1.Controls.Add(txtToDate, 3, 0);
            tableLayoutPanel1.Controls.Add(laSavedStructured, 4, 0);
            tableLayoutPanel1.Controls.Add(cmbSavedStructured, 5, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel1.Height = 32;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pnlWaterHeat: the water temperature the plan is read for
            // 
            laWaterTemp.Text = "دمای آب";
            laWaterTemp.Dock = System.Windows.Forms.DockStyle.Right;
            txtWaterHeat.Name = "txtWaterHeat";
            txtWaterHeat.Dock = System.Windows.Forms.DockStyle.Right;
            btnWaterHeat.Name = "btnWaterHeat";
            btnWaterHeat.Text = "نمایش";
            btnWaterHeat.Dock = System.Windows.Forms.DockStyle.Right;
            btnWaterHeat.Click += btnWaterHeat_Click;
            pnlWaterHeat.Controls.Add(btnWaterHeat);
            pnlWaterHeat.Controls.Add(txtWaterHeat);
            pnlWaterHeat.Controls.Add(laWaterTemp);
            pnlWaterHeat.Dock = System.Windows.Forms.DockStyle.Top;
            pnlWaterHeat.Height = 30;
            pnlWaterHeat.Name = "pnlWaterHeat";
            // 
            // amin8DataGridView1: the plan; grdDateRanges: its date periods
            // 
            amin8DataGridView1.DataSource = bsFeedingStructureList;
            amin8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            amin8DataGridView1.Name = "amin8DataGridView1";
            amin8DataGridView1.AllowUserToAddRows = false;
            amin8DataGridView1.Enter += amin8DataGridView1_Enter;
            amin8DataGridView1.DataError += amin8DataGridView1_DataError;
            amin8DataGridView1.CellValidating += amin8DataGridView1_CellValidating;
            amin8DataGridView1.CellValueChanged += amin8DataGridView1_CellValueChanged;
            amin8DataGridView1.CellClick += amin8DataGridView1_CellClick;
            bsFeedingStructureList.ListChanged += bsFeedingStructureList_ListChanged;
            grdDateRanges.DataSource = bsFeedingStructureDateRangeList;
            grdDateRanges.Dock = System.Windows.Forms.DockStyle.Bottom;
            grdDateRanges.Height = 120;
            grdDateRanges.Name = "grdDateRanges";
            grdDateRanges.AllowUserToAddRows = false;
            grdDateRanges.KeyDown += grdDateRanges_KeyDown;
            grdDateRanges.DataError += grdDateRanges_DataError;
            // 
            // newAmin8GroupPanel1
            // 
            newAmin8GroupPanel1.Controls.Add(amin8DataGridView1);
            newAmin8GroupPanel1.Controls.Add(grdDateRanges);
            newAmin8GroupPanel1.Controls.Add(pnlWaterHeat);
            newAmin8GroupPanel1.Controls.Add(tableLayoutPanel1);
            newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            // 
            // tableLayoutPanel2: the buttons
            // 
            btnSave.Name = "btnSave";
            btnSave.Text = "ذخیره";
            btnSave.Click += btnSave_Click;
            btnDelete.Name = "btnDelete";
            btnDelete.Text = "حذف";
            btnDelete.Click += btnDelete_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "انصراف";
            btnCancel.Click += btnCancel_Click;
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.Controls.Add(btnSave, 0, 0);
            tableLayoutPanel2.Controls.Add(btnDelete, 1, 0);
            tableLayoutPanel2.Controls.Add(btnCancel, 2, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            panel1.Controls.Add(tableLayoutPanel2);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Height = 36;
            panel1.Name = "panel1";
            // 
            // frmBarnameGhazadehi
            // 
            Controls.Add(newAmin8GroupPanel1);
            Controls.Add(panel1);
            ClientSize = new System.Drawing.Size(760, 460);
            KeyPreview = true;
            Name = "frmBarnameGhazadehi";
            Load += frmBarnameGhazadehi_Load;
            KeyDown += frmBarnameGhazadehi_KeyDown;
            FormClosing += frmBarnameGhazadehi_FormClosing;
            newAmin8GroupPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        public double WaterHeat
        {
            get
            {
                double value;
                return double.TryParse(txtWaterHeat.Text, out value) ? value : 0;
            }
            set
            {
                txtWaterHeat.Text = value.ToString();
            }
        }
    }
}
