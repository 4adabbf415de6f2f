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
        }

        #region Windows Form Designer generated code

        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            btnDelete = new UserControls.UCButton();
        }

        #endregion

        public double WaterHeat
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
    }
}
