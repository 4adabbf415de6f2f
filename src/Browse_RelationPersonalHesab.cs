/*
 * Lists the relations between sales price types and ledger accounts and lets the user add or
 * remove one. The grid is first filled on Shown by fetch, which rebuilds the column layout and
 * binds a fresh list read with SelectAll. Each add or delete writes through its own LINQ to SQL
 * data context and then calls fetch again, so the grid is reloaded from the database rather than
 * patched in place. Bottom-bar buttons carry a numeric Tag that amin8BubbleBar1_ButtonClick maps
 * to the actions, and Load registers Ctrl+Enter for adding.
 */
using DataBaseControlers;
using Utilities;
using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>
    /// List pairing each sales price type with a ledger account name and its three account codes;
    /// a pair is added in a dialog (Ctrl+Enter) and deleted from the list.
    /// </summary>
    public class Browse_RelationPersonalHesab : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel myPanel2;
        private Amin8DataGridView dgv;
        private System.Windows.Forms.Panel panel1;
        public UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each bar button is built from a "code|text" pair: the code becomes both the Name suffix
        /// and the Tag, and the text becomes the tooltip. For the 1503 pair the button is named
        /// btn1503 with Tag "1503", which the click handler converts back to 1503 and sends to
        /// DoDelete.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.myPanel2 = new UserControls.NewUCGroupPanel();
            this.dgv = new Amin8DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.myPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel2
            // 
            this.myPanel2.Controls.Add(this.dgv);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel2.Name = "myPanel2";
            // 
            // dgv
            // 
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Name = "dgv";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblSearch);
            this.panel1.Controls.Add(this.amin8BubbleBar1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Height = 60;
            this.panel1.Name = "panel1";
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSearch.Name = "lblSearch";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Parent = this.amin8BubbleBar1;
            foreach (var button in new[] { "1501|ثبت", "1503|حذف", "1505|اول", "1506|آخر", "1504|خروج" })
                this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "btn" + button.Split('|')[0], Tag = button.Split('|')[0], Tooltip = button.Split('|')[1] });
            // 
            // Browse_RelationPersonalHesab
            // 
            this.Controls.Add(this.myPanel2);
            this.Controls.Add(this.panel1);
            this.Name = "Browse_RelationPersonalHesab";
            this.Load += new System.EventHandler(this.Browse_RelationPersonalHesab_Load);
            this.Shown += new System.EventHandler(this.Browse_RelationPersonalHesab_Shown);
            this.myPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region ---------------- Function --------------------

        /// <summary>
        /// Only stores the user and ESetrr on the base form once the controls exist; no data is
        /// read until the form is shown.
        /// </summary>
        public Browse_RelationPersonalHesab(user pCurrentUser, EnSetrr pESetrr)
        {
            this.InitializeComponent();
            this.ESetrr = pESetrr;
            this.CurrentUsers = pCurrentUser;
        }

        private void Browse_RelationPersonalHesab_Load(object sender, System.EventArgs e)
        {
            this.StaticControls.Image = ImageList[(int)EnImageListForm.F_01_ENUM_Username];
            DefineKey();
        }

        private void DefineKey()
        {
            // Ctrl+Enter runs the same DoEnter as the 1501 button.
            this.KeysCollection.Add(Keys.Control | Keys.Enter, new aTextBoxCaller(DoEnter));
        }

        private void fetch()
        {

            // The layout is set before binding, and fetch runs again after every add or delete, so
            // columns and rows are always rebuilt together.
            SetGrid();
            Invalid_Refresh();
            dgv.DataSource = new Amin8BindingList<DataBaseControlers.Class.F_Factor.View.clsViewRelationPersonalHesab>(
              BaseDataFactory.SingleDataBase().
                  SelectAll<DataBaseControlers.Class.F_Factor.View.clsViewRelationPersonalHesab>
                  (DataBaseControlers.Enums.EnDataBaseTypes.SqlServer));
            dgv.DrawData();
        }

        private void SetGrid()
        {
            Utilities.ClsColumnProperties[] Structure = new Utilities.ClsColumnProperties[]
            {
                new Utilities.ClsColumnProperties("Name_Gheymat",700,"نام نوع قیمت"),
                new Utilities.ClsColumnProperties("NameFa",700,"نام حساب"),
                new Utilities.ClsColumnProperties("Code_Hesab1",150,"کدحساب1"),
                new Utilities.ClsColumnProperties("Code_Hesab2",150,"کدحساب2"),
                new Utilities.ClsColumnProperties("Code_Hesab3",150,"کدحساب3"),
            };
            this.dgv.SetStructure(Structure);
            // The last column, Code_Hesab3, takes up the remaining width.
            this.dgv.Columns[dgv.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        #endregion
        #region --------------------------------Events-------------------
        #endregion
        private void Browse_RelationPersonalHesab_Shown(object sender, System.EventArgs e)
        {
            fetch();
        }

        ///////////////////////Ctrl+Enter
        /// <summary>Adds a relation: its price type, account and codes are filled in a dialog, and OK keeps it.</summary>
        private void DoEnter()
        {
            var relation = new DataBaseControlers.Class.F_Factor.View.clsViewRelationPersonalHesab();
            // A cancelled dialog leaves the database untouched and the grid as it is.
            if (!FillInDialog(relation, "ارتباط نوع قیمت با حساب"))
                return;
            // The data context lives only for this insert and is disposed once SubmitChanges has
            // written the row; fetch then reloads the grid so the new relation shows.
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<DataBaseControlers.Class.F_Factor.View.clsViewRelationPersonalHesab>().InsertOnSubmit(relation);
                db.SubmitChanges();
            }
            fetch();
        }

        /// <summary>Deletes the current relation, once asked.</summary>
        private void DoDelete()
        {
            // relation is null when no row is current or the bound item is not a relation, and
            // then nothing is asked or deleted.
            var relation = dgv.CurrentRow == null ? null : dgv.CurrentRow.DataBoundItem as DataBaseControlers.Class.F_Factor.View.clsViewRelationPersonalHesab;
            if (relation == null || !MsgBox.MsgQuestion("ارتباط جاری حذف شود؟"))
                return;
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("DELETE FROM [dbo].[ViewRelationPersonalHesab] WHERE [ID] = {0}", relation.ID);
            fetch();
        }

        private void DoExit()
        {
            this.Close();
        }

        private void DoHome()
        {
            this.dgv.SelectFirstRow();
        }

        private void DoEnd()
        {
            this.dgv.SelectLastRow();
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // The Tag is the string set in InitializeComponent; a code with no case here does
            // nothing.
            switch (Convert.ToInt32(((DevComponents.DotNetBar.BubbleButton)e.Item).Tag))
            {
                case 1501:
                    DoEnter(); break;
                case 1503:
                    DoDelete(); break;
                case 1504:
                    DoExit(); break;
                case 1505:
                    DoHome(); break;
                case 1506:
                    DoEnd(); break;
            }
        }
    }

}
