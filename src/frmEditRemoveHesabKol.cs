/*
 * Adds, edits or removes one Kol account record (clsKol) and its options. The constructor sets
 * captions and shows or hides the unified-account code, level-afloat, credit ceiling and MahHesab
 * controls according to CurrentSetting. Load binds the ceiling, level and MahHesab combos and
 * attaches the level handlers. The save path, btnSabt_Click, runs a chain of checks that focuses
 * the first field that fails; when every check passes, it calls doNew or doEdit by eEditRemove.
 * Both of these build a clsKol from the controls, write it through clsDBHesab.objManager and call
 * Commit. DoExit records the selected list item in edtRemoveKol before closing, and btnHazf_Click
 * passes that value to RemoveHesabAccount.
 */
using DataBaseControlers;
using Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UserControls;

namespace Elsanex
{
    public partial class frmEditRemoveHesabKol : Elsanex.Amin8Form
    {
       
        private System.ComponentModel.IContainer components = null;
       
        private NewUCGroupPanel groupBox1;
        private Amin8TextBox atxtNameKol;
        private Amin8TextBox mtxtCodeKol;
        private UCLabel laCodeHesab;
        private UCLabel laCodeKala;
        private NewUCGroupPanel gb2;
        private UCLabel labER_NameKol;
        private Amin8TextBox mtxtER_CodeKol;
        private UCButton btnHazf;
        private UCButton btnRad;
        private UCButton btnSabt;
        private UCButton btnEslah;
        private UCLabel label1;
        private UCLabel labOnvanThrongHesab;
        private Amin8TextBox txtCodeThrongHesab;
        private UCLabel amin8Label1;
        private MyComboBox comMahHesab;
        private UCLabel amin8Label4;
        private NewUCGroupPanel GPanelLevelAfloat;
        private UCTableLayoutPanel tLPanelLevelAfloat;
        private MyComboBox CmBoxLevel3;
        private MyComboBox CmBoxLevel2;
        private MyComboBox CmBoxLevel1;
        private UCLabel labOnvanLevel3;
        private UCLabel labOnvanLevel2;
        private UCLabel labOnvanLevel1;
        private UCLabel labLevel1;
        private UCLabel labLevel2;
        private UCLabel labLevel3;
        private MyCheckBox ChBoxLevelAfloat;
        private MyCheckBox ChBoxMahHesab;
        private UCButton btnIDLevel1;
        private UCButton btnIDLevel2;
        private UCButton btnIDLevel3;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel pnlSaghfEtbar;
        private Amin8TextBox mtxtSaghfEtbar;
        private UCLabel laSaghfAtbar;
        private MyComboBox CmBoxSaghfEtbar;
        private UCLabel amin8Label2;

        /// <summary>
        /// Replaced on each btnIDLevelN click. The fetchCmBoxLevelN methods read from whichever
        /// instance was created last, so each fetch must follow the construction made by its own
        /// button.
        /// </summary>
        private clsLevelAfloat objLevelAfloat = null;
        private clsDBHesab objDBHesab;

        /// <summary>
        /// Each list starts with a placeholder entry with Id -1, captioned with that level's title,
        /// followed by the loaded items. Index 0 therefore means no choice, and doNew and doEdit
        /// store -1 for it.
        /// </summary>
        private List<ViewLevelAfloatHesabTitle> ListViewLevelAfloatHesabTitleL1 = null;
        private List<ViewLevelAfloatHesabTitle> ListViewLevelAfloatHesabTitleL2 = null;
        private List<ViewLevelAfloatHesabTitle> ListViewLevelAfloatHesabTitleL3 = null;

        /// <summary>
        /// Set on Load from get_lastkey() + 1. DefineKey overwrites it from the last stored
        /// object's Id + 1, or 1 when none exists.
        /// </summary>
        private int lastKey;
        /// <summary>
        /// Row order must match comMahHesab's item order. doNew and doEdit index Rows by the
        /// combo's SelectedIndex, and the combo is bound to this table's DefaultView.
        /// </summary>
        private DataTable dtMahHesab = null;

        #region Set Caption Level
        private bool showLevel1 = false;
        /// <summary>
        /// An empty title marks a level as unused. The level checks in btnSabt_Click and the
        /// cascade in CmBoxLevel_SelectedIndexChanged skip or disable that level.
        /// </summary>
        private string OnvanLevel1 = "";
        private bool showLevel2 = false;
        private string OnvanLevel2 = "";
        private bool showLevel3 = false;
        private string OnvanLevel3 = "";
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private EnSelModeLevel selectAllLevel1 { get; set; }
        private EnSelModeLevel selectAllLevel2 { get; set; }
        private EnSelModeLevel selectAllLevel3 { get; set; }

        /// <summary>
        /// Chooses where the ceiling value is stored: Mojoodi writes Saghf_EtbarMojoodi, and any
        /// other value writes Saghf_Etbar. Only Etebar triggers the check that the ceiling is above
        /// zero.
        /// </summary>
        private EnEtebarType _ETypeEtbar = EnEtebarType.Etebar;
        public EnEtebarType ETypeEtbar
        {
            get
            {
                return _ETypeEtbar;
            }
            set
            {
                _ETypeEtbar = value;
            }
        }
        public frmEditRemoveHesabKol(EnSetrr pESetrr, user pCurrentUsers)
            : base(pESetrr, pCurrentUsers)
        {


            InitializeComponent();
            this.Text = "حسابهای کل";

            // The caption is rebuilt with the linked account's Onvan appended once
            // mtxtER_CodeKol_Leave resolves a code.
            this.labER_NameKol.Text = Get_MohitName("K", 0).ToString() + "متحد با ";
            this.laSaghfAtbar.Text = Get_MohitName("SE", 0).ToString() + ":";
            objDBHesab = new clsDBHesab();

            // With AcceptsTab off, Tab leaves the box and raises mtxtER_CodeKol_Leave, which
            // formats the code.
            this.mtxtER_CodeKol.AcceptsTab = false;

            this.ControlBoxPannel = pnlAminControl;
            // KeyPreview lets the form's KeyDown see F12 whichever control has focus.
            this.KeyPreview = true;


            this.txtCodeThrongHesab.TextType = Amin8TextBox.txType.Justint;

            //stiDes.Show--kola va throng
            this.mtxtER_CodeKol.Visible = this.CurrentSetting.StiDes.Show;
            this.labER_NameKol.Visible = this.CurrentSetting.StiDes.Show;


            //set Mohit Level A Afloat
            #region set Mohit
            if (CurrentSetting.LevelAfloat.Show)
            {
                // These settings apply only when LevelAfloat.Show is set; otherwise the panel
                // keeps its designer visibility.
                this.GPanelLevelAfloat.Visible = CurrentSetting.LevelAfloat.ShowLevel;
                this.GPanelLevelAfloat.Text = Get_MohitName("SM", 0);


                if (CurrentSetting.LevelAfloat.ChooserMohitLevelAfloat)
                    this.ChBoxLevelAfloat.Show();
                else
                    this.ChBoxLevelAfloat.Hide();
            }
            #endregion

            //4tebar
            pnlSaghfEtbar.Visible = CurrentSetting.Etebar.Show;

            // For a monthly period, the caption pairs the Mali name with the Persian title of the
            // setting's date. Otherwise the caption follows CurrentSetting.MaliAndAmar.
            if (CurrentSetting.Etebar.Show && CurrentSetting.Etebar.Period == EnEtebarPeriod.EnMah)
                pnlSaghfEtbar.Text = Get_MohitName("SE", (int)EnMaliAndAmar.Mali) + " " +
                    ClPeryod.Get_PersianTitle_From_Date(CurrentSetting.Etebar.Date.Date);
            else
                pnlSaghfEtbar.Text = Get_MohitName("SE", (int)CurrentSetting.MaliAndAmar);


            //Mah Hesab
            ChBoxMahHesab.Location = new System.Drawing.Point(506, 5);
            comMahHesab.Location = new Point(280, 2);
            // The group is 70 high when the MahHesab checkbox row is shown and 45 when it is
            // hidden, in both branches below.
            this.temGroupBox1.Height = 70;
            comMahHesab.Visible = CurrentSetting.MohitMaliAmar.ShowHesabKol;
            lblMah_Hesab.Visible = CurrentSetting.MohitMaliAmar.ShowHesabKol;

            if (CurrentSetting.MohitMaliAmar.ShowHesabKol)
            {
                if (CurrentSetting.MohitMaliAmar.ChooserMohitHesabKol)
                    ChBoxMahHesab.Show();
                else { this.temGroupBox1.Height = 45; ChBoxMahHesab.Hide(); }
            }
            else
            { temGroupBox1.Height = 45; ChBoxMahHesab.Hide(); }


            this.KeyDown += new KeyEventHandler(frmEditRemoveHesabKol_KeyDown);
        }


        private void frmEditRemoveHesabKol_Load(object sender, EventArgs e)
        {
            // The ceiling combo is bound first, so the index checks against EnMaliAndAmar in the
            // save path see a filled list.
            FetchSaghfEtbar();

            #region selecterLevelAfloat
            // All three combos share one handler, so a change at any level re-evaluates levels 2
            // and 3.
            this.CmBoxLevel1.SelectedIndexChanged += new EventHandler(this.CmBoxLevel_SelectedIndexChanged);
            this.CmBoxLevel2.SelectedIndexChanged += new EventHandler(this.CmBoxLevel_SelectedIndexChanged);
            this.CmBoxLevel3.SelectedIndexChanged += new EventHandler(this.CmBoxLevel_SelectedIndexChanged);

            this.CmBoxLevel1.Leave += new EventHandler(this.CmBoxLevel1_Leave);
            this.CmBoxLevel2.Leave += new EventHandler(this.CmBoxLevel2_Leave);
            this.CmBoxLevel3.Leave += new EventHandler(this.CmBoxLevel3_Leave);
            #endregion

            this.fecthMahHesab();


            // Detaches the shared Enter handling from this box only. Removing a delegate that is
            // not attached does nothing.
            this.txtCodeThrongHesab.Enter -= new System.EventHandler(this.CommonControl_Enter);

            lastKey = clsDBHesab.objManager.get_lastkey() + 1;

            this.label1.Text = "مانده بروز شده در دفتر روزنامه تا تاریخ: " + ClPeryod.GetCurrentYearNum_Str;
        }

        private void frmEditRemoveHesabKol_Shown(object sender, EventArgs e)
        {
        }

        private void frmEditRemoveHesabKol_KeyDown(object sender, KeyEventArgs e)
        {
            // Runs the full save path and then sends Tab to move focus on. If the save succeeds,
            // the form has already closed.
            if (e.KeyData == Keys.F12)
            {
                this.btnSabt_Click(null, null);
                SendKeys.Send("{TAB}");
            }

        }

        /// <summary>
        /// Steps backward from the current index and selects the first earlier item whose Value
        /// passes IsAuthKol. From index 3, if item 2 fails and item 1 passes, item 1 is chosen.
        /// Once the step goes below 0, the last item is selected without being checked.
        /// </summary>
        private void DoPre()
        {
            int i = 0;
            int intcuridx = this.lblHesabKol.SelectedObject;
            while (true)
            {
                i += 1;
                if (intcuridx - i < 0)
                {
                    this.lblHesabKol.SelectedIndex = this.lblHesabKol.Items.Count - 1;
                    break;
                }
                if (CloseStaticData.IsAuthKol(lblHesabKol.Item(intcuridx - i).Value) == true)
                {
                    lblHesabKol.SelectedIndex = intcuridx - i;
                    break;
                }
            }
        }

        /// <summary>
        /// Mirror of DoPre. Past the last item, it wraps to index 0 without checking that item.
        /// </summary>
        private void DoNext()
        {
            int i = 0;
            int intcuridx = this.lblHesabKol.SelectedObject;

            while (true)
            {
                i += 1;
                if (intcuridx + i >= this.lblHesabKol.Items.Count)
                {
                    this.lblHesabKol.SelectedIndex = 0;
                    break;
                }


                if (CloseStaticData.IsAuthKol(lblHesabKol.Item(intcuridx + i).Value) == true)
                {
                    this.lblHesabKol.SelectedIndex = intcuridx + i;
                    break;
                }
            }
        }

        private void DoEscape()
        {
            this.DoExit();
        }

        private void txtCodeThrongHesab_Leave(object sender, EventArgs e)
        {
            // Zero resets the box. Convert.ToInt64 throws FormatException on non-numeric text.
            if (this.txtCodeThrongHesab.TextOut != "" && Convert.ToInt64(this.txtCodeThrongHesab.TextOut) == 0)//peygrd_1402/08/20
            { this.ResetControl(this.txtCodeThrongHesab); }
        }

        private void atxtNameKol_Leave(object sender, EventArgs e)
        {
            if (this.atxtNameKol.TextOut.Trim().Length > 0)
            {
                // A code of at most two characters that fails IsAuthKol sends focus back to the
                // code box. A longer, already formatted code such as "12,10" always moves on to
                // the ceiling combo.
                if (this.mtxtER_CodeKol.TextOut.Length <= 2 && CloseStaticData.IsAuthKol(this.mtxtER_CodeKol.TextOut.Trim()) == false)
                {
                    this.mtxtER_CodeKol.Focus();
                }
                else
                {
                    CmBoxSaghfEtbar.Focus();
                }
            }

        }

        private void mtxtER_CodeKol_Leave(object sender, EventArgs e)
        {
            //peygrd_1402/08/20 حذف و نغییر صفر به ابتدای کد
            if (this.mtxtER_CodeKol.TextOut.Trim() != "" && this.mtxtER_CodeKol.TextOut.Trim().IndexOf(",") < 0)
            {
                if (Convert.ToInt64(this.mtxtER_CodeKol.TextOut) == 0)
                { this.ResetControl(this.mtxtER_CodeKol); }
                else
                {
                    clsKol objTmp = clsDBHesab.objManager.get_objByCode(this.mtxtER_CodeKol.TextOut);
                    labER_NameKol.Text = Get_MohitName("K", 0).ToString() + "متحد با " + objTmp.Onvan.Trim();

                    // The suffix defaults to 10 and is taken from the visible, non-empty
                    // txtCodeThrongHesab otherwise. For code "12", a hidden box gives "12,10" and
                    // a value of 25 gives "12,25".
                    decimal deciTaf = 10;
                    if (txtCodeThrongHesab.Visible && txtCodeThrongHesab.TextOut.Trim() != "")
                        deciTaf = Convert.ToDecimal(txtCodeThrongHesab.TextOut.Trim());

                    this.mtxtER_CodeKol.TextOut = objTmp.Code.Trim() + "," + deciTaf.ToString();
                }
            }
        }

        private void mtxtCodeKol_Leave(object sender, EventArgs e)
        {
        }

        private void CmBoxSaghfEtbar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing the Mali entry disables the ceiling panel; any other entry enables it.
            if (CmBoxSaghfEtbar.SelectedIndex == ((int)EnMaliAndAmar.Mali))
            {
                this.pnlSaghfEtbar.Enabled = false;
            }
            else
            {
                this.pnlSaghfEtbar.Enabled = true;
            }
        }

        private void CmBoxLevel1_Leave(object sender, EventArgs e)
        {
            // A negative value is the -1 placeholder, and selecting index 0 puts the combo back on
            // that placeholder explicitly.
            if (Convert.ToInt32(this.CmBoxLevel1.SelectedValue) < 0)
            {
                CmBoxLevel1.SelectedIndex = 0;
            }
        }

        private void CmBoxLevel2_Leave(object sender, EventArgs e)
        {
            if (Convert.ToInt32(this.CmBoxLevel2.SelectedValue) < 0)
            {
                CmBoxLevel2.SelectedIndex = 0;
            }
        }

        private void CmBoxLevel3_Leave(object sender, EventArgs e)
        {
            if (Convert.ToInt32(this.CmBoxLevel3.SelectedValue) < 0)
            {
                CmBoxLevel3.SelectedIndex = 0;
            }
        }

        private void CmBoxLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Level 2 is enabled only when level 1 holds a real id above 0 and level 2 has a
            // title. Otherwise level 2 is disabled and reset to index 0. That reset raises this
            // handler again, and the level 3 test below then sees the cleared level 2, so clearing
            // level 1 clears both lower levels.
            if (Convert.ToInt32(this.CmBoxLevel1.SelectedValue) > 0 && OnvanLevel2.Trim() != "")
            {
                this.CmBoxLevel2.Enabled = true;
            }
            else
            {
                this.CmBoxLevel2.Enabled = false;
                if (this.CmBoxLevel2.Items.Count > 0)
                    this.CmBoxLevel2.SelectedIndex = 0;
            }

            if (Convert.ToInt32(this.CmBoxLevel2.SelectedValue) > 0 && OnvanLevel3.Trim() != "")
            {
                this.CmBoxLevel3.Enabled = true;
            }
            else
            {
                this.CmBoxLevel3.Enabled = false;
                if (this.CmBoxLevel3.Items.Count > 0)
                    this.CmBoxLevel3.SelectedIndex = 0;
            }
        }

        private void btnIDLevel1_Click(object sender, EventArgs e)
        {
            // The combo is refilled only when LoadSangNums succeeds for the current user. IdLevel
            // is selected after the refill, so the value exists in the new list.
            objLevelAfloat = new clsLevelAfloat((int)EnLevelAfloat.E_LevelAfloat1);
            if (objLevelAfloat.LoadSangNums(currentUser.Id))
            {
                this.fetchCmBoxLevel1();
                this.CmBoxLevel1.SelectedValue = objLevelAfloat.IdLevel;
            }
        }

        private void btnIDLevel2_Click(object sender, EventArgs e)
        {
            objLevelAfloat = new clsLevelAfloat((int)EnLevelAfloat.E_LevelAfloat2);
            if (objLevelAfloat.LoadSangNums(currentUser.Id))
            {
                this.fetchCmBoxLevel2();
                this.CmBoxLevel2.SelectedValue = objLevelAfloat.IdLevel;
            }
        }

        private void btnIDLevel3_Click(object sender, EventArgs e)
        {
            objLevelAfloat = new clsLevelAfloat((int)EnLevelAfloat.E_LevelAfloat3);
            if (objLevelAfloat.LoadSangNums(currentUser.Id))
            {
                this.fetchCmBoxLevel3();
                this.CmBoxLevel3.SelectedValue = objLevelAfloat.IdLevel;
            }
        }

        #region btnHazf,Sabt,Eslah,Rad

        private void btnHazf_Click(object sender, EventArgs e)
        {

            if (CheckDoRemoveItem())
            {
                // The return codes are handled as 0 for removed, which closes with OK, 1 for focus
                // the name, 2 for focus the code and 3 for focus txtCodeThrongHesab. Any other
                // value leaves the form as it is.
                int intRID = CloseStaticData.RemoveHesabAccount(edtRemoveKol);
                if (intRID == 0)
                {
                    this.DialogResult = DialogResult.OK;
                    this.DoExit();
                }
                else if (intRID == 1)
                    this.atxtNameKol.Focus();
                else if (intRID == 2)
                    this.mtxtCodeKol.Focus();
                else if (intRID == 3)
                {
                    txtCodeThrongHesab.Focus();
                    return;
                }

            }
        }
        private void btnSabt_Click(object sender, EventArgs e)
        {
            // This only moves focus; the chain below still runs.
            if (CloseStaticData.ExistCodOnvanKolHesab)
            {
                this.atxtNameKol.Focus();
            }
            if (this.atxtNameKol.TextOut.Trim().Length == 0)
            {
                this.atxtNameKol.Focus();
            }
            else if (this.mtxtER_CodeKol.TextOut.Trim().Length > 0 && this.mtxtER_CodeKol.TextOut.Trim().Length <= 2)
            {
                if (!CloseStaticData.IsAuthKol(this.mtxtER_CodeKol.TextOut.Trim()))
                {
                    this.mtxtER_CodeKol.Focus();
                }
                else
                {
                    CmBoxSaghfEtbar.Focus();
                }

            }
            else if (this.mtxtER_CodeKol.Visible && this.mtxtER_CodeKol.TextOut.Trim().Length == 0)
            {

                this.mtxtER_CodeKol.Focus();
            }
            else if (this.mtxtCodeKol.TextOut.Trim().Length == 0)
            {
                // Reached only with an empty code, so focus moves unless NumberCodeKol is 0.
                if (this.mtxtCodeKol.TextOut.Trim().Length != this.CurrentSetting.NumberCodeKol)
                {
                    this.mtxtCodeKol.Focus();
                }
            }

            #region empty CmBox
            else if (this.CmBoxSaghfEtbar.SelectedIndex == -1)
            {
                this.CmBoxSaghfEtbar.Focus();
            }

            else if (this.CmBoxLevel1.SelectedIndex < 0 && OnvanLevel1 != "")
            {
                this.CmBoxLevel1.Focus();
            }
            else if (this.CmBoxLevel1.SelectedIndex == 0 && OnvanLevel1 != "")
            {
                this.CmBoxLevel1.Focus();
            }
            else if (this.CmBoxLevel2.SelectedIndex < 0 && OnvanLevel2 != "")
            {
                this.CmBoxLevel2.Focus();
            }
            else if (this.CmBoxLevel2.SelectedIndex == 0 && OnvanLevel2 != "")
            {
                this.CmBoxLevel2.Focus();
            }
            else if (this.CmBoxLevel3.SelectedIndex < 0 && OnvanLevel3 != "")
            {
                this.CmBoxLevel3.Focus();
            }
            else if (this.CmBoxLevel3.SelectedIndex == 0 && OnvanLevel3 != "")
            {
                this.CmBoxLevel3.Focus();
            }
            #endregion

            else if (CurrentSetting.Etebar.Show && Convert.ToInt64(this.mtxtSaghfEtbar.Text) <= 0 && this.ETypeEtbar == EnEtebarType.Etebar)
            {
                if (this.CmBoxSaghfEtbar.SelectedIndex == 2 && pnlSaghfEtbar.Visible == true)
                {

                    this.mtxtSaghfEtbar.Focus();
                }
            }
            else
            {
                // Any path that reaches this switch ends with DialogResult OK and DoExit.
                switch (this.eEditRemove)
                {
                    case EnEditRemove.E_NEW: doNew();
                        break;
                    case EnEditRemove.E_EDIT: doEdit();
                        break;
                    default: MessageBox.Show("حالت افزودن یا ویرایش حساب کل مشخص نیست");
                        break;
                }
                this.DialogResult = DialogResult.OK;
                this.DoExit();


            }
        }
        void doEdit()
        {
            // The record is looked up through the Tag of the item at SelectedObject. Its Id is
            // then copied from the item at SelectedIndex, so both must point at the same row.
            clsKol objKol = clsDBHesab.objManager.get_objByID(((clsKol)lblHesabKol.Items[lblHesabKol.SelectedObject].Tag).Id);

            if (objKol.Id != -1)
            {
                objKol.Id = ((clsKol)this.lblHesabKol.Items[this.lblHesabKol.SelectedIndex].Tag).Id;
                objKol.Onvan = this.atxtNameKol.TextOut.Trim();
                objKol.Code = this.mtxtCodeKol.TextOut.Trim();
                objKol.TypeClass = 1;//peygrd_1403/02/29

                if (this.mtxtER_CodeKol.TextOut.Trim() == "")
                {
                    objKol.OwnerKol = 0;
                    objKol.OwnerN = 0;
                }
                else
                {
                    //peygrd_1402/08/17
                    int intHes = ((clsKol)(clsDBHesab.objManager.get_objByCode(this.mtxtER_CodeKol.TextOut).Clone())).Id;
                    objKol.OwnerKol = intHes;
                    clsN objN1 = new clsN(0, objKol.Onvan, objKol.Code, 1, 1, 0, 0);
                    objN1.MapId = intHes;
                    objKol.OwnerN = clsDBHesab.objManager.add(objN1);
                }

                bool isMali = (this.CmBoxSaghfEtbar.SelectedIndex == (int)EnMaliAndAmar.Mali ? true : false);

                objKol.Mali = isMali ? true : false;

                // Index 0 is the placeholder and negative means no selection; both are stored as
                // -1.
                if (this.CmBoxLevel1.SelectedIndex <= 0)
                    objKol.LevelAfloatID1 = -1;
                else
                    objKol.LevelAfloatID1 = (int)this.CmBoxLevel1.SelectedValue;

                if (this.CmBoxLevel2.SelectedIndex <= 0)
                    objKol.LevelAfloatID2 = -1;
                else
                    objKol.LevelAfloatID2 = (int)this.CmBoxLevel2.SelectedValue;

                if (this.CmBoxLevel3.SelectedIndex <= 0)
                    objKol.LevelAfloatID3 = -1;
                else
                    objKol.LevelAfloatID3 = (int)this.CmBoxLevel3.SelectedValue;

                if (this.ETypeEtbar == EnEtebarType.Mojoodi)
                    objKol.Saghf_EtbarMojoodi = Convert.ToInt64(mtxtSaghfEtbar.Text.Trim());
                else
                    objKol.Saghf_Etbar = Convert.ToInt64(mtxtSaghfEtbar.Text.Trim());

                // With no selection, the first row of dtMahHesab is used.
                if (this.comMahHesab.SelectedItem == null)
                    objKol.MahHesab = Convert.ToString(this.dtMahHesab.Rows[0][0]).Trim();
                else
                    objKol.MahHesab = Convert.ToString(this.dtMahHesab.Rows[this.comMahHesab.SelectedIndex][0]).Trim();

                // The save is keyed by the record's Id. If the Id is not above 0, the record is
                // added instead of updated.
                if (objKol.Id > 0)
                    clsDBHesab.objManager.update(objKol);
                else
                    clsDBHesab.objManager.add(objKol);
            }
            // Commit runs even when the looked-up record has Id -1 and nothing was queued.
            clsDBHesab.objManager.Commit();
        }
        void doNew()
        {
            // DefineKey writes the generated key into mtxtCodeKol before it is read below, so the
            // code stored is lastKey and not what the user typed.
            DefineKey();
            {
                clsKol objKol = new clsKol();
                // Id -1 marks a record that has not been stored yet.
                objKol.Id = -1;
                objKol.Onvan = this.atxtNameKol.TextOut.Trim();
                objKol.Code = this.mtxtCodeKol.TextOut.Trim();

                if (this.mtxtER_CodeKol.TextOut.Trim() == "")
                {
                    objKol.OwnerKol = 0;
                    objKol.OwnerN = 0;
                }
                else
                {
                    //peygrd_1402/08/17
                    objKol.OwnerKol = ((clsKol)(clsDBHesab.objManager.get_objByCode(this.mtxtER_CodeKol.TextOut).Clone())).Id;
                    clsN objN1 = new clsN(0, objKol.Onvan, objKol.Code, 1, 1, 0, 0);
                    objN1.MapId = objKol.OwnerKol;
                    // The same owner handling as doEdit: a new clsN is mapped to the linked
                    // account's Id.
                    objKol.OwnerN = clsDBHesab.objManager.add(objN1);
                }

                bool isMali = (this.CmBoxSaghfEtbar.SelectedIndex == (int)EnMaliAndAmar.Mali ? true : false);

                objKol.Mali = isMali ? true : false;
                objKol.TypeClass = 1;//peygrd_1403/02/29

                /*
                 * level afloat
                 */
                if (this.CmBoxLevel1.SelectedIndex <= 0)
                    objKol.LevelAfloatID1 = -1;
                else
                    objKol.LevelAfloatID1 = (int)this.CmBoxLevel1.SelectedValue;

                if (this.CmBoxLevel2.SelectedIndex <= 0)
                    objKol.LevelAfloatID2 = -1;
                else
                    objKol.LevelAfloatID2 = (int)this.CmBoxLevel2.SelectedValue;

                if (this.CmBoxLevel3.SelectedIndex <= 0)
                    objKol.LevelAfloatID3 = -1;
                else
                    objKol.LevelAfloatID3 = (int)this.CmBoxLevel3.SelectedValue;

                if (this.ETypeEtbar == EnEtebarType.Mojoodi)
                    objKol.Saghf_EtbarMojoodi = Convert.ToInt64(mtxtSaghfEtbar.Text.Trim());
                else
                    objKol.Saghf_Etbar = Convert.ToInt64(mtxtSaghfEtbar.Text.Trim());

                if (this.comMahHesab.SelectedItem == null)
                    objKol.MahHesab = Convert.ToString(this.dtMahHesab.Rows[0][0]).Trim();
                else
                    objKol.MahHesab = Convert.ToString(this.dtMahHesab.Rows[this.comMahHesab.SelectedIndex][0]).Trim();

                clsDBHesab.objManager.add(objKol);
            }
            clsDBHesab.objManager.Commit();
        }
        private void btnEslah_Click(object sender, EventArgs e)
        {
            // Switches to edit mode and then runs the same checks and save as the save button.
            this.eEditRemove = EnEditRemove.E_EDIT;
            this.btnSabt_Click(null, null);
        }
        private void btnRad_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.DoExit();
        }

        #endregion

        private void FetchSaghfEtbar()
        {
            // The ceiling combo's indexes are compared with EnMaliAndAmar values, so the list
            // order from Get_ListMohitMaliAmar must match that enum.
            CmBoxSaghfEtbar.DataSource = CloseStaticData.Get_ListMohitMaliAmar();
            CmBoxSaghfEtbar.DisplayMember = "Name";
            CmBoxSaghfEtbar.ValueMember = "Id";
        }

        private void fetchCmBoxLevel1()
        {
            // The list is rebuilt on every call, with the -1 placeholder first. The combo is
            // rebound and moved to index 1, the first real entry, only when LoadData returns
            // items; otherwise it keeps its previous source.
            ListViewLevelAfloatHesabTitleL1 = new List<ViewLevelAfloatHesabTitle>();

            ViewLevelAfloatHesabTitle level1 = new ViewLevelAfloatHesabTitle();
            level1.Id = -1;
            level1.Value = OnvanLevel1;
            ListViewLevelAfloatHesabTitleL1.Add(level1);

            List<ViewLevelAfloatHesabTitle> temp = objLevelAfloat.LoadData(currentUser.Id);
            if (temp.Count > 0)
            {
                ListViewLevelAfloatHesabTitleL1.AddRange(temp);
                CmBoxLevel1.DataSource = ListViewLevelAfloatHesabTitleL1;
                CmBoxLevel1.DisplayMember = "Value";
                CmBoxLevel1.ValueMember = "id";
                this.CmBoxLevel1.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Same pattern as fetchCmBoxLevel1, for level 2, reading from the current objLevelAfloat.
        /// </summary>
        private void fetchCmBoxLevel2()
        {
            ListViewLevelAfloatHesabTitleL2 = new List<ViewLevelAfloatHesabTitle>();

            ViewLevelAfloatHesabTitle level2 = new ViewLevelAfloatHesabTitle();
            level2.Id = -1;
            level2.Value = OnvanLevel2;
            ListViewLevelAfloatHesabTitleL2.Add(level2);

            List<ViewLevelAfloatHesabTitle> temp = objLevelAfloat.LoadData(currentUser.Id);
            if (temp.Count > 0)
            {
                ListViewLevelAfloatHesabTitleL2.AddRange(temp);
                CmBoxLevel2.DataSource = ListViewLevelAfloatHesabTitleL2;
                CmBoxLevel2.DisplayMember = "Value";
                CmBoxLevel2.ValueMember = "id";
                this.CmBoxLevel2.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Same pattern for level 3.
        /// </summary>
        private void fetchCmBoxLevel3()
        {
            ListViewLevelAfloatHesabTitleL3 = new List<ViewLevelAfloatHesabTitle>();

            ViewLevelAfloatHesabTitle level3 = new ViewLevelAfloatHesabTitle();
            level3.Id = -1;
            level3.Value = OnvanLevel3;
            ListViewLevelAfloatHesabTitleL3.Add(level3);

            List<ViewLevelAfloatHesabTitle> temp = objLevelAfloat.LoadData(currentUser.Id);
            if (temp.Count > 0)
            {
                ListViewLevelAfloatHesabTitleL3.AddRange(temp);
                CmBoxLevel3.DataSource = ListViewLevelAfloatHesabTitleL3;
                CmBoxLevel3.DisplayMember = "Value";
                CmBoxLevel3.ValueMember = "id";
                this.CmBoxLevel3.SelectedIndex = 1;
            }
        }
        private void DoExit()
        {
            // Records the selected list item as edtRemoveKol, the record btnHazf_Click passes to
            // RemoveHesabAccount, before the form closes.
            if (this.lblHesabKol.Items.Count > 0)
            {
                edtRemoveKol = (clsKol)this.lblHesabKol.SelectedItem.Tag;
            }

            this.Close();
        }

        private void fecthMahHesab()
        {
            // The table is kept in dtMahHesab so the save methods can read the chosen row's first
            // column.
            this.dtMahHesab = clsMahiat.Get_ShomarandehKol();

            this.comMahHesab.DataSource = dtMahHesab.DefaultView;
            this.comMahHesab.DisplayMember = "Name";
            this.comMahHesab.ValueMember = "Id";
        }

        private void DefineKey()
        {
            // The next key is the last stored object's Id + 1, or 1 when no record exists, and it
            // is written straight into the code box.
            clsKol objKol = clsDBHesab.objManager.get_lastobj();

            if (objKol != null)
                this.lastKey = objKol.Id + 1;
            else
                this.lastKey = 1;

            mtxtCodeKol.TextOut = this.lastKey.ToString();
        }
    }
}
