/*
 * Dialog for creating a parameter from a name and a type, where the type comes from a set of radio
 * buttons or a user-defined type list, and saving it among the top-level parameters. Outside Edit
 * mode the constructor calls Globals.PureCode.NEWCode with M_ParaUserDataType and ParaCode. If
 * that call throws, the form switches to CanNotNew, shows the error and logs it; in Edit mode the
 * constructor only records the given code. F2, F3 and F4 press btnGhabol, btnEslah and btnRad when
 * those buttons are enabled, whether the key is pressed on the form or forwarded from the input
 * controls. btnGhabol turns the checked radio button into a type string and passes it to Save.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;

namespace Elsanex
{
    public partial class frmEditParameter : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private UserControls.UCGroupPanel gpTitle;
        public UserControls.UCLabel labUseIn;
        public UserControls.UCLabel label1;
        private UserControls.UCButton btnEslah;
        private UserControls.UCButton btnGhabol;
        private UserControls.UCButton btnRad;
        private UserControls.MyComboBox cb_UserDefineType;
        private Amin8TextBox txtLen;
        public UserControls.UCLabel laLen;
        private UserControls.UCGroupPanel gbPublicType;
        private UserControls.MyRadioButton rbUserDefineType;
        private UserControls.MyRadioButton rbTimer;
        private UserControls.MyRadioButton rbDate;
        private UserControls.MyRadioButton rbMoney;
        private UserControls.MyRadioButton rbString;
        private UserControls.MyRadioButton rbNumeric;
        private UserControls.UCGroupPanel gbCodeAndName;
        private UserControls.UCLabel labCode;
        private Amin8TextBox txtParaName;
        private UserControls.UCLabel laCode;
        private UserControls.UCLabel labMonth;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tblLytTypeContainer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tblLytTypeDetailesContainer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private UserControls.MyRadioButton rbWeekDays;
        private UserControls.MyRadioButton rbDayStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private UserControls.UCLabel laParaName;
        private System.Windows.Forms.TableLayoutPanel tlpGroup;
        public UserControls.UCLabel laGroup;
        private System.Windows.Forms.CheckedListBox clbGroup;
        private string caller;
        /// <summary>
        /// Set only when the form opens in Edit mode; in every other mode it stays null.
        /// </summary>
        private string codePara;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    
        public frmEditParameter(user pCurrentUser, EnSetrr pESetrr , string codePara)
            : base(pCurrentUser, pESetrr)
        {
            InitializeComponent();
            this.ApplyLanguage();

            this.MaximizeBox = this.MinimizeBox = false;
            
            // Outside Edit mode the value returned by NEWCode is not kept; only whether the call
            // throws matters here.
            if (this._ESetrr != EnSetrr.Edit)
            {
                try
                {
                    Globals.PureCode.NEWCode("M_ParaUserDataType", "ParaCode");
                }
                catch (Exception ex)
                {
                    // The constructor does not abort after the error; it only changes the mode,
                    // then reports and logs the exception.
                    this._ESetrr = EnSetrr.CanNotNew;
                    KarinMessageBox.Show(ex.Message, Text_Message.Error, KMessageBoxButtons.OK, KMessageBoxPicture.Error);
                    base.DateWritingError(ex);
                }
            }
            else
            {
                this.codePara = codePara;
            }
        }


        /// <summary>
        /// Shared Enter/Leave handlers cast the sender to Control, so they must be attached only to
        /// controls.
        /// </summary>
        private void cEnter(object sender, EventArgs e)
        {
            ((Control)sender).BackColor = EditEnterColor;
        }

        private void cLeave(object sender, EventArgs e)
        {
            ((Control)sender).BackColor = EditLeaveColor;
        }

        private void frmEditParameter_Load(object sender, EventArgs e)
        {
        }

        private void frmEditParameter_Shown(object sender, EventArgs e)
        {
            // Focus is set in Shown rather than Load because a control cannot take focus before
            // the form is visible.
            this.txtParaName.Focus();
        }

        private void frmEditParameter_KeyDown(object sender, KeyEventArgs e)
        {
            // Each function-key case has a when guard, so a key whose button is disabled matches
            // no case and falls to default, while Escape always closes.
            switch (e.KeyCode)
            {
                case Keys.F2 when btnGhabol.Enabled:
                    this.btnGhabol.PerformClick();
                    break;

                case Keys.F3 when btnEslah.Enabled:
                    this.btnEslah.PerformClick();
                    break;

                case Keys.F4 when btnRad.Enabled:
                    this.btnRad.PerformClick();
                    break;

                case Keys.Escape:
                    this.Close();
                    break;
                default:
                    break;
            }
        }

        private void txtParaName_KeyDown(object sender, KeyEventArgs e)
        {
            // Each stacked label keeps its own guard, so F3 is forwarded only while btnEslah is
            // enabled; matching keys go to Amin8Form_KeyDown with the form as sender, and other
            // keys are left to the control. The radio, length and combo handlers below use the
            // same body.
            switch (e.KeyCode)
            {
                case Keys.F2 when btnGhabol.Enabled:
                case Keys.F3 when btnEslah.Enabled:
                case Keys.F4 when btnRad.Enabled:
                case Keys.Escape:
                    this.Amin8Form_KeyDown(this, e);
                    break;

                default:
                    break;
            }
        }

        private void rb_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2 when btnGhabol.Enabled:
                case Keys.F3 when btnEslah.Enabled:
                case Keys.F4 when btnRad.Enabled:
                case Keys.Escape:
                    this.Amin8Form_KeyDown(this, e);
                    break;

                default:
                    break;
            }
        }

        private void txtLen_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2 when btnGhabol.Enabled:
                case Keys.F3 when btnEslah.Enabled:
                case Keys.F4 when btnRad.Enabled:
                case Keys.Escape:
                    this.Amin8Form_KeyDown(this, e);
                    break;

                default:
                    break;
            }
        }

        private void cb_UserDefineType_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2 when btnGhabol.Enabled:
                case Keys.F3 when btnEslah.Enabled:
                case Keys.F4 when btnRad.Enabled:
                case Keys.Escape:
                    this.Amin8Form_KeyDown(this, e);
                    break;

                default:
                    break;
            }
        }

        private void txtParaName_Leave(object sender, EventArgs e)
        {
        }

        private void btnGhabol_Click(object sender, EventArgs e)
        {
            // In Edit mode this button does nothing; every branch below creates a new parameter.
            if (this._ESetrr != EnSetrr.Edit)
            {
                // The date type is saved right away and skips the length check below; its type is
                // the combo's Tag when rbUserDefineType is also checked, otherwise rbDate's Tag.
                if (rbDate.Checked)
                {
                    // First throws when no radio button in tblLytTypeDetailesContainer is checked,
                    // so one must be selected before accepting.
                    int _GroupID = Convert.ToInt32(tblLytTypeDetailesContainer.Controls.OfType<RadioButton>().First(c => c.Checked).Tag);
                    string iUserType = rbUserDefineType.Checked ? cb_UserDefineType.SelectedDataRowValue.Tag.ToString() : rbDate.Tag.ToString();
                    Save(iUserType);
                    return;
                }

                bool _bNumeric = rbNumeric.Checked, _bMoney = rbMoney.Checked, _b1b2 = _bNumeric || _bMoney;

                // Only whether txtLen parses as an int is used: empty text or text such as "12a"
                // gives null, which stops numeric and money types below. The length itself is not
                // passed to Save.
                short? _iLen = int.TryParse(txtLen.Text, out int _stxtL) ? (short?)_stxtL : null;
                if (_b1b2 && _iLen == null)
                {
                    KarinMessageBox.Show("حداکثر ارقام مجاز مشخص نگردیده است، به منظر ثابت ماندن کارت حقوقی کارکنان لازم است این مشخصه تکمیل گردد", Text_Message.Error, KMessageBoxButtons.OK, KMessageBoxPicture.Error);
                    return;
                }

                // Convert.ToInt32 of a null object gives 0, so with neither rbWeekDays nor
                // rbDayStatus checked the value is 0.
                int _GPType = Convert.ToInt32(rbWeekDays.Checked ? rbWeekDays.Tag : rbDayStatus.Checked ? rbDayStatus.Tag : null);
                // The combo's selected Tag is read for numeric, money and user-defined types; for
                // any other type this stays null.
                string iUserTypeNew = _b1b2 || rbUserDefineType.Checked ? cb_UserDefineType.SelectedDataRowValue.Tag.ToString() : null;
                int iNewGroupID = Convert.ToInt32(tblLytTypeDetailesContainer.Controls.OfType<RadioButton>().First(c => c.Checked).Tag);
                // Fixed type codes: string 2, numeric 3, timer 5, money 6.
                int? iNewUserType = rbString.Checked ? 2 : rbNumeric.Checked ? 3 : rbTimer.Checked ? 5 : rbMoney.Checked ? 6 : null;
                // A fixed code wins over the combo value. With rbMoney checked, Save gets "6" even
                // though iUserTypeNew was read from the combo. With rbUserDefineType it gets the
                // combo's Tag, and with none of these checked it gets null.
                Save(iNewUserType == null ? iUserTypeNew : iNewUserType.ToString());
            }
        }

        /// <summary>Keeps the parameter's name and type as a top parameter, as the parameters list's add dialog keeps one
        /// (parameterFrm: through its parent's children), and closes once it is kept.</summary>
        private void Save(string type)
        {
            var parameter = new _parameter { ParameterName = txtParaName.Text.Trim(), ParameterType = type };
            // Every current parameter with ParentID null and ParameterCode 0 is loaded into a new
            // holder, so the list passed to saveChanges holds those plus the new one.
            parameter.Parent = new _parameter { Childs = clsDB_parameter.fetchAll(null, null, clsDB_parameter.ParameterCode.All, null, LinqDataBaseDataContext.ConnectionString).FindAll(p => p.ParentID == null && p.ParameterCode == 0) };
            parameter.Parent.Childs.Add(parameter);
            // When saveChanges returns false, the dialog stays open with the values the user
            // entered.
            if (clsDB_parameter.saveChanges(parameter.Parent, LinqDataBaseDataContext.ConnectionString))
                Close();
        }

        private void btnEslah_Click(object sender, EventArgs e)
        {
            frmEditParameter_Load(this, new EventArgs());
        }

        private void btnRad_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
