namespace Elsanex.MiriTro.Menu__ClienteleClub
{
    // Namespaces

    using DataBaseControlers;
    using Janus.Windows.GridEX;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using UserControls;
    using Utilities;

    public class frmAddEditClubCustomerToClubGroup : Amin8Form
    {
        /// <summary>
        /// ID and NameGroup are plain settable properties with no validation, so any value,
        /// including zero or null, is accepted.
        /// </summary>
        public int ID { get; set; }

        public string NameGroup { get; set; }

        // Methods

        public frmAddEditClubCustomerToClubGroup(Utilities.EnSetrr pESetrr, user pCurrentUsers)
        {
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
        }

        private void DefaultValue()
        {
        }

        private void DefineKey()
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void DoDown()
        {
        }

        private void DoEnter()
        {
        }

        private void DoExit_Cancel()
        {
        }

        private void DoUp()
        {
        }

        private void EvaluateForm()
        {
        }

        private void fetch(bool SetData, bool loadeData)
        {
        }

        /// <summary>
        /// Returns null for every property name, filter string and operand, so a caller using this
        /// filter gets a null expression.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<clsViewCustomerClub, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        private void frmAddEditClubCustomerToClubGroup_Load(object sender, EventArgs e)
        {
        }

        private void InitializeComponent()
        {
        }

        private void setGrid()
        {
        }

        /// <summary>
        /// Leave fires once when focus moves off the control, so this handler sees the finished
        /// entry rather than each keystroke.
        /// </summary>
        private void txtGroupID_Leave(object sender, EventArgs e)
        {
        }

        // Fields

        private NewUCGroupPanel newAmin8GroupPanel1;

        private UCTableLayoutPanel amin8TableLayoutPanel1;

        private NewAmin8DataGridView amin8DataGridView1;

        private UCButton BtnSave;

        private UCButton btnEdit;

        private UCButton btnExit;

        private IContainer components;

        private UCLabel LabGroupName;

        private DataBaseControlers.Amin8BindingList<DataBaseControlers.clsViewCustomerClub> ListclsViewCustomerClub;

        private List<clsViewCustomerClub> ListvSelectHesab;

        private UCLabel lblSearch;

        private Panel pnlAdd;

        private TableLayoutPanel tableLayoutPanel1;

        private UCLabel amin8Label1;

        private Amin8TextBox txtGroupID;
    }
}
