/*
 * Dialog for editing a received cheque. It shows the cheque's data from a TFViewAmaliatChekResult
 * and lets the user type a Sayad name and code. The constructor stores the mode and the record and
 * builds the controls. Then setDefaultValue fills the labels and DefineKey binds Enter and Escape,
 * both only for EditChekResult. The public properties read and write the text of labels and text
 * boxes, several of them hidden. The dialog closes with OK once the Sayad code passes its
 * check-digit test, with Retry from the edit button, or with Cancel.
 */
using System;
using System.Data.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DevComponents.DotNetBar;

namespace Elsanex.Menu__khzaneDari.ChekDaryafti
{
    public partial class frmTahvitChekDaryafti : Fennotro8Form
    {
        /// <summary>
        /// InitializeComponent never assigns it, so the check in Dispose finds it null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UserControls.UCLabel lblCodeSahebHesab;
        private UserControls.UCLabel lblMablagChek;
        private UserControls.UCButton BtnEdit;
        private UserControls.UCLabel lblSharhChek;
        private UserControls.UCLabel lblTarikhSodoor;
        private UserControls.UCLabel lblTopicOnvanCode_kf;
        private UserControls.UCLabel lblTopicBankShobe;
        private System.Windows.Forms.Panel panel1;
        private UserControls.UCButton btnSapt;
        private UserControls.UCButton btnCancel;
        private UserControls.UCLabel lblTopicSharh;
        private UserControls.UCLabel lblTileSahebHesab;
        private UserControls.UCLabel lblTarikhSarresid;
        private UserControls.UCLabel lblTopicMablag;
        private UserControls.UCLabel lblTopicDateSo;
        private UserControls.UCLabel lblTopicDateCh;
        private UserControls.UCLabel LabOnvanDaftar;
        private UserControls.UCLabel LabNameBank;
        private UserControls.UCLabel LabSh_Hesab;
        private Fennotro8TextBox txtDateAmaliat;
        private UserControls.UCLabel LabNumber;
        private UserControls.UCLabel fennotro8Label4;
        private UserControls.UCLabel fennotro8Label1;
        private UserControls.NewUCGroupPanel newFennotro8GroupPanel1;
        private UserControls.UCLabel fennotro8Label9;
        private UserControls.UCLabel fennotro8Label3;
        private UserControls.UCLabel LabRadif_ch;
        private Fennotro8TextBox TxtSayadName;
        private UserControls.UCLabel ucLabel3;
        private Fennotro8TextBox TxtSayadCode;
        private UserControls.UCLabel ucLabel4;
        private UserControls.UCLabel fennotro8MaskedLabel4;

        #region PublicData

        /// <summary>
        /// Stored as the label's text, which starts as "0", so reading before any set gives 0. A
        /// text that is not a number throws on read.
        /// </summary>
        public int Radif_ch
        {
            get { return Convert.ToInt32(this.LabRadif_ch.Text); }
            set { this.LabRadif_ch.Text = value.ToString(); }
        }
        /// <summary>
        /// TFViewChek is the cheque being shown; it is passed to the constructor and read only in
        /// setDefaultValue. onvanDaftar wraps LabOnvanDaftar, which setDefaultValue also writes
        /// directly.
        /// </summary>
        DataBaseControlers.TFViewAmaliatChekResult TFViewChek; public string onvanDaftar
        {
            get { return LabOnvanDaftar.Text; }
            set { LabOnvanDaftar.Text = value; }
        }
        public string shobe
        {
            get { return LabNameBank.Text; }
            set { LabNameBank.Text = value; }
        }
        public string Sh_Hesab
        {
            get { return LabSh_Hesab.Text; }
            set { LabSh_Hesab.Text = value; }
        }
        /// <summary>
        /// Like Radif_ch, this is parsed from a label that starts at "0"; setDefaultValue fills it
        /// from the record's Number.
        /// </summary>
        public decimal Number
        {
            get { return Convert.ToDecimal(LabNumber.Text); }
            set { LabNumber.Text = value.ToString(); }
        }
        /// <summary>
        /// TarikhSodoor and DateAmaliat both wrap txtDateAmaliat, so setting either one changes the
        /// other.
        /// </summary>
        public string TarikhSodoor
        {
            get { return this.txtDateAmaliat.Text; }
            set { this.txtDateAmaliat.Text = value; }
        }
        /// <summary>
        /// Backed by the hidden fennotro8MaskedLabel4.
        /// </summary>
        public string TarikhSarresid
        {
            get { return this.fennotro8MaskedLabel4.Text; }
            set { this.fennotro8MaskedLabel4.Text = value; }
        }
        /// <summary>
        /// MablagChek and CodeSahebHesab round-trip decimals through hidden labels that start at
        /// "0". Setting 2500000 stores the text "2500000", and reading parses it back with
        /// Convert.ToDecimal.
        /// </summary>
        public decimal MablagChek
        {
            get { return Convert.ToDecimal(this.fennotro8Label1.Text); }
            set { this.fennotro8Label1.Text = value.ToString(); }
        }
        public decimal CodeSahebHesab
        {
            get { return Convert.ToDecimal(this.fennotro8Label4.Text); }
            set { this.fennotro8Label4.Text = value.ToString(); }
        }
        public string SahebHesab
        {
            get { return this.fennotro8Label9.Text; }
            set { this.fennotro8Label9.Text = value; }
        }
        public string SharhChek
        {
            get { return this.fennotro8Label3.Text; }
            set { this.fennotro8Label3.Text = value; }
        }
        public string DateAmaliat
        {
            get { return this.txtDateAmaliat.Text; }
            set { this.txtDateAmaliat.Text = value; }
        }
        public string SayadCode
        {
            get { return this.TxtSayadCode.Text; }
            set { this.TxtSayadCode.Text = value; }
        }
        public string SayadName
        {
            get { return this.TxtSayadName.Text; }
            set { this.TxtSayadName.Text = value; }
        }
        /// <summary>
        /// Decides what setDefaultValue and DefineKey do; of the modes, only EditChekResult is
        /// handled.
        /// </summary>
        Utilities.EnAmaliatChek EAmaliatChek;
        DataBaseControlers.clsShowMessage objShowMessage = new DataBaseControlers.clsShowMessage();
        #endregion

        /// <summary>
        /// InitializeComponent must create the labels before setDefaultValue writes them through
        /// the properties, so the order of these calls matters.
        /// </summary>
        public frmTahvitChekDaryafti(
             Utilities.EnSetrr ESetrr, user CurrentUsers
            , Utilities.EnAmaliatChek pEAmaliatChek, DataBaseControlers.TFViewAmaliatChekResult pTFViewChek)
        {
            this.ESetrr = ESetrr;
            this.CurrentUser = CurrentUsers;
            this.EAmaliatChek = pEAmaliatChek;
            this.TFViewChek = pTFViewChek;
            InitializeComponent();

            this.setDefaultValue();
            this.DefineKey();
        }

        /// <summary>
        /// This runs from the constructor: the cheque's amount, due date, holder and description are put
        /// in the properties first, and the display labels are set from them. Values assigned to these
        /// properties later are not copied into the display labels set here.
        /// </summary>
        void setDefaultValue()
        {
            // Any mode other than EditChekResult leaves the captions from InitializeComponent and
            // the value labels empty.
            switch (this.EAmaliatChek)
            {
                case Utilities.EnAmaliatChek.EditChekResult:
                    {
                        this.Name = "ویرایش چک ".Tafsili(this.CurrentUser);
                        this.MablagChek = this.TFViewChek.Mablagh;
                        // A null due date shows as empty; otherwise it is converted with
                        // PersianDate.ToShamsi.
                        this.TarikhSarresid = this.TFViewChek.Tarikh == null ? "" : Utilities.PersianDate.ToShamsi(this.TFViewChek.Tarikh.Value);
                        this.CodeSahebHesab = this.TFViewChek.code_kf;
                        this.SahebHesab = this.TFViewChek.onvan;
                        this.SharhChek = this.TFViewChek.Mem;
                        this.lblTopicOnvanCode_kf.Text = "عامل در جریان :";
                        this.btnSapt.Text = "Enter ویرایش";

                        this.lblCodeSahebHesab.Visible = true;
                        this.lblTileSahebHesab.Visible = true;
                        // The label gets the code as read back, as a decimal, from the hidden
                        // label.
                        this.lblCodeSahebHesab.Text = this.CodeSahebHesab.ToString();
                        this.lblTileSahebHesab.Text = this.SahebHesab;

                        this.lblTopicOnvanCode_kf.Visible = true;
                        this.LabOnvanDaftar.Visible = true;
                        this.LabOnvanDaftar.Text = this.TFViewChek.OnvanDaftarName;
                        this.lblTopicBankShobe.Visible = true;
                        this.LabNameBank.Visible = true;
                        this.LabNameBank.Text = this.TFViewChek.Name_Bank;
                        this.LabSh_Hesab.Visible = true;
                        this.LabSh_Hesab.Text = this.TFViewChek.Sh_Hesab;
                        this.LabNumber.Visible = true;
                        this.LabNumber.Text = this.TFViewChek.Number.ToString();

                        this.lblTarikhSodoor.Text = "تاریخ صدور چک :";
                        // lblTopicDateSo gets whatever txtDateAmaliat holds at this point; nothing
                        // in the constructor path writes it.
                        this.lblTopicDateSo.Text = this.TarikhSodoor;

                        this.lblTarikhSarresid.Text = " تاریخ سر رسید :";
                        this.lblTopicDateCh.Text = this.TarikhSarresid;

                        this.lblTopicMablag.Text = this.MablagChek.ToString();

                        this.lblTopicSharh.Text = this.SharhChek;

                        // Pre-fills the Sayad fields, so an existing code is checked again when
                        // the user confirms.
                        this.TxtSayadName.Text = this.TFViewChek.SayadName;
                        this.TxtSayadCode.Text = this.TFViewChek.SayadCode;

                        break;
                    }
            }
        }

        /// <summary>
        /// Makes Enter and Escape act as the confirm and cancel buttons, only in edit mode.
        /// </summary>
        void DefineKey()
        {
            switch (this.EAmaliatChek)
            {
                case Utilities.EnAmaliatChek.EditChekResult:
                    {
                        this.btnSapt.ShortcutKeys = Keys.Enter;
                        this.btnCancel.ShortcutKeys = Keys.Escape;
                        break;
                    }
            }
        }

        void DoPre()
        {
        }

        void DoNext()
        {
            DoPre();
        }

        void DoEscape()
        {
            DoExit(DialogResult.Cancel);
        }

        /// <summary>
        /// DialogResult is set before Close, so the code that opened the dialog reads OK, Retry or
        /// Cancel.
        /// </summary>
        void DoExit(DialogResult DResult)
        {
            this.DialogResult = DResult;
            this.Close();
        }

        /// <summary>
        /// A code that is empty after Trim skips both checks and closes with OK, so the Sayad code
        /// is optional. Otherwise it must be 16 characters after trimming, all digits, and its last
        /// digit must match a check digit computed from the first fifteen.
        /// </summary>
        private void btnSapt_Click(object sender, EventArgs e)
        {
            if (this.TxtSayadCode.Text.Trim().Length > 0)
            {
                if (this.TxtSayadCode.Text.Trim().Length != 16)
                {
                    System.Windows.Forms.MessageBox.Show("کد صیاد صحیح وارد نشده است", "اخطار");
                    this.TxtSayadCode.Text = "";
                    this.TxtSayadCode.Focus();
                    return;
                }
                else
                {
                    // CheckS counts the digits read so far. The first fifteen digits are weighted
                    // from 16 down to 2 (weight 16 - CheckS), and the sixteenth is counted but not
                    // summed. Any non-digit, including a space left inside the untrimmed text,
                    // clears the flag and rejects the code.
                    sbyte CheckS = 0;
                    long TempNumber = 0;
                    bool FlagNumerc = false;
                    foreach (char StChar in this.TxtSayadCode.Text.ToString())
                    {
                        if (StChar >= '0' && StChar <= '9')
                        {
                            if (CheckS <= 15)
                            {
                                FlagNumerc = true;
                                if (CheckS < 15)
                                    TempNumber += ((long)Char.GetNumericValue(StChar) * (16 - CheckS));
                                CheckS++;
                                continue;
                            }
                            FlagNumerc = false;
                            TempNumber = 0;
                            break;
                        }
                        FlagNumerc = false;
                        TempNumber = 0;
                        break;
                    }
                    if (FlagNumerc == false)
                    {
                        System.Windows.Forms.MessageBox.Show("ماهیت کد صیاد صحیح نبوده است", "اخطار");
                        this.TxtSayadCode.Text = "";
                        this.TxtSayadCode.Focus();
                        return;
                    }
                    else
                    {
                        // Worked example: in 0000000000000019 only the fifteenth digit, 1, has a
                        // non-zero value, and its weight is 2. The sum is 2, and 2 % 11 = 2. Then
                        // 11 - 2 = 9 must equal the last digit, 9, so the code passes. A remainder
                        // of 0 needs a last digit of 0.
                        long Moadel = TempNumber % 11;
                        int rakamAkhar = Convert.ToInt32(this.TxtSayadCode.Text.ToString().Substring(15, 1));

                        if (Moadel == 0)
                        {
                            if (rakamAkhar != 0)
                            {
                                System.Windows.Forms.MessageBox.Show("ماهیت کد صیاد صحیح نبوده است", "اخطار");
                                this.TxtSayadCode.Text = "";
                                this.TxtSayadCode.Focus();
                                return;
                            }
                        }
                        else
                        {
                            Moadel = (11 - (TempNumber % 11));

                            // Here 11 minus the remainder lies between 1 and 10, and only its last
                            // character is compared. A remainder of 1 therefore gives 10 and
                            // expects a last digit of 0.
                            if (rakamAkhar != Convert.ToInt32(Moadel.ToString().Substring(Moadel.ToString().Length - 1, 1)))
                            {
                                System.Windows.Forms.MessageBox.Show("ماهیت کد صیاد صحیح نبوده است", "اخطار");
                                this.TxtSayadCode.Text = "";
                                this.TxtSayadCode.Focus();
                                return;
                            }

                        }
                    }
                }
            }
            // شماره صیاد
            #region بررسی رقم آخر شماره حساب
            if (this.TxtSayadCode.Text.Trim() != "")
            {
                // A second pass over the same digits with the same weights: 17 - (I + 1) is 16 for
                // I = 0 and 2 for I = 14. long.Parse succeeds here because the first block has
                // already required the text to be sixteen digits.
                long TempNumber = 0;
                for (int I = 0; I <= this.TxtSayadCode.Text.Length - 2; I++)
                {
                    TempNumber = TempNumber + (long.Parse(this.TxtSayadCode.Text.Substring(I, 1)) * (17 - (I + 1)));
                }
                long Moadel = TempNumber % 11;
                int RakamAkhar = Convert.ToInt32(this.TxtSayadCode.Text.Substring(this.TxtSayadCode.Text.Length - 1, 1));

                if (Moadel == 0)
                {
                    if (RakamAkhar != 0)
                    {
                        objShowMessage.ErrorMessage("شماره صیاد نامعتبر است");
                        return;
                    }

                }
                else
                {
                    // A difference of 10 is accepted with a last digit of 0, the same outcome as
                    // the first check.
                    Moadel = 11 - Moadel;
                    if (RakamAkhar != Moadel)
                    {
                        if (Moadel == 10 && RakamAkhar == 0)
                        {

                        }
                        else
                        {
                            objShowMessage.ErrorMessage("شماره صیاد نامعتبر است");
                            return;

                        }
                    }
                }
            }
            #endregion
            // OK is returned only after both checks pass, or when the code is empty.
            DoExit(DialogResult.OK);
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            // Retry tells the caller that the user chose to edit.
            DoExit(DialogResult.Retry);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DoEscape();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Number, the two code labels and Radif_ch start at "0", so the decimal and int properties
        /// can parse them before anything is set. Each caption and value pair gets its own row, 26
        /// pixels apart starting at y 28, with captions at x 230 and values at x 10. The tenth
        /// pair, the Sayad code, lands at y 262.
        /// </summary>
        private void InitializeComponent()
        {
            this.newFennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.lblCodeSahebHesab = new UserControls.UCLabel();
            this.lblMablagChek = new UserControls.UCLabel();
            this.lblSharhChek = new UserControls.UCLabel();
            this.lblTarikhSodoor = new UserControls.UCLabel();
            this.lblTopicOnvanCode_kf = new UserControls.UCLabel();
            this.lblTopicBankShobe = new UserControls.UCLabel();
            this.lblTopicSharh = new UserControls.UCLabel();
            this.lblTileSahebHesab = new UserControls.UCLabel();
            this.lblTarikhSarresid = new UserControls.UCLabel();
            this.lblTopicMablag = new UserControls.UCLabel();
            this.lblTopicDateSo = new UserControls.UCLabel();
            this.lblTopicDateCh = new UserControls.UCLabel();
            this.LabOnvanDaftar = new UserControls.UCLabel();
            this.LabNameBank = new UserControls.UCLabel();
            this.LabSh_Hesab = new UserControls.UCLabel();
            this.txtDateAmaliat = new Fennotro8TextBox();
            this.LabNumber = new UserControls.UCLabel();
            this.fennotro8Label4 = new UserControls.UCLabel();
            this.fennotro8MaskedLabel4 = new UserControls.UCLabel();
            this.fennotro8Label1 = new UserControls.UCLabel();
            this.fennotro8Label9 = new UserControls.UCLabel();
            this.fennotro8Label3 = new UserControls.UCLabel();
            this.LabRadif_ch = new UserControls.UCLabel();
            this.TxtSayadName = new Fennotro8TextBox();
            this.ucLabel3 = new UserControls.UCLabel();
            this.TxtSayadCode = new Fennotro8TextBox();
            this.ucLabel4 = new UserControls.UCLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSapt = new UserControls.UCButton();
            this.BtnEdit = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.newFennotro8GroupPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.LabNumber.Text = "0";
            this.fennotro8Label4.Text = "0";
            this.fennotro8Label1.Text = "0";
            this.LabRadif_ch.Text = "0";

            this.newFennotro8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newFennotro8GroupPanel1.Controls.Add(this.lblCodeSahebHesab);
            this.newFennotro8GroupPanel1.Controls.Add(this.lblMablagChek);
            this.newFennotro8GroupPanel1.Controls.Add(this.lblSharhChek);
            this.newFennotro8GroupPanel1.Controls.Add(this.lblTarikhSodoor);
            this.newFennotro8GroupPanel1.Controls.Add(this.lblTopicOnvanCode_kf);
            this.newFennotro8GroupPanel1.Controls.Add(this.lblTopicBankShobe);
            this.newFennotro8GroupPanel1.Controls.Add(this.lblTopicSharh);
            this.newFennotro8GroupPanel1.Controls.Add(this.lblTileSahebHesab);
            this.newFennotro8GroupPanel1.Controls.Add(this.lblTarikhSarresid);
            this.newFennotro8GroupPanel1.Controls.Add(this.lblTopicMablag);
            this.newFennotro8GroupPanel1.Controls.Add(this.lblTopicDateSo);
            this.newFennotro8GroupPanel1.Controls.Add(this.lblTopicDateCh);
            this.newFennotro8GroupPanel1.Controls.Add(this.LabOnvanDaftar);
            this.newFennotro8GroupPanel1.Controls.Add(this.LabNameBank);
            this.newFennotro8GroupPanel1.Controls.Add(this.LabSh_Hesab);
            this.newFennotro8GroupPanel1.Controls.Add(this.txtDateAmaliat);
            this.newFennotro8GroupPanel1.Controls.Add(this.LabNumber);
            this.newFennotro8GroupPanel1.Controls.Add(this.fennotro8Label4);
            this.newFennotro8GroupPanel1.Controls.Add(this.fennotro8Label1);
            this.newFennotro8GroupPanel1.Controls.Add(this.fennotro8Label9);
            this.newFennotro8GroupPanel1.Controls.Add(this.fennotro8Label3);
            this.newFennotro8GroupPanel1.Controls.Add(this.LabRadif_ch);
            this.newFennotro8GroupPanel1.Controls.Add(this.TxtSayadName);
            this.newFennotro8GroupPanel1.Controls.Add(this.ucLabel3);
            this.newFennotro8GroupPanel1.Controls.Add(this.TxtSayadCode);
            this.newFennotro8GroupPanel1.Controls.Add(this.ucLabel4);

            this.btnSapt.Click += this.btnSapt_Click;
            this.BtnEdit.Click += this.BtnEdit_Click;
            this.btnCancel.Click += this.btnCancel_Click;

            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Controls.Add(this.btnSapt);
            this.panel1.Controls.Add(this.BtnEdit);
            this.panel1.Controls.Add(this.btnCancel);

            this.Controls.Add(this.newFennotro8GroupPanel1);
            this.Controls.Add(this.panel1);

            // Places and captions: each caption on the right of its value, one pair a row; the labels that
            // only hold the cheque's values for the properties are not shown.
            int row = 0;
            foreach (System.Windows.Forms.Control[] pair in new[]
            {
                new System.Windows.Forms.Control[] { this.lblTopicOnvanCode_kf, this.LabOnvanDaftar },
                new System.Windows.Forms.Control[] { this.lblTopicBankShobe, this.LabNameBank },
                new System.Windows.Forms.Control[] { this.LabSh_Hesab, this.LabNumber },
                new System.Windows.Forms.Control[] { this.lblTarikhSodoor, this.lblTopicDateSo },
                new System.Windows.Forms.Control[] { this.lblTarikhSarresid, this.lblTopicDateCh },
                new System.Windows.Forms.Control[] { this.lblMablagChek, this.lblTopicMablag },
                new System.Windows.Forms.Control[] { this.lblSharhChek, this.lblTopicSharh },
                new System.Windows.Forms.Control[] { this.lblCodeSahebHesab, this.lblTileSahebHesab },
                new System.Windows.Forms.Control[] { this.ucLabel3, this.TxtSayadName },
                new System.Windows.Forms.Control[] { this.ucLabel4, this.TxtSayadCode },
            })
            {
                pair[0].SetBounds(230, 28 + row * 26, 150, 22);
                pair[1].SetBounds(10, 28 + row * 26, 210, 22);
                row++;
            }
            this.txtDateAmaliat.Visible = this.LabRadif_ch.Visible = this.fennotro8MaskedLabel4.Visible = false;
            this.fennotro8Label1.Visible = this.fennotro8Label3.Visible = this.fennotro8Label4.Visible = this.fennotro8Label9.Visible = false;
            this.lblMablagChek.Text = "مبلغ چک :";
            this.lblSharhChek.Text = "شرح چک :";
            this.lblTopicBankShobe.Text = "بانک :";
            this.ucLabel3.Text = "نام صیاد :";
            this.ucLabel4.Text = "شناسه صیاد :";
            this.btnSapt.Text = "Enter ثبت";
            this.BtnEdit.Text = "اصلاح";
            this.btnCancel.Text = "Esc انصراف";
            this.btnSapt.Dock = this.BtnEdit.Dock = this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Height = 32;
            this.ClientSize = new System.Drawing.Size(400, 330);
            this.Text = "ویرایش چک دریافتی";

            this.panel1.ResumeLayout(false);
            this.newFennotro8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
