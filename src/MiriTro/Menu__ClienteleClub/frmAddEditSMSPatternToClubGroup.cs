/*
 * Lists every SMS pattern in a grid, marks the ones already linked to the group in GroupID as
 * selected rows, and on save replaces the group's links with whatever rows are selected. Load sets
 * the title and layout and shows GroupID and GroupName. Leaving the group-id box runs fetch(true,
 * false), which loads and caches the pattern list and the list of all group-pattern links, checks
 * access and binds the grid. Edit rebinds with the id box locked, and Save rewrites the links and
 * closes the form. Both cached lists are shared by fetch and Save, so fetch's loading path must
 * run before either of the others uses them.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using DataBaseControlers;
using System.Linq;
using Elsanex;
using NumLockDll;
using System.Collections.Generic;
using System.Linq.Expressions;
using Facets;
using Utilities;
using UserControls;

namespace Elsanex.MiriTro.Menu__ClienteleClub
{
    public partial class frmAddEditSMSPatternToClubGroup : Amin8Form
    {
        /// <summary>
        /// Must be set before the form loads: Load copies it into txtGroupID, and fetch and Save
        /// match links on this property, not on the box's text.
        /// </summary>
        public int GroupID { get; set; }
        public string GroupName { get; set; }
        /// <summary>
        /// Every pattern, loaded once by fetch and reused by later calls.
        /// </summary>
        private List<clsViewSMSPattern> ListvSMSPattern;
        /// <summary>
        /// Links for all groups, loaded once. Entries are told apart by ClienteleClubGroupID, and
        /// Save keeps this list matching what it writes.
        /// </summary>
        private List<clienteleclubgroupsmspattern> ListGroupSMSPattern;

        /// <summary>
        /// The list bound to the grid. fetch rebuilds it, and setGrid reads column indexes from it.
        /// </summary>
        private Amin8BindingList<clsViewSMSPattern> AListViewSMSPattern;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UCButton BtnSave;
        private UCButton btnExit;
        private UCButton btnEdit;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private UCTableLayoutPanel amin8TableLayoutPanel1;
        private UCLabel lblSearch;
        private NewAmin8DataGridView amin8DataGridView1;
        private System.Windows.Forms.Panel pnlAdd;
        private Amin8TextBox txtGroupID;
        private UCLabel LabGroupName;
        private UCLabel amin8Label1;

        /// <summary>
        /// InitializeComponent has to run first, because the colour call walks newAmin8GroupPanel1,
        /// which it creates.
        /// </summary>
        public frmAddEditSMSPatternToClubGroup(EnSetrr pESetrr, user pCurrentUsers)
            :base(pESetrr,pCurrentUsers)
        {
            InitializeComponent();
            Amin8Form.SetTextBoxInTableLayoutColor(newAmin8GroupPanel1, this);
        }

        /// <summary>
        /// The grid stays empty here; it is filled only when txtGroupID loses focus or Edit is
        /// clicked.
        /// </summary>
        void frmAddEditSMSPatternToClubGroup_Load(object sender, EventArgs e)
        {
            this.EvaluateForm();
            this.ESetrr.SetFaceToComponent(this);
            txtGroupID.Text = GroupID.ToString();
            LabGroupName.Text = GroupName;
        }


        /// <summary>
        /// This is the only call that takes fetch's loading path, so it fills both cached lists.
        /// </summary>
        void txtGroupID_Leave(object sender, EventArgs e)
        {
            this.fetch(true, false);
        }

        /// <summary>
        /// With no rows selected, the selection is an empty list rather than null. The group's
        /// links are still removed, so saving with nothing selected leaves the group with no
        /// patterns.
        /// </summary>
        void BtnSave_Click(object sender, EventArgs e)
        {
            // The rows selected in the grid are the group's selection; they replace its patterns.
            var qRowSelected = amin8DataGridView1.Rows.Cast<DataGridViewRow>().Where(r => r.Selected).Select(r => (clsViewSMSPattern)r.DataBoundItem).ToList();

            if (qRowSelected != null)
            {
                ListGroupSMSPattern.RemoveAll(p => p.ClienteleClubGroupID == GroupID);
                clienteleclubgroupsmspattern.Remove(GroupID);
            }

            if (qRowSelected != null)
                foreach (clsViewSMSPattern item in qRowSelected)
                {
                    // After the RemoveAll no link for this group is left, so this test only skips
                    // a pattern ID already added earlier in this loop. For example, with two
                    // selected rows both of ID 5, the first is saved and the second is skipped.
                    if (ListGroupSMSPattern.All(z => !(z.ClienteleClubGroupID == GroupID && z.SMSPatternID == item.vSMSPattern.ID)))
                    {
                        clienteleclubgroupsmspattern vClienteleclubgroupsmspattern = clienteleclubgroupsmspattern.BuildInstance(CurrentUser);
                        vClienteleclubgroupsmspattern.ClienteleClubGroupID = GroupID;
                        vClienteleclubgroupsmspattern.SMSPatternID = item.vSMSPattern.ID;
                        vClienteleclubgroupsmspattern.Save();
                        // Adding the new link to the cache is what lets the duplicate test above
                        // see it.
                        ListGroupSMSPattern.Add(vClienteleclubgroupsmspattern);
                    }
                }

            DoExit_Cancel();
        }


        void btnEdit_Click(object sender, EventArgs e)
        {
            // SetData false locks and greys the id box and skips loading. This path expects the
            // cached lists from an earlier Leave.
            fetch(false, !btnEdit.Selected);
            amin8DataGridView1.ShowRowHeaderCurrentRowImage = true;
            btnEdit.Selected = false;
        }

        void btnExit_Click(object sender, EventArgs e)
        {
            DoExit_Cancel();
        }

        /// <summary>
        /// SetData true unlocks the id box, loads any list not yet cached, checks access and the
        /// group id, and rebuilds the bound list only in Page style. SetData false rebuilds it only
        /// when patterns are cached and GroupID is not 0. Either way the grid is rebound and the
        /// selection is rebuilt.
        /// </summary>
        private void fetch(bool SetData, bool loadeData)
        {

            txtGroupID.BackColor = (!SetData) ? Color.Gainsboro : Color.White;
            txtGroupID.ReadOnly = !SetData;

            if (SetData)
            {
                if (AListViewSMSPattern != null)
                    AListViewSMSPattern.Dispose();

                if (this.ListGroupSMSPattern == null)
                    this.ListGroupSMSPattern = clienteleclubgroupsmspattern.List(CurrentUser);

                if (this.ListvSMSPattern == null)
                    this.ListvSMSPattern = clsViewSMSPattern.List(CurrentUser);

                // On failure the three buttons are disabled, but the method carries on, so the
                // grid is still filled.
                Results vResults = user.CheckEffectiveAccessUsers(CurrentUser, ListServiceData, ListControlItemSetting, ListModuleBOX, this.ListCellPhoneBox, this.ListNetSetting);
                if (!(vResults.EnResult == EnResult.Ok))
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(vResults.MessageResults);
                    BtnSave.Enabled = false;
                    btnEdit.Enabled = false;
                    btnExit.Enabled = false;
                }

                // Only emptiness is checked; the text is never parsed into GroupID.
                if (string.IsNullOrEmpty(txtGroupID.Text))
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("شماره گروه را مشخص کنید", "خطااااااااااااااااا");
                    BtnSave.Enabled =false;
                    btnEdit.Enabled = false;
                    btnExit.Enabled = false;
                }

                if (newAmin8GroupPanel1.AGPStyle == Amin8GroupPanelStyle.Page)
                {
                    if (ListvSMSPattern != null)
                        AListViewSMSPattern = new Amin8BindingList<clsViewSMSPattern>(ListvSMSPattern.ToList(), loadeData, null);
                    else
                        AListViewSMSPattern = null;
                }
            }
            else
                if (ListvSMSPattern != null && GroupID != 0)
                    AListViewSMSPattern = new Amin8BindingList<clsViewSMSPattern>(ListvSMSPattern.ToList(), loadeData, null);

            this.setGrid();
            // Every pattern is listed; the group's are the rows selected.
            amin8DataGridView1.ClearSelection();
            // A row is selected when a cached link has this GroupID and the row's pattern ID. For
            // group 3 with links to patterns 2 and 7, only those two rows end up selected.
            foreach (DataGridViewRow row in amin8DataGridView1.Rows)
                row.Selected = ListGroupSMSPattern.Any(p => p.ClienteleClubGroupID == GroupID && p.SMSPatternID == ((clsViewSMSPattern)row.DataBoundItem).vSMSPattern.ID);
        }

        /// <summary>
        /// Whatever the property, text and operand, the returned predicate accepts every pattern,
        /// so filtering leaves all rows.
        /// </summary>
        public Expression<Func<clsViewSMSPattern, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
     
            return p => (true);
        }

        void setGrid()
        {
            // Column settings are limited to the Res_Option service, the dgvGroup grid name and a
            // ControlRefID equal to this form instance's own hash code.
            amin8DataGridView1.SetDataGridView(this.AListViewSMSPattern,
                ListControlItemSetting.Where(fff => fff.ServiceID == Utilities.EnService.Res_Option.GetHashCode() && fff.ControlName == Utilities.EnGridViewName.dgvGroup.ToString() && (fff.ControlRefID.Value ==GetHashCode())).ToList(),
                Utilities.EnGridViewName.dgvGroup,
                Utilities.EnService.Res_Option.GetHashCode(),
                this.ESetrr.getFunctionTitle(this.Name));


            // In the caption columns, row 0 is refilled with every caption in the bound list. The
            // current value is read first and assigned back after Items.Clear, because clearing
            // the items drops the value. An empty grid has no row 0.
            if (this.amin8DataGridView1.Rows.Count == 0)
                return;
            if ((DataGridViewComboBoxCell)this.amin8DataGridView1.Rows[0].Cells[this.AListViewSMSPattern.getPropertyIndex(p => p.SMSPatternTypeCaption)] != null)
            {
                string SMSPatternTypeCaption = ListvSMSPattern[0].vSMSPattern.SMSPatternTypeCaption;

                ((DataGridViewComboBoxCell)this.amin8DataGridView1.Rows[0].Cells[this.AListViewSMSPattern.getPropertyIndex(p => p.SMSPatternTypeCaption)]).Items.Clear();
                this.AListViewSMSPattern.AddColectionToDataGridViewCombobox<clsViewSMSPattern>(this.AListViewSMSPattern.Select(p => p.SMSPatternTypeCaption), (DataGridViewComboBoxCell)this.amin8DataGridView1.Rows[0].Cells[this.AListViewSMSPattern.getPropertyIndex(p => p.SMSPatternTypeCaption)]);

                ((DataGridViewComboBoxCell)this.amin8DataGridView1.Rows[0].Cells[this.AListViewSMSPattern.getPropertyIndex(p => p.SMSPatternTypeCaption)]).Value = SMSPatternTypeCaption;
            }

            // This repeats the steps above for the receiver-type caption column.
            if ((DataGridViewComboBoxCell)this.amin8DataGridView1.Rows[0].Cells[this.AListViewSMSPattern.getPropertyIndex(p => p.PatternMessageReceiverTypeCaption)] != null)
            {
                string PatternMessageReceiverTypeCaption = ListvSMSPattern[0].vSMSPattern.PatternMessageReceiverTypeCaption;
                ((DataGridViewComboBoxCell)this.amin8DataGridView1.Rows[0].Cells[this.AListViewSMSPattern.getPropertyIndex(p => p.PatternMessageReceiverTypeCaption)]).Items.Clear();

                this.AListViewSMSPattern.AddColectionToDataGridViewCombobox<clsViewSMSPattern>(this.AListViewSMSPattern.Select(p => p.PatternMessageReceiverTypeCaption), (DataGridViewComboBoxCell)this.amin8DataGridView1.Rows[0].Cells[this.AListViewSMSPattern.getPropertyIndex(p => p.PatternMessageReceiverTypeCaption)]);

                ((DataGridViewComboBoxCell)this.amin8DataGridView1.Rows[0].Cells[this.AListViewSMSPattern.getPropertyIndex(p => p.PatternMessageReceiverTypeCaption)]).Value = PatternMessageReceiverTypeCaption;
            }
        }

        /// <summary>
        /// Picks the title, size, position and grid layout from ESetrr. The else belongs to the
        /// insert test, so in edit mode the show test still runs. If edit's value includes the show
        /// flag, the show layout is applied after edit's and replaces it.
        /// </summary>
        private void EvaluateForm()
        {
            if (ESetrr == EnSetrr.ksetEditRecord)
            {
                this.Text = "ویرایش الگوی پیام های تبریک اسامی" + GroupName;
                Width = Facet.Form_SetWidth(this);
                Height = Facet.Form_SetHeight(this);
                this.Top = Facet.Form_SetTop(this);
                this.Left = Facet.Form_SetLeft(this);

                // The columns add up to 100, and the panel spans columns 1 and 2, so it gets 80
                // percent of the width.
                this.amin8TableLayoutPanel1.SetColumnsTableLayout(new List<int>() { 10,10,70,10 });

                // The group's code box (pnlAdd) keeps row 0: the panel over it would be pushed aside.
                this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
                amin8TableLayoutPanel1.Controls.Add(newAmin8GroupPanel1);
                amin8TableLayoutPanel1.SetColumn(newAmin8GroupPanel1, 1);
                amin8TableLayoutPanel1.SetColumnSpan(newAmin8GroupPanel1, 2);
                amin8TableLayoutPanel1.SetRow(newAmin8GroupPanel1, 1);
                amin8TableLayoutPanel1.SetRowSpan(newAmin8GroupPanel1, 1);
            }
            if (ESetrr == EnSetrr.ksetInsertNewRecord)
            {
                this.pnlAdd.Visible = false;
                this.Text = "اضافه کردن الگوی پیام های تبریک اسامی" + GroupName;
                Width = Facet.Form_SetWidth(this);
                Height = Facet.Form_SetHeight(this);
                this.Top = Facet.Form_SetTop(this);
                this.Left = Facet.Form_SetLeft(this);

                // Insert mode hides pnlAdd, collapses the outer columns to 0 and places the grid
                // panel in row 1 only, as edit does. Show stretches the panel over rows 0 and 1.
                this.amin8TableLayoutPanel1.SetColumnsTableLayout(new List<int>() { 0, 20, 80, 0 });

                this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
                amin8TableLayoutPanel1.Controls.Add(newAmin8GroupPanel1);
                amin8TableLayoutPanel1.SetColumn(newAmin8GroupPanel1, 1);
                amin8TableLayoutPanel1.SetColumnSpan(newAmin8GroupPanel1, 2);
                amin8TableLayoutPanel1.SetRow(newAmin8GroupPanel1, 1);
                amin8TableLayoutPanel1.SetRowSpan(newAmin8GroupPanel1, 1);
            }

            else
            {
                if (ESetrr.HasFlag(EnSetrr.ksetShowRecord))
                {
                    this.Text = "نمایش الگوی پیام های تبریک اسامی" + GroupName;
                    Width = Facet.Form_SetWidth(this);
                    Height = Facet.Form_SetHeight(this);
                    this.Top = Facet.Form_SetTop(this);
                    this.Left = Facet.Form_SetLeft(this);

                    this.amin8TableLayoutPanel1.SetColumnsTableLayout(new List<int>() { 10, 10, 70, 10 });

                    this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
                    amin8TableLayoutPanel1.Controls.Add(newAmin8GroupPanel1);
                    amin8TableLayoutPanel1.SetColumn(newAmin8GroupPanel1, 1);
                    amin8TableLayoutPanel1.SetColumnSpan(newAmin8GroupPanel1, 2);
                    amin8TableLayoutPanel1.SetRow(newAmin8GroupPanel1, 0);
                    amin8TableLayoutPanel1.SetRowSpan(newAmin8GroupPanel1, 2);
                }
            }
        }

        private void DefaultValue()
        {
        }

        /// <summary>
        /// Insert mode is tested with HasFlag, so any value that includes the insert flag clears
        /// the settings, not only an exact match.
        /// </summary>
        void DoExit_Cancel()
        {
            // In insert mode, the Selected flag of every control setting is cleared before the
            // form is closed.
            if (ESetrr.HasFlag(EnSetrr.ksetInsertNewRecord))
            {
                foreach (control Control in ListControlItemSetting)
                {
                    Control.Selected = false;
                }
            }

            this.Close();
        }


        /// <summary>
        /// Enter moves focus to the next control in tab order.
        /// </summary>
        void DoEnter()
        {
            SendKeys.Send("{Tab}");
        }

        void DoDown()
        {
            SendKeys.Send("{Tab}");
        }

        void DoUp()
        {
            // The plus sign is Shift in SendKeys, so this moves focus to the previous control.
            SendKeys.Send("+{TAB}");
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The bound pattern list is disposed
            // only by fetch, when it rebuilds the list.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row layout: a 40-pixel row for the group-id panel, a filling middle row
        /// for the grid panel and a 45-pixel row for the three buttons. Layout is suspended while
        /// controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8TableLayoutPanel1 = new UCTableLayoutPanel();
            this.pnlAdd = new System.Windows.Forms.Panel();
            this.amin8Label1 = new UCLabel();
            this.txtGroupID = new Amin8TextBox();
            this.LabGroupName = new UCLabel();
            this.newAmin8GroupPanel1 = new NewUCGroupPanel();
            this.lblSearch = new UCLabel();
            this.amin8DataGridView1 = new NewAmin8DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.BtnSave = new UCButton();
            this.btnEdit = new UCButton();
            this.btnExit = new UCButton();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.pnlAdd.SuspendLayout();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.ColumnCount = 4;
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.amin8TableLayoutPanel1.RowCount = 3;
            this.amin8TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            this.amin8TableLayoutPanel1.Controls.Add(this.pnlAdd, 1, 0);
            this.amin8TableLayoutPanel1.SetColumnSpan(this.pnlAdd, 2);
            this.amin8TableLayoutPanel1.Controls.Add(this.newAmin8GroupPanel1, 1, 1);
            this.amin8TableLayoutPanel1.SetColumnSpan(this.newAmin8GroupPanel1, 2);
            this.amin8TableLayoutPanel1.Controls.Add(this.tableLayoutPanel1, 1, 2);
            this.amin8TableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel1, 2);
            this.amin8TableLayoutPanel1.Dock = DockStyle.Fill;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            // 
            // pnlAdd
            // 
            this.pnlAdd.Controls.Add(this.LabGroupName);
            this.pnlAdd.Controls.Add(this.txtGroupID);
            this.pnlAdd.Controls.Add(this.amin8Label1);
            this.pnlAdd.Dock = DockStyle.Fill;
            this.pnlAdd.Name = "pnlAdd";
            // 
            // amin8Label1
            // 
            this.amin8Label1.Location = new System.Drawing.Point(400, 8);
            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label1.Size = new System.Drawing.Size(90, 23);
            this.amin8Label1.Text = "شماره گروه";
            // 
            // txtGroupID
            // 
            this.txtGroupID.Location = new System.Drawing.Point(300, 8);
            this.txtGroupID.Name = "txtGroupID";
            this.txtGroupID.Size = new System.Drawing.Size(95, 23);
            this.txtGroupID.KeyDown += new KeyEventHandler(this.txtGroupID_KeyDown);
            this.txtGroupID.Leave += new EventHandler(this.txtGroupID_Leave);
            // 
            // LabGroupName
            // 
            this.LabGroupName.Location = new System.Drawing.Point(10, 8);
            this.LabGroupName.Name = "LabGroupName";
            this.LabGroupName.Size = new System.Drawing.Size(280, 23);
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.amin8DataGridView1);
            this.newAmin8GroupPanel1.Controls.Add(this.lblSearch);
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = DockStyle.Top;
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(100, 23);
            // 
            // amin8DataGridView1
            // 
            this.amin8DataGridView1.Dock = DockStyle.Fill;
            this.amin8DataGridView1.Name = "amin8DataGridView1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.34F));
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.BtnSave, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnEdit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnExit, 2, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // BtnSave
            // 
            this.BtnSave.Dock = DockStyle.Fill;
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Text = "ذخیره";
            this.BtnSave.Click += new EventHandler(this.BtnSave_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Dock = DockStyle.Fill;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnExit
            // 
            this.btnExit.Dock = DockStyle.Fill;
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "خروج";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // frmAddEditSMSPatternToClubGroup
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.Name = "frmAddEditSMSPatternToClubGroup";
            this.Load += new EventHandler(this.frmAddEditSMSPatternToClubGroup_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.pnlAdd.ResumeLayout(false);
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
