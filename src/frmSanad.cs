/*
 * Looks up a voucher by its number within the user's current period and binds its header and its
 * bes-type body lines to the form. Every database call passes CurrentDorehId and a code string
 * picked from the user's DorehControlMode. The form has two states, held in EStateFrmSanad:
 * NewFrmsanad clears the number to 0, CheckFrmSanad puts the highest existing number into it, and
 * both start from a blank header. On Load, on Enter in the number box and on leaving that box,
 * GatMaxSanno re-reads the highest number, chekingSan_no tests whether san_no exists, and
 * LoadSanad fills the bindings. GatMaxSanno always finishes by entering CheckFrmSanad, which
 * overwrites san_no with the highest number, so the order of these calls decides which number gets
 * checked or loaded.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using UserControls;

namespace Elsanex
{
    public partial class frmSanad : Amin8Form
    {
        /// <summary>
        /// Container for the designer components; Dispose releases it. The fields that follow are
        /// the form's controls, grid columns and binding sources.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private Amin8TextBox TxtSan_no;
        private UserControls.UCLabel amin8Label1;
        private Amin8TextBox txtDate;
        private UserControls.UCLabel label7;
        private Amin8TextBox txtSharhSanad;
        private UserControls.UCLabel amin8Label2;
        private UserControls.UCLabel amin8Label3;
        private UserControls.MyComboBox CmBoxVazz;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel lblFactorText;
        private UserControls.UCLabel lblFactorNum;
        private UserControls.UCButton BtnShowFactor;
        private NewAmin8DataGridView DGViewBody;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private UserControls.UCTableLayoutPanel tblSummary;
        private UserControls.UCLabel lblSumBestan;
        private UserControls.UCLabel laSumMaliatAvarez;
        private UserControls.UCLabel amin8Label10;
        private UserControls.UCLabel lblSumBedeh;
        private UserControls.UCLabel lblSumTakhfif;
        private UserControls.UCLabel amin8Label8;
        private System.Windows.Forms.BindingSource bindingSourceHeader;
        private DataBaseControlers.DstFactor dstFactor1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource fKBindingSourceBody;
        private System.Windows.Forms.BindingNavigator bindingNavigator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.BindingSource fKroozheaderroozBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn sannoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn radifDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn onvanDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bedehDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bestanDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sharhDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn starSharhDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tALevel1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cALevel1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn l1Level1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn l2Level1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn l3Level1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cConcatLevel1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameLevel1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn onvanLevel1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDTypeLevel1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn onvanTypeAfloat1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn selModeLevel1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tALevel2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cALevel2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn l1Level2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn l2Level2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn l3Level2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cConcatLevel2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameLevel2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn onvanLevel2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDTypeLevel2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn onvanTypeAfloat2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn selModeLevel2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tALevel3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cALevel3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn l1Level3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn l2Level3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn l3Level3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cConcatLevel3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameLevel3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn onvanLevel3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDTypeLevel3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn onvanTypeAfloat3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn selModeLevel3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mahHesabDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn onvanThrongDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn onvanKolDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn onvanMoinDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn onvanTafzilDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn iSGhanoneDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn recIndexDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn checkedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeCodeHesabDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDLevel1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDLevel2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDLevel3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kolDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn moinDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fHCheckedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mandehDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn radifFactorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isHidHesabDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isLockHesabDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn recordIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventRowDataGridViewTextBoxColumn;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private UserControls.UCTableLayoutPanel TLPnl_Daryaft_D;
        private UserControls.UCLabel Lab_Count_D;
        private UserControls.UCLabel Lab_Topic_D;
        private UserControls.UCLabel Lab_Sum_D;
        private UserControls.UCTableLayoutPanel TLPnl_DarJaryan;
        private UserControls.UCLabel Lab_Count_DarJaryan;
        private UserControls.UCLabel Lab_Topic_DarJaryan;
        private UserControls.UCLabel Lab_Sum_DarJaryan;
        private UserControls.UCTableLayoutPanel TLPnl_OdatDarJaryan;
        private UserControls.UCLabel Lab_Count_OdatDarJaryan;
        private UserControls.UCLabel Lab_Topic_OdatDarJaryan;
        private UserControls.UCLabel Lab_Sum_OdatDarJaryan;
        private UserControls.UCTableLayoutPanel TLPnl_Vagozari;
        private UserControls.UCLabel Lab_Count_Vagozari;
        private UserControls.UCLabel Lab_Topic_Vagozari;
        private UserControls.UCLabel Lab_Sum_Vagozari;
        private UserControls.UCTableLayoutPanel TLPnl_OdatVagozari;
        private UserControls.UCLabel Lab_Count_OdatVagozari;
        private UserControls.UCLabel Lab_Topic_OdatVagozari;
        private UserControls.UCLabel Lab_Sum_OdatVagozari;
        private UserControls.UCTableLayoutPanel TLPnl_Vosoul_Dar;
        private UserControls.UCLabel Lab_Count_Vosoul_D;
        private UserControls.UCLabel Lab_Topic_Vosoul_D;
        private UserControls.UCLabel Lab_Sum_Vosoul_D;
        private UserControls.UCTableLayoutPanel TLPnl_Bargasht_D;
        private UserControls.UCLabel Lab_Count_Bargasht_D;
        private UserControls.UCLabel Lab_Topic_Bargasht_D;
        private UserControls.UCLabel Lab_Sum_Bargasht_D;
        private UserControls.UCTableLayoutPanel TLPnl_EntzamiDar;
        private UserControls.UCLabel Lab_Count_EntzamiDar;
        private UserControls.UCLabel Lab_Topic_EntzamiDar;
        private UserControls.UCLabel Lab_Sum_EntzamiDar;
        private UserControls.UCTableLayoutPanel TLPnl_OdatEntzamiDar;
        private UserControls.UCLabel Lab_Count_OdatEntzamiDar;
        private UserControls.UCLabel Lab_Topic_OdatEntzamiDar;
        private UserControls.UCLabel Lab_Sum_OdatEntzamiDar;
        private UserControls.UCTableLayoutPanel TLPnl_Pardakht_Par;
        private UserControls.UCLabel Lab_Count__Pardakht_Par;
        private UserControls.UCLabel Lab_Topic__Pardakht_Par;
        private UserControls.UCLabel Lab_Sum__Pardakht_Par;
        private UserControls.UCTableLayoutPanel TLPnl_Pas;
        private UserControls.UCLabel Lab_Count_Pas;
        private UserControls.UCLabel Lab_Topic_Pas;
        private UserControls.UCLabel Lab_Sum_Pas;
        private UserControls.UCTableLayoutPanel TLPnl_Bargasht_Par;
        private UserControls.UCLabel Lab_Count_Bargasht_Par;
        private UserControls.UCLabel Lab_Topic_Bargasht_Par;
        private UserControls.UCLabel Lab_Sum_Bargasht_Par;
        private UserControls.UCTableLayoutPanel TLPnl_EntzamiPar;
        private UserControls.UCLabel Lab_Count_EntzamiPar;
        private UserControls.UCLabel Lab_Topic_EntzamiPar;
        private UserControls.UCLabel Lab_Sum_EntzamiPar;
        private UserControls.UCTableLayoutPanel TLPnl_OdatEntzamiPar;
        private UserControls.UCLabel Lab_Count_OdatEntzamiPar;
        private UserControls.UCLabel Lab_Topic_OdatEntzamiPar;
        private UserControls.UCLabel Lab_Sum_OdatEntzamiPar;
        private UserControls.UCTableLayoutPanel TPnl_VamDar;
        private UserControls.UCLabel Lbl_Count_VamDar;
        private UserControls.UCLabel Lbl_Topic_VamDar;
        private UserControls.UCLabel Lbl_Sum_VamDar;
        private UserControls.UCTableLayoutPanel TPnl_ParGest;
        private UserControls.UCLabel Lab_Count_ParGest;
        private UserControls.UCLabel Lab_Topic_ParGest;
        private UserControls.UCLabel Lab_Sum_ParGest;
        private UserControls.UCTableLayoutPanel TPnl_VamPar;
        private UserControls.UCLabel Lab_Count_VamPar;
        private UserControls.UCLabel Lab_Topic_VamPar;
        private UserControls.UCLabel Lab_Sum_VamPar;
        private UserControls.UCTableLayoutPanel TLPnl_VosoulGest;
        private UserControls.UCLabel lab_Count_VosoulGest;
        private UserControls.UCLabel lab_Topic_VosoulGest;
        private UserControls.UCLabel lab_Sum_VosoulGest;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel1;
        private UserControls.UCLabel labOnvanColLevel1;
        private UserControls.UCLabel labNameConcatLevel1;
        private UserControls.UCLabel labNameConcatLevel2;
        private UserControls.UCLabel labOnvanColLevel2;
        private UserControls.UCLabel labTrenchant;
        private UserControls.UCLabel labController;
        private UserControls.UCLabel labSupport;
        private UserControls.UCLabel laSupport;
        private UserControls.UCLabel laTrenchant;
        private UserControls.UCLabel labOnvanCode;
        private UserControls.UCLabel labNameConcatLevel3;
        private UserControls.UCLabel labOnvanColLevel3;
        private UserControls.UCLabel labOnvanMoin;
        private UserControls.UCLabel labOnvanKol;
        private UserControls.UCLabel laController;
        private UserControls.UCLabel labSabtEslah;
        private UserControls.UCLabel laOnvanCode;
        private UserControls.UCLabel laOnvanMoin;
        private UserControls.UCLabel laOnvanKol;
        private UserControls.UCLabel laOnvanThrong;
        private UserControls.UCLabel LabOnvanThrong;
        private UserControls.UCLabel amin8Label7;
        private UserControls.UCLabel laUser;
        private UserControls.UCButton BtnMenu;
        private UserControls.UCLabel labNameCala;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;

        /// <summary>
        /// The header currently shown. SetStateFrmSanad swaps in a blank instance, and LoadSanad
        /// replaces it with the record it loads.
        /// </summary>
        private DataBaseControlers.clsDBRoozHeader objDBRoozHeader;
        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 
        // ====================
        // Properties
        // ====================

        public decimal san_no
        {
            // Reads the number straight from TxtSan_no. If the conversion throws, the box receives
            // focus and the same exception still reaches the caller, so any code reading san_no,
            // including chekingSan_no and LoadSanad, can throw for non-numeric text.
            get
            {
                try
                {
                    return TxtSan_no.Text.ToDecimal();
                }
                catch (Exception)
                {
                    TxtSan_no.Focus();
                    throw;
                }
            }
            set
            {
                // Writes the number with up to six decimals and no trailing zeros or bare decimal
                // point. For example, 57 becomes "57", 12.5 becomes "12.5", and the -1 used for an
                // empty period becomes "-1".
                TxtSan_no.Text = value.ToString("0.######");
            }
        }
        /// <summary>
        /// The current state; only SetStateFrmSanad writes it.
        /// </summary>
        private EnStateFrmSanad EStateFrmSanad { get; set; }
        /// <summary>
        /// The highest voucher number found for the period and mode, or -1 when the lookup returns
        /// zero or null. Only GatMaxSanno writes it, so after a lookup it is never 0.
        /// </summary>
        private decimal MaxSanNO { get; set; }

        /// <summary>
        /// The number requested by the opener. A value above zero is shown. Zero or a negative
        /// value ends up loading the highest existing number, and when the period has no vouchers
        /// the form starts empty in NewFrmsanad regardless.
        /// </summary>
        private int openSanad { get; set; }
        private int GoToRadif { get; set; }

        // ====================
        // End Properties
        // ====================

        #endregion
        public frmSanad(user pCurrentUsers, int pOpenSanad, int pGoToRadif)
        {
            // SetComponent builds the controls before any other field is set.
            SetComponent();
            CurrentUsers = pCurrentUsers;
            // The period id is captured here once and used by every lookup below.
            CurrentDorehId = CurrentUsers.CurrentDorehPeriodId;
            openSanad = pOpenSanad;
            GoToRadif = pGoToRadif;
        }


        private void frmSanad_Load(object sender, EventArgs e)
        {

            if (openSanad > 0)
            {
                san_no = openSanad;
            }

            // Makes sure a header object exists before any state change or load.
            objDBRoozHeader = new DataBaseControlers.clsDBRoozHeader();

            // Traces: with openSanad 57 and a highest number of 120, the last branch loads 57.
            // With openSanad 0 and a highest of 120, the last branch is also taken, and since
            // san_no still holds 120 from GatMaxSanno, 120 is loaded. With no vouchers, MaxSanNO
            // is -1 and the form opens empty in NewFrmsanad.
            GatMaxSanno();
            if (MaxSanNO < 0)
            {
                // An empty period: san_no becomes 0 and a blank header is bound.
                SetStateFrmSanad(EnStateFrmSanad.NewFrmsanad);
            }
            else if (MaxSanNO > 0 && openSanad < 0)
            {
                // Reached only with a negative openSanad, so the highest number becomes both the
                // requested and the shown voucher.
                openSanad = (int)MaxSanNO;
                san_no = (int)MaxSanNO;
                // CheckFrmSanad sets san_no to MaxSanNO again, the same value just written, before
                // LoadSanad reads it.
                SetStateFrmSanad(EnStateFrmSanad.CheckFrmSanad);
                LoadSanad();
                TxtSan_no.Focus();
            }
            else
            {
                // Reached when vouchers exist and openSanad is zero or above.
                SetStateFrmSanad(EnStateFrmSanad.CheckFrmSanad);
                // GatMaxSanno has already reset san_no to MaxSanNO, which is why the requested
                // number is written again here before loading.
                if (openSanad > 0)
                    san_no = openSanad;
                LoadSanad();
                TxtSan_no.Focus();
            }

        }

        private void TxtSan_no_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    // What Enter does depends on EStateFrmSanad. The state is usually
                    // CheckFrmSanad, because every GatMaxSanno call ends there.
                    switch (EStateFrmSanad)
                    {
                        case EnStateFrmSanad.NewFrmsanad:
                            {
                                // SuppressKeyPress stops the Enter key from also reaching the text
                                // box as a key press.
                                e.SuppressKeyPress = true;
                                // GatMaxSanno switches the state to CheckFrmSanad and sets san_no
                                // to MaxSanNO, so the check below runs on that number.
                                GatMaxSanno();
                                // With no vouchers yet (MaxSanNO -1), the Insert check runs with
                                // showMessage true, then the state is cycled through NewFrmsanad
                                // and GatMaxSanno again.
                                if (MaxSanNO < 0)
                                {
                                    chekingSan_no(ChekMode.Insert, true);
                                    SetStateFrmSanad(EnStateFrmSanad.NewFrmsanad);
                                    GatMaxSanno();
                                }
                                else
                                {

                                    // Insert mode answers PrimaryOK for a number not yet used in
                                    // the period, which fills txtSharhSanad through GetaNote. It
                                    // answers PrimaryNOK for a used or zero number, which goes to
                                    // KamInsertScanno.
                                    switch (chekingSan_no(ChekMode.Insert))
                                    {
                                        case EnchekSanNo.PrimaryOK:

                                            GetaNote(san_no, txtSharhSanad);
                                            // GatMaxSanno follows immediately, so the form leaves
                                            // this branch in CheckFrmSanad holding the highest
                                            // number.
                                            SetStateFrmSanad(EnStateFrmSanad.NewFrmsanad);
                                            GatMaxSanno();
                                            break;
                                        case EnchekSanNo.PrimaryNOK:
                                            KamInsertScanno();
                                            SetStateFrmSanad(EnStateFrmSanad.NewFrmsanad);
                                            GatMaxSanno();
                                            break;
                                        case EnchekSanNo.Selecte:
                                            SetStateFrmSanad(EnStateFrmSanad.CheckFrmSanad);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            break;

                        case EnStateFrmSanad.CheckFrmSanad:
                            {
                                e.SuppressKeyPress = true;
                                // In CheckFrmSanad, Enter loads the number when it exists;
                                // showMessage true makes a missing number produce a not-found
                                // message.
                                switch (chekingSan_no(ChekMode.LoadForEdit, true))
                                {
                                    case EnchekSanNo.PrimaryOK:
                                        // The number exists, and LoadSanad binds it.
                                        LoadSanad();
                                        break;
                                    case EnchekSanNo.PrimaryNOK:
                                        // A zero or unknown number goes to KamInsertScanno; only
                                        // the unknown number gets the message first.
                                        KamInsertScanno();

                                        break;
                                    case EnchekSanNo.Selecte:
                                        LoadSanad();
                                        break;
                                }
                            }
                            break;
                        default:
                            break;
                    }


                    break;
                default:
                    break;
            }
        }

        private void TxtSan_no_Leave(object sender, EventArgs e)
        {
            // Repeats the Enter logic when focus leaves the number box, without suppressing a key.
            switch (EStateFrmSanad)
            {
                case EnStateFrmSanad.NewFrmsanad:
                    {
                        GatMaxSanno();
                        if (MaxSanNO < 0)
                        {
                            chekingSan_no(ChekMode.Insert, true);
                            SetStateFrmSanad(EnStateFrmSanad.NewFrmsanad);
                            GatMaxSanno();


                        }
                        else
                        {
                            switch (chekingSan_no(ChekMode.Insert))
                            {
                                case EnchekSanNo.PrimaryOK:

                                    GetaNote(san_no, txtSharhSanad);
                                    SetStateFrmSanad(EnStateFrmSanad.NewFrmsanad);
                                    GatMaxSanno();
                                    break;
                                case EnchekSanNo.PrimaryNOK:

                                    KamInsertScanno();
                                    SetStateFrmSanad(EnStateFrmSanad.NewFrmsanad);
                                    GatMaxSanno();
                                    break;
                                case EnchekSanNo.Selecte:
                                    SetStateFrmSanad(EnStateFrmSanad.CheckFrmSanad);
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    }

                case EnStateFrmSanad.CheckFrmSanad:
                    {
                        // showMessage false: leaving the box with a number that does not exist
                        // brings up no message box from this check.
                        switch (chekingSan_no(ChekMode.LoadForEdit, false))
                        {
                            case EnchekSanNo.PrimaryOK:
                                LoadSanad();
                                break;
                            case EnchekSanNo.PrimaryNOK:
                                KamInsertScanno();

                                break;
                            case EnchekSanNo.Selecte:
                                LoadSanad();
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        #region CheckSanNo
        /// <summary>
        /// Returns only PrimaryOK or PrimaryNOK. A zero san_no is refused before any lookup.
        /// Otherwise Insert succeeds when the number is free in CurrentDorehId, and LoadForEdit
        /// succeeds when it exists, so the two modes give opposite answers for the same number. Any
        /// other mode is refused.
        /// </summary>
        private EnchekSanNo chekingSan_no(ChekMode mode, bool showMessage = false)
        {
            // If reading san_no throws on non-numeric text, the exception leaves this method as
            // well.
            if (san_no == 0)
                return EnchekSanNo.PrimaryNOK;

            switch (mode)
            {
                case ChekMode.Insert:
                    {
                        // The code string defaults to "5" and is replaced according to
                        // DorehControlMode: NewMode gives "3" and OldMode gives "4", while any
                        // value not listed keeps "5". Every lookup in this form repeats the same
                        // mapping.
                        var Tavalodi = "5";

                        switch (CurrentUsers.DorehControlMode)
                        {
                            case DorehControlMode.AllMode:
                                Tavalodi = "5";
                                break;
                            case DorehControlMode.NewMode:
                                Tavalodi = "3";
                                break;
                            case DorehControlMode.OldMode:
                                Tavalodi = "4";
                                break;
                        }

                        if (DBRoozHeader.IsExistsSanNo(san_no.ToString(), CurrentDorehId, Tavalodi))
                        {
                            // The warning appears only when showMessage is set. Enter passes true
                            // only when the period has no vouchers yet.
                            if (showMessage)
                                UCMessageBox.Show("بالاتر", "شماره سند", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return EnchekSanNo.PrimaryNOK;
                        }
                        else
                        {
                            return EnchekSanNo.PrimaryOK;
                        }
                    }

                case ChekMode.LoadForEdit:
                    {
                        // Same mapping as in the Insert branch.
                        var Tavalodi = "5";

                        switch (CurrentUsers.DorehControlMode)
                        {
                            case DorehControlMode.AllMode:
                                Tavalodi = "5";
                                break;
                            case DorehControlMode.NewMode:
                                Tavalodi = "3";
                                break;
                            case DorehControlMode.OldMode:
                                Tavalodi = "4";
                                break;
                        }


                        // The test is negated here, so a missing number is the failure case.
                        if (!DBRoozHeader.IsExistsSanNo(san_no.ToString(), CurrentDorehId, Tavalodi))
                        {
                            if (showMessage)
                            {
                                UCMessageBox.Information("شماره سند" + "\n" + "مورد نظر جهت مشاهده پیدا نشد.");
                            }
                            return EnchekSanNo.PrimaryNOK;
                        }
                        else
                        {
                            return EnchekSanNo.PrimaryOK;
                        }
                    }

                default:
                    return EnchekSanNo.PrimaryNOK;
            }

        }




        #endregion

        /// <summary>
        /// Asks for the highest number in CurrentDorehId under the mode's code string, and stores
        /// -1 when the answer is zero or null; callers test MaxSanNO &lt; 0 to detect an empty
        /// period. It always ends by entering CheckFrmSanad, which copies MaxSanNO into san_no and
        /// binds a blank header, replacing whatever number or voucher was shown.
        /// </summary>
        private void GatMaxSanno()
        {
            var Tavalodi = "5";

            switch (CurrentUsers.DorehControlMode)
            {
                case DorehControlMode.AllMode:
                    Tavalodi = "5";
                    break;
                case DorehControlMode.NewMode:
                    Tavalodi = "3";
                    break;
                case DorehControlMode.OldMode:
                    Tavalodi = "4";
                    break;
            }

            object obj = new object();


            obj = DBRoozHeader.FindMaxSanNo(CurrentDorehId, Tavalodi);

            // Example: a result of 120 gives MaxSanNO 120, while 0 or a null result gives -1.
            if (obj.ToDecimal() == 0 || obj.IsNull())
            {
                MaxSanNO = -1;
            }
            else
            {
                MaxSanNO = obj.ToDecimal();
            }
            // Code that wants NewFrmsanad has to set it after this call, as frmSanad_Load does.
            SetStateFrmSanad(EnStateFrmSanad.CheckFrmSanad);
        }

        /// <summary>
        /// Loads the voucher numbered san_no. The number lookup supplies CodeRooz and
        /// DefineDatabase, and the full header object is then fetched by that id.
        /// </summary>
        private void LoadSanad()
        {
            try
            {
                var Tavalodi = "5";

                switch (CurrentUsers.DorehControlMode)
                {
                    case DorehControlMode.AllMode:
                        Tavalodi = "5";
                        break;
                    case DorehControlMode.NewMode:
                        Tavalodi = "3";
                        break;
                    case DorehControlMode.OldMode:
                        Tavalodi = "4";
                        break;
                }

                DataTable dt = DBRoozHeader.FetchBySanNo(CurrentDorehId, san_no.ToString(), Tavalodi);
                // On no match, a message is shown and the method returns, leaving the current
                // bindings unchanged.
                if (dt.Rows.Count == 0)
                {
                    UCMessageBox.Information("شماره سند" + "\n" + "مورد نظر جهت مشاهده پیدا نشد.");
                    return;
                }
                objDBRoozHeader = new clsDBRoozHeader();

                // When several rows match, only the first one is used.
                decimal _CodeRooz = dt.Rows[0]["CodeRooz"].ToDecimal();

                // DefineDatabase is read as text and then converted to a decimal before the header
                // is fetched.
                objDBRoozHeader = RoozHeader.GetObject_byID(_CodeRooz, CurrentDorehId, dt.Rows[0]["DefineDatabase"].ToString().ToDecimal());

                // CurrentSanad is rebuilt around the loaded header.
                CurrentSanad = new Sanad();
                CurrentSanad.rooz_header = objDBRoozHeader;
                bindingSourceHeader.DataSource = objDBRoozHeader;
                // The body grid shows only lines whose NoeBorBes equals the name of
                // EtypeBorBes.bes. ToList builds a separate list, so lines added to fk_DBRoozBody
                // afterwards do not appear until the next load.
                fKBindingSourceBody.DataSource = objDBRoozHeader.fk_DBRoozBody.Where(body => body.NoeBorBes == EtypeBorBes.bes.ToString()).ToList();
                SetControlPose();
                // Reads the first line of the full body collection, not of the filtered list. An
                // empty body makes this index throw, which ends in the catch below with the
                // generic error box.
                LabOnvanThrong.Text = clsCostPlan.GetBelongTo(objDBRoozHeader.fk_DBRoozBody[0].ControlType);
                // Shows the user as "id : name", for example "7 : " followed by the name looked up
                // for code 7.
                laUser.Text = objDBRoozHeader.UserId.ToDecimal() + " : " + UserControler.GetNamebyCode(objDBRoozHeader.UserId.ToDecimal());

                RefreshDataGridEvents();

                return;

            }
            catch (Exception ex)
            {
                // Any failure during lookup or binding shows a single error box using the form's
                // Text; the exception itself is not displayed.
                UCMessageBox.Show("خطا", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Both states bind the header source to the clsDBRoozHeader type, which gives the bound
        /// controls the type's schema with no record, and both create an empty header object. They
        /// differ only in the number left in the box: 0 for NewFrmsanad, and MaxSanNO for
        /// CheckFrmSanad, which is -1 when the period has no vouchers. fKBindingSourceBody is not
        /// reset here, so the previous voucher's lines stay bound until the next LoadSanad. Other
        /// enum values change only EStateFrmSanad.
        /// </summary>
        private void SetStateFrmSanad(EnStateFrmSanad pEStateFrmSanad)
        {
            switch (pEStateFrmSanad)
            {
                case EnStateFrmSanad.NewFrmsanad:
                    {
                        bindingSourceHeader.DataSource = typeof(clsDBRoozHeader);
                        san_no = 0;
                        objDBRoozHeader = new clsDBRoozHeader();
                    }
                    break;
                case EnStateFrmSanad.CheckFrmSanad:
                    {
                        bindingSourceHeader.DataSource = typeof(clsDBRoozHeader);
                        san_no = MaxSanNO;
                        objDBRoozHeader = new clsDBRoozHeader();
                    }
                    break;
            }
            EStateFrmSanad = pEStateFrmSanad;
        }
        private void BtnMenu_Click(object sender, EventArgs e)
        {
            // Opens the context menu directly under the button, at x 0 and y equal to the button's
            // height, in the button's coordinates.
            contextMenuStrip1.Show(BtnMenu, 0, BtnMenu.Height);
        }

    }
}
