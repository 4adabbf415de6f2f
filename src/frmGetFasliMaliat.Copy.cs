/*
 * Collects the options for the seasonal tax report and hands them back through read-only
 * properties after OK. Three radio buttons pick the tax-id filter, two pick between all accounts
 * and an amount limit, and two check boxes set show-all and merge. Choosing the amount limit
 * enables the amount box. OK checks that amount before the dialog closes. A key map ties Enter to
 * OK and Escape to cancel.
 */
#region Using
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;
#endregion

namespace Elsanex
{
    /// <summary>
    /// Options dialog for the seasonal tax report: a date range, a tax-id filter, an amount filter,
    /// and show-all and merge flags.
    /// </summary>
    public class frmGetFasliMaliat : Amin8Form
    {
        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton Btn_Ok;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private Amin8TextBox TxtTaTarikh;
        private UserControls.UCLabel amin8Label3;
        private Amin8TextBox TxtAzTarikh;
        private UserControls.UCLabel amin8Label1;
        private System.Windows.Forms.Panel pnlDate;
        private System.Windows.Forms.Panel pnlHesab;
        private System.Windows.Forms.Panel pnlFactor;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel2;
        public UserControls.MyRadioButton rdbAllHesabFactor;
        public UserControls.MyRadioButton rdbMablagHesabFactor;
        private UserControls.NewUCGroupPanel groupBox2;
        internal UserControls.MyRadioButton rdbNullMoshakhase;
        public UserControls.MyRadioButton rdbAllHesabMoshakhase;
        public UserControls.MyRadioButton rdbValueMoshakhase;
        private Amin8TextBox txtMablagFactor;
        private UserControls.MyCheckBox cbAllFactorShow;
        private UserControls.MyCheckBox cbMerge;
        #endregion

        #region Class Members
        /// <summary>
        /// Replaced with a new map on every DefineKey call; DoExit reads it, so DefineKey has to
        /// have run first.
        /// </summary>
        private clsPublicFunction.clsKeys objKey;
        #endregion

        #region Designer
        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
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

        /// <summary>
        /// The docking order follows from the add order, last added laid out first: panel1 takes
        /// the bottom, pnlDate the top, groupBox2 goes below pnlDate, and pnlFactor fills what is
        /// left.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new UserControls.UCButton();
            this.Btn_Ok = new UserControls.UCButton();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.TxtAzTarikh = new Amin8TextBox();
            this.amin8Label3 = new UserControls.UCLabel();
            this.TxtTaTarikh = new Amin8TextBox();
            this.pnlFactor = new System.Windows.Forms.Panel();
            this.newAmin8GroupPanel2 = new UserControls.NewUCGroupPanel();
            this.rdbAllHesabFactor = new UserControls.MyRadioButton();
            this.rdbMablagHesabFactor = new UserControls.MyRadioButton();
            this.pnlHesab = new System.Windows.Forms.Panel();
            this.txtMablagFactor = new Amin8TextBox();
            this.cbAllFactorShow = new UserControls.MyCheckBox();
            this.cbMerge = new UserControls.MyCheckBox();
            this.groupBox2 = new UserControls.NewUCGroupPanel();
            this.rdbNullMoshakhase = new UserControls.MyRadioButton();
            this.rdbAllHesabMoshakhase = new UserControls.MyRadioButton();
            this.rdbValueMoshakhase = new UserControls.MyRadioButton();
            this.SuspendLayout();

            this.Btn_Ok.Click += new System.EventHandler(this.Btn_Ok_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.panel1.Controls.Add(this.Btn_Ok);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;

            this.newAmin8GroupPanel1.Controls.Add(this.amin8Label1);
            this.newAmin8GroupPanel1.Controls.Add(this.TxtAzTarikh);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8Label3);
            this.newAmin8GroupPanel1.Controls.Add(this.TxtTaTarikh);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDate.Controls.Add(this.newAmin8GroupPanel1);
            this.pnlDate.Dock = System.Windows.Forms.DockStyle.Top;

            this.rdbAllHesabFactor.CheckedChanged += new System.EventHandler(this.rdbAllHesabFactor_CheckedChanged);
            this.pnlHesab.Controls.Add(this.txtMablagFactor);
            this.newAmin8GroupPanel2.Controls.Add(this.rdbAllHesabFactor);
            this.newAmin8GroupPanel2.Controls.Add(this.rdbMablagHesabFactor);
            this.newAmin8GroupPanel2.Controls.Add(this.pnlHesab);
            this.newAmin8GroupPanel2.Controls.Add(this.cbAllFactorShow);
            this.newAmin8GroupPanel2.Controls.Add(this.cbMerge);
            this.newAmin8GroupPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFactor.Controls.Add(this.newAmin8GroupPanel2);
            this.pnlFactor.Dock = System.Windows.Forms.DockStyle.Fill;

            this.groupBox2.Controls.Add(this.rdbNullMoshakhase);
            this.groupBox2.Controls.Add(this.rdbAllHesabMoshakhase);
            this.groupBox2.Controls.Add(this.rdbValueMoshakhase);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;

            this.Controls.Add(this.pnlFactor);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pnlDate);
            this.Controls.Add(this.panel1);
            this.ResumeLayout(false);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns the raw text with no date check; the caller interprets it.
        /// </summary>
        public string TaTarikh
        {
            get { return TxtTaTarikh.Text; }
            set { TxtTaTarikh.Text = value; }
        }
        public string AzTarikh
        {
            get { return TxtAzTarikh.Text; }
            set { TxtAzTarikh.Text = value; }
        }
        /// <summary>
        /// When no radio button is checked this falls back to Null.
        /// </summary>
        public EnTypeMoshakhaseMaliati TypeMoshakhaseMaliati
        {
            // The buttons are tested in a fixed order and the first checked one wins.
            get
            {
                if (this.rdbNullMoshakhase.Checked)
                    return EnTypeMoshakhaseMaliati.Null;
                else if (this.rdbAllHesabMoshakhase.Checked)
                    return EnTypeMoshakhaseMaliati.AllHesab;
                else if (this.rdbValueMoshakhase.Checked)
                    return EnTypeMoshakhaseMaliati.Value;
                return EnTypeMoshakhaseMaliati.Null;
            }
        }
        /// <summary>
        /// When neither radio button is checked this falls back to AllHesab.
        /// </summary>
        public EnTypeMablagMaliati TypeMablagMaliati
        {
            get
            {
                if (this.rdbAllHesabFactor.Checked)
                    return EnTypeMablagMaliati.AllHesab;
                else if (this.rdbMablagHesabFactor.Checked)
                    return EnTypeMablagMaliati.Mablagh;
                return EnTypeMablagMaliati.AllHesab;
            }
        }
        public double MaxMablagFactor
        {
            get { return Convert.ToDouble(this.txtMablagFactor.Text); }
        }
        public bool AllFactorShow
        {
            get { return this.cbAllFactorShow.Checked; }
        }
        public bool Merge
        {
            get { return this.cbMerge.Checked; }
        }

        #endregion

        #region Constructor
        public frmGetFasliMaliat(user pCurrentUser, EnSetrr ESetrr)
            : base(pCurrentUser, ESetrr)
        {
            // Builds the controls only; the key map and the default option are set in DoEnter.
            InitializeComponent();
        }
        #endregion

        #region Methods

        #region Define key
        /// <summary>
        /// ایجاد کلید های عملیاتی فرم
        /// </summary>
        private void DefineKey()
        {
            objKey = new clsPublicFunction.clsKeys();

            // Control.ModifierKeys is read when DefineKey runs, so the key combination is fixed to
            // the modifiers held at that moment.
            objKey.SetKey(Control.ModifierKeys | Keys.Enter, Btn_Ok);
            // Escape is registered without modifiers, so it matches only plain Escape.
            objKey.SetKey(Keys.Escape, btnCancel);
        }
        #endregion

        #region Do Enter
        /// <summary>
        /// هنگام ورود به فرم اجرا می شود
        /// </summary>
        private void DoEnter()
        {
            // Rebuilds the key map and resets the tax-id option every time it runs.
            this.DefineKey();
            this.SetDefault();
        }
        #endregion

        #region Do Exit
        /// <summary>
        /// زمانی که فرم برای بار دوم یا بیشتر فراخوانی می شود
        /// اجرا خواهد شد
        /// </summary>
        private void DoExit()
        {
            // The Enter combination is rebuilt from the modifiers held now. It matches the
            // registered one only if the same modifiers are pressed as when DefineKey ran.
            if (!Btn_Ok.Focused)
                objKey.GetKey(Control.ModifierKeys | Keys.Enter);
            if (!btnCancel.Focused)
                objKey.GetKey(Keys.Escape);
        }
        #endregion

        #region Set Default
        /// <summary>
        /// قرار دادن فرم در حالت پیش فرض زمانی که فرم برای اولین بار فراخوانی می شود
        /// </summary>
        private void SetDefault()
        {
            // The default tax-id option is Null.
            this.rdbNullMoshakhase.Checked = true;
        }
        #endregion
        #endregion

        #region Events

        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            // The amount is required to be a non-zero number when the amount-limit option is chosen.
            // double.TryParse uses the current culture and rejects empty text.
            double mablag;
            // The && short-circuits, so the amount text is parsed only for the amount-limit
            // option. For example, "0" gives mablag 0 and warns, while "1500" passes.
            if (TypeMablagMaliati == EnTypeMablagMaliati.Mablagh
                && (!double.TryParse(txtMablagFactor.Text, out mablag) || mablag == 0))
            {
                // DialogResult stays unset on this path, so the dialog stays open with the amount
                // selected for retyping.
                ItemInfo.WarningMessage(Messages.ErrorMessages.MablagFactorIsEmpty);
                txtMablagFactor.Focus();
                txtMablagFactor.SelectAll();
            }
            else
                DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes a modal dialog with Cancel; the caller should then ignore the properties.
            DialogResult = DialogResult.Cancel;
        }
        
        /// <summary>
        /// With rdbAllHesabFactor checked the panel is disabled, so the amount box cannot be
        /// edited.
        /// </summary>
        private void rdbAllHesabFactor_CheckedChanged(object sender, EventArgs e)
        {
            // The amount box is enabled only when the amount-limit option is chosen. This runs
            // only on a change, so the starting state comes from the designer.
            pnlHesab.Enabled =!rdbAllHesabFactor.Checked;
        }
        #endregion
    }
}
