/*
 * Links one chosen level, a ViewLevelAfloat found from the text typed into the add or the edit
 * box, to levels ticked in a View_LevelAfloat grid by writing levelafloatrelation rows. Load binds
 * the grid and resets both boxes. Leaving a box validates it through SetVisitor and, on success,
 * clears the other box and ticks the rows already related to that level, so at most one of
 * viewVisitorAdd and viewVisitorEdit is set. _ESetrr then steers the buttons: Save inserts
 * relations in New mode or removes ticked ones in Edit mode, the replace button swaps the level's
 * relations for the ticked set, and Delete removes all of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using Utilities;
using DataBaseControlers;

namespace Elsanex
{
    public class FrmLevelAfloatRelation : Amin8Form
    {
        //-------------------------------------------------------
        private System.ComponentModel.IContainer components;
        #region Dispose

        /// <summary>
        /// Managed parts are released only when disposing is true; components is checked for null
        /// because it is only assigned inside InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent
        /// <summary>
        /// Creates the controls, applies their resources and wires the four buttons' Click, both
        /// boxes' KeyDown and Leave, and Load; the texts, docking and sizes set after the form's
        /// own resources are applied override any values the resource file gave those controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLevelAfloatRelation));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnExit = new UserControls.UCButton();
            this.BtnSave = new UserControls.UCButton();
            this.btnEdit = new UserControls.UCButton();
            this.amin8DataGridView1 = new Elsanex.NewAmin8DataGridView();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.txtVisitorAdd = new Elsanex.Amin8TextBox();
            this.LabNameVisitorAdd = new UserControls.UCLabel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.pnlAdd = new System.Windows.Forms.Panel();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.txtVisitorEdit = new Elsanex.Amin8TextBox();
            this.amin8Label3 = new UserControls.UCLabel();
            this.LabNameVisitorEdit = new UserControls.UCLabel();
            this.BtnDelete = new UserControls.UCButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.pnlAdd.SuspendLayout();
            this.pnlEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnExit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.BtnSave, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.BtnDelete, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnEdit, 3, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.GradientColor1 = System.Drawing.Color.Maroon;
            this.btnExit.GradientColor2 = System.Drawing.Color.Salmon;
            this.btnExit.Image = global::Elsanex.Properties.Resources.Cancel;
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.BtnSave, "BtnSave");
            this.BtnSave.Image = global::Elsanex.Properties.Resources.Save;
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Image = global::Elsanex.Properties.Resources.Save;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // amin8DataGridView1
            // 
            this.amin8DataGridView1.AllowUserToAddRows = false;
            this.amin8DataGridView1.AllowUserToDeleteRows = false;
            this.amin8DataGridView1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.amin8DataGridView1, "amin8DataGridView1");
            this.amin8DataGridView1.Name = "amin8DataGridView1";
            this.amin8DataGridView1.ReadOnly = true;
            this.amin8DataGridView1.RowHeadersVisible = false;
            // 
            // newAmin8GroupPanel1
            // 
            resources.ApplyResources(this.newAmin8GroupPanel1, "newAmin8GroupPanel1");
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            // 
            // txtVisitorAdd
            // 
            this.txtVisitorAdd.AcceptsReturn = true;
            resources.ApplyResources(this.txtVisitorAdd, "txtVisitorAdd");
            this.txtVisitorAdd.BackColor = System.Drawing.Color.White;
            this.txtVisitorAdd.Fa = false;
            this.txtVisitorAdd.ForeColor = System.Drawing.Color.MediumVioletRed;
            this.txtVisitorAdd.Name = "txtVisitorAdd";
            this.txtVisitorAdd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVisitorAdd_KeyDown);
            this.txtVisitorAdd.Leave += new System.EventHandler(this.txtVisitorAdd_Leave);
            // 
            // LabNameVisitorAdd
            // 
            resources.ApplyResources(this.LabNameVisitorAdd, "LabNameVisitorAdd");
            this.LabNameVisitorAdd.BackColor = System.Drawing.Color.Transparent;
            this.LabNameVisitorAdd.BackgroundColor = System.Drawing.Color.White;
            this.LabNameVisitorAdd.BorderRoundRatio = 0;
            this.LabNameVisitorAdd.Name = "LabNameVisitorAdd";
            // 
            // amin8Label1
            // 
            resources.ApplyResources(this.amin8Label1, "amin8Label1");
            this.amin8Label1.BackColor = System.Drawing.Color.Transparent;
            this.amin8Label1.BackgroundColor = System.Drawing.Color.Aquamarine;
            this.amin8Label1.BorderRoundRatio = 3;
            this.amin8Label1.Name = "amin8Label1";
            // 
            // lblSearch
            // 
            resources.ApplyResources(this.lblSearch, "lblSearch");
            this.lblSearch.BackColor = System.Drawing.Color.Transparent;
            this.lblSearch.BackgroundColor = System.Drawing.Color.Aquamarine;
            this.lblSearch.BorderRoundRatio = 3;
            this.lblSearch.Name = "lblSearch";
            // 
            // amin8TableLayoutPanel1
            // 
            resources.ApplyResources(this.amin8TableLayoutPanel1, "amin8TableLayoutPanel1");
            this.amin8TableLayoutPanel1.Controls.Add(this.pnlAdd, 1, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.pnlEdit, 3, 0);
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            // 
            // pnlAdd
            // 
            resources.ApplyResources(this.pnlAdd, "pnlAdd");
            this.pnlAdd.Controls.Add(this.txtVisitorAdd);
            this.pnlAdd.Controls.Add(this.LabNameVisitorAdd);
            this.pnlAdd.Name = "pnlAdd";
            // 
            // pnlEdit
            // 
            resources.ApplyResources(this.pnlEdit, "pnlEdit");
            this.pnlEdit.Controls.Add(this.txtVisitorEdit);
            this.pnlEdit.Controls.Add(this.amin8Label3);
            this.pnlEdit.Controls.Add(this.LabNameVisitorEdit);
            this.pnlEdit.Name = "pnlEdit";
            // 
            // txtVisitorEdit
            // 
            this.txtVisitorEdit.AcceptsReturn = true;
            resources.ApplyResources(this.txtVisitorEdit, "txtVisitorEdit");
            this.txtVisitorEdit.BackColor = System.Drawing.Color.White;
            this.txtVisitorEdit.Fa = false;
            this.txtVisitorEdit.ForeColor = System.Drawing.Color.MediumVioletRed;
            this.txtVisitorEdit.Name = "txtVisitorEdit";
            this.txtVisitorEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVisitorEdit_KeyDown);
            this.txtVisitorEdit.Leave += new System.EventHandler(this.txtVisitorEdit_Leave);
            // 
            // amin8Label3
            // 
            resources.ApplyResources(this.amin8Label3, "amin8Label3");
            this.amin8Label3.BackColor = System.Drawing.Color.Transparent;
            this.amin8Label3.BackgroundColor = System.Drawing.Color.White;
            this.amin8Label3.BorderRoundRatio = 0;
            this.amin8Label3.Name = "amin8Label3";
            // 
            // LabNameVisitorEdit
            // 
            resources.ApplyResources(this.LabNameVisitorEdit, "LabNameVisitorEdit");
            this.LabNameVisitorEdit.BackColor = System.Drawing.Color.Transparent;
            this.LabNameVisitorEdit.BackgroundColor = System.Drawing.Color.White;
            this.LabNameVisitorEdit.BorderRoundRatio = 0;
            this.LabNameVisitorEdit.Name = "LabNameVisitorEdit";
            // 
            // BtnDelete
            // 
            this.BtnDelete.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.BtnDelete, "BtnDelete");
            this.BtnDelete.Image = global::Elsanex.Properties.Resources.Save;
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // FrmLevelAfloatRelation
            // 
            resources.ApplyResources(this, "$this");
            // layout: the visitor to add and the visitor to edit at the top, the buttons and the search line at the foot, the list between
            this.amin8Label1.Text = "کد بازاریاب برای ثبت";
            this.amin8Label3.Text = "کد بازاریاب برای ویرایش";
            foreach (System.Windows.Forms.Control c in new System.Windows.Forms.Control[] { this.LabNameVisitorAdd, this.txtVisitorAdd, this.amin8Label1,
                this.LabNameVisitorEdit, this.txtVisitorEdit, this.amin8Label3 })
                c.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAdd.Dock = this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8TableLayoutPanel1.SetColumnsTableLayout(new List<int> { 0, 50, 0, 50 });
            this.tableLayoutPanel1.ColumnCount = 4;
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8TableLayoutPanel1.Height = 80;
            this.btnExit.Text = "خروج";
            this.BtnDelete.Text = "حذف";
            this.btnEdit.Text = "جایگزینی";
            this.tableLayoutPanel1.Dock = this.lblSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Height = 35;
            this.amin8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.amin8DataGridView1);
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.pnlAdd.Controls.Add(this.amin8Label1);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Name = "FrmLevelAfloatRelation";
            this.Load += new System.EventHandler(this.FrmLevelAfloatRelation_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.amin8TableLayoutPanel1.PerformLayout();
            this.pnlAdd.ResumeLayout(false);
            this.pnlAdd.PerformLayout();
            this.pnlEdit.ResumeLayout(false);
            this.pnlEdit.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        //-------------------------------------------------------

        private UserControls.UCButton btnExit;
        private UserControls.UCButton BtnSave;
        private UserControls.UCButton btnEdit;
        private NewAmin8DataGridView amin8DataGridView1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private Amin8TextBox txtVisitorAdd;
        private UserControls.UCLabel LabNameVisitorAdd;
        private UserControls.UCLabel amin8Label1;
        private UserControls.UCLabel lblSearch;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private System.Windows.Forms.Panel pnlAdd;
        private System.Windows.Forms.Panel pnlEdit;
        private Amin8TextBox txtVisitorEdit;
        private UserControls.UCLabel amin8Label3;
        private UserControls.UCLabel LabNameVisitorEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UserControls.UCButton BtnDelete;

        /// <summary>
        /// Relation rows last loaded for the chosen level; SetVisitorAdd, SetVisitorEdit and the
        /// replace button reassign it, and ListStreetInVisitor exposes it.
        /// </summary>
        List<levelafloatrelation> des;
        public List<DataBaseControlers.levelafloatrelation> ListStreetInVisitor
        {
            get { return des; }
            set { des = value; }
        }


        /// <summary>
        /// Created in the constructor with the current user and used for the single-row reads,
        /// inserts and deletes.
        /// </summary>
        DataBaseControlers.clsDBLevelAfloatRelation objDBLevelAfloatRelation;
        clsShowMessage objShowMessage;
        /// <summary>
        /// The record chosen in the add box, null whenever the box holds no valid choice; each
        /// setter's success path clears the other record, so at most one of the two is set.
        /// </summary>
        ViewLevelAfloat viewVisitorAdd;
        ViewLevelAfloat viewVisitorEdit;
        /// <summary>
        /// Rebuilt by every fetch over a new data context.
        /// </summary>
        Amin8BindingList<View_LevelAfloat> AListView_LevelAfloat;

        /// <summary>
        /// The mode defaults to EnSetrr.non, in which Save sets OK without writing and the delete
        /// and replace buttons write nothing; CurrentUsers is set before the two helpers because
        /// both are built from it.
        /// </summary>
        public FrmLevelAfloatRelation(DataBaseControlers.user CurrentUsers, EnSetrr ESetrr = EnSetrr.non)
        {
            InitializeComponent();
            DefineKey();
            this.ESetrr = ESetrr;
            this.CurrentUsers = CurrentUsers;
            objShowMessage = new clsShowMessage(CurrentUsers);
            objDBLevelAfloatRelation = new clsDBLevelAfloatRelation(this.CurrentUsers);

            amin8TableLayoutPanel1.Tableenum = TableMode.Add;
            amin8TableLayoutPanel1.CurrentQuidity = 1;

          
        }

        /// <summary>
        /// setDefaultValue must bind the rows before the two setters run, since their success path
        /// writes into grid cells; the setters then run in Editing mode on the boxes
        /// setDefaultValue has just emptied.
        /// </summary>
        private void FrmLevelAfloatRelation_Load(object sender, EventArgs e)
        {
            EvaluateForm();
            setDefaultValue();
           
            SetVisitorAdd(ChekMode.Editing);
            SetVisitorEdit(ChekMode.Editing);
            // New shows the Save caption and every other mode shows Edit.
            BtnSave.ButtonCaption = _ESetrr == EnSetrr.New ? UserControls.ButtonCaptions.Save : UserControls.ButtonCaptions.Edit;
                if (_ESetrr == EnSetrr.New)
                    BtnSave.ButtonCaption=UserControls.ButtonCaptions.Save;
                else if (_ESetrr == EnSetrr.Edit && viewVisitorEdit!=null)
                    BtnSave.ButtonCaption=UserControls.ButtonCaptions.Edit;

        }

        #region Edit
        /// <summary>
        /// Any key drops the chosen record, blanks the box and its label through setTxtValue, and
        /// re-runs the Editing check.
        /// </summary>
        private void txtVisitorEdit_KeyDown(object sender, KeyEventArgs e)
        {
            viewVisitorEdit = null;
            setTxtValue(txtVisitorEdit, LabNameVisitorEdit, viewVisitorEdit);
            SetVisitorEdit(ChekMode.Editing);

        }

        /// <summary>
        /// Re-validates the box in Saving mode; a match sets viewVisitorEdit and ticks the grid
        /// through SetVisitorEdit.
        /// </summary>
        private void txtVisitorEdit_Leave(object sender, EventArgs e)
        {
            SetVisitorEdit(ChekMode.Saving);
        }
        #endregion

        #region Add
        /// <summary>
        /// Same as the edit box, for the add box and viewVisitorAdd.
        /// </summary>
        private void txtVisitorAdd_KeyDown(object sender, KeyEventArgs e)
        {
            viewVisitorAdd = null;
            setTxtValue(txtVisitorAdd, LabNameVisitorAdd, viewVisitorAdd);
            SetVisitorAdd(ChekMode.Editing);
        }

        private void txtVisitorAdd_Leave(object sender, EventArgs e)
        {
            SetVisitorAdd(ChekMode.Saving);
        }
        #endregion

        /// <summary>
        /// In New mode the add box is re-checked, a record and at least one ticked row are
        /// required, and nothing is written if any ticked level is already related to it; otherwise
        /// spInsertDBLevelAfloat runs and the id it returns, not viewVisitorAdd.IDLevelAFloat,
        /// becomes IDLevelAFloat of each inserted relation. In Edit mode the ticked relations of
        /// the edited level go through Delete. Early returns leave the form open; reaching the end
        /// sets OK, also when the mode is neither New nor Edit.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            LinqDataBaseDataContext db = new LinqDataBaseDataContext();


            if (_ESetrr == EnSetrr.New)
            {
                SetVisitorAdd(ChekMode.Checking);
                if (viewVisitorAdd == null)
                    return;
                ListSelected = amin8DataGridView1.GetSelectedRows<View_LevelAfloat>(p => p.CheckState == System.Windows.Forms.CheckState.Checked);
                if (ListSelected == null || ListSelected.Count <= 0)
                    return;
                List<int> ListIDStret = new List<int>();
                foreach (var item in ListSelected)
                {
                    ListIDStret.Add(item.IDLevel);
                }
                // Contains on the list becomes a SQL IN test; with levels 4 and 7 ticked and a
                // relation for level 7 already stored under this record, vi holds 7 and the save
                // stops with a message.
                var vi = (from t in db.levelafloatrelations where ListIDStret.Contains(t.IDLevel) && t.IDLevelAFloat == viewVisitorAdd.IDLevelAFloat select t.IDLevel).ToList();
                if (vi.Count() > 0)
                {
                    objShowMessage.Show(clsMessages.Amin8Error.IsExistLevelAFloatToLevelAFloat.GetEnumDisplayName(),
                       clsMessages.Amin8Error.IsExistLevelAFloatToLevelAFloat.GetEnumDiscription());
                    return;
                }



                int? id;
                int? ErrorNumber;
                db.spInsertDBLevelAfloat(viewVisitorAdd.IDLevelAFloat, out ErrorNumber, out id);
                // A null id becomes 0, which ends the save with nothing inserted and the form left
                // open.
                int IDVisitor = id == null ? 0 : Convert.ToInt32(id);
                if (IDVisitor == 0)
                    return;
                foreach (int IDStreet in ListIDStret)
                {

                    // GetOneAtID keeps a pair that already exists under the new id from being
                    // inserted twice.
                    levelafloatrelation IDVisitorStreet = objDBLevelAfloatRelation.GetOneAtID(IDVisitor, IDStreet);
                    if (IDVisitorStreet == null)
                    {
                        levelafloatrelation level = new levelafloatrelation();
                        level.IDLevelAFloat = IDVisitor;
                        level.IDLevel = IDStreet;
                        objDBLevelAfloatRelation.Insert(level);
                    }

                }


            }
            else if (_ESetrr == EnSetrr.Edit)
            {
                if (viewVisitorEdit == null)
                    return;
                ListSelected = amin8DataGridView1.GetSelectedRows<View_LevelAfloat>(p => p.CheckState == System.Windows.Forms.CheckState.Checked);
                if (ListSelected == null || ListSelected.Count <= 0)
                    return;
                List<int> ListIDStret = new List<int>();
                foreach (var item in ListSelected)
                {
                    ListIDStret.Add(item.IDLevel);
                }
                Delete(viewVisitorEdit.IDLevelAFloat, ListIDStret, db);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Acts only in Edit mode and after the edit box passes the Checking test; on Yes, Delete
        /// gets an empty list and so targets every relation of the level. OK is set even when
        /// Delete stops at its cash-request check.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {

            SetVisitorEdit(ChekMode.Checking);
            if (viewVisitorEdit == null)
                return;
            if (_ESetrr == EnSetrr.Edit)
            {
                if (objShowMessage.Show(clsMessages.Amin8Infors.DoYouDeleteRecored.GetEnumDisplayName(),
                    clsMessages.Amin8Infors.EqualityRecored.GetEnumDiscription(), MessagesStatus.Question) == DialogResult.Yes)
                {
                    Delete(viewVisitorEdit.IDLevelAFloat, new List<int>(), new LinqDataBaseDataContext());
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// An empty list means every relation of IDVisitor, a non-empty list only those levels.
        /// Either way a cash request naming IDVisitor blocks the removal; FirstOrDefault yields 0
        /// when none exists, so only a positive IDCashRequest counts. Each removal is submitted on
        /// its own, so a failure part-way keeps the rows already removed.
        /// </summary>
        private void Delete(int IDVisitor, List<int> ListIDStret, LinqDataBaseDataContext db)
        {

            if (ListIDStret.Count <= 0)
            {
                var VSt = (from t in db.cashrequests where t.IDLevelAFloat == IDVisitor select t.IDCashRequest).FirstOrDefault();
                if (VSt > 0)
                {
                    objShowMessage.Show(clsMessages.Amin8Error.ExistRecord.GetEnumDisplayName(),
                            clsMessages.Amin8Error.ExistRecord.GetEnumDiscription(), MessagesStatus.Warning);
                    return;
                }


                var VS = (from t in db.levelafloatrelations where t.IDLevelAFloat == IDVisitor select t).ToList();
                if (VS.Count > 0)
                {
                    foreach (var itemVisitor in VS)
                    {
                        db.levelafloatrelations.DeleteOnSubmit(itemVisitor);
                        db.SubmitChanges();
                    }
                }



            }
            else
            {
                foreach (int IDStret in ListIDStret)
                {
                    // This check is keyed on IDVisitor alone, so it answers the same for each
                    // level: with three levels and one blocking request the warning shows three
                    // times and no row is removed.
                    var VSt = (from t in db.cashrequests where t.IDLevelAFloat == IDVisitor select t.IDCashRequest)
                          .FirstOrDefault();
                    if (VSt > 0)
                    {
                        objShowMessage.Show(clsMessages.Amin8Error.ExistRecord.GetEnumDisplayName(),
                                clsMessages.Amin8Error.ExistRecord.GetEnumDiscription(), MessagesStatus.Warning);
                        continue;
                    }

                    // A level with no stored relation is skipped without a message.
                    var VS = (from t in db.levelafloatrelations where t.IDLevelAFloat == IDVisitor && t.IDLevel == IDStret select t).FirstOrDefault();
                    if (VS != null)
                    {
                        db.levelafloatrelations.DeleteOnSubmit(VS);
                        db.SubmitChanges();
                    }
                }
            }

        }


        /// <summary>
        /// Replaces all relations of the chosen level with the ticked set, using the add record in
        /// New mode and the edit record in Edit mode. It refuses when any ticked level is already
        /// related; after a Yes answer every stored relation is deleted and one relation per ticked
        /// level inserted. Only the New branch re-checks its box first, and no DialogResult is set,
        /// so the form stays open.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {

            if (_ESetrr == EnSetrr.New)
            {
                SetVisitorAdd(ChekMode.Checking);

                LinqDataBaseDataContext db = new LinqDataBaseDataContext();

                if (viewVisitorAdd == null)
                    return;
                ListSelected = amin8DataGridView1.GetSelectedRows<View_LevelAfloat>(p => p.CheckState == System.Windows.Forms.CheckState.Checked);
                if (ListSelected == null || ListSelected.Count <= 0)
                    return;
                List<int> ListIDStret = new List<int>();
                foreach (var item in ListSelected)
                {
                    ListIDStret.Add(item.IDLevel);
                }
                var VListStret = (from T in db.levelafloatrelations where ListIDStret.Contains(T.IDLevel) && T.IDLevelAFloat == viewVisitorAdd.IDLevelAFloat select T).ToList();
                if (VListStret.Count > 0)
                {
                    clsShowMessage objShowMessage = new clsShowMessage(CurrentUsers);
                    objShowMessage.Show(clsMessages.Amin8Error.IsExistLevelAFloatToLevelAFloat.GetEnumDisplayName(),
                        clsMessages.Amin8Error.IsExistLevelAFloatToLevelAFloat.GetEnumDiscription());
                    return;
                }
                if (objShowMessage.Show(clsMessages.Amin8Infors.DoYouDeleteRecords.GetEnumDisplayName(),
                    clsMessages.Amin8Infors.EqualityRecored.GetEnumDiscription(), MessagesStatus.Question) == DialogResult.Yes)
                {
                    // des is loaded before the deletions, so afterwards it still holds the removed
                    // rows rather than the new ones.
                    des = objDBLevelAfloatRelation.GetLevelAfloat(viewVisitorAdd.IDLevelAFloat).ToList();
                    foreach (levelafloatrelation VisitorStreet in des)
                    {
                        objDBLevelAfloatRelation.Delete(VisitorStreet);
                    }

                    foreach (int IDStreet in ListIDStret)
                    {
                        levelafloatrelation StreeInVisitor = new levelafloatrelation();
                        StreeInVisitor.IDLevelAFloat = viewVisitorAdd.IDLevelAFloat;
                        StreeInVisitor.IDLevel = IDStreet;
                        objDBLevelAfloatRelation.Insert(StreeInVisitor);
                    }
                }

            }
            else if (_ESetrr == EnSetrr.Edit)
            {

                LinqDataBaseDataContext db = new LinqDataBaseDataContext();

                if (viewVisitorEdit == null)
                    return;
                ListSelected = amin8DataGridView1.GetSelectedRows<View_LevelAfloat>(p => p.CheckState == System.Windows.Forms.CheckState.Checked);
                if (ListSelected == null || ListSelected.Count <= 0)
                    return;
                List<int> ListIDStret = new List<int>();
                foreach (var item in ListSelected)
                {
                    ListIDStret.Add(item.IDLevel);
                }
                var VListStret = (from T in db.levelafloatrelations where ListIDStret.Contains(T.IDLevel) && T.IDLevelAFloat == viewVisitorEdit.IDLevelAFloat select T).ToList();
                if (VListStret.Count > 0)
                {
                    clsShowMessage objShowMessage = new clsShowMessage(CurrentUsers);
                    objShowMessage.Show(clsMessages.Amin8Error.IsExistLevelAFloatToLevelAFloat.GetEnumDisplayName(),
                        clsMessages.Amin8Error.IsExistLevelAFloatToLevelAFloat.GetEnumDiscription());
                    return;
                }
                if (objShowMessage.Show(clsMessages.Amin8Infors.DoYouDeleteRecords.GetEnumDisplayName(),
                    clsMessages.Amin8Infors.EqualityRecored.GetEnumDiscription(), MessagesStatus.Question) == DialogResult.Yes)
                {
                    // des is loaded before the deletions, so afterwards it still holds the removed
                    // rows rather than the new ones.
                    des = objDBLevelAfloatRelation.GetLevelAfloat(viewVisitorEdit.IDLevelAFloat).ToList();
                    foreach (levelafloatrelation VisitorStreet in des)
                    {
                        objDBLevelAfloatRelation.Delete(VisitorStreet);
                    }

                    foreach (int IDStreet in ListIDStret)
                    {
                        levelafloatrelation StreeInVisitor = new levelafloatrelation();
                        StreeInVisitor.IDLevelAFloat = viewVisitorEdit.IDLevelAFloat;
                        StreeInVisitor.IDLevel = IDStreet;
                        objDBLevelAfloatRelation.Insert(StreeInVisitor);
                    }
                }
            }

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            // the menu opens the screen as a child window, which the result alone doesn't close
            Close();
        }

        private void DefineKey()
        {
            base.DefineKey();
        }

        private void EvaluateForm()
        {
            base.EvaluateForm();
        }

        /// <summary>
        /// The boxes are emptied and the columns added before fetch binds the rows; when
        /// authorize.View is false the form closes right after loading.
        /// </summary>
        private void setDefaultValue()
        {

            txtVisitorEdit.Text = "";
            txtVisitorAdd.Text = "";
            SetGrid();
            fetch();
            if (authorize.View == false)
                this.Close();
        }


        /// <summary>
        /// The filter passed on compares each row's Status text with the enum's integer value as
        /// text, for example "2" for a value of 2, and rows sort by LevelCode descending. Focus
        /// goes to the add box unless an add record is chosen, which at Load time cannot be, since
        /// fetch runs before either setter.
        /// </summary>
        private void fetch()
        {
            LinqDataBaseDataContext db = new LinqDataBaseDataContext();
            AListView_LevelAfloat = new Amin8BindingList<View_LevelAfloat>(db);
            int FLevelAfloat = (int)enumfilteragentstatus.FilterStatus;
            string s = FLevelAfloat.ToString();

            AListView_LevelAfloat.DefaultViewFilter = filterMethod("Status", s, Utilities.FilterOperand.Equal);
            AListView_LevelAfloat.DefaultViewSorter = p => p.OrderByDescending(q => q.LevelCode);

            amin8DataGridView1.DataSource = AListView_LevelAfloat;
            amin8TableLayoutPanel1.ActiveControl = (viewVisitorAdd == null ? txtVisitorAdd : txtVisitorEdit);
        }

        /// <summary>
        /// The property is looked up by name on each row's runtime type and its ToString compared
        /// exactly with filterString; a missing property or a null value throws when the expression
        /// is evaluated.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<View_LevelAfloat, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            return VSMSPattern => VSMSPattern.GetType().GetProperty(propertyName).GetValue(VSMSPattern, null).ToString() == filterString;
        }

        /// <summary>
        /// Overwritten by Save and the replace button with the grid's ticked rows.
        /// </summary>
        public List<View_LevelAfloat> ListSelected { get; set; }

        /// <summary>
        /// CheckState must stay the last column, because SetVisitorAdd and SetVisitorEdit write the
        /// tick into the cell at ColumnCount - 1.
        /// </summary>
        private void SetGrid()
        {
            amin8DataGridView1.AddColumns("IDLevel", "کد سطح تعمیرگاه",false);
            amin8DataGridView1.AddColumns("NameLevel", "نام سطح تعمیرگاه",true);
            amin8DataGridView1.AddColumns("LevelCode", "کد مسیر سطح تعمیرگاه",true);
            amin8DataGridView1.AddColumns("CheckState", "", string.Empty, false, false, 70);

        }

        #region Selection

        /// <summary>
        /// Called by the bubble-bar handler for any button that matches no test.
        /// </summary>
        private void DoSelectRow()
        {
            clsSelection.SelectRow.Select(amin8DataGridView1);
        }

        private void DoSelectAll()
        {
            clsSelection.SelectAll.Select(amin8DataGridView1);
        }

        private void DoUnSelectAll()
        {
            clsSelection.UnSelectAll.Select(amin8DataGridView1);
        }
        #endregion

        #region Did Am I an Instance?
       
        /// <summary>
        /// Unlike the overload that takes a result, this one also closes the form.
        /// </summary>
        private void DoExit()
        {
          DoExit(DialogResult.Cancel);
          Close();
        }

        private void DoEnter()
        {
            
        }

        private void DoExit(DialogResult DResult)
        {
            DialogResult = DResult;
       
        }

        private void DoHome()
        {

        }

        private void DoEnd()
        {

        }

        private void DoSort()
        {

        }

        private void DoSearch()
        {

        }
        #endregion

        #region Prnting
        private void DoPrint(bool Preview)
        {
        }

        /// <summary>
        /// djPrinting is true only while DoPrint runs; with no try/finally, an exception from
        /// DoPrint would leave it set.
        /// </summary>
        private void DoPrintWithPreview()
        {
            djPrinting = true;
            DoPrint(true);
            djPrinting = false;
        }

        private void DoPrintWithOutPreview()
        {
            djPrinting = true;
            DoPrint(false);
            djPrinting = false;
        }
        #endregion
        /// <summary>
        /// Exit only sets Cancel, the two print branches go through the djPrinting wrappers, and a
        /// button matching no test toggles the current row through DoSelectRow.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            if (e.Button.Text == "")
            {
            }
            else if (e.Button.Text == "")
            {
            }
            else if (e.Button.Text == "")
            {
            }
            else if (e.Button.Text == "")
            {
            }
            else if (e.Button.Text == "")
            {
            }
            else if (e.Button.Text == "")
            {
            }
            else if (e.Button.Text == "")
            {
            }
            else if (e.Button.Text == "")
            {
            }
            else if (e.Button.Text == "")
            {
            }
            else if (e.Button.Text == "")
            {
            }
            else if (e.Button.Name == "Exit")
            {
                DoExit(DialogResult.Cancel);
            }
            else if (e.Button.Text == "")
            {
                DoPrintWithPreview();
            }
            else if (e.Button.Text == "")
            {
                DoPrintWithOutPreview();
            }
            else
            {
                DoSelectRow();
            }
        }

        #region Validation

        /// <summary>
        /// On a failed check SetVisitor runs again with a throwaway record, and a match on that
        /// second call shows the ExistRecord warning before the choice is cleared. On success the
        /// add box, its label and viewVisitorAdd are cleared, then each grid row's last cell is set
        /// to whether its IDLevel appears in des: with des holding levels 3 and 8 and rows 3, 5 and
        /// 8, the ticks read true, false, true.
        /// </summary>
        private void SetVisitorEdit(ChekMode mode)
        {
            if (!SetVisitor(mode, txtVisitorEdit, LabNameVisitorEdit, ref viewVisitorEdit))
            {
                ViewLevelAfloat cviewVisitorPattern=null;
                if (SetVisitor(mode, txtVisitorEdit, LabNameVisitorEdit, ref cviewVisitorPattern))
                    objShowMessage.Show(clsMessages.Amin8Error.ExistRecord.GetEnumDisplayName(), clsMessages.Amin8Error.ExistRecord.GetEnumDiscription(), MessagesStatus.Warning);
                viewVisitorEdit = null;
                setTxtValue(txtVisitorEdit, LabNameVisitorEdit, viewVisitorEdit);
            }
            else
            {
                txtVisitorAdd.Text = "";
                LabNameVisitorAdd.Text = "";
                viewVisitorAdd = null;

                if (viewVisitorEdit == null)
                    return;
                des = objDBLevelAfloatRelation.GetLevelAfloat(viewVisitorEdit.IDLevelAFloat).ToList();
                foreach (DataGridViewRow item in amin8DataGridView1.Rows)
                {
                    // SingleOrDefault throws if des holds two rows with the same IDLevel.
                    item.Cells[amin8DataGridView1.ColumnCount - 1].Value = des.Where(x => x.IDLevel == ((View_LevelAfloat)item.DataBoundItem).IDLevel).SingleOrDefault() != null ? true : false;
                }
                // With relations found, focus moves to the first visible row; GetFirstRow returns
                // -1 when no row is visible, and the indexer then throws.
                if (des != null && des.Count() > 0)
                    amin8DataGridView1.SetRowFocus((View_LevelAfloat)amin8DataGridView1.Rows[amin8DataGridView1.Rows.GetFirstRow(DataGridViewElementStates.Visible)].DataBoundItem, "IDLevel");
            }
        }

        /// <summary>
        /// Mirrors SetVisitorEdit for the add box: success clears the edit box, its label and
        /// viewVisitorEdit, then ticks grid rows from the relations of viewVisitorAdd.
        /// </summary>
        private void SetVisitorAdd(ChekMode mode)
        {
            if (!SetVisitor(mode, txtVisitorAdd, LabNameVisitorAdd, ref viewVisitorAdd))
            {
                ViewLevelAfloat cviewVisitorPattern = null;
                if (SetVisitor(mode, txtVisitorAdd, LabNameVisitorAdd, ref cviewVisitorPattern))
                    objShowMessage.Show(clsMessages.Amin8Error.ExistRecord.GetEnumDisplayName(), clsMessages.Amin8Error.ExistRecord.GetEnumDiscription(), MessagesStatus.Warning);
                viewVisitorAdd = null;
                setTxtValue(txtVisitorAdd, LabNameVisitorAdd, viewVisitorAdd);
            }
            else
            {
                txtVisitorEdit.Text = "";
                LabNameVisitorEdit.Text = "";
                viewVisitorEdit = null;
                if (viewVisitorAdd == null)
                    return;
                des = objDBLevelAfloatRelation.GetLevelAfloat(viewVisitorAdd.IDLevelAFloat).ToList();
                foreach (DataGridViewRow item in amin8DataGridView1.Rows)
                {
                    // SingleOrDefault throws if des holds two rows with the same IDLevel.
                    item.Cells[amin8DataGridView1.ColumnCount - 1].Value = des.Where(x => x.IDLevel == ((View_LevelAfloat)item.DataBoundItem).IDLevel).SingleOrDefault() != null ? true : false;
                }
                if (des != null && des.Count() > 0)
                    amin8DataGridView1.SetRowFocus((View_LevelAfloat)amin8DataGridView1.Rows[amin8DataGridView1.Rows.GetFirstRow(DataGridViewElementStates.Visible)].DataBoundItem, "IDLevel");
            }
        }

        /// <summary>
        /// Hands mode, box and label to the shared validator with a test matching LevelCode text or
        /// NameLevel that contains the typed text, and receives the chosen record through
        /// viewVisitor. Typing "12" matches LevelCode 123 or 512 and any name containing "12";
        /// empty text passes the test for every record. Returns true only when the validator
        /// returns a non-empty list.
        /// </summary>
        private bool SetVisitor(Utilities.ChekMode mode, Amin8TextBox txtVisitor, UserControls.UCLabel LabNameVisitor, ref ViewLevelAfloat viewVisitor)
        {
            List<ViewLevelAfloat> listLevelAfloat = clsValidationControles.ValidationControles<ViewLevelAfloat>.GetValues(clsMessages.Vlt.Valitation
                , mode, txtVisitor, LabNameVisitor, p => p.LevelCode.ToString().Contains(txtVisitor.Text) || p.NameLevel.Contains(txtVisitor.Text), out viewVisitor);
            return listLevelAfloat != null && listLevelAfloat.Count > 0 ? true : false;
        }

        /// <summary>
        /// A null record blanks both controls; otherwise the box shows LevelCode as text and the
        /// label shows NameLevel.
        /// </summary>
        private void setTxtValue(Amin8TextBox txtVisitor, UserControls.UCLabel LabNameVisitor, ViewLevelAfloat viewVisitor)
        {
            if (viewVisitor == null)
            {
                txtVisitor.Text = "";
                LabNameVisitor.Text = "";
            }
            else
            {
                txtVisitor.Text = viewVisitor.LevelCode.ToString();
                LabNameVisitor.Text = viewVisitor.NameLevel.ToString();
            }
        }

        #endregion

    }
}
