/*
 * Turns the dialog's controls into typed settings: two trimmed date strings, a
 * TypeMoshakhaseMaliati choice from three radio buttons, a TypeMablagMaliati choice with the
 * MaxMablagFactor amount, and the AllFactorShow and Merge check boxes. SetDefault sets a starting
 * radio in each group when the form is built. The enum getters map the radio buttons in a fixed
 * priority order. Checking rdbAllHesabFactor enables groupBox2, and unchecking it disables the
 * group.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>
    /// Collects the date range and filter choices for the seasonal tax report. Only the dates are
    /// validated here; the caller reads the properties after the dialog closes with OK.
    /// </summary>
    public class frmGetFasliMaliat : Fennotro8Form
    {
        #region Define Components

            private System.ComponentModel.IContainer components = null;
            private System.Windows.Forms.Panel panel1;
            private UserControls.UCButton btnCancel;
            private UserControls.UCButton Btn_Ok;
            private UserControls.NewUCGroupPanel newFennotro8GroupPanel1;
            private Fennotro8TextBox TxtTaTarikh;
            private UserControls.UCLabel fennotro8Label3;
            private Fennotro8TextBox TxtAzTarikh;
            private UserControls.UCLabel fennotro8Label1;
            private System.Windows.Forms.Panel pnlDate;
            private System.Windows.Forms.Panel pnlHesab;
            private System.Windows.Forms.Panel pnlFactor;
            private UserControls.NewUCGroupPanel newFennotro8GroupPanel2;
            public UserControls.MyRadioButton rdbAllHesabFactor;
            public UserControls.MyRadioButton rdbMablagHesabFactor;
            private UserControls.NewUCGroupPanel groupBox2;
            internal UserControls.MyRadioButton rdbNullMoshakhase;
            public UserControls.MyRadioButton rdbAllHesabMoshakhase;
            public UserControls.MyRadioButton rdbValueMoshakhase;
            private Fennotro8TextBox txtMablagFactor;
            private UserControls.MyCheckBox cbAllFactorShow;
            private UserControls.MyCheckBox cbMerge;
            /// <summary>
            /// This form's own key settings object, created in InitializeComponent; DefineKey sets
            /// Enter and Escape on it.
            /// </summary>
            private clsPublicFunction.clsKeys objKey;

        #endregion Define Components

            #region Designer

            /// <summary>
            /// Dispose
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
            /// InitializeComponent
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                this.panel1 = new System.Windows.Forms.Panel();
                this.btnCancel = new UserControls.UCButton();
                this.Btn_Ok = new UserControls.UCButton();
                this.pnlDate = new System.Windows.Forms.Panel();
                this.newFennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
                this.TxtTaTarikh = new Fennotro8TextBox();
                this.fennotro8Label3 = new UserControls.UCLabel();
                this.TxtAzTarikh = new Fennotro8TextBox();
                this.fennotro8Label1 = new UserControls.UCLabel();
                this.pnlHesab = new System.Windows.Forms.Panel();
                this.groupBox2 = new UserControls.NewUCGroupPanel();
                this.rdbNullMoshakhase = new UserControls.MyRadioButton();
                this.rdbAllHesabMoshakhase = new UserControls.MyRadioButton();
                this.rdbValueMoshakhase = new UserControls.MyRadioButton();
                this.pnlFactor = new System.Windows.Forms.Panel();
                this.newFennotro8GroupPanel2 = new UserControls.NewUCGroupPanel();
                this.rdbAllHesabFactor = new UserControls.MyRadioButton();
                this.rdbMablagHesabFactor = new UserControls.MyRadioButton();
                this.txtMablagFactor = new Fennotro8TextBox();
                this.cbAllFactorShow = new UserControls.MyCheckBox();
                this.cbMerge = new UserControls.MyCheckBox();
                this.objKey = new clsPublicFunction.clsKeys();
                this.panel1.SuspendLayout();
                this.pnlDate.SuspendLayout();
                this.newFennotro8GroupPanel1.SuspendLayout();
                this.pnlHesab.SuspendLayout();
                this.groupBox2.SuspendLayout();
                this.pnlFactor.SuspendLayout();
                this.newFennotro8GroupPanel2.SuspendLayout();
                this.SuspendLayout();
                // 
                // panel1
                // 
                this.panel1.Controls.Add(this.btnCancel);
                this.panel1.Controls.Add(this.Btn_Ok);
                this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
                this.panel1.Name = "panel1";
                this.panel1.Size = new System.Drawing.Size(400, 40);
                // 
                // btnCancel
                // 
                this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
                this.btnCancel.Name = "btnCancel";
                this.btnCancel.Text = "انصراف";
                this.btnCancel.Size = new System.Drawing.Size(90, 40);
                this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
                // 
                // Btn_Ok
                // 
                this.Btn_Ok.Dock = System.Windows.Forms.DockStyle.Right;
                this.Btn_Ok.Name = "Btn_Ok";
                this.Btn_Ok.Text = "تایید";
                this.Btn_Ok.Size = new System.Drawing.Size(90, 40);
                this.Btn_Ok.Click += new System.EventHandler(this.Btn_Ok_Click);
                // 
                // pnlDate
                // 
                this.pnlDate.Controls.Add(this.newFennotro8GroupPanel1);
                this.pnlDate.Dock = System.Windows.Forms.DockStyle.Top;
                this.pnlDate.Name = "pnlDate";
                this.pnlDate.Size = new System.Drawing.Size(400, 60);
                // 
                // newFennotro8GroupPanel1
                // 
                this.newFennotro8GroupPanel1.Controls.Add(this.TxtTaTarikh);
                this.newFennotro8GroupPanel1.Controls.Add(this.fennotro8Label3);
                this.newFennotro8GroupPanel1.Controls.Add(this.TxtAzTarikh);
                this.newFennotro8GroupPanel1.Controls.Add(this.fennotro8Label1);
                this.newFennotro8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.newFennotro8GroupPanel1.Name = "newFennotro8GroupPanel1";
                // 
                // TxtTaTarikh
                // 
                this.TxtTaTarikh.Location = new System.Drawing.Point(20, 20);
                this.TxtTaTarikh.Name = "TxtTaTarikh";
                this.TxtTaTarikh.Size = new System.Drawing.Size(100, 21);
                // 
                // fennotro8Label3
                // 
                this.fennotro8Label3.Location = new System.Drawing.Point(125, 20);
                this.fennotro8Label3.Name = "fennotro8Label3";
                this.fennotro8Label3.Text = "تا تاریخ";
                this.fennotro8Label3.Size = new System.Drawing.Size(60, 21);
                // 
                // TxtAzTarikh
                // 
                this.TxtAzTarikh.Location = new System.Drawing.Point(210, 20);
                this.TxtAzTarikh.Name = "TxtAzTarikh";
                this.TxtAzTarikh.Size = new System.Drawing.Size(100, 21);
                // 
                // fennotro8Label1
                // 
                this.fennotro8Label1.Location = new System.Drawing.Point(315, 20);
                this.fennotro8Label1.Name = "fennotro8Label1";
                this.fennotro8Label1.Text = "از تاریخ";
                this.fennotro8Label1.Size = new System.Drawing.Size(60, 21);
                // 
                // pnlHesab
                // 
                this.pnlHesab.Controls.Add(this.groupBox2);
                this.pnlHesab.Dock = System.Windows.Forms.DockStyle.Top;
                this.pnlHesab.Name = "pnlHesab";
                this.pnlHesab.Size = new System.Drawing.Size(400, 60);
                // 
                // groupBox2
                // 
                this.groupBox2.Controls.Add(this.rdbNullMoshakhase);
                this.groupBox2.Controls.Add(this.rdbAllHesabMoshakhase);
                this.groupBox2.Controls.Add(this.rdbValueMoshakhase);
                this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
                this.groupBox2.Name = "groupBox2";
                // 
                // rdbNullMoshakhase
                // 
                this.rdbNullMoshakhase.Location = new System.Drawing.Point(260, 20);
                this.rdbNullMoshakhase.Name = "rdbNullMoshakhase";
                this.rdbNullMoshakhase.Text = "همه";
                this.rdbNullMoshakhase.Size = new System.Drawing.Size(120, 21);
                // 
                // rdbAllHesabMoshakhase
                // 
                this.rdbAllHesabMoshakhase.Location = new System.Drawing.Point(135, 20);
                this.rdbAllHesabMoshakhase.Name = "rdbAllHesabMoshakhase";
                this.rdbAllHesabMoshakhase.Text = "حساب ها";
                this.rdbAllHesabMoshakhase.Size = new System.Drawing.Size(120, 21);
                // 
                // rdbValueMoshakhase
                // 
                this.rdbValueMoshakhase.Location = new System.Drawing.Point(10, 20);
                this.rdbValueMoshakhase.Name = "rdbValueMoshakhase";
                this.rdbValueMoshakhase.Text = "بدون مشخصه";
                this.rdbValueMoshakhase.Size = new System.Drawing.Size(120, 21);
                // 
                // pnlFactor
                // 
                this.pnlFactor.Controls.Add(this.newFennotro8GroupPanel2);
                this.pnlFactor.Dock = System.Windows.Forms.DockStyle.Fill;
                this.pnlFactor.Name = "pnlFactor";
                // 
                // newFennotro8GroupPanel2
                // 
                this.newFennotro8GroupPanel2.Controls.Add(this.rdbAllHesabFactor);
                this.newFennotro8GroupPanel2.Controls.Add(this.rdbMablagHesabFactor);
                this.newFennotro8GroupPanel2.Controls.Add(this.txtMablagFactor);
                this.newFennotro8GroupPanel2.Controls.Add(this.cbAllFactorShow);
                this.newFennotro8GroupPanel2.Controls.Add(this.cbMerge);
                this.newFennotro8GroupPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
                this.newFennotro8GroupPanel2.Name = "newFennotro8GroupPanel2";
                // 
                // rdbAllHesabFactor
                // 
                this.rdbAllHesabFactor.Location = new System.Drawing.Point(260, 20);
                this.rdbAllHesabFactor.Name = "rdbAllHesabFactor";
                this.rdbAllHesabFactor.Text = "همه فاکتورها";
                this.rdbAllHesabFactor.Size = new System.Drawing.Size(120, 21);
                this.rdbAllHesabFactor.CheckedChanged += new System.EventHandler(this.rdbAllHesabFactor_CheckedChanged);
                // 
                // rdbMablagHesabFactor
                // 
                this.rdbMablagHesabFactor.Location = new System.Drawing.Point(260, 50);
                this.rdbMablagHesabFactor.Name = "rdbMablagHesabFactor";
                this.rdbMablagHesabFactor.Text = "مبلغ مشخص";
                this.rdbMablagHesabFactor.Size = new System.Drawing.Size(120, 21);
                // 
                // txtMablagFactor
                // 
                this.txtMablagFactor.Location = new System.Drawing.Point(130, 50);
                this.txtMablagFactor.Name = "txtMablagFactor";
                this.txtMablagFactor.Size = new System.Drawing.Size(120, 21);
                // 
                // cbAllFactorShow
                // 
                this.cbAllFactorShow.Location = new System.Drawing.Point(260, 80);
                this.cbAllFactorShow.Name = "cbAllFactorShow";
                this.cbAllFactorShow.Text = "نمایش همه فاکتورها";
                this.cbAllFactorShow.Size = new System.Drawing.Size(120, 21);
                // 
                // cbMerge
                // 
                this.cbMerge.Location = new System.Drawing.Point(130, 80);
                this.cbMerge.Name = "cbMerge";
                this.cbMerge.Text = "ادغام";
                this.cbMerge.Size = new System.Drawing.Size(120, 21);
                // 
                // frmGetFasliMaliat
                // 
                this.ClientSize = new System.Drawing.Size(400, 280);
                this.Controls.Add(this.pnlFactor);
                this.Controls.Add(this.pnlHesab);
                this.Controls.Add(this.pnlDate);
                this.Controls.Add(this.panel1);
                this.Name = "frmGetFasliMaliat";
                this.newFennotro8GroupPanel2.ResumeLayout(false);
                this.pnlFactor.ResumeLayout(false);
                this.groupBox2.ResumeLayout(false);
                this.pnlHesab.ResumeLayout(false);
                this.newFennotro8GroupPanel1.ResumeLayout(false);
                this.pnlDate.ResumeLayout(false);
                this.panel1.ResumeLayout(false);
                this.ResumeLayout(false);
            }

            #endregion

            #region Properties
            /// <summary>
            /// Get ta Tarikh
            /// </summary>
            public string TaTarikh
            {
                // Both date getters trim surrounding spaces, so a padded entry compares as
                // entered; the setters store the value unchanged.
                get { return TxtTaTarikh.Text.Trim(); }
                set { TxtTaTarikh.Text = value; }
            }

            /// <summary>
            /// Get or Set Az Tarikh
            /// </summary>
            public string AzTarikh 
            { 
                get { return TxtAzTarikh.Text.Trim(); }
                set { TxtAzTarikh.Text = value; }
            }
            /// <summary>
            /// Get Type Moshakhase Maliati
            /// </summary>
            public EnTypeMoshakhaseMaliati TypeMoshakhaseMaliati
            {
                get 
                {
                    // Checked in priority order: rdbNullMoshakhase gives Hamechi, then
                    // rdbAllHesabMoshakhase gives Hesabha. Anything else, including no radio
                    // checked, gives NoMoshakhas.
                    if (rdbNullMoshakhase.Checked)
                        return EnTypeMoshakhaseMaliati.Hamechi;
                    else if (rdbAllHesabMoshakhase.Checked)
                        return EnTypeMoshakhaseMaliati.Hesabha;
                    else
                        return EnTypeMoshakhaseMaliati.NoMoshakhas;
                }
            }

            /// <summary>
            /// Get TypeMablagMaliati
            /// </summary>
            public EnTypeMablagMaliati TypeMablagMaliati
            {
                get
                {
                    // Any state other than rdbAllHesabFactor being checked, even no selection at
                    // all, counts as MablaghMoshakhas.
                    if (rdbAllHesabFactor.Checked)
                        return EnTypeMablagMaliati.Hamechi;
                    else
                        return EnTypeMablagMaliati.MablaghMoshakhas;
                }
            }
            /// <summary>
            /// Get MaxMablagFactor
            /// </summary>
            public double MaxMablagFactor
            {
                // Read through the text box's FennotroText.FennotroNumeric, and returned whatever
                // TypeMablagMaliati currently is.
                get { return txtMablagFactor.FennotroText.FennotroNumeric; }
            }

            /// <summary>
            /// Get AllFactorShow
            /// </summary>
            public bool AllFactorShow
            {
                get { return cbAllFactorShow.Checked; }
            }

            /// <summary>
            /// Get Merge
            /// </summary>
            public bool Merge
            {
                get { return cbMerge.Checked; }
            }

            #endregion

            #region Constructor
            /// <summary>
            ///  Constructor
            /// </summary>
            public frmGetFasliMaliat(user pCurrentUser, EnSetrr ESetrr)
            {
                // InitializeComponent must run before DefineKey, which writes into the objKey it
                // creates, and before SetDefault, which checks radio buttons on it.
                InitializeComponent();
                this.DefineKey();
                CurrentUser = pCurrentUser;
                ErpSetrrState = ESetrr;
                SetDefault();
            }
            #endregion

            #region Methods

            #region Normal Methods


            /// <summary>
            /// DefineKey
            /// </summary>
            private void DefineKey()
            {
                objKey.Ent.Key = Keys.Enter;
                objKey.Ent.IsMustIgnore = true;

                objKey.CancelKeyInfo.Key = Keys.Escape;

            }


            /// <summary>
            /// DoEnter
            /// </summary>
            private void DoEnter()
            {
                // Accepting by key reuses the OK button's validation; the null arguments are never
                // read by the handler.
                Btn_Ok_Click(null, null);
            }


            /// <summary>
            /// DoExit
            /// </summary>
            private void DoExit()
            {
                btnCancel_Click(null, null);
            }


            /// <summary>
            /// SetDefault
            /// </summary>
            private void SetDefault()
            {
                // One radio is checked in each group, so TypeMoshakhaseMaliati starts as Hamechi
                // and TypeMablagMaliati as MablaghMoshakhas.
                pnlDate.Visible = true;
                pnlFactor.Visible = true;

                rdbNullMoshakhase.Checked = true;
                rdbMablagHesabFactor.Checked = true;
            }

            #endregion

            #region Events

            #region Button Events
            /// <summary>
            /// Btn_Ok_Click
            /// </summary>
            private void Btn_Ok_Click(object sender, EventArgs e)
            {
                // a date that is no Persian date is refused, with the focus on it
                foreach (var box in new[] { TxtAzTarikh, TxtTaTarikh })
                    if (!PersianDate.IsValid(box.Text.Trim()))
                    {
                        // The from-date box is checked before the to-date box, so when both are
                        // invalid the focus lands on the from-date box.
                        MsgBox.MsgWarning("تاریخ معتبر نیست");
                        box.Focus();
                        return;
                    }
                // Reached only after both dates pass; setting DialogResult closes the modal dialog
                // with OK.
                DialogResult = DialogResult.OK;
            }


            /// <summary>
            /// btnCancel_Click
            /// </summary>
            private void btnCancel_Click(object sender, EventArgs e)
            {
                DialogResult = DialogResult.Cancel;
            }

            /// <summary>
            /// rdbAllHesabFactor_CheckedChanged
            /// </summary>
            private void rdbAllHesabFactor_CheckedChanged(object sender, EventArgs e)
            {
                // groupBox2 follows rdbAllHesabFactor: it is enabled while that radio is checked
                // and disabled once it is unchecked.
                groupBox2.Enabled = rdbAllHesabFactor.Checked;
            }
            #endregion



            #endregion
            #endregion
    }
}
