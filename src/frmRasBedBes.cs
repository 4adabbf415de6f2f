/*
 * Takes an account code, a date and an amount threshold, and prints the debit-side or credit-side
 * balance sheet of that account, the side set by the BedOrBes string passed in. Load fills in the
 * current date and focuses the account box; leaving that box looks up the account's name for the
 * label. The show button checks the inputs and whether the account has documents up to that date.
 * It then gets the procedure's rows from the data context and hands them to the local report with
 * two string arrays of report parameters. Any BedOrBes other than "Bed" gets the credit titles,
 * but only "Bed" and "Bes" produce a report.
 */
using System;
using Utilities;
using System.Windows.Forms;
using UserControls;
using DataBaseControlers;
using System.Data.SqlClient;
using DevComponents.DotNetBar;

namespace Elsanex
{
    public class frmRasBedBes : Amin8Form
    {
        /// <summary>
        /// "Bed" picks the debit report and "Bes" the credit one; the form's titles treat every
        /// other value as credit.
        /// </summary>
        private string BedOrBes;
        private System.ComponentModel.IContainer components;
        private UserControls.UCLabel label2;
        private UserControls.UCLabel labDate2;
        private UserControls.UCLabel label3;
        public UserControls.NewUCGroupPanel groupBox3;
        private UserControls.UCLabel label1;
        private UserControls.UCButton btnShow;
        private UserControls.UCButton btnExit;
        private UserControls.UCLabel labNameHesab;
        private Amin8TextBox txtCodeHesab;
        private Amin8TextBox txtBedBesBeshtarAz;
        private Amin8TextBox txtDate;
        private System.Windows.Forms.Panel panel2;

        public frmRasBedBes(EnSetrr pESetrr, user pCurrentUsers,string BedOrBes) : base(pESetrr, pCurrentUsers)
        {
            InitializeComponent();
            Text = (BedOrBes == "Bed" ? "ترازنامه بدهکار" : "ترازنامه بستانکار");
            this.BedOrBes = BedOrBes;
        }

        private void frmRasBedBes_Load(object sender, EventArgs e)
        {
            // Searching backwards from the form itself, with wrapping, selects the last tab stop;
            // the Focus call below then moves focus to the account box.
            this.SelectNextControl(this, false, true, true, true);
            DefineKey();

            this.labDate2.Text = "تعیین تاریخ ترازنامه " + (BedOrBes == "Bed" ? "بدهکار" : "بستانکار");

            // Keeps the first eight characters of the text GetNowTime returns for "pdate".
            this.txtDate.Text = clsPublicFunction.GetNowTime("pdate").Substring(0, 8);
            txtCodeHesab.Focus();
        }


        private void txtCodeHesab_Leave(object sender, EventArgs e)
        {
            // Runs only when the box has text. long.Parse throws on text that is not a whole
            // number, and emptying the box leaves the previous name on the label.
            if (!string.IsNullOrEmpty(txtCodeHesab.Text))
                this.labNameHesab.Text = clsPublicFunction.GetBalanceSheetAccountName(long.Parse(txtCodeHesab.Text));
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            var cect = new SqlConnection(DataBaseControlers.LinqDataBaseDataContext.ConnectionString);

            // ValidateChildren runs the child controls' Validating events and returns false when
            // any of them cancels, in which case nothing happens.
            if (this.ValidateChildren())
            {
                if (txtCodeHesab.Text != "")
                {
                    // The check gets the date in sortable form. When it fails, the form shows the
                    // message and closes, so the user has to open it again to try other inputs.
                    if (clsPublicFunction.HesabIsSabteSanad(txtCodeHesab.Text, Utilities.ClsUtile.ConvertPersianDateToSortableString(txtDate.Text), "") == false)
                    {
                        NewMessageBox.Show("به علت نبودن سند در این تاریخ و یا عدم تطبیق تاریخها، اقدام به چاپ ترازنامه نمی گردد", RMessageIcon.Error);
                        Close();
                        return;
                    }



                    // the procedure's rows come from the context, so this connection stays closed
                    {
                        SqlCommand AddProcedure;
                        if (BedOrBes == "Bed")
                        {
                            AddProcedure = new SqlCommand("exec ERN_SP_BalanceSheetBed @codeHesab=@codeHesab,@TaTarikh=@TaTarikh,@rasBesBeshtarAz=@rasBesBeshtarAz", cect);
                            AddProcedure.Parameters.AddWithValue("@codeHesab", txtCodeHesab.Text);
                            AddProcedure.Parameters.AddWithValue("@TaTarikh", clsPublicFunction.ConvertPersianDateToSortableString(txtDate.Text));
                            AddProcedure.Parameters.AddWithValue("@rasBesBeshtarAz", txtBedBesBeshtarAz.Text);
                            // The context call gets the side, the account text, the sortable date
                            // and the threshold text, and the report is built from the rows it
                            // returns.
                            var rows = new DataBaseControlers.LinqDataBaseDataContext().ERN_SP_BalanceSheet(BedOrBes, txtCodeHesab.Text, clsPublicFunction.ConvertPersianDateToSortableString(txtDate.Text), txtBedBesBeshtarAz.Text); // the procedure's rows, computed by the context (Functions.RasBedBes.cs)

                            // Nine places, of which the first eight are set: both [1] and [3]
                            // carry the account code, [5] the date as typed, and [6] the current
                            // date; [8] stays null.
                            string[] ReportParam = new string[9];
                            string[] strFildValue = new string[28];

                            ReportParam[0] = "-1";
                            ReportParam[1] = txtCodeHesab.Text;
                            ReportParam[2] = "ترازنامه بدهکار";
                            ReportParam[3] = txtCodeHesab.Text;
                            ReportParam[4] = this.labNameHesab.Text;
                            ReportParam[5] = (txtDate.Text);
                            ReportParam[6] = clsPublicFunction.GetNowTime("pdate");
                            ReportParam[7] = base.direction;

                            // The first fourteen entries name the report's fields, and the value
                            // for name i sits at i + 14. Example: "@RptTitle" at 6 pairs with the
                            // title at 20, and "@Condition" at 13 with the text at 27.
                            strFildValue[0] = "@code_hesab";
                            strFildValue[1] = "@date1";
                            strFildValue[2] = "@date2";
                            strFildValue[3] = "@field";
                            strFildValue[4] = "@value1";
                            strFildValue[5] = "@value2";
                            strFildValue[6] = "@RptTitle";
                            strFildValue[7] = "@RptTitleValue";
                            strFildValue[8] = "@SortValue";
                            strFildValue[9] = "@schemaName";
                            strFildValue[10] = "@UserName";
                            strFildValue[11] = "@DateTime";
                            strFildValue[12] = "@Direction";
                            strFildValue[13] = "@Condition";


                            // The values are the parameters' values as they are, not SQL literals:
                            // the text box contents go in as typed, and NULL is null.
                            strFildValue[0 + 14] = txtCodeHesab.Text;
                            strFildValue[1 + 14] = null;
                            // The date reaches the report as typed, while the query above got it
                            // converted to sortable form.
                            strFildValue[2 + 14] = (txtDate.Text);
                            strFildValue[3 + 14] = null;
                            strFildValue[4 + 14] = null;
                            strFildValue[5 + 14] = null;
                            strFildValue[6 + 14] = "ترازنامه بدهکار";
                            // Adding the char to a string concatenates it, so code and name are
                            // joined by a single space.
                            strFildValue[7 + 14] = txtCodeHesab.Text + ' ' + this.labNameHesab.Text;
                            strFildValue[8 + 14] = "";
                            // The schema name is the user's person id and organisation id joined
                            // by an underscore.
                            strFildValue[9 + 14] = _CurrentUsers.Person_id + "_" + _CurrentUsers.Organ_id;
                            strFildValue[10 + 14] = _CurrentUsers.UserName;
                            strFildValue[11 + 14] = clsPublicFunction.GetNowTime();
                            strFildValue[12 + 14] = base.direction;
                            strFildValue[13 + 14] = "[حساب == " + "لیست اسناد" + "]";

                            // The report name picks the debit layout; the rows and both arrays are
                            // handed over together.
                            Classes.LocalReports.DoReportLocal("RPT_BalanceSheetBed", ReportParam, strFildValue, rows);
                        }
                        else if (BedOrBes == "Bes")
                        {
                            // Same steps as the debit branch, with the credit procedure, the
                            // credit titles and the credit report layout.
                            AddProcedure = new SqlCommand("exec ERN_SP_BalanceSheetBes @codeHesab=@codeHesab,@TaTarikh=@TaTarikh,@rasBesBeshtarAz=@rasBesBeshtarAz", cect);
                            AddProcedure.Parameters.AddWithValue("@codeHesab", txtCodeHesab.Text);
                            AddProcedure.Parameters.AddWithValue("@TaTarikh", clsPublicFunction.ConvertPersianDateToSortableString(txtDate.Text));
                            AddProcedure.Parameters.AddWithValue("@rasBesBeshtarAz", txtBedBesBeshtarAz.Text);

                            var rows = new DataBaseControlers.LinqDataBaseDataContext().ERN_SP_BalanceSheet(BedOrBes, txtCodeHesab.Text, clsPublicFunction.ConvertPersianDateToSortableString(txtDate.Text), txtBedBesBeshtarAz.Text); // the procedure's rows, computed by the context (Functions.RasBedBes.cs)
                            string[] ReportParam = new string[9];
                            string[] strFildValue = new string[28];

                            ReportParam[0] = "-1";
                            ReportParam[1] = txtCodeHesab.Text;
                            ReportParam[2] = "ترازنامه بستانکار";
                            ReportParam[3] = txtCodeHesab.Text;
                            ReportParam[4] = this.labNameHesab.Text;
                            ReportParam[5] = (txtDate.Text);
                            ReportParam[6] = clsPublicFunction.GetNowTime("pdate");
                            ReportParam[7] = base.direction;

                            strFildValue[0] = "@code_hesab";
                            strFildValue[1] = "@date1";
                            strFildValue[2] = "@date2";
                            strFildValue[3] = "@field";
                            strFildValue[4] = "@value1";
                            strFildValue[5] = "@value2";
                            strFildValue[6] = "@RptTitle";
                            strFildValue[7] = "@RptTitleValue";
                            strFildValue[8] = "@SortValue";
                            strFildValue[9] = "@schemaName";
                            strFildValue[10] = "@UserName";
                            strFildValue[11] = "@DateTime";
                            strFildValue[12] = "@Direction";
                            strFildValue[13] = "@Condition";


                            strFildValue[0 + 14] = txtCodeHesab.Text;
                            strFildValue[1 + 14] = null;
                            strFildValue[2 + 14] = (txtDate.Text);
                            strFildValue[3 + 14] = null;
                            strFildValue[4 + 14] = null;
                            strFildValue[5 + 14] = null;
                            strFildValue[6 + 14] = "ترازنامه بستانکار";
                            strFildValue[7 + 14] = txtCodeHesab.Text + ' ' + this.labNameHesab.Text;
                            strFildValue[8 + 14] = "";
                            strFildValue[9 + 14] = _CurrentUsers.Person_id + "_" + _CurrentUsers.Organ_id;
                            strFildValue[10 + 14] = _CurrentUsers.UserName;
                            strFildValue[11 + 14] = clsPublicFunction.GetNowTime();
                            strFildValue[12 + 14] = base.direction;
                            strFildValue[13 + 14] = "[حساب == " + "لیست اسناد" + "]";

                            Classes.LocalReports.DoReportLocal("RPT_BalanceSheetBes", ReportParam, strFildValue, rows);
                        }
                    }
                }
                else NewMessageBox.Show("تعیین شماره حساب الزامی است", RMessageIcon.Error);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DoExit();
        }
        private void DoExit()
        {
            Close();
        }
        private void DefineKey()
        {
            // Binds HotKeyActions.Action_15 to DoExit, the same method the exit button calls.
            this.BindAction(HotKeyActions.Action_15, new ActionDoExit(DoExit));

        }

        /// <summary>
        /// Moves forward through tab stops from the active control and wraps past the last one; the
        /// arguments are control, forward, tab-stop only, nested and wrap.
        /// </summary>
        private void SelectNextControl()
        {
            this.SelectNextControl(this.ActiveControl, true, true, true, true);
        }
        /// <summary>
        /// The same move backwards, wrapping past the first tab stop.
        /// </summary>
        private void SelectPreviousControl()
        {
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
        }
        #region Public Properties
        /// <summary>
        /// The properties return the boxes' raw text without checks; NameHesab is whatever the
        /// latest lookup left on the label.
        /// </summary>
        public string CodeHesab
        {
            get { return this.txtCodeHesab.Text; }
        }
        public string Date
        {
            get { return this.txtDate.Text; }
        }
        public string NameHesab
        {
            get { return this.labNameHesab.Text; }
        }
        public string BedBesBeshtarAz
        {
            get { return this.txtBedBesBeshtarAz.Text; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls sit at fixed points, and the tab order runs account, date, threshold, show,
        /// exit. The account box's Leave event drives the name lookup. The button panel docks at
        /// the bottom and the group panel fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox3 = new UserControls.NewUCGroupPanel();
            this.label1 = new UserControls.UCLabel();
            this.label2 = new UserControls.UCLabel();
            this.label3 = new UserControls.UCLabel();
            this.labDate2 = new UserControls.UCLabel();
            this.labNameHesab = new UserControls.UCLabel();
            this.txtCodeHesab = new Amin8TextBox();
            this.txtBedBesBeshtarAz = new Amin8TextBox();
            this.txtDate = new Amin8TextBox();
            this.btnShow = new UserControls.UCButton();
            this.btnExit = new UserControls.UCButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.SuspendLayout();

            this.label1.Name = "label1";
            this.label1.Location = new System.Drawing.Point(300, 20);
            this.label1.Size = new System.Drawing.Size(80, 23);

            this.txtCodeHesab.Name = "txtCodeHesab";
            this.txtCodeHesab.Location = new System.Drawing.Point(200, 20);
            this.txtCodeHesab.Size = new System.Drawing.Size(90, 23);
            this.txtCodeHesab.TabIndex = 0;
            this.txtCodeHesab.Leave += new System.EventHandler(this.txtCodeHesab_Leave);

            this.labNameHesab.Name = "labNameHesab";
            this.labNameHesab.Location = new System.Drawing.Point(20, 20);
            this.labNameHesab.Size = new System.Drawing.Size(170, 23);

            this.labDate2.Name = "labDate2";
            this.labDate2.Location = new System.Drawing.Point(300, 55);
            this.labDate2.Size = new System.Drawing.Size(80, 23);

            this.txtDate.Name = "txtDate";
            this.txtDate.Location = new System.Drawing.Point(200, 55);
            this.txtDate.Size = new System.Drawing.Size(90, 23);
            this.txtDate.TabIndex = 1;

            this.label2.Name = "label2";
            this.label2.Location = new System.Drawing.Point(300, 90);
            this.label2.Size = new System.Drawing.Size(80, 23);

            this.txtBedBesBeshtarAz.Name = "txtBedBesBeshtarAz";
            this.txtBedBesBeshtarAz.Location = new System.Drawing.Point(200, 90);
            this.txtBedBesBeshtarAz.Size = new System.Drawing.Size(90, 23);
            this.txtBedBesBeshtarAz.TabIndex = 2;

            this.label3.Name = "label3";
            this.label3.Location = new System.Drawing.Point(20, 90);
            this.label3.Size = new System.Drawing.Size(170, 23);

            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Dock = DockStyle.Fill;
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.txtCodeHesab);
            this.groupBox3.Controls.Add(this.labNameHesab);
            this.groupBox3.Controls.Add(this.labDate2);
            this.groupBox3.Controls.Add(this.txtDate);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.txtBedBesBeshtarAz);
            this.groupBox3.Controls.Add(this.label3);

            this.btnShow.Name = "btnShow";
            this.btnShow.Location = new System.Drawing.Point(200, 8);
            this.btnShow.Size = new System.Drawing.Size(90, 28);
            this.btnShow.TabIndex = 3;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);

            this.btnExit.Name = "btnExit";
            this.btnExit.Location = new System.Drawing.Point(100, 8);
            this.btnExit.Size = new System.Drawing.Size(90, 28);
            this.btnExit.TabIndex = 4;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);

            this.panel2.Name = "panel2";
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Height = 44;
            this.panel2.Controls.Add(this.btnShow);
            this.panel2.Controls.Add(this.btnExit);

            this.ClientSize = new System.Drawing.Size(400, 180);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel2);
            this.Name = "frmRasBedBes";
            this.Load += new System.EventHandler(this.frmRasBedBes_Load);
            this.ResumeLayout(false);
        }
    }
}
