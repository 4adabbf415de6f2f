/*
 * Edits one commission rule in a pattern's list of rules, either adding a new row or rewriting the
 * row whose ID the caller passes. The constructor copies the rule's values into the properties.
 * LoadData shows them in the radio buttons and text boxes, SetDefault fills any radio group left
 * empty, and Evaluate shows only the panels for the chosen kind of rule. On Register, DoSave turns
 * the radio buttons back into enum values, CheckData validates the fields in a fixed order, and
 * SaveData writes the properties into the list that was passed in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DataBaseControlers;
using Utilities;


namespace Elsanex
{
    public partial class frmAddEditPorsantPatternDetail : Amin8Form
    {
        List<tblchktemplate> dtSelectedTemplate;
        List<user> _ListUser;
        user OldUser;
        /// <summary>
        /// ID of the row being edited. DoSave and SaveData look the row up by this ID; in Add mode
        /// it is not used.
        /// </summary>
        int OldID;


        Amin8BindingList<viewBasketFilter> lstBasketFilter;
        porsantpattern objporsantpattern;
        viewBasketFilter vbf;

        Utilities.ClsColumnProperties ColProParametername;
        Utilities.ClsColumnProperties ColProOperationName;
        Utilities.ClsColumnProperties ColProFirstVal;
        Utilities.ClsColumnProperties ColProSecondVal;
        Utilities.ClsColumnProperties ColProAutoType;

        /// <summary>
        /// The pattern's rules, shared with the caller. SaveData appends to it or changes one of
        /// its rows in place, and checkRepeat searches it for duplicates.
        /// </summary>
        Amin8BindingList<ViewPorsantDetail> lstPorsantPatternDetail;


        /// <summary>
        /// These properties carry the rule's values in and out. The constructor sets them, the
        /// lookups and checks overwrite them from the boxes, and SaveData copies them into the row.
        /// </summary>
        public System.Nullable<decimal> CodeCala { get; set; }
        public string NameKala { get; set; }
        public EnPorsantPatternType EPorsantPatternType { get; set; }
        public EnPorsantPatternTypeKala EPorsantPatternTypeKala { get; set; }
        public double FromValue { get; set; }
        public double ToValue { get; set; }
        public System.Nullable<decimal> CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public PorsantType EPorsantType { get; set; }
        public System.Nullable<double> PorsantValue { get; set; }

        public frmAddEditPorsantPatternDetail(string pTitle
                                 , FormState formState
                                 , user PCurrentUser
                                 , EnSetrr pESetrr
                                 , Amin8BindingList<ViewPorsantDetail> plstPorsantPatternDetail
                                 , int pOldID = 0
                                 , EnPorsantPatternType pPorsantPatternType = EnPorsantPatternType.هیچکدام
                                 , EnPorsantPatternTypeKala pPorsantPatternTypeKala = EnPorsantPatternTypeKala.هیچکدام
                                 , System.Nullable<decimal>
                                 pCode_cala = default
                                 , System.Nullable<decimal> pCustomerCode = default
                                 , string pCustomerName = null
                                 , System.Nullable<double> pFromValue = default
                                 , string pName_cala = null
                                 , PorsantType pPorsantType = PorsantType.هیچکدام
                                 , System.Nullable<double> pPorsantValue = default
                                 , System.Nullable<double> pToValue = default)
        {
            InitializeComponent();
            this.Text = pTitle;
            this.formState = formState;
            this.CurrentUser = PCurrentUser;
            this.ESetrr = pESetrr;
            // A null list is replaced by an empty one, so the duplicate search and the save never
            // run on null.
            lstPorsantPatternDetail = plstPorsantPatternDetail ?? new Amin8BindingList<ViewPorsantDetail>();
            OldID = pOldID;
            EPorsantPatternType = pPorsantPatternType;
            EPorsantPatternTypeKala = pPorsantPatternTypeKala;
            CodeCala = pCode_cala;
            NameKala = pName_cala;
            CustomerCode = pCustomerCode;
            CustomerName = pCustomerName;
            // Missing range ends become 0. LoadData then shows them as "0" when editing.
            FromValue = pFromValue ?? 0;
            ToValue = pToValue ?? 0;
            EPorsantType = pPorsantType;
            PorsantValue = pPorsantValue;
            // The order matters. LoadData sets the radio buttons from the properties, SetDefault
            // fills only the groups still left unchecked, and Evaluate then matches the panels to
            // the final choice.
            DefineKey();
            LoadData();
            SetDefault();
            Evaluate();
        }

        /// <summary>The panels of the kind of rule chosen: a goods group with its count, price or fixed count, or the
        /// invoice's total price.</summary>
        void Evaluate()
        {
            bool group = rdbCodeGroup.Checked;
            pnlKala.Visible = pnlTedadPrice.Visible = group;
            pnlFromToTedad.Visible = group && rdbTedad.Checked;
            pnlFromToPrice.Visible = group && rdbPrice.Checked;
            pnlConstTedad.Visible = group && rdbConstTedad.Checked;
            pnlFromToPriceKol.Visible = rdbPriceKol.Checked;
        }

        private void DefineKey()
        {
            this.KeyPreview = true;
            this.KeyDown += (s, e) =>
            {
                // KeyPreview lets the form see keys before the focused control does. Enter moves
                // to the next field except on a button, so Enter still clicks a focused button.
                // Escape cancels the form.
                if (e.KeyCode == Keys.Enter && !(ActiveControl is Button)) { DoEnter(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) { DoExit(); e.Handled = true; }
            };
        }

        private void DoEnter()
        {
            // ProcessTabKey returns false when no control can take the focus; sending a Tab key is
            // the fallback.
            if (!this.ProcessTabKey(true))
                SendKeys.Send("{TAB}");
        }

        private void DoExit()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        bool CheckData()
        {
            // The checks short-circuit, so only the first failure shows its message. The order is
            // needed: checkPatternCode sets CodeCala and checkFrom sets FromValue before checkTo
            // compares against FromValue and checkRepeat uses both.
            return checkPatternCode() && checkFrom() && checkTo() && checkPorsant() && checkRepeat();
        }

        /// <summary>No other rule of the list is of the same kind, goods group, visitor and start.</summary>
        bool checkRepeat()
        {
            // vbfRow excludes the row being edited, so it is not matched against itself. ToValue
            // is not part of the key, so group 5 from 10 to 20 and group 5 from 10 to 50 for the
            // same visitor count as duplicates. Null codes compare equal, so two rules with no
            // visitor can also match.
            if (lstPorsantPatternDetail.Any(d => d != vbfRow && d.PorsantPatternTypeKala == (int)EPorsantPatternTypeKala && d.PorsantPatternType == (int)EPorsantPatternType
                && d.Code_cala == CodeCala && d.CustomerCode == CustomerCode && d.FromValue == FromValue))
            {
                UserControls.UCMessageBox.Show("این قانون در الگو ثبت شده است");
                return false;
            }
            return true;
        }

        bool checkFrom()
        {
            double value;
            // An empty or non-numeric box fails TryParse and is rejected, as is a negative value.
            // Zero is allowed.
            if (!double.TryParse(FromBox().Text.Trim(), out value) || value < 0)
            {
                UserControls.UCMessageBox.Show("مقدار از را درست وارد کنید");
                FromBox().Select();
                return false;
            }
            FromValue = value;
            return true;
        }
        bool checkTo()
        {
            double value;
            // For a fixed count, both boxes are txtConstTedad, so the range collapses to one
            // value. For example, 12 gives FromValue 12 and ToValue 12. Otherwise ToValue may
            // equal FromValue but may not be lower.
            if (ToBox() == FromBox())
                value = FromValue;
            else if (!double.TryParse(ToBox().Text.Trim(), out value) || value < FromValue)
            {
                UserControls.UCMessageBox.Show("مقدار تا را درست وارد کنید");
                ToBox().Select();
                return false;
            }
            ToValue = value;
            return true;
        }

        /// <summary>A rule on a goods group names a group that exists.</summary>
        bool checkPatternCode()
        {
            if (!rdbCodeGroup.Checked)
            {
                CodeCala = null;
                NameKala = null;
                return true;
            }
            // Runs the lookup again so the code checked is the one now in the box, not the result
            // of an earlier Leave event.
            txtCodeGroup_Leave(txtCodeGorouhKala, EventArgs.Empty);
            if (CodeCala == null)
            {
                UserControls.UCMessageBox.Show("کد گروه کالا را درست وارد کنید");
                txtCodeGorouhKala.Select();
                return false;
            }
            return true;
        }

        /// <summary>The commission is a positive amount, or a percent up to 100.</summary>
        bool checkPorsant()
        {
            double value;
            // Zero and negatives are rejected. A percent may be at most 100, so 100 passes and
            // 100.5 fails. A fixed amount has no upper limit.
            if (!double.TryParse(txtPorsant.Text.Trim(), out value) || value <= 0 || (rdbDarsad.Checked && value > 100))
            {
                UserControls.UCMessageBox.Show("مقدار پورسانت را درست وارد کنید");
                txtPorsant.Select();
                return false;
            }
            PorsantValue = value;
            return true;
        }


        /// <summary>The rule goes into the pattern's list: a new row, or over the row being edited.</summary>
        bool SaveData()
        {
            // In Edit mode the row is found again by ID. If it is missing, the save returns false
            // with no message and the form stays open.
            ViewPorsantDetail row = formState == FormState.Add ? new ViewPorsantDetail() : lstPorsantPatternDetail.FirstOrDefault(d => d.ID == OldID);
            if (row == null)
                return false;
            row.PorsantPatternType = (int)EPorsantPatternType;
            row.PorsantPatternTypeKala = (int)EPorsantPatternTypeKala;
            row.Code_cala = CodeCala;
            row.Name_cala = NameKala;
            row.FromValue = FromValue;
            row.ToValue = ToValue;
            row.CustomerCode = CustomerCode;
            row.CustomerName = CustomerName;
            row.PorsantType = (int)EPorsantType;
            row.PorsantValue = PorsantValue;
            // An edited row is changed in place, so only a new row needs adding.
            if (formState == FormState.Add)
                lstPorsantPatternDetail.Add(row);
            return true;
        }

        bool DoSave()
        {
            // Set before CheckData so checkRepeat can skip the row being edited.
            vbfRow = formState == FormState.Add ? null : lstPorsantPatternDetail.FirstOrDefault(d => d.ID == OldID);
            EPorsantPatternTypeKala = rdbCodeGroup.Checked ? EnPorsantPatternTypeKala.گروه_کالا : EnPorsantPatternTypeKala.مبلغ_کل;
            // A total-price rule has no sub-kind, so it is stored as هیچکدام.
            EPorsantPatternType = !rdbCodeGroup.Checked ? EnPorsantPatternType.هیچکدام : rdbTedad.Checked ? EnPorsantPatternType.تعداد
                : rdbPrice.Checked ? EnPorsantPatternType.مبلغ : EnPorsantPatternType.تعداد_ثابت;
            EPorsantType = rdbDarsad.Checked ? PorsantType.درصد : PorsantType.مبلغ;
            // Refreshes the visitor from the box text. An unknown or empty code leaves the rule
            // with no visitor, and that is not an error.
            txtVisitorCode_Leave(txtVisitorCode, EventArgs.Empty);
            return CheckData() && SaveData();
        }

        /// <summary>The rule being edited, shown in the fields.</summary>
        void LoadData()
        {
            rdbCodeGroup.Checked = EPorsantPatternTypeKala == EnPorsantPatternTypeKala.گروه_کالا;
            rdbPriceKol.Checked = EPorsantPatternTypeKala == EnPorsantPatternTypeKala.مبلغ_کل;
            rdbTedad.Checked = EPorsantPatternType == EnPorsantPatternType.تعداد;
            rdbPrice.Checked = EPorsantPatternType == EnPorsantPatternType.مبلغ;
            rdbConstTedad.Checked = EPorsantPatternType == EnPorsantPatternType.تعداد_ثابت;
            rdbDarsad.Checked = EPorsantType == PorsantType.درصد;
            rdbMablag.Checked = EPorsantType == PorsantType.مبلغ;
            txtCodeGorouhKala.Text = CodeCala == null ? "" : CodeCala.Value.ToString();
            labNameGorouhKala.Text = NameKala;
            txtVisitorCode.Text = CustomerCode == null ? "" : CustomerCode.Value.ToString();
            amin8Label10.Text = CustomerName;
            txtPorsant.Text = PorsantValue == null ? "" : PorsantValue.Value.ToString();
            // The range boxes are filled only when editing. For a fixed count, FromBox and ToBox
            // are the same box, so the second write replaces the first.
            if (formState != FormState.Add)
            {
                Evaluate();
                FromBox().Text = FromValue.ToString();
                ToBox().Text = ToValue.ToString();
            }
        }

        private void SetSize()
        {
        }
        private void SetDefault()
        {
            // Picks the first option of each group that has nothing checked. For example, a new
            // rule opens as goods group, count and percent.
            if (!rdbCodeGroup.Checked && !rdbPriceKol.Checked)
                rdbCodeGroup.Checked = true;
            if (!rdbTedad.Checked && !rdbPrice.Checked && !rdbConstTedad.Checked)
                rdbTedad.Checked = true;
            if (!rdbDarsad.Checked && !rdbMablag.Checked)
                rdbDarsad.Checked = true;
        }

        /// <summary>The range boxes of the kind of rule chosen (a fixed count is its own range).</summary>
        Amin8TextBox FromBox()
        {
            // rdbPriceKol is tested first because a sub-kind radio can stay checked while the
            // total-price kind is chosen. For example, total price with rdbTedad still checked
            // returns txtFromPriceKol.
            return rdbPriceKol.Checked ? txtFromPriceKol : rdbTedad.Checked ? txtFromTedad : rdbPrice.Checked ? txtFromPrice : txtConstTedad;
        }
        Amin8TextBox ToBox()
        {
            return rdbPriceKol.Checked ? txtToPriceKol : rdbTedad.Checked ? txtToTedad : rdbPrice.Checked ? txtToPrice : txtConstTedad;
        }

        void btnRegister_Click(object sender, EventArgs e)
        {
            // On a failed check or save the form stays open with its message shown; it closes with
            // OK only after the rule is written to the list.
            if (!DoSave())
                return;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void frmCall_Load(object sender, EventArgs e)
        {
            Evaluate();
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            DoExit();
        }

        void rdbCodeGroup_CheckedChanged(object sender, EventArgs e)
        {
            // Both kind radio buttons share this handler, so a change to either one updates the
            // panels.
            Evaluate();
        }

        void rdbTedad_CheckedChanged(object sender, EventArgs e)
        {
            // All three sub-kind radio buttons share this handler.
            Evaluate();
        }
        /// <summary>The visitor's (an account's) name; no visitor when the code is empty or unknown.</summary>
        private void txtVisitorCode_Leave(object sender, EventArgs e)
        {
            decimal code;
            viewhesab visitor = null;
            // A new data context is opened for each lookup and disposed right after. Text that
            // does not parse skips the query and clears the visitor.
            if (decimal.TryParse(txtVisitorCode.Text.Trim(), out code))
                using (var db = new LinqDataBaseDataContext())
                    visitor = db.viewhesabs.FirstOrDefault(h => h.code == code);
            CustomerCode = visitor == null ? null : visitor.code;
            CustomerName = visitor == null ? null : visitor.onvan;
            amin8Label10.Text = CustomerName;
        }

        /// <summary>The goods group's name; no group when the code is empty or unknown.</summary>
        private void txtCodeGroup_Leave(object sender, EventArgs e)
        {
            int code;
            GorouheKala group = null;
            // The group code must parse as an int, so text like "5.0" gives no group. That leaves
            // CodeCala null, and checkPatternCode then rejects the rule.
            if (int.TryParse(txtCodeGorouhKala.Text.Trim(), out code))
                using (var db = new LinqDataBaseDataContext())
                    group = db.GetTable<GorouheKala>().FirstOrDefault(g => g.idGorouheKala == code);
            CodeCala = group == null ? null : group.idGorouheKala;
            NameKala = group == null ? null : group.NameGorouheKala;
            labNameGorouhKala.Text = NameKala;
        }

        /// <summary>
        /// The row being edited, or null in Add mode. DoSave sets it and checkRepeat reads it.
        /// </summary>
        ViewPorsantDetail vbfRow;

        #region Windows Code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The controls are built here in code. Inside each row panel the children are docked
        /// right, and the last one added ends up rightmost. So each label sits at the right, ahead
        /// of its box. The rows are docked top in reverse order of adding, which puts
        /// newAmin8GroupPanel1 at the top and grpPeriod last. The button bar is docked bottom, and
        /// grpAll fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAll = new UserControls.NewUCGroupPanel { Name = "grpAll", Dock = DockStyle.Fill };
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel { Name = "newAmin8GroupPanel1", Dock = DockStyle.Top, Height = 34 };
            this.pnlGroupSum = new System.Windows.Forms.Panel { Name = "pnlGroupSum", Dock = DockStyle.Fill };
            this.rdbCodeGroup = new UserControls.MyRadioButton { Name = "rdbCodeGroup", Text = "گروه کالا", AutoSize = true };
            this.rdbPriceKol = new UserControls.MyRadioButton { Name = "rdbPriceKol", Text = "مبلغ کل فاکتور", AutoSize = true };
            this.pnlKala = new System.Windows.Forms.Panel { Name = "pnlKala", Dock = DockStyle.Top, Height = 30 };
            this.amin8Label2 = new UserControls.UCLabel { Name = "amin8Label2", Text = "کد گروه کالا" };
            this.txtCodeGorouhKala = new Amin8TextBox { Name = "txtCodeGorouhKala" };
            this.labNameGorouhKala = new UserControls.UCLabel { Name = "labNameGorouhKala", AutoSize = true };
            this.pnlTedadPrice = new System.Windows.Forms.Panel { Name = "pnlTedadPrice", Dock = DockStyle.Top, Height = 30 };
            this.rdbTedad = new UserControls.MyRadioButton { Name = "rdbTedad", Text = "تعداد", AutoSize = true };
            this.rdbPrice = new UserControls.MyRadioButton { Name = "rdbPrice", Text = "مبلغ", AutoSize = true };
            this.rdbConstTedad = new UserControls.MyRadioButton { Name = "rdbConstTedad", Text = "تعداد ثابت", AutoSize = true };
            this.pnlFromToTedad = new System.Windows.Forms.Panel { Name = "pnlFromToTedad", Dock = DockStyle.Top, Height = 30 };
            this.amin8Label1 = new UserControls.UCLabel { Name = "amin8Label1", Text = "از تعداد" };
            this.txtFromTedad = new Amin8TextBox { Name = "txtFromTedad" };
            this.amin8Label4 = new UserControls.UCLabel { Name = "amin8Label4", Text = "تا تعداد" };
            this.txtToTedad = new Amin8TextBox { Name = "txtToTedad" };
            this.pnlFromToPrice = new System.Windows.Forms.Panel { Name = "pnlFromToPrice", Dock = DockStyle.Top, Height = 30 };
            this.amin8Label5 = new UserControls.UCLabel { Name = "amin8Label5", Text = "از مبلغ" };
            this.txtFromPrice = new Amin8TextBox { Name = "txtFromPrice" };
            this.amin8Label6 = new UserControls.UCLabel { Name = "amin8Label6", Text = "تا مبلغ" };
            this.txtToPrice = new Amin8TextBox { Name = "txtToPrice" };
            this.pnlConstTedad = new System.Windows.Forms.Panel { Name = "pnlConstTedad", Dock = DockStyle.Top, Height = 30 };
            this.amin8Label7 = new UserControls.UCLabel { Name = "amin8Label7", Text = "تعداد" };
            this.txtConstTedad = new Amin8TextBox { Name = "txtConstTedad" };
            this.pnlFromToPriceKol = new System.Windows.Forms.Panel { Name = "pnlFromToPriceKol", Dock = DockStyle.Top, Height = 30 };
            this.amin8Label8 = new UserControls.UCLabel { Name = "amin8Label8", Text = "از مبلغ کل" };
            this.txtFromPriceKol = new Amin8TextBox { Name = "txtFromPriceKol" };
            this.amin8Label9 = new UserControls.UCLabel { Name = "amin8Label9", Text = "تا مبلغ کل" };
            this.txtToPriceKol = new Amin8TextBox { Name = "txtToPriceKol" };
            this.newAmin8GroupPanel2 = new UserControls.NewUCGroupPanel { Name = "newAmin8GroupPanel2", Dock = DockStyle.Top, Height = 34 };
            this.lblVisitorCode = new UserControls.UCLabel { Name = "lblVisitorCode", Text = "کد بازاریاب" };
            this.txtVisitorCode = new Amin8TextBox { Name = "txtVisitorCode" };
            this.amin8Label10 = new UserControls.UCLabel { Name = "amin8Label10", AutoSize = true };
            this.grpPeriod = new UserControls.NewUCGroupPanel { Name = "grpPeriod", Dock = DockStyle.Top, Height = 34, Text = "پورسانت" };
            this.pnlPorsantType = new System.Windows.Forms.Panel { Name = "pnlPorsantType", Dock = DockStyle.Fill };
            this.rdbDarsad = new UserControls.MyRadioButton { Name = "rdbDarsad", Text = "درصد", AutoSize = true };
            this.rdbMablag = new UserControls.MyRadioButton { Name = "rdbMablag", Text = "مبلغ", AutoSize = true };
            this.txtPorsant = new Amin8TextBox { Name = "txtPorsant" };
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel { Name = "amin8TableLayoutPanel1", Dock = DockStyle.Bottom, Height = 36, ColumnCount = 2 };
            this.btnRegister = new UserControls.UCButton { Name = "btnRegister", Text = "ثبت" };
            this.btnCancel = new UserControls.UCButton { Name = "btnCancel", Text = "انصراف" };
            this.SuspendLayout();

            this.pnlGroupSum.Controls.AddRange(new Control[] { this.rdbPriceKol, this.rdbCodeGroup });
            this.newAmin8GroupPanel1.Controls.Add(this.pnlGroupSum);
            this.pnlKala.Controls.AddRange(new Control[] { this.labNameGorouhKala, this.txtCodeGorouhKala, this.amin8Label2 });
            this.pnlTedadPrice.Controls.AddRange(new Control[] { this.rdbConstTedad, this.rdbPrice, this.rdbTedad });
            this.pnlFromToTedad.Controls.AddRange(new Control[] { this.txtToTedad, this.amin8Label4, this.txtFromTedad, this.amin8Label1 });
            this.pnlFromToPrice.Controls.AddRange(new Control[] { this.txtToPrice, this.amin8Label6, this.txtFromPrice, this.amin8Label5 });
            this.pnlConstTedad.Controls.AddRange(new Control[] { this.txtConstTedad, this.amin8Label7 });
            this.pnlFromToPriceKol.Controls.AddRange(new Control[] { this.txtToPriceKol, this.amin8Label9, this.txtFromPriceKol, this.amin8Label8 });
            this.newAmin8GroupPanel2.Controls.AddRange(new Control[] { this.amin8Label10, this.txtVisitorCode, this.lblVisitorCode });
            this.pnlPorsantType.Controls.AddRange(new Control[] { this.txtPorsant, this.rdbMablag, this.rdbDarsad });
            this.grpPeriod.Controls.Add(this.pnlPorsantType);
            foreach (Panel panel in new Panel[] { pnlGroupSum, pnlKala, pnlTedadPrice, pnlFromToTedad, pnlFromToPrice, pnlConstTedad, pnlFromToPriceKol, newAmin8GroupPanel2, pnlPorsantType })
                foreach (Control c in panel.Controls)
                    c.Dock = DockStyle.Right;
            this.rdbCodeGroup.CheckedChanged += new EventHandler(this.rdbCodeGroup_CheckedChanged);
            this.rdbPriceKol.CheckedChanged += new EventHandler(this.rdbCodeGroup_CheckedChanged);
            this.rdbTedad.CheckedChanged += new EventHandler(this.rdbTedad_CheckedChanged);
            this.rdbPrice.CheckedChanged += new EventHandler(this.rdbTedad_CheckedChanged);
            this.rdbConstTedad.CheckedChanged += new EventHandler(this.rdbTedad_CheckedChanged);
            this.txtCodeGorouhKala.Leave += new EventHandler(this.txtCodeGroup_Leave);
            this.txtVisitorCode.Leave += new EventHandler(this.txtVisitorCode_Leave);

            this.amin8TableLayoutPanel1.Controls.Add(this.btnRegister, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnCancel, 1, 0);
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.grpAll.Controls.Add(this.grpPeriod);
            this.grpAll.Controls.Add(this.newAmin8GroupPanel2);
            this.grpAll.Controls.Add(this.pnlFromToPriceKol);
            this.grpAll.Controls.Add(this.pnlConstTedad);
            this.grpAll.Controls.Add(this.pnlFromToPrice);
            this.grpAll.Controls.Add(this.pnlFromToTedad);
            this.grpAll.Controls.Add(this.pnlTedadPrice);
            this.grpAll.Controls.Add(this.pnlKala);
            this.grpAll.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.grpAll);
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.Name = "frmAddEditPorsantPatternDetail";
            this.ClientSize = new System.Drawing.Size(520, 300);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.frmCall_Load);
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Disposed in Dispose together with the form.
        /// </summary>
        System.ComponentModel.IContainer components;
        UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        UserControls.UCButton btnCancel;
        UserControls.UCButton btnRegister;
        UserControls.NewUCGroupPanel grpAll;
        UserControls.NewUCGroupPanel grpPeriod;
        UserControls.MyRadioButton rdbDarsad;
        UserControls.MyRadioButton rdbMablag;
        UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        System.Windows.Forms.Panel pnlGroupSum;
        UserControls.MyRadioButton rdbPriceKol;
        UserControls.MyRadioButton rdbCodeGroup;
        System.Windows.Forms.Panel pnlFromToTedad;
        public Amin8TextBox txtToTedad;
        public Amin8TextBox txtFromTedad;
        UserControls.UCLabel amin8Label1;
        UserControls.UCLabel amin8Label4;
        System.Windows.Forms.Panel pnlKala;
        System.Windows.Forms.Panel pnlFromToPrice;
        public Amin8TextBox txtToPrice;
        public Amin8TextBox txtFromPrice;
        UserControls.UCLabel amin8Label5;
        UserControls.UCLabel amin8Label6;
        UserControls.MyRadioButton rdbPrice;
        UserControls.MyRadioButton rdbTedad;
        System.Windows.Forms.Panel pnlFromToPriceKol;
        public Amin8TextBox txtToPriceKol;
        public Amin8TextBox txtFromPriceKol;
        UserControls.UCLabel amin8Label8;
        UserControls.UCLabel amin8Label9;
        UserControls.NewUCGroupPanel newAmin8GroupPanel2;
        UserControls.UCLabel amin8Label10;
        Amin8TextBox txtVisitorCode;
        UserControls.UCLabel lblVisitorCode;
        Amin8TextBox txtPorsant;
        System.Windows.Forms.Panel pnlPorsantType;
        UserControls.UCLabel amin8Label2;
        Amin8TextBox txtCodeGorouhKala;
        UserControls.UCLabel labNameGorouhKala;
        System.Windows.Forms.Panel pnlTedadPrice;
        System.Windows.Forms.Panel pnlConstTedad;
        public Amin8TextBox txtConstTedad;
        UserControls.UCLabel amin8Label7;
        UserControls.MyRadioButton rdbConstTedad;
        #endregion

    }
}
