/*
 * Lists Relation_Hoghough_Riz records in a grid and lets the user add, edit and delete them. On
 * Shown, fetch binds the grid straight to the list from clsDB_Relation_Hoghough_Riz.Get_List, and
 * the level list gains an edit entry whose caption becomes a grid column. SetGrid then marks the
 * columns not meant for display, and FormReady is set last. Adds and edits go through FillInDialog
 * and a short-lived LinqDataBaseDataContext, while a delete runs a single SQL command. Each change
 * is followed by fetch and SetGrid, so the grid reloads from the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using DataBaseControlers;
using DevComponents.DotNetBar;
using Utilities;
using UserControls;
namespace Elsanex
{
    public class Browse_RelationBimehHoghoughRiz : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel myPanel2;
        private Amin8DataGridView dgv;
        private UserControls.UCLabel labMonth;
        private System.Windows.Forms.Panel panel1;
        public UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The bubble buttons are made in a loop from "name|tooltip" pairs,
        /// with the part before the bar becoming Name and the part after becoming Tooltip. Those
        /// names must therefore match the cases in amin8BubbleBar1_ButtonClick and the F4 entry in
        /// DefineKey. The grid gets no DataSource here; fetch supplies it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.myPanel2 = new UserControls.NewUCGroupPanel();
            this.dgv = new Elsanex.Amin8DataGridView();
            this.labMonth = new UserControls.UCLabel();
            this.lblSearch = new UserControls.UCLabel();
            this.panel1.SuspendLayout();
            this.myPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.myPanel2);
            this.panel1.Controls.Add(this.amin8BubbleBar1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(928, 514);
            this.panel1.TabIndex = 1;
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            this.amin8BubbleBar1.ContainerControlProcessDialogKey = true;
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.MinimumSize = new System.Drawing.Size(0, 70);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(928, 72);
            this.amin8BubbleBar1.TabIndex = 14;
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            foreach (var button in new[] { "btnSabtRelation|ثبت ارتباط", "btnDelete|حذف", "btnHome|قبلی", "btnEnd|بعدی", "btnExit|خروج" })
                this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = button.Split('|')[0], Tooltip = button.Split('|')[1] });
            // 
            // myPanel2
            // 
            this.myPanel2.ContainerControl = this;
            this.myPanel2.Controls.Add(this.dgv);
            this.myPanel2.Controls.Add(this.labMonth);
            this.myPanel2.Controls.Add(this.lblSearch);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel2.Location = new System.Drawing.Point(0, 0);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(928, 442);
            this.myPanel2.TabIndex = 47;
            // 
            // dgv
            // 
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(6, 5);
            this.dgv.Name = "dgv";
            this.dgv.RightToLeftLayout = true;
            this.dgv.Size = new System.Drawing.Size(916, 410);
            this.dgv.TabIndex = 17;
            this.dgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            // 
            // labMonth
            // 
            this.labMonth.ForeColor = System.Drawing.Color.Blue;
            this.labMonth.Location = new System.Drawing.Point(240, 420);
            this.labMonth.Name = "labMonth";
            this.labMonth.Size = new System.Drawing.Size(429, 17);
            this.labMonth.TabIndex = 22;
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.BackColor = System.Drawing.Color.Transparent;
            this.lblSearch.ForeColor = System.Drawing.Color.Black;
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(13, 17);
            this.lblSearch.TabIndex = 18;
            this.lblSearch.Text = "...";
            // 
            // Browse_RelationBimehHoghoughRiz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(928, 514);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "Browse_RelationBimehHoghoughRiz";
            this.RightToLeftLayout = true;
            this.Load += new System.EventHandler(this.Browse_RelationBimehHoghoughRiz_Load);
            this.Shown += new System.EventHandler(this.Browse_RelationBimehHoghoughRiz_Shown);
            this.panel1.ResumeLayout(false);
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }

        public Browse_RelationBimehHoghoughRiz(DataBaseControlers.user pCurrentUser, Utilities.EnSetrr pESetrr) :
            base(pCurrentUser,pESetrr)
        {
            // InitializeComponent has to run first because it creates myPanel2.
            InitializeComponent();
            this.myPanel2.MyPanel.MyShowBackroundImage = false;
        }

        private void Browse_RelationBimehHoghoughRiz_Load(object sender, EventArgs e)
        {
            SetLang();
            this.DefineKey();
            ArrangePanels();
        }
        
        private void DefineKey()
        {
            // F4 presses btnSabtRelation, which leads to DoEnter; F12 closes the form.
            this.KeysCollection.Add(Keys.F4, new aBubButtonCaller(amin8BubbleBar1, "btnSabtRelation"));
            this.KeysCollection.Add(Keys.F12, new aTextBoxCaller(DoExit));
        }
        private void fetch()
        {
            Visualgo PsbQ = new Visualgo();
            List<clsDB_Relation_Hoghough_Riz.Relation_Hoghough_Riz_PropertiesSet> dtBrowse;
            // General tables admins get the list by user alone; every other role also passes a
            // fresh Visualgo and Eqr.
            if (this.Eqr == Utilities.EnSetrr.GeneralTablesAdmin)
                dtBrowse = clsDB_Relation_Hoghough_Riz.Get_List(this.lstCurrentUser);
            else
                dtBrowse = clsDB_Relation_Hoghough_Riz.Get_List(this.lstCurrentUser, PsbQ, this.Eqr);
            
            // The grid is bound straight to the list with no binding source, so a row's
            // DataBoundItem is the record itself, which is how dgv_CellClick and DoDelete read it.
            this.dgv.DataSource = dtBrowse;
        }
        private void SetGrid()
        {
            // SetGrid runs after every fetch and sets the same flags each time. Columns not listed
            // here keep whatever ColumnVisibleInDGV already holds.
            clsDB_Relation_Hoghough_Riz.T_Relation_Hoghough_Riz.ColumnNamesMatching["CODE_KARD"].ColumnVisibleInDGV = false;
            clsDB_Relation_Hoghough_Riz.T_Relation_Hoghough_Riz.ColumnNamesMatching["NAME_KARD"].ColumnVisibleInDGV = false;
            clsDB_Relation_Hoghough_Riz.T_Relation_Hoghough_Riz.ColumnNamesMatching["CODE_SHOMARE_HESABE_TABAGHEH"].ColumnVisibleInDGV = false; 
            clsDB_Relation_Hoghough_Riz.T_Relation_Hoghough_Riz.ColumnNamesMatching["CODE_MANBAE_HOGHOUGH"].ColumnVisibleInDGV = false; 
            clsDB_Relation_Hoghough_Riz.T_Relation_Hoghough_Riz.ColumnNamesMatching["CODE_NAVE_MALIAT"].ColumnVisibleInDGV = false; 
            
            clsDB_Relation_Hoghough_Riz.T_Relation_Hoghough_Riz.ColumnNamesMatching["NUMBER_KARD"].ColumnVisibleInDGV = false;
            clsDB_Relation_Hoghough_Riz.T_Relation_Hoghough_Riz.ColumnNamesMatching["ID_RELATION_BIMEH_HOGHOUGH_RIZ"].ColumnVisibleInDGV = false;
            clsDB_Relation_Hoghough_Riz.T_Relation_Hoghough_Riz.ColumnNamesMatching["CODE_NOE_RABETEH_BIMEH_HOGHOUGH_RIZ"].ColumnVisibleInDGV = false;
            clsDB_Relation_Hoghough_Riz.T_Relation_Hoghough_Riz.ColumnNamesMatching["NAME_SHAKHSE_BIMEH_HOGHOUGH_RIZ"].ColumnVisibleInDGV = false;
            clsDB_Relation_Hoghough_Riz.T_Relation_Hoghough_Riz.ColumnNamesMatching["CODE_KOL_TABAGHEH"].ColumnVisibleInDGV = false;
            clsDB_Relation_Hoghough_Riz.T_Relation_Hoghough_Riz.ColumnNamesMatching["PID_KARD"].ColumnVisibleInDGV = false;
            clsDB_Relation_Hoghough_Riz.T_Relation_Hoghough_Riz.ColumnNamesMatching["COD_DONISH_BIMEH_HOGHOUGH_RIZ"].ColumnVisibleInDGV = false;
            clsDB_Relation_Hoghough_Riz.T_Relation_Hoghough_Riz.ColumnNamesMatching["NOE_OSTAN_KHEDMAT"].ColumnVisibleInDGV = false;
            clsDB_Relation_Hoghough_Riz.T_Relation_Hoghough_Riz.ColumnNamesMatching["NUMERIC_CODE_SAZMAN"].ColumnVisibleInDGV = false;
            clsDB_Relation_Hoghough_Riz.T_Relation_Hoghough_Riz.ColumnNamesMatching["TITLE_ESTAN_MARKAZ"].ColumnVisibleInDGV = false;
        }
        private void Browse_RelationBimehHoghoughRiz_Shown(object sender, EventArgs e)
        {
            fetch();

            //##adding editcolumn
            #region
            List<Af> lstBuff = new List<Af>();
            // Copies the shared Af references, so the default images set below change those
            // objects as well.
            lstBuff.AddRange(Utilities.LevelsTransduce.lstReturn);
            
            Af LastAF = new Af();

            Af AF = new Af();
            // This entry's caption is resolved in "en", the same string dgv_CellClick compares
            // column names against. Both calls must therefore keep the same command and language.
            AF.AC = ShardTools.TransducePartsEnglish(this.lstCurrentUser, AccessLevels.AccessCommands.BrowseRelationBimehHoghoughRiz_Edit);
            AF.CDO = AccessLevels.ColumnDataOrigins.NONE;
            AF.DT = "-1";
            AF.DTO = AccessLevels.DataTransferOrientation.NONE;
            AF.EF = AccessLevels.EntryFields.NONE;
            AF.GField = null;
            AF.Flt = "AcL=1";
            AF.GInpVal = null;
            AF.HPos = 0;
            AF.Lvl = 0;
            AF.GString = ShardTools.TransduceResource(this.lstCurrentUser, AccessLevels.AccessCommands.BrowseRelationBimehHoghoughRiz_Edit, "en");
            AF.Name = AF.GString;
            AF.Rq = false;
            AF.RqU = false;
            AF.TF = "AcL";

            LastAF = AF;

            foreach (Af a in lstBuff)
            {
                // Only entries with no image yet get the default 24x24 one, each as its own
                // Bitmap.
                if (a.PreRenderImage == null)
                {
                    a.PreRenderImage = new System.Drawing.Bitmap(Elsanex.Properties.Resources.NORMAL_24X24);
                }

                if (a.CellEditImage == null)
                {
                    a.CellEditImage = new System.Drawing.Bitmap(Elsanex.Properties.Resources.NORMAL_24X24);
                }                
            }

            // Admins get the edit entry directly; other roles go through GetAfPermission with the
            // same command.
            switch (this.Eqr)
            {
                case Utilities.EnSetrr.Admin:
                    lstBuff.Add(LastAF);
                    break;
                default:
                    GetAfPermission(this.lstCurrentUser, LastAF, AccessLevels.AccessCommands.BrowseRelationBimehHoghoughRiz_Edit, lstBuff);
                    break;
            }
            this.LevelsBasket = lstBuff;
            // Columns are built from the level list alone, then DynamicTypeNotTransduce is applied
            // to the same grid.
            ShardTools.TransduceColumns(this.dgv, LevelsBasket);

            ShardTools.DynamicTypeNotTransduce(this.dgv);

            #endregion

            SetGrid();
            // Set only after the grid has its data, its columns and its hidden fields.
            FormReady = true;
        }

        #region
        /// <summary>Registers a relation (F4): its fields are filled in a dialog, and OK keeps it.</summary>
        private void DoEnter()
        {
            // A blank record is filled in the dialog; if FillInDialog returns false, nothing is
            // written.
            var relation = new clsDB_Relation_Hoghough_Riz.Relation_Hoghough_Riz_PropertiesSet();
            if (!FillInDialog(relation, "ثبت ارتباط"))
                return;
            using (var db = new LinqDataBaseDataContext())
            {
                // SubmitChanges inserts the record, and the context is disposed when the block
                // ends.
                db.GetTable<clsDB_Relation_Hoghough_Riz.Relation_Hoghough_Riz_PropertiesSet>().InsertOnSubmit(relation);
                db.SubmitChanges();
            }
            fetch();
            SetGrid();
        }

        /// <summary>The Edit column: the row's relation is shown in the entry's dialog and, kept, saved over the same row.</summary>
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row (RowIndex -1) or on any column other than the edit column
            // give null and are ignored.
            var row = e.RowIndex < 0 || dgv.Columns[e.ColumnIndex].Name != ShardTools.TransduceResource(this.lstCurrentUser, AccessLevels.AccessCommands.BrowseRelationBimehHoghoughRiz_Edit, "en") ? null
                : dgv.Rows[e.RowIndex].DataBoundItem as clsDB_Relation_Hoghough_Riz.Relation_Hoghough_Riz_PropertiesSet;
            if (row == null)
                return;
            using (var db = new LinqDataBaseDataContext())
            {
                // The record is read again through this context so that the dialog's changes are
                // tracked and written by SubmitChanges. Single throws if no row, or more than one
                // row, has that ID.
                var relation = db.GetTable<clsDB_Relation_Hoghough_Riz.Relation_Hoghough_Riz_PropertiesSet>().Single(r => r.ID_RELATION_BIMEH_HOGHOUGH_RIZ == row.ID_RELATION_BIMEH_HOGHOUGH_RIZ);
                // A cancelled dialog returns before SubmitChanges, so nothing is saved and the
                // grid is not reloaded.
                if (!FillInDialog(relation, "ثبت ارتباط"))
                    return;
                db.SubmitChanges();
            }
            fetch();
            SetGrid();
        }
          
        /// <summary>Deletes the current relation, once asked.</summary>
        private void DoDelete()
        {
            // Nothing happens if there is no current row or the row is not bound to a record;
            // otherwise the user is asked first.
            var relation = dgv.CurrentRow == null ? null : dgv.CurrentRow.DataBoundItem as clsDB_Relation_Hoghough_Riz.Relation_Hoghough_Riz_PropertiesSet;
            if (relation == null || !MsgBox.MsgQuestion("ارتباط جاری حذف شود؟"))
                return;
            // ExecuteCommand sends the {0} placeholder as a parameter holding the record's ID
            // rather than pasting the value into the SQL text.
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("DELETE FROM [dbo].[Relation_Hoghough_Riz] WHERE [ID_RELATION_BIMEH_HOGHOUGH_RIZ] = {0}", relation.ID_RELATION_BIMEH_HOGHOUGH_RIZ);
            fetch();
            SetGrid();
        }
        #endregion
        //##
        private void DoExit()
        {
            this.Close();
        }
        #region
        private void DoHome()
        {
            // Moves one row back; DoEnd moves one row forward.
            this.dgv.MovePrevious();
        }
        //##
        private void DoEnd()
        {
            this.dgv.MoveNext();
        }
        #endregion
        
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Each case matches a button name created in InitializeComponent; any other name does
            // nothing.
            switch (e.Button.Name)
            {
                case "btnSabtRelation": DoEnter(); break;
                case "btnDelete": DoDelete(); break;
                case "btnHome": DoHome(); break;
                case "btnEnd": DoEnd(); break;
                case "btnExit": DoExit(); break;
            }
        }

    }
}
