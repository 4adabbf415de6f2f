using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DataBaseControlers;
using Utilities;


namespace Elsanex
{
    public partial class frmAddEditPorsantPatternDetail : Amin8Form
    {
        List<tblchktemplate> dtSelectedTemplate;
        List<user> _ListUser;
        user OldUser;
        int OldID;


        Amin8BindingList<viewBasketFilter> lstBasketFilter;
        porsantpattern objporsantpattern;
        viewBasketFilter vbf;

        Utilities.ClsColumnProperties ColProParametername;
        Utilities.ClsColumnProperties ColProOperationName;
        Utilities.ClsColumnProperties ColProFirstVal;
        Utilities.ClsColumnProperties ColProSecondVal;
        Utilities.ClsColumnProperties ColProAutoType;

        Amin8BindingList<ViewPorsantDetail> lstPorsantPatternDetail;


        /// <summary>
        /// This is nullable because a rule may name a product group instead of a single product.
        /// </summary>
        public System.Nullable<decimal> CodeCala { get; set; }
        public string NameKala { get; set; }
        public EnPorsantPatternType EPorsantPatternType { get; set; }
        public EnPorsantPatternTypeKala EPorsantPatternTypeKala { get; set; }
        /// <summary>
        /// Unlike the nullable pFromValue and pToValue arguments, FromValue and ToValue cannot hold
        /// null. A missing bound has to become some number before it is stored here.
        /// </summary>
        public double FromValue { get; set; }
        public double ToValue { get; set; }
        /// <summary>
        /// This is nullable because a rule may be tied to one visitor or to none.
        /// </summary>
        public System.Nullable<decimal> CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public PorsantType EPorsantType { get; set; }
        public System.Nullable<double> PorsantValue { get; set; }

        /// <summary>
        /// Every argument after plstPorsantPatternDetail is optional. A caller can therefore pass
        /// only the title, form state, user, setting and detail list. The defaults are 0 for
        /// pOldID, null for the nullable values and names, and the هیچکدام member for each enum.
        /// </summary>
        public frmAddEditPorsantPatternDetail(string pTitle
                                 , FormState formState
                                 , user PCurrentUser
                                 , EnSetrr pESetrr
                                 , Amin8BindingList<ViewPorsantDetail> plstPorsantPatternDetail
                                 , int pOldID = 0
                                 , EnPorsantPatternType pPorsantPatternType = EnPorsantPatternType.هیچکدام
                                 , EnPorsantPatternTypeKala pPorsantPatternTypeKala = EnPorsantPatternTypeKala.هیچکدام
                                 , System.Nullable<decimal>
                                 pCode_cala = default
                                 , System.Nullable<decimal> pCustomerCode = default
                                 , string pCustomerName = null
                                 , System.Nullable<double> pFromValue = default
                                 , string pName_cala = null
                                 , PorsantType pPorsantType = PorsantType.هیچکدام
                                 , System.Nullable<double> pPorsantValue = default
                                 , System.Nullable<double> pToValue = default)
        {
        }

        void Evaluate()
        {
        }

        private void DefineKey()
        {

        }

        private void DoEnter()
        {
        }

        private void DoExit()
        {

        }

        bool CheckData()
        {
            return true;
        }

        bool checkRepeat()
        {
            return true;
        }

        bool checkFrom()
        {
            return true;
        }
        bool checkTo()
        {
            return true;
        }

        bool checkPatternCode()
        {
            return true;
        }

        bool checkPorsant()
        {
            return true;
        }


        bool SaveData()
        {
            return true;
        }

        bool DoSave()
        {
            return true;
        }

        void LoadData()
        {
        }

        private void SetSize()
        {
        }
        private void SetDefault()
        {
        }

        void btnRegister_Click(object sender, EventArgs e)
        {
        }

        void frmCall_Load(object sender, EventArgs e)
        {
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
        }

        void rdbCodeGroup_CheckedChanged(object sender, EventArgs e)
        {

        }

        void rdbTedad_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void txtVisitorCode_Leave(object sender, EventArgs e)
        {

        }

        private void txtCodeGroup_Leave(object sender, EventArgs e)
        {
        }


        #region Windows Code
        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }


        System.ComponentModel.IContainer components;
        UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        UserControls.UCButton btnCancel;
        UserControls.UCButton btnRegister;
        UserControls.NewUCGroupPanel grpAll;
        UserControls.NewUCGroupPanel grpPeriod;
        UserControls.MyRadioButton rdbDarsad;
        UserControls.MyRadioButton rdbMablag;
        UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        System.Windows.Forms.Panel pnlGroupSum;
        UserControls.MyRadioButton rdbPriceKol;
        UserControls.MyRadioButton rdbCodeGroup;
        System.Windows.Forms.Panel pnlFromToTedad;
        public Amin8TextBox txtToTedad;
        public Amin8TextBox txtFromTedad;
        UserControls.UCLabel amin8Label1;
        UserControls.UCLabel amin8Label4;
        System.Windows.Forms.Panel pnlKala;
        System.Windows.Forms.Panel pnlFromToPrice;
        public Amin8TextBox txtToPrice;
        public Amin8TextBox txtFromPrice;
        UserControls.UCLabel amin8Label5;
        UserControls.UCLabel amin8Label6;
        UserControls.MyRadioButton rdbPrice;
        UserControls.MyRadioButton rdbTedad;
        System.Windows.Forms.Panel pnlFromToPriceKol;
        public Amin8TextBox txtToPriceKol;
        public Amin8TextBox txtFromPriceKol;
        UserControls.UCLabel amin8Label8;
        UserControls.UCLabel amin8Label9;
        UserControls.NewUCGroupPanel newAmin8GroupPanel2;
        UserControls.UCLabel amin8Label10;
        Amin8TextBox txtVisitorCode;
        UserControls.UCLabel lblVisitorCode;
        Amin8TextBox txtPorsant;
        System.Windows.Forms.Panel pnlPorsantType;
        UserControls.UCLabel amin8Label2;
        Amin8TextBox txtCodeGorouhKala;
        UserControls.UCLabel labNameGorouhKala;
        System.Windows.Forms.Panel pnlTedadPrice;
        System.Windows.Forms.Panel pnlConstTedad;
        public Amin8TextBox txtConstTedad;
        UserControls.UCLabel amin8Label7;
        UserControls.MyRadioButton rdbConstTedad;
        #endregion

    }
}
