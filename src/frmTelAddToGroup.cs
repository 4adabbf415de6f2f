/*
 * Shows every phone-book group in a checked list and adds the contact identified by telID to each
 * checked group where the contact is not already recorded. On load, one LINQ data context is
 * created and shared by the select and insert helpers. The groups are fetched into listConcourse
 * and then written into the checked list, and the buttons are shown only when that list has
 * entries. The add handler inserts one membership row per new group and closes with OK if anything
 * was inserted. The edit handler runs the same add and then rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using System.Drawing;

namespace Elsanex
{
    public class frmTelAddToGroup : Amin8Form
    {
        /// <summary>
        /// Created in the Load handler, not in the constructor, so the helper objects and queries
        /// below cannot run before the form loads.
        /// </summary>
        DataBaseControlers.LinqDataBaseDataContext db;
        ClsDBSelects objDBSelects;
        clsDBUseConcourse objDBUseConcourse;
        List<concourse> listConcourse = new List<concourse>();
        List<viewUseConcourse> ListVUseConcourse;
        private long telID;
        private int code;

        #region <<Initial Component will be set by Designer Deraftor: >>
        private System.ComponentModel.IContainer components = null;
        private UserControls.UCLabel labe4;
        private UserControls.UCLabel labName;
        private UserControls.NewUCGroupPanel gp2;
        private UserControls.UCCheckedListBox ChListBoxConcourse;
        private UserControls.UCLabel labelX10;
        private UserControls.UCTableLayoutPanel tableLayoutPanel3;
        private UserControls.UCButton btnAdd;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton btnEslah;
        #endregion


        /// <summary>
        /// Stores the user and setting objects on the base form before building the controls; the
        /// contact id is kept for the later queries.
        /// </summary>
        public frmTelAddToGroup (EnSetrr pESetrr, user pCurrentUsers, long telID)
        {
            this.currUser = pCurrentUsers;
            this.ESetrr = pESetrr;
            InitializeComponent();

            this.telID = telID;
        }

        /// <summary>
        /// The order matters: fetchConcourse must fill listConcourse before SetDefault copies it
        /// into the list box, and EvaluateForm must then read the filled item count.
        /// </summary>
        private void frmTelAddToGroup_Load (object sender, EventArgs e)
        {
            this.db = new LinqDataBaseDataContext();
            this.objDBSelects = new ClsDBSelects(this.db);
            this.objDBUseConcourse = new clsDBUseConcourse(this.db);

            // Centres the form horizontally on the primary screen and places it 10 pixels from the
            // top.
            this.Location = new Point((Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, 10);
            this.DefineKey();
            this.fetchConcourse();
            this.SetDefault();
            this.EvaluateForm();
        }

        /// <summary>
        /// Calls the edit handler directly with null event arguments, the same as clicking the edit
        /// button.
        /// </summary>
        private void DoNext () { this.btnEdit_Click(this.btnEslah, null); }

        private void DoEscape () { this.btnExit_Click(this.btnExit, null); }

        private void btnAdd_Click (object sender, EventArgs e)
        {
            int i = 0;
            Boolean IsAdd;
            long concourseID;
            decimal code;
            viewTel vt;

            this.ChListBoxConcourse.SetLastItemCheckState(CheckState.Checked);
            // When nothing is checked, an error tooltip is shown on the list and nothing is
            // written.
            if (this.ChListBoxConcourse.CheckedItems.Count == 0)
            {
                this.ActiveItem(ToolTipsMassage.MassageType.ErrorOnControl, this.ChListBoxConcourse, ToolTipsMassage.msgChListBoxChoise);
                return;
            }
            else
            {
                vt = this.objDBSelects.FindviewTel(this.telID);
                IsAdd = false;
                // Each checked group is checked for an existing membership with this contact's id
                // and code_tel, so a group the contact already belongs to is skipped.
                for (i = 0; i <= this.ChListBoxConcourse.CheckedItems.Count - 1; i++)
                {
                    concourseID = Convert.ToInt64(this.ChListBoxConcourse.GetItemValue(this.ChListBoxConcourse.CheckedItems[i]));
                    if(!this.objDBSelects.FindviewUseConcourse(this.telID, concourseID, vt.code_tel))
                    {
                        // The new row's number is the largest code already used in this group plus
                        // one; for example, a group whose highest code is 7 gets 8. This local
                        // value shadows the form-level code field.
                        code = this.objDBSelects.GetMaxColumn<viewUseConcourse>(z => z.code, z => z.concourseID == concourseID);
                        this.objDBUseConcourse.addUseConcourse(this.telID, vt.code_tel, concourseID, ++code);
                        IsAdd = true;
                    }
                }
                // IsAdd is true if at least one row was inserted. In that case the list is
                // rebuilt, which clears the checks, and DialogResult is set to OK. If every
                // checked group already held the contact, an information tooltip is shown instead.
                if (IsAdd)
                {
                    this.SetDefault();
                    this.DoExit(DialogResult.OK);
                }
                else
                    this.ActiveItem(ToolTipsMassage.MassageType.ErrorOnControl, this.ChListBoxConcourse, ToolTipsMassage.msgInformationConfDefinitiond);
            }
        }

        /// <summary>
        /// Setting DialogResult is what ends a form shown modally; the exit handler also calls
        /// Close afterwards.
        /// </summary>
        private void DoExit (DialogResult DResult) { this.DialogResult = DResult; }

        /// <summary>
        /// Runs the full add logic and then reloads the items and button visibility. If the add
        /// succeeded, DialogResult is already OK by this point.
        /// </summary>
        private void btnEdit_Click (object sender, EventArgs e)
        {
            this.btnAdd_Click(this.btnAdd, null);
            this.SetDefault();
            this.EvaluateForm();
        }

        private void btnExit_Click (object sender, EventArgs e)
        {
            this.DoExit(DialogResult.Cancel);
            this.Close ();
        }

        private void fetchConcourse ()
        {
            // Loads all groups, and separately this contact's current membership rows into
            // ListVUseConcourse.
            this.listConcourse = db.concourses.ToList();
            this.ListVUseConcourse = db.viewUseConcourses.Where(z => z.telID == this.telID).ToList();
            decimal? code;
            // Max over a nullable column returns null when there are no rows, which gives 1.
            // Otherwise it is the overall highest code plus one; for example, 12 gives 13.
            this.code = (code = db.viewUseConcourses.Max(z => z.code)).HasValue ? Convert.ToInt32(code.Value + 1) : 1;
        }

        /// <summary>
        /// Rebuilds the items from listConcourse, trimming each name and storing the group id as
        /// the item value. Any previous check marks are dropped.
        /// </summary>
        private void SetDefault ()
        {
            this.ChListBoxConcourse.Items.Clear();
            for (int i = 0; i <= this.listConcourse.Count - 1; i++)
            {
                this.ChListBoxConcourse.Items.Add(this.listConcourse[i].concourseName.Trim(), this.listConcourse[i].concourseID);
            }
        }

        private void EvaluateForm ()
        {
            // Both action buttons are hidden when there are no groups to pick.
            this.btnEslah.Visible = (this.ChListBoxConcourse.Items.Count > 0);
            this.btnAdd.Visible = (this.ChListBoxConcourse.Items.Count > 0);
        }

        /// <summary>
        /// Only sets the tooltip text that names the shortcuts for the edit and exit buttons.
        /// </summary>
        private void DefineKey ()
        {
            this.btnEslah.ToolTip = "(Ctrl + Enter)";
            this.btnExit.ToolTip = "(Ctrl + Escape)";
        }

        protected override void Dispose (bool disposing)
        {
            // Frees designer components only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent ()
        {
            this.labe4 = new UserControls.UCLabel();
            this.labName = new UserControls.UCLabel();
            this.gp2 = new UserControls.NewUCGroupPanel();
            this.ChListBoxConcourse = new UserControls.UCCheckedListBox();
            this.labelX10 = new UserControls.UCLabel();
            this.tableLayoutPanel3 = new UserControls.UCTableLayoutPanel();
            this.btnAdd = new UserControls.UCButton();
            this.btnExit = new UserControls.UCButton();
            this.btnEslah = new UserControls.UCButton();
            // Layout is suspended while the controls are added and resumed at the end, so docking
            // is calculated once.
            this.gp2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gp2
            // 
            this.gp2.Controls.Add(this.ChListBoxConcourse);
            this.gp2.Controls.Add(this.labelX10);
            this.gp2.Controls.Add(this.labName);
            this.gp2.Controls.Add(this.labe4);
            this.gp2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gp2.Name = "gp2";
            this.gp2.Text = "گروه های دفترچه تلفن";
            // 
            // ChListBoxConcourse
            // 
            this.ChListBoxConcourse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChListBoxConcourse.Name = "ChListBoxConcourse";
            // 
            // labelX10
            // 
            this.labelX10.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX10.Name = "labelX10";
            this.labelX10.Text = "نام گروه";
            // 
            // labName
            // 
            this.labName.Dock = System.Windows.Forms.DockStyle.Top;
            this.labName.Name = "labName";
            this.labName.Text = "گروه هایی را که شخص در آنها ثبت شود تیک بزنید";
            // 
            // labe4
            // 
            this.labe4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labe4.Name = "labe4";
            this.labe4.Text = "شخصی که در گروهی هست، دوباره در آن ثبت نمی شود";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Controls.Add(this.btnAdd);
            this.tableLayoutPanel3.Controls.Add(this.btnEslah);
            this.tableLayoutPanel3.Controls.Add(this.btnExit);
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel3.Height = 40;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "ثبت";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEslah
            // 
            this.btnEslah.Name = "btnEslah";
            this.btnEslah.Text = "اصلاح";
            this.btnEslah.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnExit
            // 
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "خروج";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmTelAddToGroup
            // 
            this.Controls.Add(this.gp2);
            this.Controls.Add(this.tableLayoutPanel3);
            this.ClientSize = new System.Drawing.Size(400, 360);
            this.Name = "frmTelAddToGroup";
            this.Text = "گروه های شخص";
            // Wiring Load here is what starts the database setup and the list filling when the
            // form opens.
            this.Load += new System.EventHandler(this.frmTelAddToGroup_Load);
            this.gp2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
