/*
 * Dialog that converts one account to another of the levels Kol, Moin and Tafzil under a new code,
 * keeping its title. The level buttons set the code mask, the visible panels and the target
 * buttons offered. When the user leaves the code box or presses Enter, the code is looked up in
 * the account list from clsDBHesab, and the title and the codes and titles of the accounts above
 * it are filled in. The target buttons pick which new-code box OK reads. OK repeats the lookup,
 * parses the new code and passes the old code, new code and title to clsHesab.ConvertHesab,
 * closing only when that returns true.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DataBaseControlers;
using UserControls;
using Utilities;

namespace Elsanex.Menu__Hesabdari.Hesab
{
    /// <summary>
    /// Inherits from Amin8Form; ESetrr and CurrentUser, set in the constructor, come from that base
    /// since this class declares neither.
    /// </summary>
    public class frmConvertHesab : Amin8Form
    {
        private clsDataBase.Selects objSelects;
        /// <summary>
        /// Created on the first lookup in GetCodeHesab through GetclsDBHesab, so it stays null
        /// until the code box is first searched.
        /// </summary>
        private DataBaseControlers.clsDBHesab objDBHesab;
        /// <summary>
        /// Fetched from GetclsUtHesab when the form is built; it supplies every input mask and code
        /// formatting used here.
        /// </summary>
        private Utilities.clsUtHesab objUTHesab = Utilities.clsUtHesab.GetclsUtHesab();
        /// <summary>
        /// Result of the last lookup, or null after a failed one; BtnOK_Click reads its Code_hesab
        /// only after GetCodeHesab returned true, so it is non-null there.
        /// </summary>
        private DataBaseControlers.viewhesab ViewCodeHesab;

        #region Propertyies
        /// <summary>
        /// Setter formats the value through EncodeCodeHesab for the level currently selected, so
        /// SelectHesab must be set first; getter converts the box text with Convert.ToDecimal.
        /// </summary>
        public Decimal CodeHesab
        {
            get { return Convert.ToDecimal(txtCodeHesab.Text); }
            set
            {
                txtCodeHesab.Text = objUTHesab.EncodeCodeHesab(value,
                                                               this.SelectHesab, true);
            }
        }

        public string OnvanHesab
        {
            get { return this.labOnvanHesab.Text; }
            set { this.labOnvanHesab.Text = value; }
        }
        /// <summary>
        /// Same choice as SelectHesab but as EnPresentStateSelectHesab; with neither the Kol nor
        /// the Moin button checked it yields Tafzil.
        /// </summary>
        public EnPresentStateSelectHesab EStateSelectHesab
        {
            get
            {
                return (this.RBtnHesabKol.Checked) ? EnPresentStateSelectHesab.Kol :
                    ((this.RBtnHesabMoin.Checked) ? EnPresentStateSelectHesab.Moin : EnPresentStateSelectHesab.Tafzil);
            }
        }
        /// <summary>
        /// Same mapping for the target buttons; Tafzil also results when no target button is
        /// checked.
        /// </summary>
        public EnPresentStateSelectHesab EStateConvertHesab
        {
            get
            {
                return (this.RBtnConvertToKol.Checked) ? EnPresentStateSelectHesab.Kol :
                    ((this.RBtnConvertToMoin.Checked) ? EnPresentStateSelectHesab.Moin : EnPresentStateSelectHesab.Tafzil);
            }
        }
        /// <summary>
        /// GetCodeHesab writes txtCodeKol directly rather than through this setter, so the lookup
        /// does not pass through EncodeCodeHesab.
        /// </summary>
        public decimal CodeKol
        {
            get {return Convert.ToDecimal(this.txtCodeKol.Text);}
            set
            {
                this.txtCodeKol.Text = this.objUTHesab.EncodeCodeHesab(value, EnTypeHesab.Kol);
            }
        }
        public string OnvanKol
        {
            get { return TxtOnvanKol.Text; }
            set { this.TxtOnvanKol.Text = value; }
        }

        public decimal CodeNewKol
        {
            get { return Convert.ToDecimal(this.txtCodeNewKol.Text); }
            set
            {
                this.txtCodeNewKol.Text = this.objUTHesab.EncodeCodeHesab(value, EnTypeHesab.Kol);
            }
        }
        public string OnvanNewKol
        {
            get { return null; }
            set { }
        }

        public decimal CodeMoin
        {
            get { return Convert.ToDecimal(this.txtCodeMoin.Text); }
            set
            {
                this.txtCodeMoin.Text = this.objUTHesab.EncodeCodeHesab(value, EnTypeHesab.Moin);
            }
        }
        public string OnvanMoin
        {
            get { return this.TxtOnvanMoin.Text; }
            set { this.TxtOnvanMoin.Text = value; }
        }

        public decimal CodeNewMoin
        {
            get { return Convert.ToDecimal(this.txtCodeNewMoin.Text); }
            set
            {
                this.txtCodeNewMoin.Text = this.objUTHesab.EncodeCodeHesab(value, EnTypeHesab.Moin);
            }
        }
        public string OnvanNewMoin
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Despite its name it uses txtCodeTafzil, the box BtnOK_Click reads when the target is
        /// Tafzil.
        /// </summary>
        public decimal CodeNewTafzil
        {
            get { return Convert.ToDecimal(this.txtCodeTafzil.Text); }
            set
            {
                this.txtCodeTafzil.Text = this.objUTHesab.EncodeCodeHesab(value, EnTypeHesab.Tafzil);
            }
        }
        public string OnvanNewTafzil
        {
            get { return TxtOnvanTafzil.Text; }
            set { this.TxtOnvanTafzil.Text = value; }
        }

        /// <summary>
        /// Getter tests Kol, then Moin, otherwise Tafzil; setter checks the matching button, which
        /// raises RBtnHesab_CheckedChanged only if that button was not already checked.
        /// </summary>
        public EnTypeHesab SelectHesab
        {
            get
            {
                return (this.RBtnHesabKol.Checked) ? EnTypeHesab.Kol :
                    ((this.RBtnHesabMoin.Checked) ? EnTypeHesab.Moin : EnTypeHesab.Tafzil);
            }
            set
            {
                if (value == EnTypeHesab.Tafzil)
                    this.RBtnHesabTafzil.Checked = true;
                else if (value == EnTypeHesab.Moin)
                    this.RBtnHesabMoin.Checked = true;
                else
                    this.RBtnHesabKol.Checked = true;
            }
        }
        /// <summary>
        /// Getter yields Tafzil whenever neither the Kol nor the Moin target is checked, including
        /// when no target is checked at all, as after a level handler unchecks RBtnConvertToMoin;
        /// BtnOK_Click then reads txtCodeTafzil.
        /// </summary>
        public EnTypeHesab ConvertType
        {
            get
            {
                return (this.RBtnConvertToKol.Checked) ? EnTypeHesab.Kol :
                    ((this.RBtnConvertToMoin.Checked) ? EnTypeHesab.Moin : EnTypeHesab.Tafzil);
            }
            set
            {
                if (value == EnTypeHesab.Kol)
                    this.RBtnConvertToKol.Checked = true;
                else if (value == EnTypeHesab.Moin)
                    this.RBtnConvertToMoin.Checked =true;
                else 
                    this.RBtnConvertToTafzil.Checked = true;
            }
        }
        #endregion

        #region Constrector
        /// <summary>
        /// Set by RBtnHesab_CheckedChanged to the level just chosen.
        /// </summary>
        EnTypeHesab lastSelectHesab;
        /// <summary>
        /// Target recorded by RBtnConvertTo_CheckedChanged, which reads it on the next change to
        /// clear the mask of a box an earlier target used.
        /// </summary>
        EnTypeHesab lastConvertType;

        /// <summary>
        /// Controls and their handlers exist only after InitializeComponent, so it runs first; the
        /// two arguments then go to the inherited ESetrr and CurrentUser.
        /// </summary>
        public frmConvertHesab(EnSetrr pESetrr, user pCurrentUser)
        {
            InitializeComponent();
            ESetrr = pESetrr;
            this.CurrentUser = pCurrentUser;
        }

        #endregion

        #region Form_Eventes
        /// <summary>
        /// Checking the detail button raises RBtnHesab_CheckedChanged, which applies the detail
        /// mask and layout, so the form opens in that state.
        /// </summary>
        private void frmConvertHesab_Load(object sender, EventArgs e)
        {
            this.RBtnHesabTafzil.Checked = true;
        }

        /// <summary>
        /// Focus is given in Shown rather than Load because a control can take focus only once the
        /// form is visible.
        /// </summary>
        private void frmConvertHesab_Shown(object sender, EventArgs e)
        {
            this.txtCodeHesab.Focus();
        }

        #endregion

        #region Buttons
        /// <summary>
        /// Each branch sets the code mask for its level, shows the panels for the accounts above it
        /// and the target buttons allowed from it, and hides the edit button.
        /// </summary>
        private void RBtnHesab_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked) return; // the button just unchecked: its setter would check it again, endlessly
            string strlenMask = null;
            if (sender == this.RBtnHesabTafzil)
            {
                this.SelectHesab = EnTypeHesab.Tafzil;
                strlenMask = objUTHesab.GetMaskStateCode(EnTypeHesab.Tafzil);
                this.txtCodeHesab.Mask = strlenMask;


                // A detail account shows its Kol and Moin panels; groupBox2 is hidden, so no
                // target can be picked and ConvertType stays whatever target button is still
                // checked, or Tafzil if none.
                this.TLPnlKol.Visible = true;
                this.TLPnlMoin.Visible = true;
                this.TLPnlTafzil.Visible = false;
                RBtnConvertToKol.Visible = false;
                RBtnConvertToMoin.Visible = false;
                this.lastSelectHesab = this.SelectHesab;
                this.btnEdit.Visible = false;
                this.RBtnConvertToKol.Visible = false;
                groupBox2.Visible=false;
            }
            else if (sender == this.RBtnHesabMoin)
            {
                this.SelectHesab = EnTypeHesab.Moin;
                strlenMask = objUTHesab.GetMaskStateCode(EnTypeHesab.Moin);
                this.txtCodeHesab.Mask = strlenMask;


                this.TLPnlKol.Visible = true;
                this.TLPnlMoin.Visible = false;
                this.TLPnlTafzil.Visible = false;
                // From Moin, the Kol and Tafzil targets are offered; unchecking RBtnConvertToMoin
                // raises RBtnConvertTo_CheckedChanged, which stops at its guard.
                RBtnConvertToKol.Visible = true;
                RBtnConvertToMoin.Visible = false;
                this.lastSelectHesab = this.SelectHesab;
                this.btnEdit.Visible = false;
                this.RBtnConvertToKol.Visible = true;
                this.RBtnConvertToMoin.Checked = false;
                groupBox2.Visible = true;
            }
            else if (sender == this.RBtnHesabKol)
            {
                
                this.SelectHesab = EnTypeHesab.Kol;
                strlenMask = objUTHesab.GetMaskStateCode(EnTypeHesab.Kol);
                this.txtCodeHesab.Mask = strlenMask;


                this.TLPnlKol.Visible = false;
                this.TLPnlMoin.Visible = true;
                this.TLPnlTafzil.Visible = false;
                // From Kol, the Moin and Tafzil targets are offered, and Moin is unchecked so that
                // a target is chosen afresh.
                RBtnConvertToKol.Visible = false;
                RBtnConvertToMoin.Visible = true; 
                this.lastSelectHesab = this.SelectHesab;
                this.btnEdit.Visible = false;
                this.RBtnConvertToKol.Visible = false;
                this.RBtnConvertToMoin.Checked = false;
                groupBox2.Visible = true;
            }
            // Runs after every branch, so switching level replaces the typed code with what
            // EncodeCodeHesab gives for -1 at the new level.
            this.txtCodeHesab.Text = objUTHesab.EncodeCodeHesab(new decimal(-1), this.SelectHesab, true);
        }

        /// <summary>
        /// Each branch shows the new-code panel for its target, applies that target's mask to the
        /// box BtnOK_Click will read, and clears the mask of a box an earlier target used.
        /// </summary>
        private void RBtnConvertTo_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked) return; // the button just unchecked: its setter would check it again, endlessly
            if (sender == this.RBtnConvertToTafzil)
            {
                this.TLPnlNewKol.Visible = false;
                this.TLPnlNewMoin.Visible = false;
                this.ConvertType = EnTypeHesab.Tafzil;
                string strlenNewMask = null;
                strlenNewMask = objUTHesab.GetMaskStateCode(EnTypeHesab.Tafzil);
                this.txtCodeTafzil.Mask = strlenNewMask;

                // Clears the mask that a Moin target left on txtCodeNewMoin, or the one on
                // txtCodeNewKol when lastConvertType is Tafzil.
                if (this.lastConvertType == EnTypeHesab.Moin)
                {
                    this.txtCodeNewMoin.Mask = null;
                    this.lastConvertType = EnTypeHesab.Kol;
                }
                else if (this.lastConvertType == EnTypeHesab.Tafzil)
                {
                    this.txtCodeNewKol.Mask = null;
                }
                    
                // Whichever case ran, the target just chosen is recorded.
                this.lastConvertType = this.ConvertType;
            
                
            }
            else if (sender == this.RBtnConvertToMoin)
            {
                this.TLPnlNewKol.Visible = false;
                this.TLPnlNewMoin.Visible = true;
                this.ConvertType = EnTypeHesab.Moin;
                string strlenNewMask = null;
                strlenNewMask = objUTHesab.GetMaskStateCode(EnTypeHesab.Moin);
                this.txtCodeNewMoin.Mask = strlenNewMask;

                // Coming from a Kol target, txtCodeNewKol loses its mask; if the source level is
                // Kol or Moin, the method then returns with lastConvertType left at Tafzil.
                // Example: source Moin, with Kol then Moin picked as target, leaves
                // lastConvertType at Tafzil.
                if (this.lastConvertType == EnTypeHesab.Kol)
                {
                    this.txtCodeNewKol.Mask = null;
                    this.lastConvertType = EnTypeHesab.Tafzil;
                    if (this.SelectHesab == EnTypeHesab.Kol || this.SelectHesab == EnTypeHesab.Moin) return;
                }
                else if (this.lastConvertType == EnTypeHesab.Tafzil)
                {
                    this.lastConvertType = EnTypeHesab.Kol;
                }

                this.lastConvertType = this.ConvertType;

                
            }
            else if (sender == this.RBtnConvertToKol)
            {
                this.TLPnlNewKol.Visible = true;
                this.TLPnlNewMoin.Visible = false;
                this.ConvertType = EnTypeHesab.Kol;
                string strlenNewMask = null;
                strlenNewMask = objUTHesab.GetMaskStateCode(EnTypeHesab.Kol);
                this.txtCodeNewKol.Mask = strlenNewMask;

               
                // A detail source clears the mask of txtCodeNewMoin; the values given to
                // lastConvertType in these branches are replaced by Kol just below.
                if (this.SelectHesab == EnTypeHesab.Moin)
                {
                    this.lastConvertType = EnTypeHesab.Tafzil;
                }
                else if (this.SelectHesab == EnTypeHesab.Tafzil)
                {
                    this.txtCodeNewMoin.Mask = null;
                    this.lastConvertType = EnTypeHesab.Moin;
                }
                this.lastConvertType = this.ConvertType;
              
            }
            // The current level is unchanged, so the code typed for it stays.
        }
        #endregion

        #region TextBox
        /// <summary>
        /// Searches silently when focus leaves a non-blank box; a miss only clears the title.
        /// </summary>
        private void txtCodeHesab_Leave(object sender, EventArgs e)
        {
            if (this.txtCodeHesab.Text.Trim() != "")
                GetCodeHesab(ChekMode.Find);
        }
        /// <summary>
        /// Enter searches and reports a miss with a message.
        /// </summary>
        private void txtCodeHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                GetCodeHesab(ChekMode.Find, true);
        }

        /// <summary>
        /// Finds the typed account and shows its title, and the codes and titles of the accounts it
        /// stands under: its Moin and Kol for a detail account, its Kol for a subsidiary one.
        /// </summary>
        private bool GetCodeHesab(ChekMode mode, bool showMessage = false)
        {
            if (this.objDBHesab == null)
                this.objDBHesab = DataBaseControlers.clsDBHesab.GetclsDBHesab();
            decimal code;
            // The whole account list is fetched on every lookup and searched linearly, both for
            // the account and for each level above it.
            var views = this.objDBHesab.GetListViewHesab();
            // the box shows the code through its mask (99/99/999): its digits are the code
            string digits = new string(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(this.txtCodeHesab.Text, char.IsDigit)));
            // No digits, or digits that do not parse, give null, which is handled like an unknown
            // code.
            this.ViewCodeHesab = decimal.TryParse(digits, out code) ? views.Find(v => v.Code_hesab == code) : null;
            if (this.ViewCodeHesab == null)
            {
                this.OnvanHesab = "";
                if (showMessage)
                    new clsShowMessage(this, "حساب با این کد وجود ندارد.").show();
                return false;
            }
            this.OnvanHesab = this.ViewCodeHesab.onvan;
            // Code_Hesab_kol holds the code of the account directly above. Example: a detail D
            // whose parent is M, with M's parent K, puts M in the Moin box and K in the Kol box.
            // For a Moin account the parent goes straight into the Kol box, and a Kol account
            // fills neither.
            var parent = views.Find(v => v.Code_hesab == this.ViewCodeHesab.Code_Hesab_kol);
            if (parent != null && this.SelectHesab == EnTypeHesab.Tafzil)
            {
                this.txtCodeMoin.Text = parent.Code_hesab.ToString();
                this.OnvanMoin = parent.onvan;
                parent = views.Find(v => v.Code_hesab == parent.Code_Hesab_kol);
            }
            if (parent != null && this.SelectHesab != EnTypeHesab.Kol)
            {
                this.txtCodeKol.Text = parent.Code_hesab.ToString();
                this.OnvanKol = parent.onvan;
            }
            return true;
        }

        private void txtCodeKol_Leave(object sender, EventArgs e)
        {
         
        }
        private void txtCodeKol_KeyDown(object sender, KeyEventArgs e)
        {
     
        }
        private bool GetCodeKol(ChekMode mode, bool showMessage = false)
        {
               return true;
          }
        private void txtCodeMoin_Leave(object sender, EventArgs e)
        {
            
        }
        private void txtCodeMoin_KeyDown(object sender, KeyEventArgs e)
        {

        }
        private bool GetCodeMoin(ChekMode mode, bool showMessage = false)
        {
        return true;
     
        }
        private int GetMaxLenCode(EnTypeHesab ETypeHesab)
        {
            return 0;
        }
        private int GetMinLenCode(EnTypeHesab ETypeHesab)
        {
            return 0;
        }

        private void SetMaxCode()
        {
            
        }
 
        #endregion

        #region Buttons

        private void SelectPreviousControl()
        {
           
        }

        private void SelectNextControl()
        {
            
        }

        /// <summary>
        /// Edit and exit close the form; OK closes it once the account is converted. No DialogResult is set here.
        /// </summary>
        private void DoExit()
        {
            // Close also disposes a form shown with Show; a form shown with ShowDialog is hidden
            // and left for its caller.
            this.Close();
        }

        private void DefineKey()
        {
            
        }

        /// <summary>
        /// Converts the typed account to the chosen level under the new code of that level's box (new general,
        /// new subsidiary or detail code), keeping its title; a code not found or a new code that is empty or
        /// taken is refused and the form stays open.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Repeats the lookup with a message, so a code that was edited or never searched is
            // checked again and ViewCodeHesab is current.
            if (!GetCodeHesab(ChekMode.Find, true))
                return;
            // The box follows ConvertType: Kol reads txtCodeNewKol, Moin reads txtCodeNewMoin, and
            // anything else reads txtCodeTafzil.
            var box = this.ConvertType == EnTypeHesab.Kol ? this.txtCodeNewKol : this.ConvertType == EnTypeHesab.Moin ? this.txtCodeNewMoin : this.txtCodeTafzil;
            long newCode;
            // Only digits count. An empty box, or digits beyond the range of long, fail TryParse,
            // and then || skips ConvertHesab. The old code is cast from decimal to long, and the
            // title passed is the one the lookup put in labOnvanHesab.
            if (!long.TryParse(new string(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(box.Text, char.IsDigit))), out newCode)
                || !new clsHesab().ConvertHesab((long)this.ViewCodeHesab.Code_hesab, newCode, this.OnvanHesab))
            {
                new clsShowMessage(this, "کد جدید خالی است یا حسابی با این کد وجود دارد.").show();
                return;
            }
            // Reached only when ConvertHesab returned true.
            DoExit();
        }

        /// <summary>
        /// Closes the same way as exit; every level handler hides this button.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            DoExit();
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            DoExit();
        }
        #endregion

        #region Dispose and InitializeComponent

        /// <summary>
        /// Releases the designer container only when called from Dispose(), then lets the base form
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls, takes layout and text from the form's resources, and wires the
        /// handlers: the three level buttons share RBtnHesab_CheckedChanged, the three target
        /// buttons share RBtnConvertTo_CheckedChanged, and the code box gets Leave and KeyDown. A
        /// control added to two parents ends under the last one, so txtCodeTafzil and txtCodeMoin
        /// end in TLPnlTafzil.
        /// </summary>
        private void InitializeComponent()
        {
             ComponentResourceManager resources = new ComponentResourceManager(typeof(frmConvertHesab));
            this.RBtnHesabMoin = new UserControls.MyRadioButton();
            this.RBtnHesabKol = new UserControls.MyRadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnOK = new UserControls.UCButton();
            this.btnEdit = new UserControls.UCButton();
            this.btnExit = new UserControls.UCButton();
            this.newAmin8GroupPanel2 = new UserControls.NewUCGroupPanel();
            this.txtCodeTafzil = new Amin8TextBox();
            this.txtCodeMoin = new Amin8TextBox();
            this.TxtOnvanTafzil = new Amin8TextBox();
            this.labOnvanKol = new UserControls.UCLabel();
            this.laCodeKol = new UserControls.UCLabel();
            this.txtCodeKol = new Amin8TextBox();
            this.laCodeTafzil = new UserControls.UCLabel();
            this.laCodeMoin = new UserControls.UCLabel();
            this.laOnvanTafzil = new UserControls.UCLabel();
            this.laOnvanMoin = new UserControls.UCLabel();
            this.labOnvanMoin = new UserControls.UCLabel();
            this.txtCodeHesab = new Amin8TextBox();
            this.labHesab = new UserControls.UCLabel();
            this.labOnvanHesab = new UserControls.UCLabel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.ucTableLayoutPanel3 = new UserControls.UCTableLayoutPanel();
            this.TLPnlTafzil = new UserControls.UCTableLayoutPanel();
            this.TLPnlMoin = new UserControls.UCTableLayoutPanel();
            this.TxtOnvanMoin = new Amin8TextBox();
            this.TLPnlKol = new UserControls.UCTableLayoutPanel();
            this.TxtOnvanKol = new Amin8TextBox();
            this.laOnvanKol = new UserControls.UCLabel();
            this.newUCGroupPanel1 = new UserControls.NewUCGroupPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.RBtnConvertToTafzil = new UserControls.MyRadioButton();
            this.RBtnConvertToMoin = new UserControls.MyRadioButton();
            this.RBtnConvertToKol = new UserControls.MyRadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RBtnHesabTafzil = new UserControls.MyRadioButton();
            this.TLPnlNewMoin = new UserControls.UCTableLayoutPanel();
            this.ucLabel2 = new UserControls.UCLabel();
            this.txtCodeNewMoin = new Amin8TextBox();
            this.TLPnlNewKol = new UserControls.UCTableLayoutPanel();
            this.ucLabel1 = new UserControls.UCLabel();
            this.txtCodeNewKol = new Amin8TextBox();
            this.panel1.SuspendLayout();
            this.newAmin8GroupPanel2.SuspendLayout();
            this.amin8GroupPanel1.SuspendLayout();
            this.ucTableLayoutPanel3.SuspendLayout();
            this.TLPnlTafzil.SuspendLayout();
            this.TLPnlMoin.SuspendLayout();
            this.TLPnlKol.SuspendLayout();
            this.newUCGroupPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.TLPnlNewMoin.SuspendLayout();
            this.TLPnlNewKol.SuspendLayout();
            this.SuspendLayout();
            // 
            // RBtnHesabMoin
            // 
            resources.ApplyResources(this.RBtnHesabMoin, "RBtnHesabMoin");
            this.RBtnHesabMoin.Name = "RBtnHesabMoin";
            this.RBtnHesabMoin.CheckedChanged += new System.EventHandler(this.RBtnHesab_CheckedChanged);
            // 
            // RBtnHesabKol
            // 
            resources.ApplyResources(this.RBtnHesabKol, "RBtnHesabKol");
            this.RBtnHesabKol.Name = "RBtnHesabKol";
            this.RBtnHesabKol.CheckedChanged += new System.EventHandler(this.RBtnHesab_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.BtnOK);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.btnExit);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // BtnOK
            // 
            resources.ApplyResources(this.BtnOK, "BtnOK");
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // newAmin8GroupPanel2
            // 
            this.newAmin8GroupPanel2.AutoScroll = true;
            resources.ApplyResources(this.newAmin8GroupPanel2, "newAmin8GroupPanel2");
            this.newAmin8GroupPanel2.AutoScrollMinSize = new System.Drawing.Size(50, 50);
            this.newAmin8GroupPanel2.AutoScrollMinSizeRelativeToPanelSize = new System.Drawing.Size(-50, -50);
            this.newAmin8GroupPanel2.BackColor = System.Drawing.Color.Transparent;
            this.newAmin8GroupPanel2.BackColor2 = System.Drawing.SystemColors.ControlLight;
            this.newAmin8GroupPanel2.BackColor3 = System.Drawing.SystemColors.Control;
            this.newAmin8GroupPanel2.Controls.Add(this.txtCodeTafzil);
            this.newAmin8GroupPanel2.Controls.Add(this.txtCodeMoin);
            this.newAmin8GroupPanel2.Controls.Add(this.TxtOnvanTafzil);
            this.newAmin8GroupPanel2.Controls.Add(this.labOnvanKol);
            this.newAmin8GroupPanel2.Controls.Add(this.laCodeKol);
            this.newAmin8GroupPanel2.Controls.Add(this.txtCodeKol);
            this.newAmin8GroupPanel2.Controls.Add(this.laCodeTafzil);
            this.newAmin8GroupPanel2.Controls.Add(this.laCodeMoin);
            this.newAmin8GroupPanel2.Controls.Add(this.laOnvanTafzil);
            this.newAmin8GroupPanel2.Controls.Add(this.laOnvanMoin);
            this.newAmin8GroupPanel2.Controls.Add(this.labOnvanMoin);
            this.newAmin8GroupPanel2.Name = "newAmin8GroupPanel2";
            this.newAmin8GroupPanel2.TitleLabel = this.txtCodeTafzil;
            // 
            // txtCodeTafzil
            // 
            resources.ApplyResources(this.txtCodeTafzil, "txtCodeTafzil");
            this.txtCodeTafzil.BackColor = System.Drawing.Color.White;
            this.txtCodeTafzil.Name = "txtCodeTafzil";
            this.txtCodeTafzil.Tag = "nosave";
            // 
            // txtCodeMoin
            // 
            resources.ApplyResources(this.txtCodeMoin, "txtCodeMoin");
            this.txtCodeMoin.BackColor = System.Drawing.Color.White;
            this.txtCodeMoin.Name = "txtCodeMoin";
            this.txtCodeMoin.Tag = "nosave";
            // 
            // TxtOnvanTafzil
            // 
            resources.ApplyResources(this.TxtOnvanTafzil, "TxtOnvanTafzil");
            this.TxtOnvanTafzil.BackColor = System.Drawing.Color.White;
            this.TxtOnvanTafzil.Name = "TxtOnvanTafzil";
            this.TxtOnvanTafzil.ReadOnly = true;
            this.TxtOnvanTafzil.Tag = "nosave";
            // 
            // labOnvanKol
            // 
            resources.ApplyResources(this.labOnvanKol, "labOnvanKol");
            this.labOnvanKol.BackColor = System.Drawing.Color.Transparent;
            this.labOnvanKol.Name = "labOnvanKol";
            // 
            // laCodeKol
            // 
            resources.ApplyResources(this.laCodeKol, "laCodeKol");
            this.laCodeKol.BackColor = System.Drawing.Color.Transparent;
            this.laCodeKol.Name = "laCodeKol";
            // 
            // txtCodeKol
            // 
            resources.ApplyResources(this.txtCodeKol, "txtCodeKol");
            this.txtCodeKol.BackColor = System.Drawing.Color.White;
            this.txtCodeKol.Name = "txtCodeKol";
            this.txtCodeKol.Tag = "nosave";
            // 
            // laCodeTafzil
            // 
            resources.ApplyResources(this.laCodeTafzil, "laCodeTafzil");
            this.laCodeTafzil.BackColor = System.Drawing.Color.Transparent;
            this.laCodeTafzil.Name = "laCodeTafzil";
            // 
            // laCodeMoin
            // 
            resources.ApplyResources(this.laCodeMoin, "laCodeMoin");
            this.laCodeMoin.BackColor = System.Drawing.Color.Transparent;
            this.laCodeMoin.Name = "laCodeMoin";
            // 
            // laOnvanTafzil
            // 
            resources.ApplyResources(this.laOnvanTafzil, "laOnvanTafzil");
            this.laOnvanTafzil.BackColor = System.Drawing.Color.Transparent;
            this.laOnvanTafzil.Name = "laOnvanTafzil";
            // 
            // laOnvanMoin
            // 
            resources.ApplyResources(this.laOnvanMoin, "laOnvanMoin");
            this.laOnvanMoin.BackColor = System.Drawing.Color.Transparent;
            this.laOnvanMoin.Name = "laOnvanMoin";
            // 
            // labOnvanMoin
            // 
            resources.ApplyResources(this.labOnvanMoin, "labOnvanMoin");
            this.labOnvanMoin.BackColor = System.Drawing.Color.Transparent;
            this.labOnvanMoin.Name = "labOnvanMoin";
            // 
            // txtCodeHesab
            // 
            resources.ApplyResources(this.txtCodeHesab, "txtCodeHesab");
            this.txtCodeHesab.BackColor = System.Drawing.Color.White;
            this.txtCodeHesab.Name = "txtCodeHesab";
            this.txtCodeHesab.Leave += new System.EventHandler(this.txtCodeHesab_Leave);
            this.txtCodeHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodeHesab_KeyDown);
            // 
            // labHesab
            // 
            resources.ApplyResources(this.labHesab, "labHesab");
            this.labHesab.BackColor = System.Drawing.Color.Transparent;
            this.labHesab.Name = "labHesab";
            // 
            // labOnvanHesab
            // 
            resources.ApplyResources(this.labOnvanHesab, "labOnvanHesab");
            this.labOnvanHesab.BackColor = System.Drawing.Color.Transparent;
            this.labOnvanHesab.Name = "labOnvanHesab";
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.AutoScroll = true;
            resources.ApplyResources(this.amin8GroupPanel1, "amin8GroupPanel1");
            this.amin8GroupPanel1.AutoScrollMinSize = new System.Drawing.Size(50, 50);
            this.amin8GroupPanel1.AutoScrollMinSizeRelativeToPanelSize = new System.Drawing.Size(-50, -50);
            this.amin8GroupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.amin8GroupPanel1.BackColor2 = System.Drawing.SystemColors.ControlLight;
            this.amin8GroupPanel1.BackColor3 = System.Drawing.SystemColors.Control;
            this.amin8GroupPanel1.Controls.Add(this.ucTableLayoutPanel3);
            this.amin8GroupPanel1.Controls.Add(this.labHesab);
            this.amin8GroupPanel1.Controls.Add(this.labOnvanHesab);
            this.amin8GroupPanel1.Controls.Add(this.txtCodeHesab);
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.TitleLabel = this.txtCodeTafzil;
            // 
            // ucTableLayoutPanel3
            // 
            this.ucTableLayoutPanel3.ColumnCount = 2;
            this.ucTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ucTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ucTableLayoutPanel3.Controls.Add(this.TLPnlTafzil, 0, 0);
            this.ucTableLayoutPanel3.Controls.Add(this.TLPnlMoin, 0, 2);
            this.ucTableLayoutPanel3.Controls.Add(this.TLPnlKol, 0, 0);
            resources.ApplyResources(this.ucTableLayoutPanel3, "ucTableLayoutPanel3");
            this.ucTableLayoutPanel3.Name = "ucTableLayoutPanel3";
            // 
            // TLPnlTafzil
            // 
            this.TLPnlTafzil.ColumnCount = 2;
            this.ucTableLayoutPanel3.SetColumnSpan(this.TLPnlTafzil, 2);
            this.TLPnlTafzil.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPnlTafzil.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPnlTafzil.Controls.Add(this.newAmin8GroupPanel2, 0, 0);
            this.TLPnlTafzil.Controls.Add(this.txtCodeMoin, 0, 1);
            this.TLPnlTafzil.Controls.Add(this.txtCodeTafzil, 0, 1);
            this.TLPnlTafzil.Controls.Add(this.laCodeTafzil, 0, 1);
            this.TLPnlTafzil.Controls.Add(this.laCodeMoin, 0, 1);
            this.TLPnlTafzil.Controls.Add(this.laOnvanTafzil, 0, 1);
            this.TLPnlTafzil.Controls.Add(this.laOnvanMoin, 0, 1);
            this.TLPnlTafzil.Controls.Add(this.labOnvanMoin, 0, 1);
            this.TLPnlTafzil.Controls.Add(this.TxtOnvanTafzil, 0, 1);
            resources.ApplyResources(this.TLPnlTafzil, "TLPnlTafzil");
            this.TLPnlTafzil.Name = "TLPnlTafzil";
            // 
            // TLPnlMoin
            // 
            this.TLPnlMoin.ColumnCount = 2;
            this.TLPnlMoin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPnlMoin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPnlMoin.Controls.Add(this.TxtOnvanMoin, 0, 0);
            resources.ApplyResources(this.TLPnlMoin, "TLPnlMoin");
            this.TLPnlMoin.Name = "TLPnlMoin";
            // 
            // TxtOnvanMoin
            // 
            resources.ApplyResources(this.TxtOnvanMoin, "TxtOnvanMoin");
            this.TxtOnvanMoin.BackColor = System.Drawing.Color.White;
            this.TxtOnvanMoin.Name = "TxtOnvanMoin";
            this.TxtOnvanMoin.ReadOnly = true;
            this.TxtOnvanMoin.Tag = "nosave";
            // 
            // TLPnlKol
            // 
            this.TLPnlKol.ColumnCount = 2;
            this.ucTableLayoutPanel3.SetColumnSpan(this.TLPnlKol, 2);
            this.TLPnlKol.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPnlKol.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPnlKol.Controls.Add(this.TxtOnvanKol, 0, 0);
            this.TLPnlKol.Controls.Add(this.laOnvanKol, 0, 0);
            resources.ApplyResources(this.TLPnlKol, "TLPnlKol");
            this.TLPnlKol.Name = "TLPnlKol";
            // 
            // TxtOnvanKol
            // 
            resources.ApplyResources(this.TxtOnvanKol, "TxtOnvanKol");
            this.TxtOnvanKol.BackColor = System.Drawing.Color.White;
            this.TxtOnvanKol.Name = "TxtOnvanKol";
            this.TxtOnvanKol.ReadOnly = true;
            this.TxtOnvanKol.Tag = "nosave";
            // 
            // laOnvanKol
            // 
            resources.ApplyResources(this.laOnvanKol, "laOnvanKol");
            this.laOnvanKol.BackColor = System.Drawing.Color.Transparent;
            this.laOnvanKol.Name = "laOnvanKol";
            // 
            // newUCGroupPanel1
            // 
            this.newUCGroupPanel1.AutoScroll = true;
            resources.ApplyResources(this.newUCGroupPanel1, "newUCGroupPanel1");
            this.newUCGroupPanel1.AutoScrollMinSize = new System.Drawing.Size(50, 50);
            this.newUCGroupPanel1.AutoScrollMinSizeRelativeToPanelSize = new System.Drawing.Size(-50, -50);
            this.newUCGroupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newUCGroupPanel1.BackColor2 = System.Drawing.SystemColors.ControlLight;
            this.newUCGroupPanel1.BackColor3 = System.Drawing.SystemColors.Control;
            this.newUCGroupPanel1.Controls.Add(this.groupBox2);
            this.newUCGroupPanel1.Controls.Add(this.groupBox1);
            this.newUCGroupPanel1.Controls.Add(this.TLPnlNewMoin);
            this.newUCGroupPanel1.Controls.Add(this.TLPnlNewKol);
            this.newUCGroupPanel1.Name = "newUCGroupPanel1";
            this.newUCGroupPanel1.TitleLabel = null;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.RBtnConvertToTafzil);
            this.groupBox2.Controls.Add(this.RBtnConvertToMoin);
            this.groupBox2.Controls.Add(this.RBtnConvertToKol);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // RBtnConvertToTafzil
            // 
            resources.ApplyResources(this.RBtnConvertToTafzil, "RBtnConvertToTafzil");
            this.RBtnConvertToTafzil.Name = "RBtnConvertToTafzil";
            this.RBtnConvertToTafzil.CheckedChanged += new System.EventHandler(this.RBtnConvertTo_CheckedChanged);
            // 
            // RBtnConvertToMoin
            // 
            resources.ApplyResources(this.RBtnConvertToMoin, "RBtnConvertToMoin");
            this.RBtnConvertToMoin.Name = "RBtnConvertToMoin";
            this.RBtnConvertToMoin.CheckedChanged += new System.EventHandler(this.RBtnConvertTo_CheckedChanged);
            // 
            // RBtnConvertToKol
            // 
            resources.ApplyResources(this.RBtnConvertToKol, "RBtnConvertToKol");
            this.RBtnConvertToKol.Name = "RBtnConvertToKol";
            this.RBtnConvertToKol.CheckedChanged += new System.EventHandler(this.RBtnConvertTo_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RBtnHesabKol);
            this.groupBox1.Controls.Add(this.RBtnHesabMoin);
            this.groupBox1.Controls.Add(this.RBtnHesabTafzil);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // RBtnHesabTafzil
            // 
            resources.ApplyResources(this.RBtnHesabTafzil, "RBtnHesabTafzil");
            this.RBtnHesabTafzil.Name = "RBtnHesabTafzil";
            this.RBtnHesabTafzil.CheckedChanged += new System.EventHandler(this.RBtnHesab_CheckedChanged);
            // 
            // TLPnlNewMoin
            // 
            this.TLPnlNewMoin.ColumnCount = 2;
            this.TLPnlNewMoin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPnlNewMoin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPnlNewMoin.Controls.Add(this.ucLabel2, 0, 0);
            this.TLPnlNewMoin.Controls.Add(this.txtCodeNewMoin, 0, 1);
            resources.ApplyResources(this.TLPnlNewMoin, "TLPnlNewMoin");
            this.TLPnlNewMoin.Name = "TLPnlNewMoin";
            // 
            // ucLabel2
            // 
            resources.ApplyResources(this.ucLabel2, "ucLabel2");
            this.TLPnlNewMoin.SetColumnSpan(this.ucLabel2, 2);
            this.ucLabel2.Name = "ucLabel2";
            // 
            // txtCodeNewMoin
            // 
            resources.ApplyResources(this.txtCodeNewMoin, "txtCodeNewMoin");
            this.txtCodeNewMoin.BackColor = System.Drawing.Color.White;
            this.txtCodeNewMoin.Name = "txtCodeNewMoin";
            this.txtCodeNewMoin.Tag = "nosave";
            // 
            // TLPnlNewKol
            // 
            this.TLPnlNewKol.ColumnCount = 2;
            this.TLPnlNewKol.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPnlNewKol.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPnlNewKol.Controls.Add(this.ucLabel1, 0, 0);
            this.TLPnlNewKol.Controls.Add(this.txtCodeNewKol, 0, 1);
            resources.ApplyResources(this.TLPnlNewKol, "TLPnlNewKol");
            this.TLPnlNewKol.Name = "TLPnlNewKol";
            // 
            // ucLabel1
            // 
            resources.ApplyResources(this.ucLabel1, "ucLabel1");
            this.TLPnlNewKol.SetColumnSpan(this.ucLabel1, 2);
            this.ucLabel1.Name = "ucLabel1";
            // 
            // txtCodeNewKol
            // 
            resources.ApplyResources(this.txtCodeNewKol, "txtCodeNewKol");
            this.txtCodeNewKol.BackColor = System.Drawing.Color.White;
            this.txtCodeNewKol.Name = "txtCodeNewKol";
            this.txtCodeNewKol.Tag = "nosave";
            // 
            // frmConvertHesab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 476);
            this.Controls.Add(this.newUCGroupPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Location = new System.Drawing.Point(35, 43);
            this.Name = "frmConvertHesab";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmConvertHesab_Load);
            this.Shown += new System.EventHandler(this.frmConvertHesab_Shown);
            this.panel1.ResumeLayout(false);
            this.newAmin8GroupPanel2.ResumeLayout(false);
            this.amin8GroupPanel1.ResumeLayout(false);
            this.ucTableLayoutPanel3.ResumeLayout(false);
            this.TLPnlTafzil.ResumeLayout(false);
            this.TLPnlMoin.ResumeLayout(false);
            this.TLPnlKol.ResumeLayout(false);
            this.newUCGroupPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.TLPnlNewMoin.ResumeLayout(false);
            this.TLPnlNewKol.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Holds designer components for Dispose to release; it stays null when the designer adds
        /// none.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel2;
        private Amin8TextBox txtCodeTafzil;
        private Amin8TextBox txtCodeMoin;
        private Amin8TextBox TxtOnvanTafzil;
        private UserControls.UCLabel labOnvanKol;
        private UserControls.UCLabel laCodeKol;
        private Amin8TextBox txtCodeKol;
        private UserControls.UCLabel laCodeTafzil;
        private UserControls.UCLabel laCodeMoin;
        private UserControls.UCLabel laOnvanTafzil;
        private UserControls.UCLabel laOnvanMoin;
        private UserControls.UCLabel labOnvanMoin;
        private Amin8TextBox txtCodeHesab;
        private UserControls.UCLabel labHesab;
        private UserControls.UCLabel labOnvanHesab;
        private System.Windows.Forms.Panel panel1;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton BtnOK;
        private UserControls.UCButton btnEdit;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private UserControls.MyRadioButton RBtnHesabTafzil;
        private UserControls.MyRadioButton RBtnHesabMoin;
        private UserControls.MyRadioButton RBtnHesabKol;
        private System.Windows.Forms.GroupBox groupBox2;
        private UserControls.MyRadioButton RBtnConvertToTafzil;
        private UserControls.MyRadioButton RBtnConvertToMoin;
        private UserControls.MyRadioButton RBtnConvertToKol;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel3;
        private UserControls.UCTableLayoutPanel TLPnlKol;
        private Amin8TextBox TxtOnvanKol;
        private UserControls.UCLabel laOnvanKol;
        private UserControls.UCTableLayoutPanel TLPnlTafzil;
        private UserControls.UCTableLayoutPanel TLPnlMoin;
        private UserControls.UCTableLayoutPanel TLPnlNewKol;
        private UserControls.UCLabel ucLabel1;
        private Amin8TextBox txtCodeNewKol;
        private UserControls.UCTableLayoutPanel TLPnlNewMoin;
        private UserControls.UCLabel ucLabel2;
        private Amin8TextBox txtCodeNewMoin;
        private Amin8TextBox TxtOnvanMoin;
        #endregion
    }
}
