using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Utilities;

namespace Elsanex.MiriTro.Menu__ClienteleClub
{
    /// <summary>
    /// Form for defining or editing a reward rule of a prestige pattern: an occasion chosen by
    /// radio button, a from/to range, and a percentage entered in txtPorsant.
    /// </summary>
    public class FrmAddEditClienteleClubPrestigeProcedureOthere : Amin8Form
    {
        private IContainer components = null;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCButton btnEdit;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnDelete;
        private UserControls.UCButton btnRegister;
        private UserControls.NewUCGroupPanel grpAll;
        private Panel panel1;
        private Panel pnlEditItems;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel1;
        /// <summary>
        /// The text boxes marked public can be read and set from outside the form; the private ones
        /// cannot.
        /// </summary>
        public Amin8TextBox txtTo;
        private UserControls.UCLabel LblFrom;
        private UserControls.UCLabel LblTo;
        public Amin8TextBox txtFrom;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;
        private Amin8TextBox txtPorsant;
        private UserControls.NewUCGroupPanel grpPeriod;
        private UserControls.MyRadioButton RBtnPatternTypeBirthDate;
        private UserControls.MyRadioButton RBtnPatternTypeBairnBirthDate;
        private UserControls.MyRadioButton RBtnPatternTypeSpouseBirthDate;
        private UserControls.MyRadioButton RBtnPatternTypeMarriageDate;
        private UserControls.MyRadioButton RBtnPatternTypeGift;
        private UserControls.UCLabel amin8Label7;
        public Amin8TextBox txtPatternName;
        private UserControls.UCLabel amin8Label3;
        public Amin8TextBox txtPatternCode;
        private Panel pnlOld;
        private UserControls.UCLabel amin8Label1;
        public Amin8TextBox txtOldCode;
        internal UserControls.UCLabel labOldNamePattern;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel LblTo2;
        private Panel panel2;

        private int currentPatternId;
        /// <summary>
        /// The three current* fields start at None, meaning no detail type, value type or procedure
        /// type has been chosen yet.
        /// </summary>
        private EnDetailTypeClienteleClubPrestigePatternDetail currentDetailType = EnDetailTypeClienteleClubPrestigePatternDetail.None;
        private EnTypeValueClienteleClubPrestigePatternDetail currentTypeValue = EnTypeValueClienteleClubPrestigePatternDetail.None;
        private EnProcedureTypeClienteleClubPrestigePatternDetail currentProcedureType = EnProcedureTypeClienteleClubPrestigePatternDetail.None;
        /// <summary>
        /// Both stay 0 until assigned.
        /// </summary>
        int firstDay; int lastDay;
        private List<int> birthDateList = new List<int>();

        public int OldpatternID { get; set; }
        public int patternID { get; set; }
        public string patternName { get; set; }
        public EnPatternTypeClienteleClubPrestigePattern PatternType { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        /// <summary>
        /// Nullable, so a day bound can be absent; FromDate and ToDate are kept as strings
        /// alongside them.
        /// </summary>
        public int? FromDay { get; set; }
        public int? ToDay { get; set; }
        public int ID { get; set; }
        public EnDetailTypeClienteleClubPrestigePatternDetail DetailType { get; set; }
    
        public EnTypeValueClienteleClubPrestigePatternDetail TypeValue { get; set; }
        public EnProcedureTypeClienteleClubPrestigePatternDetail ProcedureType { get; set; }
        public double percentPriceValue { get; set; }
        public int MaxDetailID { get; set; }
        public int DetailID { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null until a caller assigns it, unlike birthDateList,
        /// which starts as an empty list.
        /// </summary>
        public List<int> PrestigePatternBirthDate { get; set; }

        public FrmAddEditClienteleClubPrestigeProcedureOthere(EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
        }

        private void RBtn_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        private void txtOldCode_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtOldCode_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When showMessage is left out, it is false.
        /// </summary>
        private bool OldCode(ChekMode EChekMode,bool showMessage=false)
        {
            return true;
        }

        private void EvaluateForm()
        {
        }

        private void DefaultValue()
        {
        }

        private void DoExit_Cancel()
        {
        }

        private void DefineKey()
        {
        }

        private void DoEnter()
        {
        }

        private void DoDown()
        {
        }

        private void DoUp()
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
        }

        #endregion
    }
}
