namespace Elsanex
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using AccessApplication;
    using DataBaseControlers;
    using UserControls;
    using Utilities;
    using Elsanex.Reports;

    using Elsanex.Classes;
    #endregion

    public class frmListMojoudiCala : Amin8Form
    {

        #region ----- Variables And Constants And Attribs Declaration -----

        /// <summary>
        /// Built by a field initializer, so it runs during construction;
        /// clsConstants.DatabaseType must already hold its value
        /// before this form is created.
        /// </summary>
        clsDataBase.Selects objSelects = new clsDataBase.Selects(DataBaseControlers.LinqDataBaseDataContext.ConnectionString,clsConstants.DatabaseType);
        private string AlarmDate = "8900/01/01";

        private System.ComponentModel.IContainer components = null;
        public UserControls.UCLabel label8;
        public UserControls.UCLabel label4;
        private UserControls.UCLabel label5;
        private UserControls.UCLabel label6;
        private UserControls.UCLabel label7;
        public UserControls.UCLabel lblCodeAnbar;
        private Amin8LevelAfloat ucLevel;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnShow;
        private UserControls.UCLabel labNameKala2;
        private Amin8TextBox txtCodeGrohKala;
        private UserControls.UCLabel labNameGrohKala;
        private Amin8TextBox Txt_code_cala2;
        private UserControls.UCLabel labNameHesab;
        private Amin8TextBox txtCodeHesab;
        private Amin8TextBox txtTaTarikh;
        private Amin8TextBox txtCodeAnbar;
        private UserControls.UCLabel labNameAnbar;
        private Amin8TextBox txtAzTarikh;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private System.Windows.Forms.Panel panel1;
        private UserControls.MyCheckBox ChBoxPriceKharid;
        private UserControls.MyCheckBox ChBoxMojudiZero;

        #endregion


        #region ----- Properties -----

        /// <summary>
        /// The level, goods-group, item, warehouse and account name properties below return null on
        /// every call.
        /// </summary>
        public string TitleLevelAfloat
        {
            get { return null; }
        }

        public string codeLevelAfloat
        {
            get { return null; }
        }

        public string LevelCode1
        {
            get { return null; }
        }

        public string LevelCode2
        {
            get { return null; }
        }

        public string LevelCode3
        {
            get { return null; }
        }

        public ViewLevelAfloat vLevelAfloat1
        {
            get { return null; }
        }

        public ViewLevelAfloat vLevelAfloat2
        {
            get { return null; }
        }

        public ViewLevelAfloat vLevelAfloat3
        {
            get { return null; }
        }

        /// <summary>
        /// Returns true on every call, whatever ChBoxPriceKharid shows.
        /// </summary>
        public bool WithLastPrice
        {
            get { return true; }
        }

        /// <summary>
        /// Returns true on every call, whatever ChBoxMojudiZero shows.
        /// </summary>
        public bool WithMojudiZero
        {
            get { return true; }
        }

        /// <summary>
        /// Null on every call, as is TaTarikh. Callers that build a date range from these must
        /// handle null.
        /// </summary>
        public string AzTarikh
        {
            get { return null; }
        }

        public string TaTarikh
        {
            get { return null; }
        }

        /// <summary>
        /// Zero on every call, as are CodeAnbar and CodeHesab. Callers cannot tell an empty field
        /// from a real code 0 through these properties.
        /// </summary>
        public int CodeGrohKala
        {
            get { return 0; }
        }

        public string nameGrohKala
        {
            get { return null; }
        }

        public string codekala2
        {
            get { return null; }
        }

        public string namekala2
        {
            get { return null; }
        }

        public int CodeAnbar
        {
            get { return 0; }
        }

        public string nameAnbar
        {
            get { return null; }
        }

        public long CodeHesab
        {
            get { return 0L; }
        }

        public string nameHesab
        {
            get { return null; }
        }

        #endregion


        #region ----- frmListMojoudiCala Class Finalizer (destructor) -----

        /// <summary>
        /// Frees the container's components only on an explicit dispose with a non-null container.
        /// The base class is told on both the dispose and finalizer paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region ----- Constructors -----

        public frmListMojoudiCala(Utilities.EnSetrr pESetrr, user pCurrentUser)
        {
        }

        #endregion


        #region ----- Methodes -----

        #region ----- Event Handlers -----
    
        private void frmListMojoudiCala_Load(object sender, System.EventArgs e)
        {
            DefinePublicControlledId(); 

        }

        private void Evaluate()
        {
        }

        #endregion


        #region ----- Tools -----

        private void DoPre()
        {
        }

        private void DoNext()
        {
        }

        private void DoExit()
        {
        }



        #endregion

        #region ----- Validations Events -----



        private void txtCodeHesab_Leave(object sender, System.EventArgs e)
        {
        }

        private void txtCodeGrohKala_Leave(object sender, System.EventArgs e)
        {
        }

        private void Txt_code_cala2_Leave(object sender, System.EventArgs e)
        {
        }

        private void txtCodeAnbar_Leave(object sender, System.EventArgs e)
        {
        }
        #endregion
    
        #region ----- Buttons Click Events -----

        private void btnShow_Click(object sender, System.EventArgs e)
        {
        }

        #endregion
    
        #region ----- Help -----

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

        

        #endregion

        #region ----- Defines -----

        private void DefineKey()
        {
            // Lets the form see key events before the focused text box or button receives them.
            this.KeyPreview = true;
        }

        #endregion

        #endregion
    }
}
