/*
 * A modal dialog that collects a code for each of three lookups plus a from/to date range, checks
 * each code against the database as focus leaves its box, and exposes the results through
 * read-only properties. The constructor seeds the dates and the mode string, and Load then sets
 * defaults, picks which panel to show from an ini setting, and focuses the first code. Each Leave
 * handler writes the looked-up name into the neighbouring label, or replaces the code with "t"
 * when it is blank, non-numeric or not found. The code properties turn "t" into 0, which
 * btnShow_Click treats as missing in edit mode.
 */
using System;
using System.Windows.Forms;
using Utilities;


namespace Elsanex
{
    public class frmSefaresh_ : Fennotro8Form
    {
        private System.ComponentModel.IContainer components;
        private UserControls.UCLabel lblCodeAnbar;
        private UserControls.UCLabel lblNameAnbar;
        private Fennotro8TextBox txtCodeAnbar;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnShow;
        private System.Windows.Forms.Panel pnlAnbar;
        private System.Windows.Forms.Panel pnlAmar;
        private UserControls.UCLabel label3;
        private UserControls.UCLabel label7;
        private UserControls.UCLabel label6;
        private Fennotro8TextBox txtAzTarikh;
        private Fennotro8TextBox txtTaTarikh;
        private System.Windows.Forms.Panel pnlKharid;
        private Fennotro8TextBox txtCodeHesab;
        private UserControls.UCLabel label5;
        private UserControls.UCLabel labNameHesab;
        private System.Windows.Forms.Panel pnlCala;
        private Fennotro8TextBox txtCodeGrohKala;
        private UserControls.UCLabel label4;
        private UserControls.UCLabel labNameGrohKala;
        private UserControls.NewUCGroupPanel newFennotro8GroupPanel1;
        private System.Windows.Forms.Panel panel1;
        private UCMojodi ucMojodi;
        /// <summary>
        /// Shared lookup object for the Anbar and GrohKala checks; the Hesab check builds its own
        /// clsSelects each time.
        /// </summary>
        private clsDataBase.Selects objSelects;
        /// <summary>
        /// Mode string chosen by the caller; btnShow_Click acts only on "editsefaresh" and
        /// "showsefaresh".
        /// </summary>
        private string ShowOrEdit;

        #region Designer

        /// <summary>
        /// Disposes the designer container when called with disposing true, then defers to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and the layout: four stacked rows inside the group panel, with
        /// panel1 sharing the same bounds and starting hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCodeAnbar = new UserControls.UCLabel();
            this.lblNameAnbar = new UserControls.UCLabel();
            this.txtCodeAnbar = new Fennotro8TextBox();
            this.btnCancel = new UserControls.UCButton();
            this.btnShow = new UserControls.UCButton();
            this.pnlAnbar = new System.Windows.Forms.Panel();
            this.pnlAmar = new System.Windows.Forms.Panel();
            this.label3 = new UserControls.UCLabel();
            this.label7 = new UserControls.UCLabel();
            this.label6 = new UserControls.UCLabel();
            this.txtAzTarikh = new Fennotro8TextBox();
            this.txtTaTarikh = new Fennotro8TextBox();
            this.pnlKharid = new System.Windows.Forms.Panel();
            this.txtCodeHesab = new Fennotro8TextBox();
            this.label5 = new UserControls.UCLabel();
            this.labNameHesab = new UserControls.UCLabel();
            this.pnlCala = new System.Windows.Forms.Panel();
            this.txtCodeGrohKala = new Fennotro8TextBox();
            this.label4 = new UserControls.UCLabel();
            this.labNameGrohKala = new UserControls.UCLabel();
            this.newFennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucMojodi = new UCMojodi();
            this.pnlAnbar.SuspendLayout();
            this.pnlAmar.SuspendLayout();
            this.pnlKharid.SuspendLayout();
            this.pnlCala.SuspendLayout();
            this.newFennotro8GroupPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlAnbar
            //
            this.pnlAnbar.Controls.Add(this.lblCodeAnbar);
            this.pnlAnbar.Controls.Add(this.txtCodeAnbar);
            this.pnlAnbar.Controls.Add(this.lblNameAnbar);
            this.pnlAnbar.Name = "pnlAnbar";
            //
            // lblCodeAnbar
            //
            this.lblCodeAnbar.Name = "lblCodeAnbar";
            this.lblCodeAnbar.Text = "کد انبار";
            //
            // txtCodeAnbar
            //
            this.txtCodeAnbar.Name = "txtCodeAnbar";
            this.txtCodeAnbar.Leave += new System.EventHandler(this.txtCodeAnbar_Leave);
            //
            // lblNameAnbar
            //
            this.lblNameAnbar.Name = "lblNameAnbar";
            //
            // pnlCala
            //
            this.pnlCala.Controls.Add(this.label4);
            this.pnlCala.Controls.Add(this.txtCodeGrohKala);
            this.pnlCala.Controls.Add(this.labNameGrohKala);
            this.pnlCala.Name = "pnlCala";
            //
            // label4
            //
            this.label4.Name = "label4";
            this.label4.Text = "کد گروه کالا";
            //
            // txtCodeGrohKala
            //
            this.txtCodeGrohKala.Name = "txtCodeGrohKala";
            this.txtCodeGrohKala.Leave += new System.EventHandler(this.txtCodeGrohKala_Leave);
            //
            // labNameGrohKala
            //
            this.labNameGrohKala.Name = "labNameGrohKala";
            //
            // pnlKharid
            //
            this.pnlKharid.Controls.Add(this.label5);
            this.pnlKharid.Controls.Add(this.txtCodeHesab);
            this.pnlKharid.Controls.Add(this.labNameHesab);
            this.pnlKharid.Name = "pnlKharid";
            //
            // label5
            //
            this.label5.Name = "label5";
            this.label5.Text = "کد حساب";
            //
            // txtCodeHesab
            //
            this.txtCodeHesab.Name = "txtCodeHesab";
            this.txtCodeHesab.Leave += new System.EventHandler(this.txtCodeHesab_Leave);
            //
            // labNameHesab
            //
            this.labNameHesab.Name = "labNameHesab";
            //
            // pnlAmar
            //
            this.pnlAmar.Controls.Add(this.label3);
            this.pnlAmar.Controls.Add(this.label6);
            this.pnlAmar.Controls.Add(this.txtAzTarikh);
            this.pnlAmar.Controls.Add(this.label7);
            this.pnlAmar.Controls.Add(this.txtTaTarikh);
            this.pnlAmar.Name = "pnlAmar";
            //
            // label3
            //
            this.label3.Name = "label3";
            //
            // label6
            //
            this.label6.Name = "label6";
            this.label6.Text = "از تاریخ";
            //
            // txtAzTarikh
            //
            this.txtAzTarikh.Name = "txtAzTarikh";
            //
            // label7
            //
            this.label7.Name = "label7";
            this.label7.Text = "تا تاریخ";
            //
            // txtTaTarikh
            //
            this.txtTaTarikh.Name = "txtTaTarikh";
            //
            // newFennotro8GroupPanel1
            //
            this.newFennotro8GroupPanel1.Controls.Add(this.pnlAnbar);
            this.newFennotro8GroupPanel1.Controls.Add(this.pnlCala);
            this.newFennotro8GroupPanel1.Controls.Add(this.pnlKharid);
            this.newFennotro8GroupPanel1.Controls.Add(this.pnlAmar);
            this.newFennotro8GroupPanel1.Name = "newFennotro8GroupPanel1";
            //
            // panel1
            //
            this.panel1.Controls.Add(this.ucMojodi);
            this.panel1.Name = "panel1";
            //
            // ucMojodi
            //
            this.ucMojodi.Name = "ucMojodi";
            //
            // btnShow
            //
            this.btnShow.Name = "btnShow";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            //
            // btnCancel
            //
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // frmSefaresh_
            //
            this.Controls.Add(this.newFennotro8GroupPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnCancel);
            // the places and sizes of the fields: one row per code, then the dates, then the buttons
            this.ClientSize = new System.Drawing.Size(560, 300);
            this.newFennotro8GroupPanel1.SetBounds(10, 10, 540, 230);
            this.panel1.SetBounds(10, 10, 540, 230);
            this.panel1.Visible = false;
            this.pnlAnbar.SetBounds(10, 10, 520, 40);
            this.pnlCala.SetBounds(10, 55, 520, 40);
            this.pnlKharid.SetBounds(10, 100, 520, 40);
            this.pnlAmar.SetBounds(10, 145, 520, 70);
            foreach (var row in new[] { new Control[] { lblCodeAnbar, txtCodeAnbar, lblNameAnbar }, new Control[] { label4, txtCodeGrohKala, labNameGrohKala },
                new Control[] { label5, txtCodeHesab, labNameHesab }, new Control[] { label6, txtAzTarikh, label3 } })
            {
                row[0].SetBounds(430, 10, 80, 20);
                row[1].SetBounds(330, 8, 90, 22);
                row[2].SetBounds(10, 10, 310, 20);
            }
            this.label7.SetBounds(230, 10, 80, 20);
            this.txtTaTarikh.SetBounds(130, 8, 90, 22);
            this.label3.SetBounds(10, 40, 500, 20);
            this.btnShow.SetBounds(300, 255, 100, 30);
            this.btnShow.Text = "تایید";
            this.btnCancel.SetBounds(180, 255, 100, 30);
            this.btnCancel.Text = "انصراف";
            this.Name = "frmSefaresh_";
            this.Load += new System.EventHandler(this.frmSefaresh__Load);
            this.pnlAnbar.ResumeLayout(false);
            this.pnlAmar.ResumeLayout(false);
            this.pnlKharid.ResumeLayout(false);
            this.pnlCala.ResumeLayout(false);
            this.newFennotro8GroupPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Designer

        #region Constructure

        /// <summary>
        /// Stores the user, the error helper, the lookup object and the mode, and writes the given
        /// dates into the date boxes.
        /// </summary>
        public frmSefaresh_(EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers, string pShowOrEdit,string AzTarikh,string TaTarikh)
        {
            InitializeComponent();

            this.txtAzTarikh.Text = AzTarikh;
            this.txtTaTarikh.Text = TaTarikh;
            this.CurUser = pCurrentUsers;
            this.objErrore = new clsError(pCurrentUsers);
            this.objSelects = new clsDataBase.Selects();
            this.ShowOrEdit = pShowOrEdit;

        }

        /// <summary>
        /// The code boxes default to "1". EvaluateForm and DefineKey must run before DoEnter so
        /// that focus lands on the panel that stays visible.
        /// </summary>
        private void frmSefaresh__Load(object sender, EventArgs e)
        {

            this.txtAzTarikh.Text = this.AzTarikh;
            this.txtTaTarikh.Text = this.TaTarikh;
            this.txtCodeHesab.Text = "1";

            this.txtCodeAnbar.Text = "1";
            this.EvaluateForm();
            this.DefineKey();
                this.DoEnter();
        }

        #endregion Constructure
        #region Method


        /// <summary>
        /// Navigation hook with no body.
        /// </summary>
        private void DoPre()
        {

        }

        private void DoNext()
        {
           
        }

        private void DoExit()
        {
            this.Close();
        }
        #region Event

        /// <summary>
        /// For example "" or "t" stays "t". "5" is looked up, and an empty result also turns the
        /// box into "t". "abc" fails to parse, so the label becomes empty and the box becomes "t".
        /// </summary>
        private void txtCodeAnbar_Leave(object sender, EventArgs e)
        {
            switch (txtCodeAnbar.Text.Trim())
            {
                case "":
                case "t":
                    this.txtCodeAnbar.Text = "t"; break;
                default:
                    int codeAnbar;
                    // The lookup runs only on a successful int parse; a failed parse skips the
                    // database call.
                    this.lblNameAnbar.Text = int.TryParse(this.txtCodeAnbar.Text, out codeAnbar) ? this.objSelects.AnbarVarrifyP(Convert.ToBoolean(this.frm.CurUser.user_Enum), codeAnbar, CurUser.code, false) : "";
                    break;
            }

            // Any empty name, whether from a failed parse or a lookup that found nothing, resets
            // the box to the "t" marker.
            if (string.IsNullOrEmpty(this.lblNameAnbar.Text))
                this.txtCodeAnbar.Text = "t";

            // Focus moves to the confirm button after every leave, whichever branch ran.
            this.btnShow.Focus();
        }

        /// <summary>
        /// Same pattern as the Anbar handler, but with no extra user arguments and no change of
        /// focus.
        /// </summary>
        private void txtCodeGrohKala_Leave(object sender, EventArgs e)
        {
            switch (txtCodeGrohKala.Text.Trim())
            {
                case "":
                case "t":
                    this.txtCodeGrohKala.Text = "t"; break;
                default:
                    int codeGrohKala;
                    this.labNameGrohKala.Text = int.TryParse(this.txtCodeGrohKala.Text, out codeGrohKala) ? this.objSelects.GrohKalaVarrifyP(codeGrohKala) : "";
                    break;
            }

            if (string.IsNullOrEmpty(this.labNameGrohKala.Text))
                this.txtCodeGrohKala.Text = "t";
        }

        /// <summary>
        /// Same pattern, but parses a long and builds a fresh clsSelects from the form's user
        /// before each lookup.
        /// </summary>
        private void txtCodeHesab_Leave(object sender, EventArgs e)
        {
            switch (txtCodeHesab.Text.Trim())
            {
                case "":
                case "t":
                    this.txtCodeHesab.Text = "t"; break;
                default:
                    clsSelects objSelects = new clsSelects(this.frm.CurUser);
                    long codeHesab;
                    this.labNameHesab.Text = long.TryParse(this.txtCodeHesab.Text, out codeHesab) ? objSelects.HesabKharidVarriphyP(codeHesab, this.CurUser.code) : "";
                    break;
            }

            if (string.IsNullOrEmpty(this.labNameHesab.Text))
                this.txtCodeHesab.Text = "t";
        }


        /// <summary>
        /// Only the Anbar and Hesab codes are checked; GrohKala and the dates pass through
        /// unchecked.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            string msg = null;

            switch (this.ShowOrEdit) 
            {
                case "editsefaresh":
                    {
                        // msg stays null when both codes are present. C# treats null as empty in
                        // +=, so the first problem turns it into "\n" followed by the message
                        // text.
                        msg = null;
                        // A code is 0 when the box holds "t", is empty or is non-numeric, because
                        // of how the property parses it.
                        if (this.CodeAnbar == 0)
                        {
                            msg += "\n" + "کد انبار خالی است";
                            this.txtCodeAnbar.Text = "t";
                        }

                        if (this.CodeHesab == 0)
                        {
                            msg += "\n" + "کد حساب خالی است";
                            this.txtCodeHesab.Text = "t";
                        }

                        //==============================================                    

                        if (msg != null)
                            UserControls.UCMessageBox.Show("لطفا اطلاعات را کامل کنید " + msg);
                        else
                        {
                            // Setting OK before Close lets the caller read the properties after a
                            // ShowDialog that returns OK.
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    
                        break;
                    }
                // When the form is shown modally, setting DialogResult alone closes it with OK, so
                // no validation happens in this mode.
                case "showsefaresh": this.DialogResult = DialogResult.OK; break;
                default: break;
            }
        }


        /// <summary>
        /// Closes the form; btnCancel's DialogResult is also set to Cancel in DefineKey.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion Event
        #region Class
        #endregion Class
        #region Collection

        #endregion Collection
        /// <summary>
        /// Focusing txtCodeAnbar means that its Leave handler later validates the "1" set here.
        /// Refresh repaints the form after each assignment.
        /// </summary>
        private void DoEnter()
        {
            this.txtCodeAnbar.Focus();

            this.txtCodeHesab.Text = "1";
            this.Refresh();

                this.txtCodeAnbar.Text = "1";

            this.Refresh();
        }
        #endregion Method
        
        /// <summary>
        /// Fixed positions; pnlAmar's x comes from pnlKharid's width, so a width of 520 gives x =
        /// 560.
        /// </summary>
        private void SetLocSize()
        {
            this.pnlAmar.Location =
                   new System.Drawing.Point(pnlKharid.Width + 40, 40);

            this.txtCodeAnbar.Location = new System.Drawing.Point(20, 20);
            this.pnlAnbar.Location = new System.Drawing.Point(20, 20);

            this.pnlKharid.Location = new System.Drawing.Point(20, 70);

            this.label6.Location = new System.Drawing.Point(556, 136);
            this.label7.Location = new System.Drawing.Point(56, 136);

            this.txtAzTarikh.Location = new System.Drawing.Point(369, 130);
            this.txtTaTarikh.Location = new System.Drawing.Point(-155, 130);

            this.btnShow.Location = new System.Drawing.Point(375, 420);
            this.btnShow.Location = new System.Drawing.Point(160, 420);

            this.btnCancel.Location = new System.Drawing.Point(280, 420);
        }

        /// <summary>
        ///  ارزیابی فرم
        /// </summary>
        private void EvaluateForm()
        {
            // The ini value is compared as the exact strings "True" and "False". Any other value
            // leaves the designer defaults: group panel shown, panel1 hidden.
            switch (this.objGenerally.GetAppIniFile(Globals.KeyAppIniFile.ModContorool))
            {
                case "True":
                    {
                        this.newFennotro8GroupPanel1.Visible = false;
                        this.panel1.Visible = true;

                        // panel1 becomes visible, but the ucMojodi it contains stays hidden.
                        this.ucMojodi.Visible=false;
                        break;
                    }

                case "False":
                    {
                        this.newFennotro8GroupPanel1.Visible = true;
                        this.panel1.Visible = false;
                        break;
                    }
            }
        }

        #region DefineKey

        /// <summary>
        /// A button with a DialogResult closes a modal form with that result when clicked.
        /// </summary>
        private void DefineKey()
        {
                this.btnCancel.DialogResult = DialogResult.Cancel;
        }
        #endregion DefineKey
        #region Property

        public string NameAnbar
        {
            get { return this.lblNameAnbar.Text; }
        }

        /// <summary>
        /// Returns the parsed text or 0, so "12" gives 12 and "t" gives 0.
        /// </summary>
        public int CodeAnbar 
        {
            get
            {
                int code;
                return int.TryParse(this.txtCodeAnbar.Text, out code) ? code : 0;
            }
        }

        public int CodeGrohKala
        {
            get
            {
                int code;
                return int.TryParse(this.txtCodeGrohKala.Text, out code) ? code : 0;
            }
        }

        public string NameGrohKala
        {
            get { return this.labNameGrohKala.Text; }
        }

        /// <summary>
        /// A long parse with the same 0 fallback, so "t" or an empty box gives 0L.
        /// </summary>
        public long CodeHesab
        {
            get
            {
                long code;
                return long.TryParse(this.txtCodeHesab.Text, out code) ? code : 0L;
            }
        }

        public string NameHesab
        {
            get { return this.labNameHesab.Text; }
        }



        public string AzTarikh
        {
            get { return this.txtAzTarikh.Text; }
        }

        public string TaTarikh
        {
            get { return this.txtTaTarikh.Text; }
        }


        /// <summary>
        /// Builds a new clsMojodi on every read from the current codes and date texts, with zeros
        /// and an empty string in the remaining arguments; it reflects edits made after any earlier
        /// read.
        /// </summary>
        public clsMojodi mojodi
        {
            get
            {
                clsMojodi obj = new clsMojodi(0,
                                              this.CodeAnbar,
                                              0,
                                              this.CurUser.code,
                                              0,
                                              this.AzTarikh,
                                              this.AzTarikh,
                                              this.frm.CurUser.user_Enum, 
                                              this.CodeHesab,
                                              this.TaTarikh,
                                              this.TaTarikh,0,0,0,"");

                return obj;
            }
        }
        #endregion


    }
}
