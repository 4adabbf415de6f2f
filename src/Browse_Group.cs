/*
 * Browses the groups, opens the add and edit forms, and deletes a group. The constructor styles
 * the grid, defines the keys and loads the rows straight away. fetch reads every row of
 * clsViewGroup, keeps those Exp accepts, orders them by code and wraps them in lstbndGroup. DoEdit
 * and DoDelete call SelectCur with bndGroup first and then work on lstbndGroup.Current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
namespace Elsanex
{
    public class Browse_Group : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.UCLabel lblSearch;
        private NewAmin8DataGridView dgv;
        private Amin8BindingList<clsViewGroup> lstbndGroup;
        private BindingSource bndGroup;
        private ClsColumnProperties ColCode;
        private ClsColumnProperties ColName;

        /// <summary>
        /// Starts out accepting every group. fetch applies whatever expression this field holds at
        /// the time.
        /// </summary>
        private Expression<Func<clsViewGroup, bool>> Exp = c => true;

        /// <summary>
        /// The grid is filled here, before the form is shown.
        /// </summary>
        public Browse_Group(user PCurrentUsers, EnSetrr pESetrr) : base(PCurrentUsers, pESetrr)
        {
            InitializeComponent();
            SetGrid();
            DefineKey();
            fetch();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.lblSearch = new UserControls.UCLabel();
            this.dgv = new NewAmin8DataGridView();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bndGroup = new BindingSource(this.components);
            this.newAmin8GroupPanel1.SuspendLayout();
            this.SuspendLayout();

            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Visible = false;

            this.dgv.Name = "dgv";
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.DataSource = this.bndGroup;

            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.lblSearch);
            this.newAmin8GroupPanel1.Controls.Add(this.dgv);

            this.bubbleBarTab1.Name = "bubbleBarTab1";

            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);

            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_Group";
            this.FormClosing += this.Browse_Group_FormClosing;
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void SetGrid()
        {
            ColCode = new ClsColumnProperties("codeGroup", "کد گروه", 80);
            ColName = new ClsColumnProperties("NameGroup", "نام گروه", 250);
            dgv.CadColumn = ColCode;
            // Codes use '#####', so a code of 0 shows as an empty cell.
            ColCode.CadStyle.Format = "#####";
            ColName.CadStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv.CadColumn = ColName;
        }

        void fetch()
        {
            dgv.SuspendLayout();
            // Filtering and ordering run in memory after AsEnumerable, over every row of the view.
            var v = from c in LinqDataBaseDataContext.CurrentContext.clsViewGroup.AsEnumerable()
                    where Exp.Compile()(c)
                    orderby c.codeGroup
                    select c;
            lstbndGroup = new Amin8BindingList<clsViewGroup>(v);
            ParentBindingSource_SetBindingSource(lstbndGroup, dgv);
            dgv.ResumeLayout();
            // lblSearch appears only when no group passed the filter.
            lblSearch.Visible = lstbndGroup.Count == 0;
        }
        /// <summary>
        /// Only the one header in the switch maps to a filter, on NameGroup; any other name yields
        /// null.
        /// </summary>
        public Expression<Func<clsViewGroup, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            switch (propertyName)
            {
                case "نام گروه":
                    return filter<clsViewGroup>(c => c.NameGroup, filterString, filterOperand);
                default:
                    return null;
            }
        }
        /// <summary>
        /// The grid is passed to the add form. The form is hosted through AddForm, docked to fill
        /// and brought in front of the other controls.
        /// </summary>
        private void DoAdd()
        {
            Add_Group Form = new Add_Group(CUser, ESetrr, dgv);
            AddForm(Form);
            Form.Dock = DockStyle.Fill;
            Form.BringToFront();
            Form.Show();
        }

        private void DoEdit()
        {
            lstbndGroup.SelectCur(bndGroup);
            // Current is tested only after SelectCur. When there is no current item, no edit form
            // opens.
            if (lstbndGroup.Current == null) return;
            Edit_Group Form = new Edit_Group(lstbndGroup.Current, CUser, ESetrr);
            AddForm(Form);
            Form.Dock = DockStyle.Fill;
            Form.Show();
            lstbndGroup.ResetCurrentItem();
        }

        private void DoDelete()
        {
            // An empty list returns before SelectCur is called or the question is asked.
            if (lstbndGroup.Count == 0) return;
            lstbndGroup.SelectCur(bndGroup);
            if (Msg.Question("آیا از حذف نام گروه با مشخصات زیر اطمینان دارید؟" + "\n" +
                    "کد گروه : " + lstbndGroup.Current.codeGroup + "\n" +
                    "نام گروه : " + lstbndGroup.Current.NameGroup) != DialogResult.Yes)
                return;
            // The record is found by the current group's code. Its name is saved for the log
            // before the item is removed.
            clsGroup obj = LinqDataBaseDataContext.CurrentContext.clsGroup.Where(c => c.codeGroup == lstbndGroup.Current.codeGroup).FirstOrDefault();
            string NGroup = obj.NameGroup;
            // The item leaves the binding list before the database delete is submitted.
            lstbndGroup.Remove(lstbndGroup.Current);
            LinqDataBaseDataContext.CurrentContext.clsGroup.DeleteOnSubmit(obj);
            LinqDataBaseDataContext.CurrentContext.SubmitChanges();
            lblSearch.Visible = lstbndGroup.Count == 0;
            // The log entry records the user's code and the name of the deleted group.
            object[] Prams = { Utilities.Logging.LogPath, Utilities.Classes.UserMessages.MessageVoilations.DeleteNameGroup, CUser.CodeUser, NGroup, Utilities.Classes.UserMessages.NameForm.Browse, Utilities.Classes.UserMessages.DoneMessage.No };
            Utilities.Logging.Logger(Prams);
        }

        /// <summary>
        /// F3 adds, F2 edits and F4 deletes. Escape and Back close the form, and Enter moves focus
        /// to the grid.
        /// </summary>
        private void DefineKey()
        {
            DefineKeyDown(Keys.Escape, () => { DoExit(); });
            DefineKeyDown(Keys.Back, () => { DoExit(); });
            DefineKeyDown(Keys.F3, () => { DoAdd(); });
            DefineKeyDown(Keys.F2, () => { DoEdit(); });
            DefineKeyDown(Keys.F4, () => { DoDelete(); });
            DefineKeyDown(Keys.Enter, () => { dgv.Focus(); });
        }

        private void DoExit()
        {
            Exit();
        }

        private void Exit()
        {
            Close();
        }

        private void Browse_Group_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

    }
}
