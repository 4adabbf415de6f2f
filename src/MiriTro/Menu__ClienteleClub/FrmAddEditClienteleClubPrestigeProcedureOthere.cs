/*
 * A Windows Forms dialog that adds, changes or deletes bonus rules (a day range and a percentage)
 * for one occasion of an existing prestige pattern, stored as ClienteleClubPrestigePatternDetail
 * rows. The user types a pattern code, which OldCode resolves to OldpatternID and a name label,
 * and picks an occasion with the radio buttons, which sets PatternType. Each button handler calls
 * OldCode again and, for register and edit, ReadItems to validate the inputs into properties, then
 * works through a short-lived LINQ to SQL data context and clears the inputs with DefaultValue.
 * Rows are matched by OldpatternID together with PatternType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace Elsanex.MiriTro.Menu__ClienteleClub
{
    public class FrmAddEditClienteleClubPrestigeProcedureOthere : Amin8Form
    {
        private IContainer components = null;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCButton btnEdit;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnDelete;
        private UserControls.UCButton btnRegister;
        private UserControls.NewUCGroupPanel grpAll;
        private Panel panel1;
        private Panel pnlEditItems;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel1;
        public Amin8TextBox txtTo;
        private UserControls.UCLabel LblFrom;
        private UserControls.UCLabel LblTo;
        public Amin8TextBox txtFrom;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;
        private Amin8TextBox txtPorsant;
        private UserControls.NewUCGroupPanel grpPeriod;
        private UserControls.MyRadioButton RBtnPatternTypeBirthDate;
        private UserControls.MyRadioButton RBtnPatternTypeBairnBirthDate;
        private UserControls.MyRadioButton RBtnPatternTypeSpouseBirthDate;
        private UserControls.MyRadioButton RBtnPatternTypeMarriageDate;
        private UserControls.MyRadioButton RBtnPatternTypeGift;
        private UserControls.UCLabel amin8Label7;
        public Amin8TextBox txtPatternName;
        private UserControls.UCLabel amin8Label3;
        public Amin8TextBox txtPatternCode;
        private Panel pnlOld;
        private UserControls.UCLabel amin8Label1;
        public Amin8TextBox txtOldCode;
        internal UserControls.UCLabel labOldNamePattern;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel LblTo2;
        private Panel panel2;

        private int currentPatternId;
        private EnDetailTypeClienteleClubPrestigePatternDetail currentDetailType = EnDetailTypeClienteleClubPrestigePatternDetail.None;
        private EnTypeValueClienteleClubPrestigePatternDetail currentTypeValue = EnTypeValueClienteleClubPrestigePatternDetail.None;
        private EnProcedureTypeClienteleClubPrestigePatternDetail currentProcedureType = EnProcedureTypeClienteleClubPrestigePatternDetail.None;
        int firstDay; int lastDay;
        private List<int> birthDateList = new List<int>();

        /// <summary>
        /// Set by OldCode to the code of the pattern found, or 0 when none is found; saved rules
        /// are written and matched with this value.
        /// </summary>
        public int OldpatternID { get; set; }
        public int patternID { get; set; }
        public string patternName { get; set; }
        public EnPatternTypeClienteleClubPrestigePattern PatternType { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        /// <summary>
        /// FromDay and ToDay are filled only by ReadItems, so the handlers read .Value only after
        /// ReadItems has returned true.
        /// </summary>
        public int? FromDay { get; set; }
        public int? ToDay { get; set; }
        public int ID { get; set; }
        public EnDetailTypeClienteleClubPrestigePatternDetail DetailType { get; set; }
    
        public EnTypeValueClienteleClubPrestigePatternDetail TypeValue { get; set; }
        public EnProcedureTypeClienteleClubPrestigePatternDetail ProcedureType { get; set; }
        public double percentPriceValue { get; set; }
        public int MaxDetailID { get; set; }
        public int DetailID { get; set; }
        public List<int> PrestigePatternBirthDate { get; set; }

        /// <summary>
        /// InitializeComponent must run first, because EvaluateForm and DefaultValue use the
        /// buttons, text boxes and radio buttons it creates.
        /// </summary>
        public FrmAddEditClienteleClubPrestigeProcedureOthere(EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            InitializeComponent();
            ESetrr = pESetrr;
            this.CurrentUser = pCurrentUsers;
            EvaluateForm();
            DefaultValue();
        }

        /// <summary>
        /// Every radio button shares this handler, which fires for the one being unchecked as well
        /// as the one being checked; all five are tested each time, so PatternType ends on the
        /// checked one, and it keeps its old value while none is checked.
        /// </summary>
        private void RBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (RBtnPatternTypeBirthDate.Checked) PatternType = EnPatternTypeClienteleClubPrestigePattern.BirthDate;
            if (RBtnPatternTypeBairnBirthDate.Checked) PatternType = EnPatternTypeClienteleClubPrestigePattern.BairnBirthDate;
            if (RBtnPatternTypeSpouseBirthDate.Checked) PatternType = EnPatternTypeClienteleClubPrestigePattern.SpouseBirthDate;
            if (RBtnPatternTypeMarriageDate.Checked) PatternType = EnPatternTypeClienteleClubPrestigePattern.MarriageDate;
            if (RBtnPatternTypeGift.Checked) PatternType = EnPatternTypeClienteleClubPrestigePattern.Gift;
        }

        /// <summary>
        /// The range and percentage entered, read into the form's properties; false, with the message, when one
        /// of them is empty or wrong.
        /// </summary>
        private bool ReadItems()
        {
            // For example "5", "10" and "12.5" give FromDay 5, ToDay 10 and 12.5 percent; from
            // equal to to is accepted, "10" then "5" is rejected, and 0 and 100 both pass; on
            // failure the properties keep their previous values.
            int from, to;
            double percent;
            if (!int.TryParse(txtFrom.Text.Trim(), out from) || !int.TryParse(txtTo.Text.Trim(), out to) || from > to)
            {
                UserControls.UCMessageBox.Show("بازه از و تا را درست وارد کنید");
                txtFrom.Select();
                return false;
            }
            if (!double.TryParse(txtPorsant.Text.Trim(), out percent) || percent < 0 || percent > 100)
            {
                UserControls.UCMessageBox.Show("درصد را درست وارد کنید");
                txtPorsant.Select();
                return false;
            }
            FromDay = from;
            ToDay = to;
            percentPriceValue = percent;
            return true;
        }

        /// <summary>The rule of the pattern for the occasion chosen is saved.</summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // OldCode runs with a message so OldpatternID is refreshed from the text box even if
            // Leave has not fired; ReadItems runs only after a pattern is found.
            if (!OldCode(ChekMode.CheckAndError, true) || !ReadItems())
                return;
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                // Setting the fields after InsertOnSubmit still stores them, because LINQ to SQL
                // reads the entity's values when SubmitChanges runs.
                var rule = new DataBaseControlers.ClienteleClubPrestigePatternDetail { PatternID = OldpatternID, PatternType = (int)PatternType };
                db.GetTable<DataBaseControlers.ClienteleClubPrestigePatternDetail>().InsertOnSubmit(rule);
                rule.FromDay = FromDay.Value;
                rule.ToDay = ToDay.Value;
                rule.PercentPriceValue = percentPriceValue;
                db.SubmitChanges();
                ID = rule.ID;
            }
            // Only the range and percentage are cleared; the pattern code and occasion stay, so
            // another rule can be entered for the same pattern.
            DefaultValue();
        }

        /// <summary>The rules of the pattern for the occasion chosen are deleted.</summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // ReadItems is not called, so the range and percentage boxes may be empty when
            // deleting.
            if (!OldCode(ChekMode.CheckAndError, true))
                return;
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                var table = db.GetTable<DataBaseControlers.ClienteleClubPrestigePatternDetail>();
                // Every row for this pattern and occasion is removed; when none match, nothing is
                // changed and no message is shown.
                table.DeleteAllOnSubmit(table.Where(r => r.PatternID == OldpatternID && r.PatternType == (int)PatternType));
                db.SubmitChanges();
            }
            DefaultValue();
        }

        /// <summary>The rule of the pattern for the occasion chosen takes the range and percentage entered.</summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (!OldCode(ChekMode.CheckAndError, true) || !ReadItems())
                return;
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                // Only the first matching row is updated; btnRegister_Click inserts a new row on
                // each click, so any further rows for the same pattern and occasion keep their
                // values.
                var rule = db.GetTable<DataBaseControlers.ClienteleClubPrestigePatternDetail>().FirstOrDefault(r => r.PatternID == OldpatternID && r.PatternType == (int)PatternType);
                if (rule == null)
                {
                    UserControls.UCMessageBox.Show("برای این مناسبت قانونی ثبت نشده است");
                    return;
                }
                rule.FromDay = FromDay.Value;
                rule.ToDay = ToDay.Value;
                rule.PercentPriceValue = percentPriceValue;
                db.SubmitChanges();
            }
            DefaultValue();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DoExit_Cancel();
        }

        /// <summary>
        /// Enter looks the pattern up without a message, showing its name in labOldNamePattern or
        /// clearing it.
        /// </summary>
        private void txtOldCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                OldCode(ChekMode.Check);
        }

        private void txtOldCode_Leave(object sender, EventArgs e)
        {
            OldCode(ChekMode.Check);
        }

        /// <summary>
        /// Returns whether a pattern with the typed code exists, and as a side effect sets
        /// OldpatternID and the name label; with showMessage true a miss also shows an error and
        /// puts focus back on the code box.
        /// </summary>
        private bool OldCode(ChekMode EChekMode,bool showMessage=false)
        {
            int code;
            // Text that is not a number leaves code at 0, so the lookup then searches for code 0.
            int.TryParse(txtOldCode.Text.Trim(), out code);
            DataBaseControlers.clienteleclubprestigepattern pattern;
            // The context is disposed right after the query; only the pattern's code and name are
            // read afterwards.
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
                pattern = db.clienteleclubprestigepattern.FirstOrDefault(p => p.code == code);
            OldpatternID = pattern == null ? 0 : pattern.code;
            labOldNamePattern.Text = pattern == null ? "" : pattern.name;
            if (pattern == null && showMessage)
            {
                UserControls.UCMessageBox.Show("الگوی امتیاز با این کد یافت نشد");
                txtOldCode.Select();
            }
            return pattern != null;
        }

        /// <summary>
        /// In Add mode only Register shows, in Edit mode only Edit shows, and in any other mode
        /// both do; Delete is always visible.
        /// </summary>
        private void EvaluateForm()
        {
            btnRegister.Visible = ESetrr != EnSetrr.Edit;
            btnEdit.Visible = ESetrr != EnSetrr.Add;
        }

        private void DefaultValue()
        {
            txtFrom.Text = txtTo.Text = txtPorsant.Text = "";
            // When no occasion is checked, BirthDate is checked, which fires RBtn_CheckedChanged
            // so PatternType is set before any button is pressed.
            if (!RBtnPatternTypeBirthDate.Checked && !RBtnPatternTypeBairnBirthDate.Checked && !RBtnPatternTypeSpouseBirthDate.Checked
                && !RBtnPatternTypeMarriageDate.Checked && !RBtnPatternTypeGift.Checked)
                RBtnPatternTypeBirthDate.Checked = true;
        }

        private void DoExit_Cancel()
        {
            Close();
        }

        private void DefineKey()
        {
        }

        /// <summary>
        /// Moves focus to the next control; when ProcessTabKey finds none, a Tab keystroke is sent
        /// instead.
        /// </summary>
        private void DoEnter()
        {
            if (!this.ProcessTabKey(true))
                SendKeys.Send("{TAB}");
        }

        private void DoDown()
        {
            if (!this.ProcessTabKey(true))
                SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Moves focus to the previous control, or sends an Up keystroke when ProcessTabKey finds
        /// none.
        /// </summary>
        private void DoUp()
        {
            if (!this.ProcessTabKey(false))
                SendKeys.Send("{Up}");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Controls added to a container earlier are docked later, so pnlOld, added last to grpAll,
        /// sits at the top above the hidden pnlEditItems, newUCGroupPanel1 and grpPeriod, while
        /// panel2 fills the rest; panel1 with the buttons docks to the bottom of the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.grpAll = new UserControls.NewUCGroupPanel { Name = "grpAll", Dock = DockStyle.Fill };
            this.panel1 = new Panel { Name = "panel1", Dock = DockStyle.Bottom, Height = 36 };
            this.panel2 = new Panel { Name = "panel2", Dock = DockStyle.Fill };
            this.pnlOld = new Panel { Name = "pnlOld", Dock = DockStyle.Top, Height = 34 };
            this.pnlEditItems = new Panel { Name = "pnlEditItems", Dock = DockStyle.Top, Height = 34 };
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel { Name = "newAmin8GroupPanel1", Dock = DockStyle.Fill };
            this.newUCGroupPanel1 = new UserControls.NewUCGroupPanel { Name = "newUCGroupPanel1", Dock = DockStyle.Top, Height = 34 };
            this.grpPeriod = new UserControls.NewUCGroupPanel { Name = "grpPeriod", Dock = DockStyle.Top, Height = 60 };
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel { Name = "amin8TableLayoutPanel1", Dock = DockStyle.Fill, ColumnCount = 4 };
            this.ucTableLayoutPanel1 = new UserControls.UCTableLayoutPanel { Name = "ucTableLayoutPanel1", Dock = DockStyle.Fill, ColumnCount = 4 };
            this.btnRegister = new UserControls.UCButton { Name = "btnRegister", Text = "ثبت" };
            this.btnEdit = new UserControls.UCButton { Name = "btnEdit", Text = "اصلاح" };
            this.btnDelete = new UserControls.UCButton { Name = "btnDelete", Text = "حذف" };
            this.btnCancel = new UserControls.UCButton { Name = "btnCancel", Text = "انصراف" };
            this.amin8Label1 = new UserControls.UCLabel { Name = "amin8Label1", Text = "کد الگوی امتیاز" };
            this.txtOldCode = new Amin8TextBox { Name = "txtOldCode" };
            this.labOldNamePattern = new UserControls.UCLabel { Name = "labOldNamePattern", AutoSize = true };
            this.amin8Label3 = new UserControls.UCLabel { Name = "amin8Label3", Text = "کد" };
            this.txtPatternCode = new Amin8TextBox { Name = "txtPatternCode" };
            this.amin8Label7 = new UserControls.UCLabel { Name = "amin8Label7", Text = "نام" };
            this.txtPatternName = new Amin8TextBox { Name = "txtPatternName" };
            this.RBtnPatternTypeBirthDate = new UserControls.MyRadioButton { Name = "RBtnPatternTypeBirthDate", Text = "تولد", AutoSize = true };
            this.RBtnPatternTypeBairnBirthDate = new UserControls.MyRadioButton { Name = "RBtnPatternTypeBairnBirthDate", Text = "تولد فرزند", AutoSize = true };
            this.RBtnPatternTypeSpouseBirthDate = new UserControls.MyRadioButton { Name = "RBtnPatternTypeSpouseBirthDate", Text = "تولد همسر", AutoSize = true };
            this.RBtnPatternTypeMarriageDate = new UserControls.MyRadioButton { Name = "RBtnPatternTypeMarriageDate", Text = "سالگرد ازدواج", AutoSize = true };
            this.RBtnPatternTypeGift = new UserControls.MyRadioButton { Name = "RBtnPatternTypeGift", Text = "هدیه", AutoSize = true };
            this.LblFrom = new UserControls.UCLabel { Name = "LblFrom", Text = "از" };
            this.txtFrom = new Amin8TextBox { Name = "txtFrom" };
            this.LblTo = new UserControls.UCLabel { Name = "LblTo", Text = "تا" };
            this.txtTo = new Amin8TextBox { Name = "txtTo" };
            this.LblTo2 = new UserControls.UCLabel { Name = "LblTo2", Text = "روز" };
            this.ucLabel1 = new UserControls.UCLabel { Name = "ucLabel1", Text = "درصد" };
            this.txtPorsant = new Amin8TextBox { Name = "txtPorsant" };
            this.SuspendLayout();

            this.pnlOld.Controls.AddRange(new Control[] { this.labOldNamePattern, this.txtOldCode, this.amin8Label1 });
            this.amin8Label1.Dock = this.txtOldCode.Dock = this.labOldNamePattern.Dock = DockStyle.Left;
            this.txtOldCode.KeyDown += new KeyEventHandler(this.txtOldCode_KeyDown);
            this.txtOldCode.Leave += new EventHandler(this.txtOldCode_Leave);
            this.pnlEditItems.Controls.AddRange(new Control[] { this.txtPatternName, this.amin8Label7, this.txtPatternCode, this.amin8Label3 });
            this.amin8Label3.Dock = this.txtPatternCode.Dock = this.amin8Label7.Dock = this.txtPatternName.Dock = DockStyle.Left;
            this.pnlEditItems.Visible = false;

            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill };
            foreach (var radio in new[] { RBtnPatternTypeBirthDate, RBtnPatternTypeBairnBirthDate, RBtnPatternTypeSpouseBirthDate, RBtnPatternTypeMarriageDate, RBtnPatternTypeGift })
            {
                radio.CheckedChanged += new EventHandler(this.RBtn_CheckedChanged);
                flow.Controls.Add(radio);
            }
            this.grpPeriod.Controls.Add(flow);

            this.ucTableLayoutPanel1.Controls.Add(this.LblFrom, 0, 0);
            this.ucTableLayoutPanel1.Controls.Add(this.txtFrom, 1, 0);
            this.ucTableLayoutPanel1.Controls.Add(this.LblTo, 2, 0);
            this.ucTableLayoutPanel1.Controls.Add(this.txtTo, 3, 0);
            this.ucTableLayoutPanel1.Controls.Add(this.LblTo2, 0, 1);
            this.ucTableLayoutPanel1.Controls.Add(this.ucLabel1, 2, 1);
            this.ucTableLayoutPanel1.Controls.Add(this.txtPorsant, 3, 1);
            this.newAmin8GroupPanel1.Controls.Add(this.ucTableLayoutPanel1);
            this.panel2.Controls.Add(this.newAmin8GroupPanel1);

            this.amin8TableLayoutPanel1.Controls.Add(this.btnRegister, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnEdit, 1, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnDelete, 2, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnCancel, 3, 0);
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.panel1.Controls.Add(this.amin8TableLayoutPanel1);

            this.grpAll.Controls.Add(this.panel2);
            this.grpAll.Controls.Add(this.grpPeriod);
            this.grpAll.Controls.Add(this.newUCGroupPanel1);
            this.grpAll.Controls.Add(this.pnlEditItems);
            this.grpAll.Controls.Add(this.pnlOld);
            this.Controls.Add(this.grpAll);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "FrmAddEditClienteleClubPrestigeProcedureOthere";
            this.Text = "قوانین پاداش الگوی امتیاز";
            this.ClientSize = new System.Drawing.Size(560, 300);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
