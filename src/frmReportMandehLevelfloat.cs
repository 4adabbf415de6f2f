/*
 * Collects filters for a report: account codes, a level selection with its AzTarikh, TaTarikh,
 * AzSanad and TaSanad values, and three levels with their IDs. It then opens BrowseKartLevelfloat
 * with them. Most public properties read straight through to the ucLevel control or to the text
 * boxes, so they return whatever is on screen when read. The show button or F4 validates the level
 * choices and the account code text, then builds the browse form, registers it in OpenForms and
 * shows it owned by this form. Shown registers the keys, collapses three panels to zero height and
 * registers this form itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UserControls;
using DataBaseControlers;
using Elsanex;
using Microsoft.Reporting.WinForms;
using Utilities;
using clsDataBase;

namespace Elsanex
{
    public partial class frmReportMandehLevelfloat : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private NewUCGroupPanel groupBox3;
        private Amin8TextBox txtCodeHesab;
        private Amin8LevelAfloat ucLevel;
        private UCLabel labNameHesab;
        private UCLabel label3;
        private Amin8TextBox txtAzTarikh;
        private Amin8TextBox txtTaTarikh;
        private UCLabel label7;
        private UCLabel label6;
        private UCButton BtnExit;
        private UCButton btnShowKartLevel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private UCTableLayoutPanel amin8TableLayoutPanel1;
        private System.Windows.Forms.Panel pnlAzTarikh;
        private System.Windows.Forms.Panel pnlTaTarikh;
        private System.Windows.Forms.Panel pnlMandeh;
        private NewUCGroupPanel amin8GroupPanel2;
        private System.Windows.Forms.Panel panel3;
        private MyRadioButton rdoAzSanad;
        private MyRadioButton rdoAzTarikh;
        private UCTableLayoutPanel tLPanelLevelAfloat;
        private Amin8TextBox TxtTAfloat2;
        private Amin8TextBox TxtTAfloat1;
        private Amin8TextBox TxtTAfloat3;
        private UCLabel labOnvanLevel1;
        private UCLabel LabLevel1;
        private UCLabel labOnvanLevel2;
        private UCLabel labLevel2;
        private UCLabel labOnvanLevel3;
        private UCLabel labLevel3;
        private MyComboBox CmBoxType;
        private UCLabel amin8Label1;

        clsDataBase.Selects objSelects;
        clsDataBase.Selects objSelect;
        EnSelModeLevel selectAllLevel;

        EnMandehLevelfloat _EMandehLevelfloat;
        /// <summary>
        /// SetDefaultValue compares the backing field with
        /// Level_selectHesab_an_dateRange_SelectSanad to decide whether to show the three panels.
        /// </summary>
        public EnMandehLevelfloat EMandehLevelfloat
        {
            get { return _EMandehLevelfloat; }
        }

        /// <summary>
        /// AzTarikh, TaTarikh, AzSanad and TaSanad store nothing here. Each get and set goes
        /// straight to the ucLevel control.
        /// </summary>
        public string AzTarikh
        {
            get
            {
                return ucLevel.AzTarikh;
            }
            set
            {
                ucLevel.AzTarikh = value;
            }
        }

        public string TaTarikh
        {
            get
            {
                return ucLevel.TaTarikh;
            }
            set
            {
                ucLevel.TaTarikh = value;
            }
        }


        public int AzSanad
        {
            get
            {
                return ucLevel.AzSanad;
            }
            set
            {
                ucLevel.AzSanad = value;
            }
        }
        public int TaSanad
        {
            get
            {
                return ucLevel.TaSanad;
            }
            set
            {
                ucLevel.TaSanad = value;
            }
        }

        /// <summary>
        /// Splits the text on '*' and parses each part as a decimal. If any part is exactly "197",
        /// the list from ClsMain.GetListCodeHesab() is added first, and "197" itself is still
        /// added. For example, "101*197" gives that list followed by 101 and 197. Duplicates are
        /// kept. Empty parts are skipped, so an empty box yields an empty list.
        /// </summary>
        public System.Collections.Generic.List<decimal> ListCodeHesab
        {
            get
            {
                System.Collections.Generic.List<decimal> _ListCodeHesab = new List<decimal>();
                string[] a = (txtCodeHesab.Text.Split(new[] { '*' }, StringSplitOptions.RemoveEmptyEntries));

                if (a.Contains("197"))
                    _ListCodeHesab.AddRange(ClsMain.GetListCodeHesab());

                // Convert.ToDecimal parses with the current culture and throws FormatException for
                // any part that is not a number, so "101*x" fails when the property is read.
                for (int i = 0; i < a.Count(); i++)
                    _ListCodeHesab.Add(Convert.ToDecimal(a[i]));

                return _ListCodeHesab;
            }

        }

        System.Collections.Generic.List<viewhesab> _ListViewHesab;
        public System.Collections.Generic.List<viewhesab> ListViewHesab
        {
            get { return _ListViewHesab; }
            set { _ListViewHesab = value; }
        }


        public string TitleLevelAfloat
        { get { return ucLevel.OnvanConcatLevel; } }

        /// <summary>
        /// Joins the three level labels with commas whether or not they hold text, e.g. "5", "" and
        /// "7" give "5,,7".
        /// </summary>
        public string codeLevelAfloat
        { get { return LabLevel1.Text + "," + labLevel2.Text + "," + labLevel3.Text; } }

        ViewLevelAfloatHesabTitle TypeLevelAfloat1, TypeLevelAfloat2, TypeLevelAfloat3;

        /// <summary>
        /// These level ID lists come from ucLevel and are handed to BrowseKartLevelfloat as they
        /// are.
        /// </summary>
        public System.Collections.Generic.List<Int64> ListIDLevel1
        {
            get
            {
                return ucLevel.ListIDLevel1;
            }
        }

        public System.Collections.Generic.List<Int64> ListIDLevel2
        {
            get
            {
                return ucLevel.ListIDLevel2;
            }
        }

        public System.Collections.Generic.List<Int64> ListIDLevel3
        {
            get
            {
                return ucLevel.ListIDLevel3;
            }
        }

        public Amin8LevelAfloat UcLevelAfloat
        {
            get { return ucLevel; }
        }

        /// <summary>
        /// The Selects helper and ucLevel's present state are set once here, before the form is
        /// shown.
        /// </summary>
        public frmReportMandehLevelfloat(EnSetrr pESetrr, user pCurrentUsers)
        {
            InitializeComponent();

            objSelects = new clsDataBase.Selects(pESetrr);

            this.ESetrr = pESetrr;
            this.CurrentUser = pCurrentUsers;

            ucLevel.EPresentState = ClsMain.EnFloatState;
        }

        public void frmReportMandehLevelfloat_Load(object sender, EventArgs e)
        {
       
        }

        void frmReportMandehLevelfloat_Shown(object sender, EventArgs e)
        {

            DefineKey();

            // The three panels are collapsed to zero height. SetDefaultValue is the code here that
            // gives them height 30.
            pnlAzTarikh.Height = 0;
            pnlTaTarikh.Height = 0;
            pnlMandeh.Height = 0;

            // Adds this form to OpenForms under its CurrentFormId. Shown fires only the first time
            // the form is displayed.
            OpenForms.Add(CurrentFormId, this);
        }

        private void txtCodeHesab_Leave(object sender, EventArgs e)
        {
  
        }

        /// <summary>
        /// Checks the three level combos in order and stops at the first whose selected value is 1,
        /// 2 or 3 while its ID box is empty. The account code is checked only after all three pass.
        /// </summary>
        private void btnShowKartLevel_Click(object sender, EventArgs e)
        {
            long[] t = new long[] { 1, 2, 3 };
            // SelectedValue is unboxed as long, so the combo must be bound to long values or the
            // cast throws InvalidCastException. A null value skips the check.
            if (ucLevel.cBox_levelAfloat1.SelectedValue !=null && t.Contains((long)ucLevel.cBox_levelAfloat1.SelectedValue) && ucLevel.txtIDLevel1.Text ==string.Empty)
            {
                UCMessageBox.Show("کد " + ucLevel.cBox_levelAfloat1.Text +" را تعیین کنید");
                return;
            }

            if (ucLevel.cBox_levelAfloat2.SelectedValue != null && t.Contains((long)ucLevel.cBox_levelAfloat2.SelectedValue) && ucLevel.txtIDLevel2.Text == string.Empty)
            {
                UCMessageBox.Show("کد " + ucLevel.cBox_levelAfloat2.Text + " را تعیین کنید");
                return;
            }

            if (ucLevel.cBox_levelAfloat3.SelectedValue != null && t.Contains((long)ucLevel.cBox_levelAfloat3.SelectedValue) && ucLevel.txtIDLevel3.Text == string.Empty)
            {
                UCMessageBox.Show("کد " + ucLevel.cBox_levelAfloat3.Text + " را تعیین کنید");
                return;
            }

            if (txtCodeHesab.Text == string.Empty)
            {
                UCMessageBox.Show("کد حساب را تعیین کنید");
                return;
            }

            EnKartHesabFloatType CEnKartHesabFloatType = new EnKartHesabFloatType();
            
            this.UseWaitCursor = true;
            // When rdoAzSanad is checked, the browse form gets AzTarikh with a null end date. It
            // then takes TaSanad and AzSanad, set before Show so they are in place when it first
            // appears.
            if (rdoAzSanad.Checked == true)
            {

                CEnKartHesabFloatType = EnKartHesabFloatType.Level_Moeen_TafLvl1_TafLvl2_TafLvl3;
                BrowseKartLevelfloat hes = new BrowseKartLevelfloat(ESetrr, CurrentUser, Text, (ListCodeHesab), AzTarikh, null, ListIDLevel1, ListIDLevel2, ListIDLevel3);
                // The new form is registered in OpenForms before it is shown. The method returns
                // at the end of this branch without reaching the code below.
                OpenForms.Add(hes.CurrentFormId, hes);
                hes.TaSanad = TaSanad;
                hes.AzSanad = AzSanad;
                hes.Show(this);
                this.UseWaitCursor = false;
                return;
            }

            // Any filled ID box picks the full-level type. Otherwise, a selection in the first
            // combo picks Level_Moeen.
            if (ucLevel.txtIDLevel1.Text!=string.Empty || ucLevel.txtIDLevel2.Text != string.Empty || ucLevel.txtIDLevel3.Text != string.Empty)
                CEnKartHesabFloatType = EnKartHesabFloatType.Level_Moeen_TafLvl1_TafLvl2_TafLvl3;
            else if (ucLevel.cBox_levelAfloat1.SelectedValue != null)
                CEnKartHesabFloatType = EnKartHesabFloatType.Level_Moeen;


            // Outside the rdoAzSanad case both AzTarikh and TaTarikh are passed and the document
            // numbers are not set.
            BrowseKartLevelfloat det = new BrowseKartLevelfloat(ESetrr, CurrentUser, Text, (ListCodeHesab), AzTarikh, TaTarikh, ListIDLevel1, ListIDLevel2, ListIDLevel3);
            OpenForms.Add(det.CurrentFormId, det);
            
            det.Show(this);
            this.UseWaitCursor = false;
         
        }

        private void btnExit_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        void EvaluateForm()
        {
            DefineKey();
        }

        void SetDefaultValue()
        {
            #region Level_selectHesab_an_dateRange_SelectSanad

            // In this mode the panels hidden at Shown get 30 pixels each, and EvaluateForm then
            // registers the keys again.
            if (_EMandehLevelfloat == EnMandehLevelfloat.Level_selectHesab_an_dateRange_SelectSanad)
            {
                pnlAzTarikh.Height = 30;
                pnlTaTarikh.Height = 30;
                pnlMandeh.Height = 30;
            }
            #endregion



            EvaluateForm();

  
        }

        #region Type
        private void fetchType()
        {

        }

        #endregion

        #region key

        void DoExit()
        {
            Close();
        }

        void DoNext()
        {
        }

        void DoPre()
        {
        }

        /// <summary>
        /// F4 runs the same handler as the show button and Escape the same as the exit button. Up
        /// and Down go to DoNext and DoPre.
        /// </summary>
        void DefineKey()
        {
            this.AssignKeyEvent(Keys.F4, new System.EventHandler(this.btnShowKartLevel_Click));
            this.AssignKeyEvent(Keys.Escape, new System.EventHandler(this.btnExit_Click_1));

            this.AssignKeyEvent((Keys.Down), new System.EventHandler((s, ev) => this.DoNext()));
            this.AssignKeyEvent((Keys.Up), new System.EventHandler((s, ev) => this.DoPre()));
        }

        #endregion

        /// <summary>
        /// Each searchLevel flag is true when its part of ucLevel is unset: an empty ID box, no
        /// selected tree node, or no combo value.
        /// </summary>
        public bool searchLevel1ToCol1
        {
            get { return ucLevel.txtIDLevel1.Text == string.Empty; }
        }

        public bool searchLevel1ToCol2
        {
            get { return ucLevel.trvLevel1.SelectedNode == null; }
        }

        public bool searchLevel1ToCol3
        {
            get { return ucLevel.cBox_levelAfloat1.SelectedValue == null; }
        }

        public bool searchLevel2ToCol1
        {
            get { return ucLevel.txtIDLevel2.Text == string.Empty; }
        }

        public bool searchLevel2ToCol2
        {
            get { return ucLevel.trvLevel2.SelectedNode == null; }
        }

        public bool searchLevel2ToCol3
        {
            get { return ucLevel.cBox_levelAfloat2.SelectedValue == null; }
        }

        public bool searchLevel3ToCol1
        {
            get { return ucLevel.txtIDLevel3.Text == string.Empty; }
        }

        public bool searchLevel3ToCol2
        {
            get { return ucLevel.trvLevel3.SelectedNode == null; }
        }

        public bool searchLevel3ToCol3
        {
            get { return ucLevel.cBox_levelAfloat3.SelectedValue == null; }
        }

        /// <summary>
        /// True when the account code box is empty.
        /// </summary>
        public bool withCodeHesab
        {
            get { return txtCodeHesab.Text == string.Empty; }
        }

        /// <summary>
        /// withLevel1 to withLevel3 make the same tests as searchLevel1ToCol3 to
        /// searchLevel3ToCol3.
        /// </summary>
        public bool withLevel1
        {
            get { return ucLevel.cBox_levelAfloat1.SelectedValue == null; }
        }

        public bool withLevel2
        {
            get { return ucLevel.cBox_levelAfloat2.SelectedValue == null; }
        }

        public bool withLevel3
        {
            get { return ucLevel.cBox_levelAfloat3.SelectedValue == null; }
        }

        public int Tafloat_l1
        {
            // Emptiness is tested on Text but the number is parsed from TextOut. An empty box
            // gives 0, and a non-numeric TextOut throws FormatException.
            get { return TxtTAfloat1.Text == string.Empty ? 0 : Convert.ToInt32(TxtTAfloat1.TextOut); }         
        }

        public int Tafloat_l2
        {
            get { return TxtTAfloat2.Text == string.Empty ? 0 : Convert.ToInt32(TxtTAfloat2.TextOut); }
        }

        public int Tafloat_l3
        {
            get { return TxtTAfloat3.Text == string.Empty ? 0 : Convert.ToInt32(TxtTAfloat3.TextOut); }
        }

        void TxtTAfloat1_Leave(object sender, EventArgs e)
        {
        }

        void TxtTAfloat2_Leave(object sender, EventArgs e)
        {
        }

        void TxtTAfloat3_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// CheckedChanged fires for the button being cleared as well as the one being set. The
        /// early return lets only the newly checked button past this point.
        /// </summary>
        void rdo_CheckedChanged(object sender, EventArgs e)
        {
            MyRadioButton tRdo = (MyRadioButton)sender;
            if (tRdo.Checked == false)
                return;
        }

        void setMinMaxValue()
        {
          
        }
    }
}
