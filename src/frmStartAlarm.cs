/*
 * Edits alarm settings held in AppSetting: day counts for the Vam, Agsat and Chek reminders,
 * several on/off flags and two customer-club birthday reminders. On Load, SetDefaultValue copies
 * the stored values into the form's properties and controls; BtnEdit_Click then enables the
 * controls, and each check box's CheckedChanged handler enables or disables its paired text box.
 * F1 or btnSave runs DoNext, which calls DoPre to check a price rule, read the controls, write the
 * values through AppSettingBase and AppSetting, and set DialogResult to OK. Escape or btnExit
 * closes with Cancel. FFormRunStatus is the shared state: the handlers skip their work while it is
 * rsLoading, and the save and exit paths set it to rsFinished.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Utilities;
using DataBaseControlers;
using Elsanex;

namespace Elsanex
{
    public partial class frmStartAlarm : Amin8Form
    {
        /// <summary>
        /// Container for designer-created components; Dispose releases it only when disposing is
        /// true and the container was created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private UserControls.UCButton BtnEdit;
        private UserControls.UCButton btnSave;
        private UserControls.UCButton btnExit;
        private UserControls.NewUCGroupPanel gBoxVamDar;
        private UserControls.UCLabel label10;
        private Amin8TextBox TxtAgsatParDay;
        private UserControls.UCLabel label4;
        private UserControls.MyCheckBox chBox_AgsatPar;
        private UserControls.UCLabel label2;
        private Amin8TextBox TxtAgsatDarDay;
        private UserControls.UCLabel label3;
        private UserControls.MyCheckBox chBox_AgsatDar;
        private UserControls.NewUCGroupPanel PnlChek;
        private Amin8TextBox TxtChekDarDay;
        private Amin8TextBox TxtChekParDay;
        private UserControls.UCLabel amin8Label1;
        private UserControls.MyCheckBox chBoxChekPar;
        private UserControls.UCLabel amin8Label2;
        private UserControls.UCLabel amin8Label3;
        private UserControls.UCLabel amin8Label4;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel4;
        private Amin8TextBox TxtAgsat_DarVamDay;
        private UserControls.MyCheckBox chBox_VamDar;
        private UserControls.UCLabel amin8Label8;
        private UserControls.UCLabel amin8Label10;
        private UserControls.UCLabel label18;
        private UserControls.UCLabel amin8Label5;
        private UserControls.MyCheckBox chBox_VamPar;
        private Amin8TextBox TxtAgsat_ParVamDay;
        private UserControls.UCLabel amin8Label6;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel5;
        private UserControls.MyCheckBox chbShowSefaresh;
        private UserControls.MyCheckBox chbFM;
        private System.Windows.Forms.Panel pnlParVam;
        private System.Windows.Forms.Panel pnlDarVam;
        private System.Windows.Forms.Panel pnlAgsatDar;
        private System.Windows.Forms.Panel pnlAgsatPar;
        private System.Windows.Forms.Panel pnlAnbarDari;
        private UserControls.MyCheckBox ChBoxChekDar;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private UserControls.MyCheckBox ChBoxAlarmBachNumber;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private UserControls.UCLabel ucLabel1;
        private Amin8TextBox txtRuzSeeAlarmModatFactor;
        private UserControls.UCLabel ucLabel2;
        private UserControls.NewUCGroupPanel UCGPnlClienteleClub;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private UserControls.UCLabel ucLabel5;
        private UserControls.UCLabel ucLabel6;
        private Amin8TextBox TxtSpouseBirthDate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private UserControls.UCLabel ucLabel3;
        private UserControls.UCLabel ucLabel4;
        private Amin8TextBox TxtBirthDate;
        private UserControls.MyCheckBox ChBoxSpouseBirthDate;
        private UserControls.MyCheckBox ChBoxBirthDate;
        private System.Windows.Forms.Panel pnlSpouseBirthDate;
        private System.Windows.Forms.Panel pnlBirthDate;

        /// <summary>
        /// The status is set to rsShown, not rsLoading, so the rsLoading guards in the
        /// CheckedChanged handlers do not block them when SetDefaultValue later sets the check
        /// boxes.
        /// </summary>
        public frmStartAlarm(EnSetrr pESetrr, user pCurrentUsers)
        {
            ESetrr = pESetrr;
           
            CurrentUsers = pCurrentUsers;

            //--------------------
            FFormRunStatus = ERunStatus.rsShown;
            //-----------------
            InitializeComponent();
            // DefineKey must come after InitializeComponent because it passes btnSave and btnExit
            // to SetKey, and those fields stay null until the designer code creates them.
            DefineKey();
        }
        //-------------------------------------------------------------
        private void frmStartAlarm_Load(object sender, EventArgs e)
        {
            // Stored values are loaded on Load rather than in the constructor, so every control
            // already exists when SetDefaultValue writes to it.
            SetDefaultValue();
            // EvaluateForm has an empty body, so all of Load's work happens in SetDefaultValue.
            EvaluateForm();
        }
        //--------------------------------------------------------
        private void EvaluateForm()
        {
        }
        //-----------------------------------
        private void SetDefaultValue()
        {
            // Vam
            AgsatDarVamDay = AppSetting.AgsatDarVamDay;
            AgsatParVamDay = AppSetting.AgsatParVamDay;
            // A stored count above zero means the reminder is on. For example, AgsatDarVamDay 0
            // leaves chBox_VamDar unchecked, while 3 checks it. DoPre keeps the same rule by
            // saving 0 for an unchecked box.
            chBox_VamDar.Checked = AppSetting.AgsatDarVamDay > 0 ? true : false;
            chBox_VamPar.Checked = AppSetting.AgsatParVamDay > 0 ? true : false;

            //Agsat
            AgsatDarDay = AppSetting.AgsatDarDay;
            AgsatParDay = AppSetting.AgsatParDay;
            chBox_AgsatDar.Checked = AppSetting.AgsatDarDay > 0 ? true : false;
            chBox_AgsatPar.Checked = AppSetting.AgsatParDay > 0 ? true : false;


            // Chek
            ChekDarDay = AppSetting.ChekDarDay;
            ChBoxChekDar.Checked = AppSetting.ChekDarDay > 0 ? true : false;
            // Only the Chek and Modat day counts are put into text boxes here. The Vam and Agsat
            // text boxes get no text from this method, and DoPre falls back to the stored count
            // when a box is left empty.
            TxtChekDarDay.Text = ChekDarDay.ToString().Trim();

            ChekParDay = AppSetting.ChekParDay;
            chBoxChekPar.Checked = AppSetting.ChekParDay > 0 ? true : false;
            TxtChekParDay.Text = ChekParDay.ToString().Trim();


            //نمایش سفارشات موجودی کم
            ShowSefaresh = AppSetting.ShowSefaresh;
            chbShowSefaresh.Checked = AppSetting.ShowSefaresh ? true : false;

            //نمایش هشدار فاکتور تمدید شده
            RuzModatFactor = AppSetting.RuzModatFactor;
            FactorModat = AppSetting.AlarmFakturModat;
            chbFM.Checked = AppSetting.AlarmFakturModat ? true : false;
            txtRuzSeeAlarmModatFactor.Text = RuzModatFactor.ToString().Trim();

            AlarmBachNumber = AppSetting.AlarmBachNumber;
            ChBoxAlarmBachNumber.Checked = AppSetting.AlarmBachNumber;


            ///////مناسبت های فردى باشگاه مشترى  

            ChBoxBirthDate.Checked = AppSetting.AlarmBirthDate;
            // The birth date is kept and shown as plain text; no date parsing happens on this
            // form.
            TxtBirthDate.Text = AppSetting.BirthDate;
            ChBoxSpouseBirthDate.Checked = AppSetting.AlarmSpouseBirthDate;
            TxtSpouseBirthDate.Text = AppSetting.SpouseBirthDate;

            // ChangeState runs after every control holds its stored value, and DoPre calls it
            // again after a save.
            ChangeState();
        }

        //-------------------------------------------------------------
        private void chBoxChekPar_CheckedChanged(object sender, EventArgs e)
        {
            // Each CheckedChanged handler below follows this pattern: do nothing while loading,
            // otherwise make the paired text box editable only while its check box is checked.
            if (FFormRunStatus == ERunStatus.rsLoading) return;
            if (chBoxChekPar.Checked) this.TxtChekParDay.Enabled = true;
            else this.TxtChekParDay.Enabled = false;
        }
        
        private void ChBoxChekDar_CheckedChanged(object sender, EventArgs e)
        {
            if (FFormRunStatus == ERunStatus.rsLoading) return;
            if (ChBoxChekDar.Checked) this.TxtChekDarDay.Enabled = true;
            else this.TxtChekDarDay.Enabled = false;
        }
        //////////////////////////Vam

        private void chBox_VamDar_CheckedChanged(object sender, EventArgs e)
        {
            if (FFormRunStatus == ERunStatus.rsLoading) return;
            if (chBox_VamDar.Checked) this.TxtAgsat_DarVamDay.Enabled = true;
            else this.TxtAgsat_DarVamDay.Enabled = false;
        }

        private void chBox_VamPar_CheckedChanged(object sender, EventArgs e)
        {
            if (FFormRunStatus == ERunStatus.rsLoading) return;
            if (chBox_VamPar.Checked) this.TxtAgsat_ParVamDay.Enabled = true;
            else this.TxtAgsat_ParVamDay.Enabled = false;
        }
        
        //////////////////Agsat
        private void chBox_AgsatPar_CheckedChanged(object sender, EventArgs e)
        {
            if (FFormRunStatus == ERunStatus.rsLoading) return;
            if (chBox_AgsatPar.Checked) this.TxtAgsatParDay.Enabled = true;
            else this.TxtAgsatParDay.Enabled = false;
        }

        private void chBox_AgsatDar_CheckedChanged(object sender, EventArgs e)
        {
            if (FFormRunStatus == ERunStatus.rsLoading) return;
            if (chBox_AgsatDar.Checked) this.TxtAgsatDarDay.Enabled = true;
            else this.TxtAgsatDarDay.Enabled = false;
        }

        ///////////------------
        private void chbFM_CheckedChanged(object sender, EventArgs e)
        {
            if (FFormRunStatus == ERunStatus.rsLoading) return;
            if (chbFM.Checked) this.txtRuzSeeAlarmModatFactor.Enabled = true;
            else this.txtRuzSeeAlarmModatFactor.Enabled = false;
        }
        //-----------
        #region //مناسبت های فردى باشگاه مشترى  

        private void ChBoxBirthDate_CheckedChanged(object sender, EventArgs e)
        {
            if (FFormRunStatus == ERunStatus.rsLoading) return;
            if (ChBoxBirthDate.Checked)
                TxtBirthDate.Enabled = true;
            else
                TxtBirthDate.Enabled = false;

            // Toggling the box either way puts the stored AppSetting.BirthDate back into the text
            // box, so a date typed but not yet saved is lost.
            TxtBirthDate.Text = AppSetting.BirthDate;

        }

        private void ChBoxSpouseBirthDate_CheckedChanged(object sender, EventArgs e)
        {
            if (FFormRunStatus == ERunStatus.rsLoading) return;
            if (ChBoxSpouseBirthDate.Checked) TxtSpouseBirthDate.Enabled = true;
            else TxtSpouseBirthDate.Enabled = false;
            // As with the birth date, any toggle restores the stored spouse birth date text and
            // drops unsaved edits.
            TxtSpouseBirthDate.Text = AppSetting.SpouseBirthDate;

        }

        #endregion
        //------------------------------------------------------------------
        #region تایید

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The F1 key reaches this same path, because DefineKey pairs it with btnSave.
            DoNext();
        }
        #endregion
        //------------------------------------------------------------------
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            // Every check box and the day-count text boxes are enabled regardless of checked
            // state, so a text box can be enabled next to an unchecked box until that box is
            // toggled. The two birthday text boxes are not enabled here; they follow their check
            // boxes through the handlers.
            FFormRunStatus = ERunStatus.rsEditing;
            // Vam
            TxtAgsat_DarVamDay.Enabled = true;
            TxtAgsat_ParVamDay.Enabled = true;
            chBox_VamDar.Enabled = true;
            chBox_VamPar.Enabled = true;

            //Agsat
            TxtAgsatParDay.Enabled = true;
            TxtAgsatDarDay.Enabled = true;
            chBox_AgsatDar.Enabled = true;
            chBox_AgsatPar.Enabled = true;

            // Chek
            TxtChekParDay.Enabled = true;
            ChBoxChekDar.Enabled = true;
            TxtChekDarDay.Enabled = true;
            chBoxChekPar.Enabled = true;

            //نمایش سفارشات موجودی کم
            chbShowSefaresh.Enabled = true;

            //نمایش هشدار فاکتور تمدید شده
            chbFM.Enabled = true;
            txtRuzSeeAlarmModatFactor.Enabled = true;
            ChBoxAlarmBachNumber.Enabled = true;
                       
            //مناسبت های فردى باشگاه مشترى  

            ChBoxBirthDate.Enabled = true;

            ChBoxSpouseBirthDate.Enabled = true;
        }
        //------------------------------------------------------------------
        private void btnExit_Click(object sender, EventArgs e)
        {
            DoEscape();
        }
        //------------------------------------------------------------------
        private void DoExit(DialogResult DResult)
        {
            // Unlike DoEscape, this takes the result from the caller before marking the form
            // finished and closing it.
            DialogResult = DResult;
            FFormRunStatus = ERunStatus.rsFinished;
            Close();
        }
        //------------------------------------------------------------------
        private void DoPre() // ذخیره سازی
        {
            // Both checks run before any setting is written, so failing either one shows the error
            // and leaves every stored value untouched. They run only while a buy price is set (no
            // screen of this version sets the prices); an unset sale or base price counts as 0.
            if (AppSetting.IsArzeshAfzoodeActive == true)
            {
                // double.Parse throws on a non-numeric PriceBuyForbite. When the compared price is
                // greater than or equal to the buy price, the error is shown and the save stops
                // here.
                if (AppSetting.PriceBuyForbite != null && Convert.ToDouble(AppSetting.PriceSaleForbite) >= double.Parse(AppSetting.PriceBuyForbite))
                {
                    MsgBox.ShowError(Naming.MsgActiveArzeshAfzodeInCash);
                    return;

                }
            }
            else if (AppSetting.IsArzeshAfzoodeActive == false)
            {
                // This branch mirrors the one above but compares BebexPrice instead of
                // PriceSaleForbite and shows the other message.
                if (AppSetting.PriceBuyForbite != null && Convert.ToDouble(AppSetting.BebexPrice) >= double.Parse(AppSetting.PriceBuyForbite))
                {
                    MsgBox.ShowError(Naming.MsgNotActiveArzeshAfzodeInCash);
                    return;

                }
            }

            // These locals share names with the form's properties and hide them inside this
            // method. As a result, saving updates none of the form's properties, including the
            // day-count properties, whose names differ from these locals.
            int AgsatDarVam, AgsatParVam, AgsatPar, AgsatDar, ChekPar, ChekDar;
            bool ShowSefaresh, FactorModat, AlarmBachNumber;

            // An empty box keeps the stored count rather than writing zero. An unchecked box
            // saves zero, which turns the reminder off.
            AgsatDarVam = !chBox_VamDar.Checked ? 0 : TxtAgsat_DarVamDay.Text.Length == 0 ? AppSetting.AgsatDarVamDay : Convert.ToInt32(TxtAgsat_DarVamDay.Text);
            AgsatParVam = !chBox_VamPar.Checked ? 0 : TxtAgsat_ParVamDay.Text.Length == 0 ? AppSetting.AgsatParVamDay : Convert.ToInt32(TxtAgsat_ParVamDay.Text);
            AgsatPar = !chBox_AgsatPar.Checked ? 0 : TxtAgsatParDay.Text.Length == 0 ? AppSetting.AgsatParDay : Convert.ToInt32(TxtAgsatParDay.Text);
            AgsatDar = !chBox_AgsatDar.Checked ? 0 : TxtAgsatDarDay.Text.Length == 0 ? AppSetting.AgsatDarDay : Convert.ToInt32(TxtAgsatDarDay.Text);
            ChekDar = !ChBoxChekDar.Checked ? 0 : TxtChekDarDay.Text.Length  == 0 ? AppSetting.ChekDarDay : Convert.ToInt32(TxtChekDarDay.Text);
            ChekPar = !chBoxChekPar.Checked ? 0 : TxtChekParDay.Text.Length == 0 ? AppSetting.ChekParDay : Convert.ToInt32(TxtChekParDay.Text);
            ShowSefaresh = chbShowSefaresh.Checked ? true : false;
            FactorModat = chbFM.Checked ? true : false;
            AlarmBachNumber = ChBoxAlarmBachNumber.Checked ? true : false;

            // The Modat day count is passed to Do_Back, not to AppSettingBase. An empty box passes
            // 1, and a non-numeric value throws from Convert.ToInt32 before the settings below are
            // written.
            if (string.IsNullOrEmpty(txtRuzSeeAlarmModatFactor.Text.Trim()) == true)
                Amin8Control.Alfarahi.Do_Back(1);
            else if (string.IsNullOrEmpty(txtRuzSeeAlarmModatFactor.Text.Trim()) == false)
                Amin8Control.Alfarahi.Do_Back(Convert.ToInt32(txtRuzSeeAlarmModatFactor.Text.Trim()));

            // Each key string matches the name of the AppSetting property that SetDefaultValue
            // reads for the same option, so the next load shows the saved value.
            AppSettingBase.SetBoolSetting("ShowSefaresh", ShowSefaresh);
            AppSettingBase.SetBoolSetting("AlarmBachNumber", AlarmBachNumber);
            AppSettingBase.SetBoolSetting("AlarmFakturModat", FactorModat);
            AppSettingBase.SetIntegerSetting("AgsatDarVamDay", AgsatDarVam);
            AppSettingBase.SetIntegerSetting("AgsatParVamDay", AgsatParVam);
            AppSettingBase.SetIntegerSetting("ChekDarDay", ChekDar);
            AppSettingBase.SetIntegerSetting("ChekParDay", ChekPar);
            AppSettingBase.SetIntegerSetting("AgsatParDay", AgsatPar);
            AppSettingBase.SetIntegerSetting("AgsatDarDay", AgsatDar);


            //باشگاه مشترى  
            AppSetting.AlarmBirthDate = ChBoxBirthDate.Checked;
            AppSetting.AlarmSpouseBirthDate = ChBoxSpouseBirthDate.Checked;
            // An unchecked birthday box keeps the previously stored date text. Only the on/off
            // flag changes, so re-checking the box later brings the old date back.
            if (ChBoxBirthDate.Checked)
            {
                AppSetting.BirthDate = TxtBirthDate.Text;
            }
            if (ChBoxSpouseBirthDate.Checked)
            {
                AppSetting.SpouseBirthDate = TxtSpouseBirthDate.Text;
            }
            //--------------
            AppSetting.SaveSetting();
            // ChangeState runs after SaveSetting, so it sees the values just stored.
            ChangeState();
            // Setting DialogResult closes the form when it was opened with ShowDialog. This method
            // itself never calls Close, unlike DoEscape.
            DialogResult = DialogResult.OK;
            // rsFinished is set only on a successful save; the early returns above leave the
            // status unchanged, so the user can correct the input and save again.
            FFormRunStatus = ERunStatus.rsFinished;
        }
        //------------------------------------------------------------------
        private void DoNext()
        {
            // Save goes through DoNext, which adds nothing beyond calling DoPre.
            DoPre();
        }
        //------------------------------------------------------------------
        // Escape
        //------------------------------------------------------------------
        private void DoEscape()
        {
            // Cancel is reported whatever was edited; nothing is written, because only DoPre
            // writes settings.
            DialogResult = DialogResult.Cancel;
            FFormRunStatus = ERunStatus.rsFinished;
            Close();
        }
        //------------------------------------------------------------------
        private void DefineKey()
        {
            // Pairs the keys with the buttons through the base form's SetKey: F1 goes with save
            // and Escape with exit.
            SetKey(Keys.F1, btnSave);
            SetKey(Keys.Escape, btnExit);
        }

        //------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, and only when the
            // designer created it; base disposal always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //------------------------------------------------------------------

        public int AgsatDarDay { get; set; }
        /// <summary>
        /// These properties hold the values SetDefaultValue read from AppSetting when the form
        /// loaded. After a save they still hold the loaded values, because DoPre writes only to
        /// settings.
        /// </summary>
        public int AgsatParDay { get; set; }
        public int AgsatParVamDay { get; set; }
        public int AgsatDarVamDay { get; set; }


        /// <summary>
        /// The Chek counts are also the source of the Chek text boxes' initial text.
        /// </summary>
        public int ChekDarDay { get; set; }
        public int ChekParDay { get; set; }

        public bool ShowSefaresh { get; set; }
        public bool AlarmBachNumber { get; set; }
        public bool FactorModat { get; set; }

        /// <summary>
        /// Holds the Modat day count shown in txtRuzSeeAlarmModatFactor at load; the value saved
        /// from that box goes to Do_Back instead.
        /// </summary>
        public int RuzModatFactor { get; set; }
    }
}
