/*
 * A WinForms form for adding, editing and deleting SMS message patterns: the user picks a pattern
 * type, builds the message in a rich text box by inserting numbered tags of the form {n/}, and can
 * choose a date item with day offsets before or after it. The list of tag spans in the text is
 * kept in ListCurrentLineTagPosition and rebuilt by FullListTagPos after each edit; InsertText and
 * the save path read it. Saving runs fetchSmsPatternType, fetchCheckedLBItemInPattern and
 * fetchIDatetemInPattern in that order to build ListSMSItem. It then deletes the rows stored for
 * the current code and writes the pattern and its items again. GetCode loads a record through
 * setValue, and EvaluateForm resets the form after construction, save and delete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DataBaseControlers;
using System.Data.Linq;
using UserControls;
using Utilities;


namespace Elsanex
{
    /// <summary>
    /// The mode in _ESetrr, set once in the constructor, drives the panel caption, the permission
    /// level, the save message and whether cancelling exits or cancels.
    /// </summary>
    public class frmAddEditDelSMSpattern : Elsanex.Amin8Form
    {

        /// <summary>
        /// The helper objects are created before EvaluateForm because it calls GetCode, which
        /// queries the database through objDBSMSPattern.
        /// </summary>
        public frmAddEditDelSMSpattern(EnSetrr pESetrr, user pCurrentUsers)
        {
            // This must run first, because EvaluateForm and the property setters write straight
            // into the controls it creates.
            InitializeComponent();
            _ESetrr = pESetrr;
            CurrentUsers = pCurrentUsers;
            objSMS = new clsSMS();
            objDBSMSPattern = new clsDBSMSPattern();
            objSMSPatternItems = new clsDBSMSPatternItems();

            EvaluateForm();
        }

        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel3;
        private UCButton btnEslah;
        private UCButton btnSabt;
        private UCButton btnRad;
        private UCButton btnHazf;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private UCLabel amin8Label1;
        private Amin8TextBox txtCode;
        private Amin8TextBox txtName;
        private UCLabel amin8Label2;
        private MyComboBox CmBoxSMSPatternType;
        private UCLabel amin8Label3;
        private UCCheckedListBox CheckedLBItemInPattern;
        private UCTableLayoutPanel amin8TableLayoutPanel1;
        private System.Windows.Forms.Panel pnlAdd;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private UCLabel labSample;
        private UCRichTextBox richTextBoxExtended1;
        private System.Windows.Forms.Panel pnlEdit;
        private Amin8TextBox txtCodeEdit;
        private UCLabel amin8Label4;
        private UCLabel amin8Label5;
        private UCLabel LabSMSPatternType;
        private UCLabel LabName;
        private UCLabel amin8Label6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private UCTableLayoutPanel TLPnlAfter;
        private Amin8TextBox TxtAfter;
        private UCLabel ucLabel6;
        private UCLabel ucLabel7;
        private MyCheckBox ChBoxAfter;
        private UCLabel ucLabel8;
        private UCTableLayoutPanel TLPnlBefore;
        private Amin8TextBox TxtBefore;
        private UCLabel ucLabel4;
        private UCLabel ucLabel3;
        private MyCheckBox ChBoxBfore;
        private UCLabel ucLabel5;
        private UCTableLayoutPanel ucTableLayoutPanel1;
        private UCLabel ucLabel1;
        private MyComboBox CmBoxSMSPatternDateItem;
        private UCLabel ucLabel2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in code: a bottom button bar, a top code-lookup panel, the
        /// code/name/type table, the send-time group with before and after rows, and two split
        /// containers holding the tag list, the editor and the sample label. It then wires the
        /// events. btnSabt gets no caption here; setValue sets it later, and ESMSPatternItemType
        /// compares that caption to tell insert from update.
        /// </summary>
        private void InitializeComponent()
        {
            panel3 = new System.Windows.Forms.Panel();
            btnEslah = new UCButton();
            btnSabt = new UCButton();
            btnRad = new UCButton();
            btnHazf = new UCButton();
            newAmin8GroupPanel1 = new NewUCGroupPanel();
            amin8Label1 = new UCLabel();
            txtCode = new Amin8TextBox();
            txtName = new Amin8TextBox();
            amin8Label2 = new UCLabel();
            CmBoxSMSPatternType = new MyComboBox();
            amin8Label3 = new UCLabel();
            CheckedLBItemInPattern = new UCCheckedListBox();
            amin8TableLayoutPanel1 = new UCTableLayoutPanel();
            pnlAdd = new System.Windows.Forms.Panel();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            splitContainer2 = new System.Windows.Forms.SplitContainer();
            labSample = new UCLabel();
            richTextBoxExtended1 = new UCRichTextBox();
            pnlEdit = new System.Windows.Forms.Panel();
            txtCodeEdit = new Amin8TextBox();
            amin8Label4 = new UCLabel();
            amin8Label5 = new UCLabel();
            LabSMSPatternType = new UCLabel();
            LabName = new UCLabel();
            amin8Label6 = new UCLabel();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            groupBox1 = new System.Windows.Forms.GroupBox();
            TLPnlAfter = new UCTableLayoutPanel();
            TxtAfter = new Amin8TextBox();
            ucLabel6 = new UCLabel();
            ucLabel7 = new UCLabel();
            ChBoxAfter = new MyCheckBox();
            ucLabel8 = new UCLabel();
            TLPnlBefore = new UCTableLayoutPanel();
            TxtBefore = new Amin8TextBox();
            ucLabel4 = new UCLabel();
            ucLabel3 = new UCLabel();
            ChBoxBfore = new MyCheckBox();
            ucLabel5 = new UCLabel();
            ucTableLayoutPanel1 = new UCTableLayoutPanel();
            ucLabel1 = new UCLabel();
            CmBoxSMSPatternDateItem = new MyComboBox();
            ucLabel2 = new UCLabel();

            btnSabt.Dock = DockStyle.Right;
            btnEslah.Dock = DockStyle.Right;
            btnHazf.Dock = DockStyle.Right;
            btnRad.Dock = DockStyle.Right;
            panel3.Dock = DockStyle.Bottom;
            panel3.Controls.Add(btnRad);
            panel3.Controls.Add(btnHazf);
            panel3.Controls.Add(btnEslah);
            panel3.Controls.Add(btnSabt);
            panel3.Height = 40;
            btnSabt.Width = btnEslah.Width = btnHazf.Width = btnRad.Width = 90;
            btnEslah.Text = "اصلاح";
            btnHazf.Text = "حذف";
            btnRad.Text = "انصراف";

            pnlEdit.Dock = DockStyle.Top;
            pnlEdit.Controls.Add(amin8Label4);
            pnlEdit.Controls.Add(txtCodeEdit);
            pnlEdit.Height = 34;
            amin8Label4.Location = new System.Drawing.Point(150, 8);
            amin8Label4.Text = "کد الگو";
            txtCodeEdit.Location = new System.Drawing.Point(10, 4);

            amin8TableLayoutPanel1.Dock = DockStyle.Fill;
            amin8TableLayoutPanel1.Controls.Add(amin8Label1);
            amin8TableLayoutPanel1.Controls.Add(txtCode);
            amin8TableLayoutPanel1.Controls.Add(amin8Label2);
            amin8TableLayoutPanel1.Controls.Add(txtName);
            amin8TableLayoutPanel1.Controls.Add(LabName);
            amin8TableLayoutPanel1.Controls.Add(amin8Label3);
            amin8TableLayoutPanel1.Controls.Add(CmBoxSMSPatternType);
            amin8TableLayoutPanel1.Controls.Add(LabSMSPatternType);
            amin8TableLayoutPanel1.Controls.Add(amin8Label5);
            amin8TableLayoutPanel1.Controls.Add(amin8Label6);
            // a caption, its field and the value read for it on each line
            amin8TableLayoutPanel1.ColumnCount = 3;
            amin8TableLayoutPanel1.SetCellPosition(amin8Label1, new TableLayoutPanelCellPosition(0, 0));
            amin8TableLayoutPanel1.SetCellPosition(txtCode, new TableLayoutPanelCellPosition(1, 0));
            amin8TableLayoutPanel1.SetCellPosition(amin8Label2, new TableLayoutPanelCellPosition(0, 1));
            amin8TableLayoutPanel1.SetCellPosition(txtName, new TableLayoutPanelCellPosition(1, 1));
            amin8TableLayoutPanel1.SetCellPosition(LabName, new TableLayoutPanelCellPosition(2, 1));
            amin8TableLayoutPanel1.SetCellPosition(amin8Label3, new TableLayoutPanelCellPosition(0, 2));
            amin8TableLayoutPanel1.SetCellPosition(CmBoxSMSPatternType, new TableLayoutPanelCellPosition(1, 2));
            amin8TableLayoutPanel1.SetCellPosition(LabSMSPatternType, new TableLayoutPanelCellPosition(2, 2));
            amin8TableLayoutPanel1.SetCellPosition(amin8Label5, new TableLayoutPanelCellPosition(0, 3));
            amin8TableLayoutPanel1.SetCellPosition(amin8Label6, new TableLayoutPanelCellPosition(1, 3));
            amin8Label1.Text = "کد";
            amin8Label2.Text = "نام الگو";
            amin8Label3.Text = "نوع الگو";
            pnlAdd.Height = 130;
            pnlAdd.Dock = DockStyle.Top;
            pnlAdd.Controls.Add(amin8TableLayoutPanel1);

            ucTableLayoutPanel1.Controls.Add(ucLabel1);
            ucTableLayoutPanel1.Controls.Add(CmBoxSMSPatternDateItem);
            ucTableLayoutPanel1.Controls.Add(ucLabel2);
            ucTableLayoutPanel1.ColumnCount = 3;
            ucTableLayoutPanel1.AutoSize = true;
            ucLabel1.Text = "تاریخ";

            TxtBefore.Visible = false;
            TLPnlBefore.Controls.Add(ChBoxBfore);
            TLPnlBefore.Controls.Add(ucLabel3);
            TLPnlBefore.Controls.Add(TxtBefore);
            TLPnlBefore.Controls.Add(ucLabel4);
            TLPnlBefore.Controls.Add(ucLabel5);
            TLPnlBefore.ColumnCount = 5;
            TLPnlBefore.AutoSize = true;
            ChBoxBfore.Text = "ارسال";
            ucLabel4.Text = "روز";
            ucLabel5.Text = "پیش از تاریخ";

            TxtAfter.Visible = false;
            TLPnlAfter.Controls.Add(ChBoxAfter);
            TLPnlAfter.Controls.Add(ucLabel6);
            TLPnlAfter.Controls.Add(TxtAfter);
            TLPnlAfter.Controls.Add(ucLabel7);
            TLPnlAfter.Controls.Add(ucLabel8);
            TLPnlAfter.ColumnCount = 5;
            TLPnlAfter.AutoSize = true;
            ChBoxAfter.Text = "ارسال";
            ucLabel7.Text = "روز";
            ucLabel8.Text = "پس از تاریخ";
            ucLabel3.Width = ucLabel4.Width = ucLabel6.Width = ucLabel7.Width = TxtBefore.Width = TxtAfter.Width = 40;

            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.Controls.Add(ucTableLayoutPanel1);
            flowLayoutPanel1.Controls.Add(TLPnlBefore);
            flowLayoutPanel1.Controls.Add(TLPnlAfter);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Text = "زمان ارسال";
            groupBox1.Controls.Add(flowLayoutPanel1);

            newAmin8GroupPanel1.Dock = DockStyle.Fill;
            newAmin8GroupPanel1.Controls.Add(groupBox1);
            newAmin8GroupPanel1.Controls.Add(pnlAdd);
            newAmin8GroupPanel1.Controls.Add(pnlEdit);

            CheckedLBItemInPattern.Dock = DockStyle.Fill;
            richTextBoxExtended1.Dock = DockStyle.Fill;
            labSample.Dock = DockStyle.Bottom;
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.Panel1.Controls.Add(CheckedLBItemInPattern);
            splitContainer2.Panel2.Controls.Add(richTextBoxExtended1);
            splitContainer2.Panel2.Controls.Add(labSample);

            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.SplitterDistance = 75;
            splitContainer1.Panel1.Controls.Add(newAmin8GroupPanel1);
            splitContainer1.Panel2.Controls.Add(splitContainer2);

            Controls.Add(splitContainer1);
            Controls.Add(panel3);

            Load += new EventHandler(frmAddEditDelSMSpattern_Load);
            txtCodeEdit.KeyDown += new KeyEventHandler(txtCodeEdit_KeyDown);
            txtCodeEdit.Leave += new EventHandler(txtCodeEdit_Leave);
            CmBoxSMSPatternType.SelectedIndexChanged += new EventHandler(CmBoxSMSPatternType_SelectedIndexChanged);
            richTextBoxExtended1.KeyPress += new KeyPressEventHandler(richTextBoxExtended1_KeyPress);
            richTextBoxExtended1.KeyDown += new KeyEventHandler(richTextBoxExtended1_KeyDown);
            richTextBoxExtended1.KeyUp += new KeyEventHandler(richTextBoxExtended1_KeyUp);
            CheckedLBItemInPattern.ItemCheck += new ItemCheckEventHandler(CheckedLBItemInPattern_ItemCheck);
            CheckedLBItemInPattern.SelectedValueChanged += new EventHandler(CheckedLBItemInPattern_SelectedValueChanged);
            CheckedLBItemInPattern.Leave += new EventHandler(CheckedLBItemInPattern_Leave);
            btnSabt.Click += new EventHandler(btnSabt_Click);
            btnHazf.Click += new EventHandler(btnHazf_Click);
            btnEslah.Click += new EventHandler(btnEslah_Click);
            btnRad.Click += new EventHandler(btnRad_Click);
            ChBoxBfore.CheckedChanged += new EventHandler(ChBoxBfore_CheckedChanged);
            ChBoxAfter.CheckedChanged += new EventHandler(ChBoxAfter_CheckedChanged);
        }
        #endregion

        #region Propertys
        /// <summary>
        /// objSMS supplies pattern types and item properties and holds the scratch clsSMSPattern
        /// record; objDBSMSPattern runs the raw deletes and saves the pattern row;
        /// objSMSPatternItems saves each item row.
        /// </summary>
        private clsSMS objSMS;
        private clsDBSMSPattern objDBSMSPattern;
        private clsDBSMSPatternItems objSMSPatternItems;

        /// <summary>
        /// Replaced wholesale by fetchSmsPatternType on each save, then appended to by the other
        /// two fetch methods.
        /// </summary>
        private List<smspatternitem> _ListSMSItem;
        /// <summary>
        /// Holds the tag spans found in the editor; InsertText uses it to keep the caret out of an
        /// existing tag, so it must be rebuilt after every text change.
        /// </summary>
        private List<clsViewTagPosition> ListCurrentLineTagPosition;
        /// <summary>
        /// Read by setValue and fetchIDatetemInPattern, and both skip their work when it is null or
        /// empty.
        /// </summary>
        private List<clsViewSMSPatternItemProperties> ListDatetemInPattern;

        /// <summary>
        /// When this and ListSMSItem are both set before the form loads, the Load handler shows
        /// them through setValue.
        /// </summary>
        public clsViewSMSPattern ViewSMSPattern { get; set; }
        public List<smspatternitem> ListSMSItem
        {
            get
            {
                return _ListSMSItem;
            }
            set
            {
                _ListSMSItem = value;
            }
        }

        /// <summary>
        /// Backed by txtCodeEdit; GetCode reads it for the GetItem, NextID and PrevID modes and for
        /// its return value.
        /// </summary>
        public int CodeEdit
        {
            get
            {
                return txtCodeEdit.Value.ToInt32();
            }
            set
            {
                txtCodeEdit.Value = value;
            }
        }
        /// <summary>
        /// Backed by txtCode; setValue writes the loaded ID here, and the save and delete commands
        /// use it as the key.
        /// </summary>
        public int Code
        {
            get
            {
                return txtCode.Value.ToInt32();
            }
            set
            {
                txtCode.Value = value;
            }
        }
        public string NameSMSPattern
        {
            get
            {
                return txtName.Value.ToStr();
            }
            set
            {
                txtName.Value = value;
            }
        }
        /// <summary>
        /// Casts the combo's selected value; FullListItemProperties uses this to pick which item
        /// properties apply.
        /// </summary>
        public EnSMSPatternType SMSPatternType
        {
            get
            {
                return (EnSMSPatternType)CmBoxSMSPatternType.SelectedValue.ToInt32();
            }
            set
            {
                CmBoxSMSPatternType.SelectedValue = Convert.ToInt32(value);

            }

        }
        public clsViewSMSPatternItems viewSMSPattern { get; set; }
        /// <summary>
        /// The getter returns true whatever was last set; only the setter has an effect, enabling
        /// or disabling the type combo.
        /// </summary>
        public bool SelectPatternType
        {
            get
            {
                return true;
            }
            set
            {
                if (value)
                {
                    CmBoxSMSPatternType.Enabled = true;
                }
                else
                {
                    CmBoxSMSPatternType.Enabled = false;
                }
            }

        }

        /// <summary>
        /// The getter finds the property row whose C equals the selected date item. A PropertyType
        /// above 0 gives Insert when btnSabt shows the Insert caption and Update otherwise; 0 or
        /// below gives Withdraw. The setter reconfigures the date controls and always clears both
        /// day counts.
        /// </summary>
        private EnSMSPatternItemType ESMSPatternItemType
        {
            get
            {
                List<clsViewSMSPatternItemProperties> ListProp =
                    (from p in FullListItemProperties()
                     where p.C.ToInt32() == CmBoxSMSPatternDateItem.SelectedValue.ToInt32()
                     select p).ToList();

                return (ListProp.FirstOrDefault().PropertyType.ToInt32() > 0) ? btnSabt.Text == EnumManager.GetEnumDesc(EnTypeEvents.Insert) ? EnSMSPatternItemType.Insert : EnSMSPatternItemType.Update : EnSMSPatternItemType.Withdraw;
            }
            set
            {
                // Insert locks the date combo and both checkboxes and leaves their checked state
                // as it was.
                if (value == EnSMSPatternItemType.Insert)
                {
                    CmBoxSMSPatternDateItem.Enabled = false;
                    ChBoxBfore.Enabled = false;
                    ChBoxAfter.Enabled = false;
                    BeforeDayCount = null;
                    AfterDayCount = null;
                }
                else if (value == EnSMSPatternItemType.Update)
                {
                    CmBoxSMSPatternDateItem.Enabled = true;
                    ChBoxBfore.Enabled = true;
                    ChBoxAfter.Enabled = true;
                    ChBoxBfore.Checked = false;
                    ChBoxAfter.Checked = false;
                    BeforeDayCount = null;
                    AfterDayCount = null;
                }
                else
                {
                    CmBoxSMSPatternDateItem.Enabled = true;
                    ChBoxBfore.Enabled = false;
                    ChBoxAfter.Enabled = false;
                    ChBoxBfore.Checked = false;
                    ChBoxAfter.Checked = false;
                    BeforeDayCount = null;
                    AfterDayCount = null;
                }

            }
        }
        /// <summary>
        /// Returns a value only when the box is checked and the text converts to a number of at
        /// least 0, for example checked with "5" gives 5. An unchecked box gives null whatever the
        /// text. Setting null blanks the text.
        /// </summary>
        private byte? BeforeDayCount
        {
            get
            {
                if (ChBoxBfore.Checked)
                {
                    if (Comon.cInt(TxtBefore.Text) >= 0)
                        return TxtBefore.Text.ToByteNull();
                    else return null;
                }
                else return null;
            }
            set
            {
                if (value == null)
                {
                    TxtBefore.Text = "";
                }
                else
                {
                    TxtBefore.Value = value;
                }
            }
        }
        /// <summary>
        /// Same rules as BeforeDayCount, but the getter parses TxtAfter.Value rather than its Text.
        /// </summary>
        private byte? AfterDayCount
        {
            get
            {
                if (ChBoxAfter.Checked)
                {
                    if (Comon.cInt(TxtAfter.Text) >= 0)
                        return TxtAfter.Value.ToByteNull();
                    else return null;
                }
                else return null;
            }
            set
            {
                if (value == null)
                {
                    TxtAfter.Text = "";
                }
                else
                {
                    TxtAfter.Value = value;
                }

            }
        }
        #endregion

        #region  Event Form
        /// <summary>
        /// setDefaultValue must bind the type combo first, because the tag scan and setValue both
        /// depend on SMSPatternType having a value.
        /// </summary>
        private void frmAddEditDelSMSpattern_Load(object sender, EventArgs e)
        {            
            setDefaultValue();
            FullListTagPos(out ListCurrentLineTagPosition, true);
            if (ViewSMSPattern != null && ListSMSItem != null)
            {
                setValue(ViewSMSPattern, ListSMSItem);
            }

            clsDataGridViewSetting.setstyle(CheckedLBItemInPattern);
        }
        /// <summary>
        /// Only Enter is handled: it opens the pattern lookup and, if the lookup reports a choice
        /// and the code is positive, loads that pattern. Marking the key handled stops Enter from
        /// being processed further.
        /// </summary>
        private void txtCodeEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            bool b;
            clsHelper.RunFormLookUp(sender, SMSPattern_LookUp.frmSMSPatternLookup(out b));

            if (b && txtCodeEdit.Value.ToInt32() > 0)
                GetCode(ChekMode.GetItem, false);

            e.Handled = true;
        }
        /// <summary>
        /// GetCode returns true for any positive code, even one with no stored row; a code of 0 or
        /// below leaves the form through DoExit.
        /// </summary>
        private void txtCodeEdit_Leave(object sender, EventArgs e)
        {
            if (GetCode(ChekMode.GetItem, false))
                FullListTagPos(out ListCurrentLineTagPosition, true);
            else DoExit();
        }

        #endregion

        #region  Event CmBoxSMSPatternType
        /// <summary>
        /// Shows the sample text for the chosen type and rebinds the date-item combo to that type's
        /// properties, so a type change also changes which date items can be chosen.
        /// </summary>
        private void CmBoxSMSPatternType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmBoxSMSPatternType.SelectedValue.ToInt32() == (int)EnSMSPatternType.Afterth)
            {
                labSample.Text = clsSMS.sampleAfter;
            }
            else if (CmBoxSMSPatternType.SelectedValue.ToInt32() == (int)EnSMSPatternType.Before)
            {
                labSample.Text = clsSMS.sampleBefroe;
            }
            else if (CmBoxSMSPatternType.SelectedValue.ToInt32() == (int)EnSMSPatternType.General)
            {
                labSample.Text = clsSMS.sample;
            }
            else labSample.Text = "";

            CmBoxSMSPatternDateItem.DataSource =
                (from Sanad in FullListItemProperties()
                 select new { Sanad.HeaderText, Sanad.C }).ToList();
        }
        #endregion

        #region Event RichTextBoxExtended
        private void richTextBoxExtended1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        private void richTextBoxExtended1_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Refreshes the preview label after every key release, so it follows each edit.
        /// </summary>
        private void richTextBoxExtended1_KeyUp(object sender, KeyEventArgs e)
        {
            showSample();
        }
        private void richTextBoxExtended1_DoubleClick(object sender, EventArgs e)
        {
            MessageBox.Show("DoubleClick");

        }
        private void richTextBoxExtended1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Click");
        }
        private void richTextBoxExtended1_Enter(object sender, EventArgs e)
        {
            MessageBox.Show("Enter");
        }

        #endregion

        #region Event CheckedLBItemInPattern
        /// <summary>
        /// Only a box that is becoming checked inserts its item's text as a tag. Unchecking leaves
        /// the text as it is. The 255-character limit is tested on the text before the tag is
        /// added.
        /// </summary>
        private void CheckedLBItemInPattern_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
            {
                if (richTextBoxExtended1.Text.Length > 255)
                {
                    MassageBoxStatic.ShowWarningMessage("حجم پيام از 255 نويسه بيشتر است");
                }
                else InsertText(CheckedLBItemInPattern.Items[e.Index].ToStr());
            }
        }


        /// <summary>
        /// Makes the same choice as the ESMSPatternItemType getter, except that only a PropertyType
        /// of exactly 0 gives Withdraw here, so a negative value gives Insert or Update. Assigning
        /// the result runs the setter, which resets the date controls.
        /// </summary>
        private void CheckedLBItemInPattern_SelectedValueChanged(object sender, EventArgs e)
        {
            EnSMSPatternItemType value =
                FullListItemProperties().Where(p => p.C.ToInt32() == CmBoxSMSPatternDateItem.SelectedValue.ToInt32())
                    .FirstOrDefault()
                    .PropertyType == 0
                    ? EnSMSPatternItemType.Withdraw
                    : btnSabt.Text == EnumManager.GetEnumDesc(EnTypeEvents.Insert) ? EnSMSPatternItemType.Insert : EnSMSPatternItemType.Update;
            ESMSPatternItemType = value;
        }
        /// <summary>
        /// Rebuilds the preview and the tag spans on leaving the list, since insertions made
        /// through it changed the text.
        /// </summary>
        private void CheckedLBItemInPattern_Leave(object sender, EventArgs e)
        {
            showSample();
            FullListTagPos(out ListCurrentLineTagPosition, true);
        }
        #endregion

        #region  Event Button's

        /// <summary>
        /// The fetch calls must run in this order: the first replaces ListSMSItem with the type's
        /// base items, and the next two append the tag items and the date items.
        /// </summary>
        private void btnSabt_Click(object sender, EventArgs e)
        {
            fetchSmsPatternType();
            fetchCheckedLBItemInPattern();
            fetchIDatetemInPattern();

            #region  DBOpration
            try
            {
                // Rows referring to the pattern are removed first (used items, then items) and the
                // pattern row last, all keyed by the code in txtCode, so an edit is stored as a
                // full rewrite.
                objDBSMSPattern.LinqDB.ExecuteCommand("Delete  From dbo.SMSPatternItemUsed Where  SMSPatternID={0}", txtCode.Value.ToInt32());
                objDBSMSPattern.LinqDB.ExecuteCommand("Delete  From dbo.SMSPatternItem Where  SMSPatternID={0}", txtCode.Value.ToInt32());
                objDBSMSPattern.LinqDB.ExecuteCommand("Delete  From dbo.SMSPattern Where  ID={0}", txtCode.Value.ToInt32());

                objDBSMSPattern.Setrr = _ESetrr;
                objDBSMSPattern.SMSPattern.IDSMSPatternType = objSMS.clsSMSPattern.IDSMSPatternType;

                objDBSMSPattern.SMSPattern.Name = NameSMSPattern;
                objDBSMSPattern.Save();

                // The ID is read after Save and stamped on every item, so the items attach to the
                // pattern row just written.
                int IDSMSPattern = objDBSMSPattern.ID;

                foreach (smspatternitem item in ListSMSItem)
                {
                    item.SMSPatternID = IDSMSPattern;
                    objSMSPatternItems.Setrr = _ESetrr;
                    objSMSPatternItems.smspatternitem = item;
                    objSMSPatternItems.Save();
                }
                if (_ESetrr == EnSetrr.Insert)
                    MassageBoxStatic.ShowWarningMessage("الگو مورد  نظر با موفقیت ثبت گردید");
                else if (_ESetrr == EnSetrr.Edit)
                    MassageBoxStatic.ShowWarningMessage("اصلاح الگو مورد نظر با موفقيت صورت گرفت");

                // The MaxID load is followed by a GetItem load, which shows the record for
                // CodeEdit in its place.
                GetCode(ChekMode.MaxID, false);
                GetCode(ChekMode.GetItem, false);

                // The SMS cache is cleared so later reads see the rewritten pattern, and then the
                // form is reset for the current mode.
                clsSMS.clearCash();
                EvaluateForm();
            }
            catch (Exception ex)
            {
                MassageBoxStatic.ShowExceptionMessage(ex, this);
            }
            #endregion
        }
        /// <summary>
        /// Deletion is refused while the pattern is referenced in the settings. GetCode then
        /// reloads the record and requires a positive code, and the user must answer Yes before the
        /// same three deletes as in save are run.
        /// </summary>
        private void btnHazf_Click(object sender, EventArgs e)
        {

            if (Code.GetDBOpration().IsSMSPatternExist() > 0)
            {
                MassageBoxStatic.ShowWarningMessage(" الگوي مورد نظر در تنظيمات قرار دارد قابل حذف نيست ");
                return;
            }
            if (GetCode(ChekMode.GetItem, false))
            {
                clsMassageBox objclsMassageBox;
                objclsMassageBox = new clsMassageBox();
                objclsMassageBox.Initialize("آيا براي حذف الگو   " + txtName.Value + " مطمئن هستيد ؟",
                                              MsgBoxBtnType.BtnYesNo,
                                              System.Drawing.SystemIcons.Information);
                // The answer is read from the static DialogResult of clsMassageBox after
                // Initialize has shown the prompt.
                if (clsMassageBox.DialogResult != System.Windows.Forms.DialogResult.Yes)
                    return;
                #region  DBOpration
                try
                {

                    objDBSMSPattern.LinqDB.ExecuteCommand("Delete  From dbo.SMSPatternItemUsed Where  SMSPatternID={0}", txtCode.Value.ToInt32());
                    objDBSMSPattern.LinqDB.ExecuteCommand("Delete  From dbo.SMSPatternItem Where  SMSPatternID={0}", txtCode.Value.ToInt32());
                    objDBSMSPattern.LinqDB.ExecuteCommand("Delete  From dbo.SMSPattern Where  ID={0}", txtCode.Value.ToInt32());

                    MassageBoxStatic.ShowWarningMessage("الگو مورد نظر با موفقیت حذف گردید");

                    EvaluateForm();
                }
                catch (Exception ex)
                {
                    MassageBoxStatic.ShowExceptionMessage(ex, this);
                }
                #endregion
            }
        }
        /// <summary>
        /// Focus moves to the type combo only when the base EditSanad call reports success for the
        /// edit panel.
        /// </summary>
        private void btnEslah_Click(object sender, EventArgs e)
        {
            if (EditSanad(pnlEdit))
                CmBoxSMSPatternType.Focus();
        }
        private void btnRad_Click(object sender, EventArgs e)
        {
            DoExit();
        }

        #endregion

        #region Method

        /// <summary>
        /// In Browse mode the form exits; in any other mode the current entry is cancelled.
        /// </summary>
        private void DoExit()
        {
            if (_ESetrr == EnSetrr.Browse) ExitSanad();
            else CancelSanad();
        }
        /// <summary>
        /// Moves forward through tab-stop controls, including nested ones, and wraps at the end;
        /// the next method does the same backwards.
        /// </summary>
        private void SelectNextControl()
        {
            SelectNextControl(ActiveControl, true, true, true, true);
        }
        private void SelectPreviousControl()
        {
            SelectNextControl(ActiveControl, false, true, true, true);
        }
        private void DefineKey()
        {
        }

        /// <summary>
        /// Queries objSMS on every call using the current type, so callers inside loops repeat the
        /// query for each tag.
        /// </summary>
        private List<clsViewSMSPatternItemProperties> FullListItemProperties()
        {
            return objSMS.GetSMSPatternItemProperties(SMSPatternType.ToInt8());
        }
        /// <summary>
        /// Returns false for arrows, bare modifier keys and the Ctrl+Shift and Ctrl+A combinations,
        /// and true for every other key.
        /// </summary>
        private bool CanKey(Keys KeyCode)
        {
            if (KeyCode == Keys.Up ||
                KeyCode == Keys.Down ||
                KeyCode == Keys.Right ||
                KeyCode == Keys.Left ||
                KeyCode == Keys.ControlKey ||
                KeyCode == Keys.ShiftKey ||
                KeyCode == Keys.Alt ||
                KeyCode == Keys.Menu ||
                KeyCode == (Keys.Shift | Keys.Control) ||
                KeyCode == (Keys.A | Keys.Control)) return false;
            else return true;
        }
        /// <summary>
        /// If the caret lies inside an existing tag span, it is moved just past that tag so a new
        /// tag is not split into it. The exception is inserting "/" with the caret exactly at the
        /// tag's end. The text is then wrapped as a tag, so "7" becomes "{7/}", and the spans are
        /// rebuilt. The result is always true.
        /// </summary>
        private bool InsertText(string text)
        {

            Point point = richTextBoxExtended1.SelectionStart.GetCharPoint();

            List<clsViewTagPosition> inPointList = ListCurrentLineTagPosition.Where(z => z.StarTag <= point && z.EndTag >= point).ToList();

            if (inPointList != null && inPointList.Count > 0)
            {
                if (!(text == "/" && (inPointList[0].EndTag == point)))
                    richTextBoxExtended1.SelectionStart = inPointList[0].EndTag.ToColIndex() + 1;

            }


            richTextBoxExtended1.SelectionLength = 0;
            richTextBoxExtended1.SelectedText = "{" + text + "/}";
            richTextBoxExtended1.Focus();

            FullListTagPos(out ListCurrentLineTagPosition, true);

            return true;
        }

        /// <summary>
        /// The out parameter has the same name as the field and callers pass the field, so the
        /// stored list is replaced. The pattern matches an opening brace, at least one character
        /// that is not a brace, and the shortest run up to "/}". Each match is recorded with its
        /// start and end columns on its line.
        /// </summary>
        private void FullListTagPos(out List<clsViewTagPosition> ListCurrentLineTagPosition, bool AllItem)
        {
            ListCurrentLineTagPosition = new List<clsViewTagPosition>();
            Regex r = new Regex(@"{([^{}].*?)/}");

            foreach (Line item in richTextBoxExtended1.Lines)
            {
                foreach (Match match in r.Matches(item.Text))
                {
                    clsViewTagPosition viewTagPosition = new clsViewTagPosition();
                    viewTagPosition.StarTag =
                          viewTagPosition.StarTag.CPoint(item.Start.ToColIndex() + match.Index, item.StarPoint.Y);

                    viewTagPosition.EndTag =
                         viewTagPosition.EndTag.CPoint(item.Start.ToColIndex() + match.Index + match.Length,
                                                       item.StarPoint.Y);
                    ListCurrentLineTagPosition.Add(viewTagPosition);
                }
            }
            // With AllItem false, only tags on the caret's line are numbered and annotated; the
            // full list is still the one stored.
            List<clsViewTagPosition> ListCurrentLineTag = AllItem ? ListCurrentLineTagPosition : ListCurrentLineTagPosition.Where(p => p.Y == richTextBoxExtended1.SelectionStart.GetCharPoint().Y).ToList();
            int i = 0;
            foreach (clsViewTagPosition z in ListCurrentLineTag)
            {
                z.CurrentIndex = i;
                i++;
                // The text between the tag's delimiters is taken as the item number and matched
                // against property C to get the display name.
                z.IndexItemInText = richTextBoxExtended1.Text.Substring(z.StarTag.ToColIndex() + 2, z.EndTag.ToColIndex() - z.StarTag.ToColIndex() - 3);
                z.PatternItemNameFa =
                    FullListItemProperties().Where(c => c.C.ToInt32() == z.IndexItemInText.ToInt32()).
                            FirstOrDefault().HeaderText;

                // Any failure in finding the standard length, such as a tag number with no
                // matching property, gives 0.
                try
                {
                    z.LenStandar = (FullListItemProperties().Where(
                            c => c.C.ToInt32() == richTextBoxExtended1.Text.Substring(z.StarTag.ToColIndex() + 2, z.EndTag.ToColIndex() - z.StarTag.ToColIndex() - 3).ToInt32()).FirstOrDefault().LenStandar.ToInt32());
                }
                catch { z.LenStandar = 0; }
                z.LenAll =
                     richTextBoxExtended1.Text.
                     Substring(z.StarTag.ToColIndex(), z.EndTag.ToColIndex() - z.StarTag.ToColIndex()).Length.ToInt32();
            }


        }
        /// <summary>
        /// Copies the name into the scratch pattern and asks objSMS for the pattern and base items
        /// of the selected type. It keeps the type ID for the save and starts ListSMSItem afresh
        /// from those items, so earlier contents are dropped.
        /// </summary>
        private void fetchSmsPatternType()
        {
            List<DataBaseControlers.smspatternitem> listSMSPatternItem = new List<DataBaseControlers.smspatternitem>();
            objSMS.clsSMSPattern.Name = txtName.Text;
            smspattern smspattern = objSMS.getSmsPatternType(
                (EnSMSPatternType)CmBoxSMSPatternType.SelectedValue.ToInt32(), out listSMSPatternItem);

            objSMS.clsSMSPattern.IDSMSPatternType = smspattern.IDSMSPatternType;

            ListSMSItem = new List<DataBaseControlers.smspatternitem>();
            ListSMSItem.AddRange(listSMSPatternItem);

        }
        /// <summary>
        /// Adds one item per recorded tag. Position is the running count and Priority is the tag's
        /// CurrentIndex; these agree when the spans were numbered with AllItem true. Every item
        /// gets the same day counts and an item type read again from the getter for each tag.
        /// </summary>
        private void fetchCheckedLBItemInPattern()
        {
            int i = 0;

            foreach (clsViewTagPosition item in ListCurrentLineTagPosition)
            {
                ListSMSItem.Add(new DataBaseControlers.smspatternitem()
                {
                    ChangeBeforeDayCount = BeforeDayCount,
                    ChangeAfterDayCount = AfterDayCount,
                    Position = i,
                    SMSPatternItemType = ESMSPatternItemType.ToInt32(),
                    IDListItem = item.IndexItemInText.ToInt32(),
                    Priority = item.CurrentIndex,
                });
                i++;
            }

        }
        /// <summary>
        /// Appends the stored date items with their own day counts, priority and position, but
        /// gives them the item type currently shown on the form.
        /// </summary>
        private void fetchIDatetemInPattern()
        {
            if (ListDatetemInPattern != null && ListDatetemInPattern.Count > 0)
            {
                foreach (var item in ListDatetemInPattern)
                {
                    ListSMSItem.Add(new DataBaseControlers.smspatternitem()
                    {
                        ChangeBeforeDayCount = item.ChangeBeforeDayCount,
                        ChangeAfterDayCount = item.ChangeAfterDayCount,
                        IDListItem = item.IDListItem.ToInt32(),
                        Priority = item.Priority,
                        SMSPatternItemType = ESMSPatternItemType.ToInt32(),
                        Position = item.Position,

                    });
                }
            }
        }
        /// <summary>
        /// Only tags holding one or two digits are replaced, so "{5/}" and "{12/}" are expanded by
        /// clsSMS.TagMatchEvaluator while "{123/}" stays as typed. The result overwrites whatever
        /// sample the type combo had shown.
        /// </summary>
        private void showSample()
        {
            string strText = richTextBoxExtended1.Text;

            String tipar = @"{[0-9]{1,2}/}";
            Regex rgx = new Regex(tipar);
            string strSMSText = rgx.Replace(strText, new MatchEvaluator(clsSMS.TagMatchEvaluator));
            labSample.Text = strSMSText;

        }
        /// <summary>
        /// The type combo is bound first so SMSPatternType has a value when the date-item list is
        /// built from it. The date combo gets a BindingContext of its own rather than the form's.
        /// </summary>
        private void setDefaultValue()
        {
            List<ListCombo> ListListCombo = clsSMS.ConvertEnumToList(typeof(EnSMSPatternType));
            CmBoxSMSPatternType.DataSource = ListListCombo;
            CmBoxSMSPatternType.ValueMember = "Value";
            CmBoxSMSPatternType.DisplayMember = "display";

            CmBoxSMSPatternDateItem.BindingContext = new BindingContext();

            CmBoxSMSPatternDateItem.DataSource =
                (from Sanad in objSMS.GetSMSPatternItemProperties(SMSPatternType.ToInt8())
                 select new { Sanad.HeaderText, Sanad.C }).ToList();
            CmBoxSMSPatternDateItem.ValueMember = "C";
            CmBoxSMSPatternDateItem.DisplayMember = "HeaderText";
        }

        /// <summary>
        /// Resets the form for the current mode: it sets the caption, blanks the name, sets the
        /// code box to 0 outside Insert mode, re-enables the type combo and reloads by max ID and
        /// then by the current code. Browse mode gets view permission and every other mode add
        /// permission.
        /// </summary>
        private void EvaluateForm()
        {
            newAmin8GroupPanel1.Text = PrilarioSetting.GetDescSetrr(_ESetrr);

            txtName.Value = "";
            EvaluateControl_Enter_LookUp(this);

            if (_ESetrr != EnSetrr.Insert) txtCodeEdit.Value = 0;
            SelectPatternType = true;
            GetCode(ChekMode.MaxID, false);
            GetCode(ChekMode.GetItem, false);

            EnDefaultPermisson = (_ESetrr == EnSetrr.Browse) ? EnDefaultPermisson.View : EnDefaultPermisson.Add;
        }


        /// <summary>
        /// Chooses the ID by mode: the database maximum or minimum, CodeEdit plus or minus one
        /// (CodeEdit 7 with NextID gives 8), or CodeEdit itself. It shows that record through
        /// setValue. The result depends only on CodeEdit being positive, and the MaxID mode does
        /// not change CodeEdit.
        /// </summary>
        private bool GetCode(ChekMode mode, bool showMessage = false)
        {
            int intID = (mode == ChekMode.MaxID) ? objDBSMSPattern.LinqDB.GetMaxID().ToInt32()
                        : (mode == ChekMode.MinID) ? objDBSMSPattern.LinqDB.GetMinID().ToInt32()
                        : (mode == ChekMode.NextID) ? (CodeEdit + 1).ToInt32()
                        : (mode == ChekMode.PrevID) ? (CodeEdit - 1).ToInt32()
                        : CodeEdit.ToInt32();

            setValue(objDBSMSPattern.LinqDB.GetSMSPatternByID(intID),
                objDBSMSPattern.LinqDB.GetSMSPatternItemByID(intID));
            return (CodeEdit > 0);
        }

        /// <summary>
        /// The parameters share their names with the form's properties, so this fills the controls
        /// from the arguments, not from those properties. Code is written only when the record has
        /// an ID; otherwise the previous code stays.
        /// </summary>
        private void setValue(clsViewSMSPattern ViewSMSPattern, List<DataBaseControlers.smspatternitem> ListSMSItem)
        {
            if (ViewSMSPattern.ID != null)
                Code = ViewSMSPattern.ID.ToInt32();
            NameSMSPattern = ViewSMSPattern.Name;
            // Setting the type can raise the combo's change event, which rebinds the date-item
            // list before the date item is selected below.
            SMSPatternType = (EnSMSPatternType)Comon.cInt(ViewSMSPattern.SMSPatternType);


            if (ListSMSItem != null && ViewSMSPattern != null)
            {

                if (ListDatetemInPattern != null && ListDatetemInPattern.Count > 0)
                {
                    CmBoxSMSPatternDateItem.SelectedValue = ListDatetemInPattern[0].IDListItem;
                    if (SMSPatternType == EnSMSPatternType.General)
                    {

                        TLPnlBefore.Visible = true;
                        TLPnlAfter.Visible = true;
                        // The box is checked before the count is written, because unchecking
                        // clears the count through the CheckedChanged handler. A stored count of 0
                        // leaves the box unchecked.
                        ChBoxBfore.Checked = ListDatetemInPattern[0].ChangeBeforeDayCount.ToInt32() > 0;
                        BeforeDayCount = ListDatetemInPattern[0].ChangeBeforeDayCount.ToByteNull();
                        ChBoxAfter.Checked = ListDatetemInPattern[0].ChangeAfterDayCount.ToInt32() > 0;
                        AfterDayCount = ListDatetemInPattern[0].ChangeAfterDayCount.ToByteNull();
                    }
                    else if (SMSPatternType == EnSMSPatternType.Before)
                    {
                        TLPnlBefore.Visible = true;
                        TLPnlAfter.Visible = false;
                        ChBoxBfore.Checked = ListDatetemInPattern[0].ChangeBeforeDayCount.ToInt32() > 0;
                        BeforeDayCount = ListDatetemInPattern[0].ChangeBeforeDayCount.ToByteNull();
                    }
                    else if (SMSPatternType == EnSMSPatternType.Afterth)
                    {
                        TLPnlBefore.Visible = false;
                        TLPnlAfter.Visible = true;

                        ChBoxAfter.Checked = ListDatetemInPattern[0].ChangeAfterDayCount.ToInt32() > 0;
                        AfterDayCount = ListDatetemInPattern[0].ChangeAfterDayCount.ToByteNull();

                    }

                }
            }
            // Any item type above 3 means Update, otherwise any type equal to 3 means Insert,
            // otherwise Withdraw. The setter this runs clears the day counts, and for Update or
            // Withdraw also unchecks the boxes filled in above.
            if (ListSMSItem.Exists(p => p.SMSPatternItemType.ToInt32() > 3))
            {
                ESMSPatternItemType = EnSMSPatternItemType.Update;
            }
            else if (ListSMSItem.Exists(p => p.SMSPatternItemType.ToInt32() == 3))
            {
                ESMSPatternItemType = EnSMSPatternItemType.Insert;
            }
            else
                ESMSPatternItemType = EnSMSPatternItemType.Withdraw;

            // The save button's caption records insert versus edit, and ESMSPatternItemType and
            // the item-list handler read it back.
            btnSabt.Text = EnumManager.GetEnumDesc(ESMSPatternItemType == EnSMSPatternItemType.Insert
                ? EnTypeEvents.Insert
                : EnTypeEvents.Edit);
        }


        /// <summary>
        /// The day box is visible only while the option is checked; unchecking also blanks the
        /// stored count so the getter returns null.
        /// </summary>
        private void ChBoxBfore_CheckedChanged(object sender, EventArgs e)
        {
            TxtBefore.Visible = ChBoxBfore.Checked;
            if (!ChBoxBfore.Checked)
            {
                TxtBefore.Value = null;
                BeforeDayCount = null;
            }

        }
        /// <summary>
        /// Same behaviour as the before-date option, applied to the after-date box and count.
        /// </summary>
        private void ChBoxAfter_CheckedChanged(object sender, EventArgs e)
        {
            TxtAfter.Visible = ChBoxAfter.Checked;
            if (!ChBoxAfter.Checked)
            {
                TxtAfter.Value = null;
                AfterDayCount = null;
            }

        }
        #endregion



    }
}
