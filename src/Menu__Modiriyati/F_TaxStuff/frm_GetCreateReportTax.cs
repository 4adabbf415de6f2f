/*
 * Collects the settings for a tax report: a subject from a combo box, a basis of either typed
 * dates or picked invoices, an optional account code and two flags, all of which the caller reads
 * back through public properties. Changing the subject drops any invoices picked earlier. The
 * invoice button opens a date-picker child and loads that period's invoices through GetFactor,
 * which also marks the ones found in the successful-send log. OK checks the account, loads
 * invoices by the typed dates if none were picked, sets FormOK and closes. Exit closes with FormOK
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Modiriyati;

namespace Elsanex.Menu__Modiriyati.F_TaxStuff
{
    public class frm_GetCreateReportTax : Fennotro8Form
    {

        #region "Controls"
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel paBtn;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton btnOK;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;
        private System.Windows.Forms.Panel panel1;
        private UserControls.MyRadioButton RBtnFactor;
        private UserControls.MyRadioButton RBtnDate;
        private System.Windows.Forms.Panel paDate;
        public UserControls.UCLabel laAzTarikh;
        internal Fennotro8TextBox txtTaTarikh;
        internal Fennotro8TextBox txtAzTarikh;
        public UserControls.UCLabel laTaTarikh;
        private System.Windows.Forms.Panel paFactor;
        private UserControls.UCLabel LabFactor;
        private UserControls.UCButton btnChooseFactor;
        private UserControls.UCLabel laNoeAmaliat;
        private System.Windows.Forms.Panel pnlTypePrice;
        private UserControls.MyComboBox CmBoxMozoo;
        private UserControls.UCLabel ucLabel7;
        private System.Windows.Forms.Panel paHesab;
        internal UserControls.UCLabel laNameHesab;
        internal Fennotro8TextBox txtCodeHesab;
        internal UserControls.UCLabel laCodeHesab;
        private UserControls.MyCheckBox ChBoxGovTaxSubject;
        private UserControls.MyCheckBox ChBoxWithSendSuccess;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked siblings are laid out from the last added to the first, so the last added takes
        /// the outermost place and a Fill control, added first, gets whatever space is left. In
        /// paDate this puts, from the right edge, laAzTarikh, txtAzTarikh, laTaTarikh and
        /// txtTaTarikh. In newUCGroupPanel1, panel1 ends on top, followed downward by paDate,
        /// paFactor, pnlTypePrice, ucLabel7, paHesab and the two check boxes. paBtn takes the
        /// bottom before the group panel fills the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.paBtn = new System.Windows.Forms.Panel();
            this.btnExit = new UserControls.UCButton();
            this.btnOK = new UserControls.UCButton();
            this.newUCGroupPanel1 = new UserControls.NewUCGroupPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.RBtnFactor = new UserControls.MyRadioButton();
            this.RBtnDate = new UserControls.MyRadioButton();
            this.paDate = new System.Windows.Forms.Panel();
            this.laAzTarikh = new UserControls.UCLabel();
            this.txtTaTarikh = new Fennotro8TextBox();
            this.txtAzTarikh = new Fennotro8TextBox();
            this.laTaTarikh = new UserControls.UCLabel();
            this.paFactor = new System.Windows.Forms.Panel();
            this.LabFactor = new UserControls.UCLabel();
            this.btnChooseFactor = new UserControls.UCButton();
            this.laNoeAmaliat = new UserControls.UCLabel();
            this.pnlTypePrice = new System.Windows.Forms.Panel();
            this.CmBoxMozoo = new UserControls.MyComboBox();
            this.ucLabel7 = new UserControls.UCLabel();
            this.paHesab = new System.Windows.Forms.Panel();
            this.laNameHesab = new UserControls.UCLabel();
            this.txtCodeHesab = new Fennotro8TextBox();
            this.laCodeHesab = new UserControls.UCLabel();
            this.ChBoxGovTaxSubject = new UserControls.MyCheckBox();
            this.ChBoxWithSendSuccess = new UserControls.MyCheckBox();
            this.paBtn.SuspendLayout();
            this.newUCGroupPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.paDate.SuspendLayout();
            this.paFactor.SuspendLayout();
            this.pnlTypePrice.SuspendLayout();
            this.paHesab.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnExit
            // 
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // paBtn
            // 
            this.paBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paBtn.Name = "paBtn";
            this.paBtn.Controls.Add(this.btnExit);
            this.paBtn.Controls.Add(this.btnOK);
            // 
            // RBtnDate
            // 
            this.RBtnDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.RBtnDate.Name = "RBtnDate";
            this.RBtnDate.CheckedChanged += new System.EventHandler(this.RBtnDate_CheckedChanged);
            // 
            // RBtnFactor
            // 
            this.RBtnFactor.Dock = System.Windows.Forms.DockStyle.Left;
            this.RBtnFactor.Name = "RBtnFactor";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Controls.Add(this.RBtnFactor);
            this.panel1.Controls.Add(this.RBtnDate);
            // 
            // paDate
            // 
            this.paDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.paDate.Name = "paDate";
            this.laAzTarikh.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtAzTarikh.Dock = System.Windows.Forms.DockStyle.Right;
            this.laTaTarikh.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtTaTarikh.Dock = System.Windows.Forms.DockStyle.Right;
            this.paDate.Controls.Add(this.txtTaTarikh);
            this.paDate.Controls.Add(this.laTaTarikh);
            this.paDate.Controls.Add(this.txtAzTarikh);
            this.paDate.Controls.Add(this.laAzTarikh);
            // 
            // btnChooseFactor
            // 
            this.btnChooseFactor.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnChooseFactor.Name = "btnChooseFactor";
            this.btnChooseFactor.Click += new System.EventHandler(this.btnChooseFactor_Click);
            // 
            // paFactor
            // 
            this.paFactor.Dock = System.Windows.Forms.DockStyle.Top;
            this.paFactor.Name = "paFactor";
            this.LabFactor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paFactor.Controls.Add(this.LabFactor);
            this.paFactor.Controls.Add(this.btnChooseFactor);
            // 
            // CmBoxMozoo
            // 
            this.CmBoxMozoo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmBoxMozoo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CmBoxMozoo.Name = "CmBoxMozoo";
            this.CmBoxMozoo.SelectedIndexChanged += new System.EventHandler(this.CmBoxMozoo_SelectedIndexChanged);
            // 
            // pnlTypePrice
            // 
            this.pnlTypePrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTypePrice.Name = "pnlTypePrice";
            this.laNoeAmaliat.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTypePrice.Controls.Add(this.CmBoxMozoo);
            this.pnlTypePrice.Controls.Add(this.laNoeAmaliat);
            // 
            // txtCodeHesab
            // 
            this.txtCodeHesab.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtCodeHesab.Name = "txtCodeHesab";
            this.txtCodeHesab.Leave += new System.EventHandler(this.txtCodeHesab_Leave);
            // 
            // paHesab
            // 
            this.paHesab.Dock = System.Windows.Forms.DockStyle.Top;
            this.paHesab.Name = "paHesab";
            this.laCodeHesab.Dock = System.Windows.Forms.DockStyle.Right;
            this.laNameHesab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paHesab.Controls.Add(this.laNameHesab);
            this.paHesab.Controls.Add(this.txtCodeHesab);
            this.paHesab.Controls.Add(this.laCodeHesab);
            // 
            // ChBoxGovTaxSubject, ChBoxWithSendSuccess, ucLabel7
            // 
            this.ChBoxGovTaxSubject.Dock = System.Windows.Forms.DockStyle.Top;
            this.ChBoxGovTaxSubject.Name = "ChBoxGovTaxSubject";
            this.ChBoxWithSendSuccess.Dock = System.Windows.Forms.DockStyle.Top;
            this.ChBoxWithSendSuccess.Name = "ChBoxWithSendSuccess";
            this.ucLabel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucLabel7.Name = "ucLabel7";
            // 
            // newUCGroupPanel1
            // 
            this.newUCGroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newUCGroupPanel1.Name = "newUCGroupPanel1";
            this.newUCGroupPanel1.Controls.Add(this.ChBoxWithSendSuccess);
            this.newUCGroupPanel1.Controls.Add(this.ChBoxGovTaxSubject);
            this.newUCGroupPanel1.Controls.Add(this.paHesab);
            this.newUCGroupPanel1.Controls.Add(this.ucLabel7);
            this.newUCGroupPanel1.Controls.Add(this.pnlTypePrice);
            this.newUCGroupPanel1.Controls.Add(this.paFactor);
            this.newUCGroupPanel1.Controls.Add(this.paDate);
            this.newUCGroupPanel1.Controls.Add(this.panel1);
            // 
            // frm_GetCreateReportTax
            // 
            this.Controls.Add(this.newUCGroupPanel1);
            this.Controls.Add(this.paBtn);
            this.Name = "frm_GetCreateReportTax";
            this.Load += new System.EventHandler(this.frm_GetCreateReportTax_Load);
            this.paHesab.ResumeLayout(false);
            this.pnlTypePrice.ResumeLayout(false);
            this.paFactor.ResumeLayout(false);
            this.paDate.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.newUCGroupPanel1.ResumeLayout(false);
            this.paBtn.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region "VAR"

        /// <summary>
        /// Null means no invoices have been chosen for the current subject.
        /// CmBoxMozoo_SelectedIndex puts null back, and btnOK_Click loads by the typed dates only
        /// while it is still null. GetFactor always leaves a list here, possibly an empty one.
        /// </summary>
        List<DataBaseControlers.ViewFactorAmaliat> _ListViewFactorAmaliat = null;
        #endregion
        #region "Members of Form"


        public List<Int32> ETitleType { set; get; }

        public decimal CodeHesab
        {
            get
            {
                decimal RVal = 0;
                // Empty, whitespace or non-numeric text gives 0.
                if (txtCodeHesab.Text.Trim() != "")
                {
                    decimal.TryParse(txtCodeHesab.Text, out RVal);
                }
                return RVal;
            }
        }

        public string NameHesab
        {
            get
            {
                return laNameHesab.Text.Trim();
            }
        }

        public List<DataBaseControlers.ViewFactorAmaliat> ListViewFactorAmaliat 
        {
            get
            {
                return _ListViewFactorAmaliat;
            }
            set
            {
                _ListViewFactorAmaliat = value;
            }
        }

        public string AzTarikh
        {
            get { return txtAzTarikh.Text; }
            set { txtAzTarikh.Text = value; }
        }

        public string TaTarikh
        {
            get { return txtTaTarikh.Text; }
            set { txtTaTarikh.Text = value; }
        }

        public Utilities.EnGovTaxSubject EGovTaxSubject
        {
            get
            {
                // The index is cast straight to the enum, so the combo items must be in the same
                // order as EnGovTaxSubject's values. With nothing selected the index is -1, and
                // this returns -1 cast to the enum.
                return (Utilities.EnGovTaxSubject)CmBoxMozoo.SelectedIndex;
            }
        }

        public bool WithSendSuccess
        {
            get
            {
                return ChBoxWithSendSuccess.Checked;
            }
        }

        public List<decimal> ListTitilCodeTax { get; set; }

        /// <summary>Whether the dialog was closed with OK.</summary>
        public bool FormOK { get; set; }

        /// <summary>The account the report is for, as the dialog gives it (the typed account unless the caller set another).</summary>
        public decimal CodeHesabDisplayGoodDelivery
        {
            // The nullable backing field tells "never set" apart from any set value, including 0.
            // Until the setter runs, the getter follows the live CodeHesab.
            get { return codeHesabDisplayGoodDelivery ?? CodeHesab; }
            set { codeHesabDisplayGoodDelivery = value; }
        }
        private decimal? codeHesabDisplayGoodDelivery;

        public string NameHesabDisplayGoodDelivery
        {
            get { return nameHesabDisplayGoodDelivery ?? NameHesab; }
            set { nameHesabDisplayGoodDelivery = value; }
        }
        private string nameHesabDisplayGoodDelivery;




        #endregion
        #region "Constructors"

        public frm_GetCreateReportTax(Utilities.EnSetrr pESetrr, user pCurrentUsers)
        {

            InitializeComponent();
            DefineKey();
            base.SetrrInitialize(pESetrr, pCurrentUsers);
        }

        private void frm_GetCreateReportTax_Load(object sender, EventArgs e)
        {
            foreach (var item in UtilityLists.ComboPack.ListCombos_GovTaxSubject)
            {
                CmBoxMozoo.Items.Add(item.ItemName);
            }
            // Selecting SendFactor by its numeric value raises SelectedIndexChanged when the index
            // actually changes. The direct call after it repeats the same reset, which does no
            // harm because the reset only clears state.
            CmBoxMozoo.SelectedIndex = (int)EnGovTaxSubject.SendFactor;
            CmBoxMozoo_SelectedIndex();

        }

      
        

        #endregion
        #region "Evante Control"

        private void CmBoxMozoo_SelectedIndexChanged(object sender, EventArgs e)
        {
            CmBoxMozoo_SelectedIndex();
        }

        private void txtCodeHesab_Leave(object sender, EventArgs e)
        {
            // Only a zero code clears the name, so empty or unparsable text blanks the label, and
            // a nonzero code leaves the label as it was.
            if (CodeHesab == decimal.Zero)
            {
                laNameHesab.Text = "";
            }
        }

        private void RBtnDate_CheckedChanged(object sender, EventArgs e)
        {
            SetEnableGBox();
                  
        }

        #endregion
        #region "Event Of Select Factor"
        private void btnChooseFactor_Click(object sender, EventArgs e)
        {
            // The first delegate configures the child, giving it the current subject as FactorType
            // and marking it as opened from this dialog. The second copies the picked range into
            // the date boxes and loads invoices. FormOK turns true only when at least one invoice
            // is found, and this handler does not close the dialog.
            this.DoShowChild<frmSelectDate>(delegate(frmSelectDate frm)
            {
                frm.ShowMonths = false;
                frm.SealtBardariRoozane = true;
                frm.Text = "انتخاب تاریخ فاکتور برای نمایش";
                frm.FactorType = EGovTaxSubject;
                frm.OpenFromGetCreateTaxReport = true;
            }, delegate (frmSelectDate frm)
            {
                // the picked period is the report's period too
                AzTarikh = frm.AzTarikh;
                TaTarikh = frm.TaTarikh;
                if (GetFactor())
                {
                    FormOK = true;
                }
            });
        }

        /// <summary>
        /// The invoices of the period (from, to) as the sending screen takes them: each its own bill (its key), dated on its
        /// invoice date, its number as its serial. The label tells how many were found; false when there is none.
        /// </summary>
        private bool GetFactor()
        {
            // The dates are read once into locals so the query and the label use the same values.
            // Dates are compared as strings, so the range holds only when Date_Factor and the
            // typed dates share one fixed-width format.
            string az = AzTarikh, ta = TaTarikh;
            List<FactorHeaderGovTaxe> sent;
            using (var db = new LinqDataBaseDataContext())
            {
                ListViewFactorAmaliat = db.ViewFactorAmaliats
                    .Where(f => f.Date_Factor.CompareTo(az) >= 0 && f.Date_Factor.CompareTo(ta) <= 0)
                    .OrderBy(f => f.Date_Factor).ThenBy(f => f.R_F).ToList();
                // Every row with this status text is loaded, not only those of the period. The
                // loop matches them to invoices where Factor equals R_F.
                sent = db.FactorHeaderGovTaxes.Where(h => h.TaxBillStatus == "ارسال موفق").ToList();
            }
            // The context is disposed before this loop and nothing is submitted, so the fields set
            // here change only the loaded objects that the caller reads.
            foreach (var factor in ListViewFactorAmaliat)
            {
                // an invoice the sending log holds as sent shows as sent
                var log = sent.LastOrDefault(h => h.Factor == factor.R_F);
                if (log != null)
                {
                    factor.GovTaxOperationState = (int)EnGovTaxFactorState.Successful;
                    factor.GovTaxOperationStateDescription = log.TaxBillStatus;
                    factor.SentDateTime = log.DataSend + " " + log.TimeSend;
                }
                factor.TaxBillParentID = factor.R_F.ToString();
                factor.OperationDate = factor.Date_Factor;
                factor.FactorSerial = factor.sh_F;
                // one line of the invoice's amount, under its operation's name
                factor.NameCala = factor.Name_P_N;
                factor.NumberCala = 1;
                // The cast to int drops any fractional part, so a Price_Factor of 1250.75 becomes
                // 1250.
                factor.PriceUCalaCurren = (int)factor.Price_Factor;
            }
            // The label shows the count and range even when nothing is found. With a count of 0,
            // the method returns false.
            LabFactor.Text = ListViewFactorAmaliat.Count + " فاکتور از " + az + " تا " + ta;
            return ListViewFactorAmaliat.Count > 0;
        }

        /// <summary>A new subject drops the invoices chosen for the earlier one (they were chosen by its kind).</summary>
        private void CmBoxMozoo_SelectedIndex()
        {
            ListViewFactorAmaliat = null;
            LabFactor.Text = "";
            SetEnableGBox();
        }

        /// <summary>The dates take no input when the report goes by invoices, nor the invoice choice when it goes by dates.</summary>
        private void SetEnableGBox()
        {
            paDate.Enabled = !RBtnFactor.Checked;
            paFactor.Enabled = !RBtnDate.Checked;
        }
        #endregion
        #region "Methods for Type Of Structure"
        private void DefineKey()
        {

        }

        private void DoPre()
        {
            this.ProcessTabKey(false);

        }

        private void DoNext()
        {
            this.ProcessTabKey(true);
        }

        private void DoExit()
        {
            this.FormOK = false;
            UnMakeBusy();
            this.Close();
        }

        #endregion
        #region "Methods of Evaluate Form"

        private void SetDefault()
        {
            CmBoxMozoo.SelectedIndex = 0;
        }

        private void SetLocSize()
        {
        }

        private void EvaluateForm()
        {
            txtCodeHesab.Text = CodeHesabDisplayGoodDelivery.ToString();
            laNameHesab.Text = NameHesabDisplayGoodDelivery;



        }

        #endregion
        #region "Btns"
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The account check applies only to a positive code; a zero, empty or unparsable code
            // skips it. Yes returns focus to the code box and No sets FormOK false, and either way
            // the dialog stays open.
            if (CodeHesab > decimal.Zero)
            {
                if (NameHesab.Trim().Length == 0)
                {
                    DialogResult dlR = UtilityPrint.ShowMessage("نام حسابی که وارد کردید، تعریف نشده است\n" + clsPubMessageMessage.MessageNotCorect
                        + Environment.NewLine + "آیا مایلید باز تلاش کنید؟", EMessageType.YesNo);
                    if (dlR == DialogResult.Yes)
                    {
                        txtCodeHesab.Focus();
                        return;
                    }
                    else
                    {
                        FormOK = false;
                        return;
                    }
                }
            }
            // EvaluateForm writes the display values back into the code box and name label. With
            // no caller override, the code round-trips through decimal, so "007" becomes "7" and
            // empty text becomes "0".
            EvaluateForm();
            // by dates: the invoices of the dates typed
            if (ListViewFactorAmaliat == null)
                GetFactor();
            // FormOK is set true even when GetFactor found nothing, so an empty
            // ListViewFactorAmaliat can reach the caller with FormOK true.
            this.FormOK = true;

            UnMakeBusy();
            DoEnable();
            this.FormOK = true;
            this.Close();
        }
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            DoExit();
        }
        #endregion
    }
}
