/*
 * Shows two read-only grids of ssharh records, Sharh_Group 2 in dataGridViewBank on top and
 * Sharh_Group 3 in dataGridViewShobe below, and hands back the title of the chosen row in
 * BankAndShobe when the form closes. The Shown handler builds the columns, loads both lists
 * through fetch and then attaches the keyboard map, so no key works before the data is bound. The
 * flag dataGridViewBankIsFocused is the state every action shares: it picks the grid that DoExit,
 * DoAdd, DoSort, DoSearch, DoEdit and DoDelete act on, and only DoSwitch changes it. Add, edit and
 * delete each write through the data layer and end with fetch, which reloads both lists.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using UserControls;
using System.Linq;
using Utilities;
using DataBaseControlers;
using System.Collections.Generic;




namespace Elsanex
{
    public class BrowseListBankAndShobe : Amin8Form
    {
        /// <summary>
        /// Query object fetch uses to load both lists.
        /// </summary>
        clsDBSSharh objDBSSharh = new clsDBSSharh();
        clsUTSSharh objUTSSharh;
        /// <summary>
        /// Lists bound to the two grids; null until fetch runs, then replaced by each fetch and by
        /// DoSort.
        /// </summary>
        List<ssharh> dvBank = null; 
        List<ssharh> dvShobe = null;
        
        /// <summary>
        /// Result read by the caller: the Sharh of the chosen row, or "" when the active grid has
        /// no rows.
        /// </summary>
        public String BankAndShobe="";
        /// <summary>
        /// True while the upper grid is the active list; it starts true and only DoSwitch flips it,
        /// so clicking a grid does not change it.
        /// </summary>
        bool dataGridViewBankIsFocused = true;
        DialogResult DResult;

        bool IsShow;

        private IContainer components = null;
        public UCLabel lblSearch;
        private Amin8DataGridView dataGridViewShobe;
        private Amin8DataGridView dataGridViewBank;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private NewUCGroupPanel newAmin8GroupPanel2;
        private SplitContainer splitContainer1;

        /// <summary>
        /// Stores the user and setting in members this class does not declare; no data is loaded
        /// until the form is shown.
        /// </summary>
        public BrowseListBankAndShobe(bool IsShow,EnSetrr pESetrr, user pCurrentUsers)
        {
            InitializeComponent();
            currUser = pCurrentUsers;
            ESetrr = pESetrr;
            this.IsShow = IsShow; 
        }
        private void BrowseListBankAndShobe_Load(object sender, EventArgs e)
        {
         
        }
        /// <summary>
        /// The columns are added before the lists are fetched, so the lists bind to them, and keys
        /// are attached only after both grids are filled.
        /// </summary>
        private void BrowseListBankAndShobe_Shown(object sender, EventArgs e)
        {
            SetGridBank();
            SetGridShobe();

            fetch();
           
            DefineKey();
            // Focus goes to the label, not to a grid, so the upper grid stays the active list
            // until DoSwitch runs.
            lblSearch.Focus();
        }      
           

        private void BrowseListBankAndShobe_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        #region ClickAndEvents
        /// <summary>
        /// Runs the action named by the clicked button; a name not listed here does nothing, and
        /// bubViewReceipt returns the current row as Enter does.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            String Name = ((BubbleButton)sender).Name.ToString();

            switch (Name)
            {
                case "bubNew":
                    DoAdd();
                    break;
                case "bubEdit":
                    DoEdit();
                    break;
                case "bubDelete":
                    DoDelete();
                    break;
                case "bubSort":
                    DoSort();
                    break;
                case "bubSearch":
                    DoSearch();
                    break;
                case "bubHome":
                    DoHome();
                    break;
                case "bubEnd":
                    DoEnd();
                    break;
                case "bubViewReceipt":
                    DoExit(DialogResult.OK);
                    break;
            }
        }
        #endregion
        #region GeneralFunction
        /// <summary>
        /// Both queries filter on Sharh_Group equal to a fixed value and are turned into lists, so
        /// DoSort can reorder them in memory; rebinding resets each grid's current row and drops
        /// any earlier sort.
        /// </summary>
        private void fetch()
        {            
            dvBank = objDBSSharh.fetchlist(new clsDBParameter() { FieldsName = ssharh_Fields.Sharh_Group, FieldsValue = "2", SympolInEquality = "=" }, "موجودی بانکی [بانک]", 0).ToList();            
            dataGridViewBank.DataSource = dvBank;

            dvShobe = objDBSSharh.fetchlist(new clsDBParameter() { FieldsName = ssharh_Fields.Sharh_Group, FieldsValue = "3", SympolInEquality = "=" }, "موجودی بانکی [شعبه]", 0).ToList();            
            dataGridViewShobe.DataSource = dvShobe;
        }
        
        private void SetGridBank()
        {
            #region BodyDataGridview

            // The Sharh column takes what is left after 85 pixels and the 100-pixel Code column; a
            // grid 500 wide gives dgvwidth 415 and Sharh 315.
            int dgvwidth = dataGridViewBank.Width - 85;

            // Columns are bound by DataPropertyName to the ssharh properties, and Sharh sits at
            // index 1, which DoExit reads and DoSwitch selects by index.
            dataGridViewBank.Columns.Add("Code", "کد");
            dataGridViewBank.Columns.Add("Sharh", "عنوان");
            dataGridViewBank.Columns["Code"].DataPropertyName = "Code";
            dataGridViewBank.Columns["Sharh"].DataPropertyName = "Sharh";
            
            dataGridViewBank.Columns["Sharh"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewBank.Columns["Code"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dataGridViewBank.Columns["Sharh"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewBank.Columns["Code"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dataGridViewBank.Columns["Sharh"].Width = dgvwidth - 100;
            dataGridViewBank.Columns["Code"].Width = 100;

            // dvBank is still null when this runs from the Shown handler, so this binds nothing;
            // fetch sets the real list.
            dataGridViewBank.DataSource = dvBank;
            dataGridViewBank.Visible = true;
            
            #endregion
        }
        /// <summary>
        /// Same layout as SetGridBank, for the lower grid.
        /// </summary>
        private void SetGridShobe()
        {
            #region BodyDataGridview

            int dgvwidth = dataGridViewShobe.Width - 85;

            dataGridViewShobe.Columns.Add("Code", "کد");
            dataGridViewShobe.Columns.Add("Sharh", "عنوان");
            dataGridViewShobe.Columns["Code"].DataPropertyName = "Code";
            dataGridViewShobe.Columns["Sharh"].DataPropertyName = "Sharh";
       
          
            dataGridViewShobe.Columns["Sharh"].Width = dgvwidth - 100;
            dataGridViewShobe.Columns["Code"].Width = 100;

            dataGridViewShobe.Columns["Sharh"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewShobe.Columns["Code"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dataGridViewShobe.Columns["Sharh"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewShobe.Columns["Code"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // Binds nothing on first use, as in SetGridBank, since fetch has not run yet.
            dataGridViewShobe.DataSource = dvShobe;
            dataGridViewShobe.Visible = true;

            #endregion
        }
        #endregion
        
        #region KeyAndMouse

        /// <summary>
        /// Enter and Escape both return the current row; the cancel key toggles the active grid,
        /// and Ctrl+Up and Ctrl+Down toggle it only while the matching grid holds focus.
        /// </summary>
        void DefineKey()
        {

            KeyDefiner objKey = new KeyDefiner();
            objKey.parent = this;
            objKey.Homefunction = DoHome;
            objKey.EndKeyfunction = DoEnd;
            objKey.Escapefunction = DoEscape;
            objKey.CancelExecutefunction = DoSwitch;
            objKey.InsertKey = DoAdd;
            objKey.F2 = DoEdit;
            objKey.DeleteKey = DoDelete;
            objKey.AltS = DoSort;
            objKey.CtrlF = DoSearch;
            objKey.CtrlUpKey = DoSwitchUp;
            objKey.CtrlDownKey = DoSwitchDown;
            objKey.Executefunction = DoEnter;
            objKey.Attach();
        }
        private void DoHome()
        {
        }
        private void DoEnd()
        {
        }
        /// <summary>
        /// Escape returns the current row like Enter; it does not cancel.
        /// </summary>
        private void DoEscape()
        {
            DoExit(DialogResult.OK);
        }
        /// <summary>
        /// With OK, copies cell 1 (Sharh) of the active grid's current row into BankAndShobe, or ""
        /// when that grid has no rows, then closes; any other result sets DialogResult to Cancel
        /// and closes.
        /// </summary>
        private void DoExit(DialogResult DResult)
        {
            if (DResult == DialogResult.OK)
            {
               

                int row;
                if (dataGridViewBankIsFocused)
                {
                    if (dataGridViewBank.RowCount == 0)
                    {
                        BankAndShobe = "";
                    }
                    else
                    {
                        row = dataGridViewBank.CurrentRow.Index; 
                        if (row >= 0)
                        {
                            DataGridViewRow dr = dataGridViewBank.CurrentRow;
                            // A row whose Sharh is null leaves BankAndShobe null, not "".
                            BankAndShobe = (string)dr.Cells[1].Value;
                            
                        }
                        else
                        { BankAndShobe = ""; }
                    }
                }
                else
                {
                    if (dataGridViewShobe.RowCount == 0)
                    { BankAndShobe = ""; }
                    else
                    {
                        row = dataGridViewShobe.CurrentRow.Index;
                        if (row >= 0)
                        {
                            DataGridViewRow dr = dataGridViewShobe.CurrentRow;
                            BankAndShobe = (string)dr.Cells[1].Value;                        
                        }
                        else
                        { BankAndShobe = ""; }
                    }
                } 
               this.Close();
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }


        /// <summary>The list DoExit reads: the banks or the branches.</summary>
        Amin8DataGridView ActiveGrid { get { return dataGridViewBankIsFocused ? dataGridViewBank : dataGridViewShobe; } }

        /// <summary>The bank or branch of the active list's current row; null when the list has none.</summary>
        ssharh ActiveItem { get { return ActiveGrid.CurrentRow == null ? null : ActiveGrid.CurrentRow.DataBoundItem as ssharh; } }

        /// <summary>
        /// A new bank or branch (Sharh_Group 2 or 3, as the active list) by the title asked for;
        /// the lists are then loaded again.
        /// </summary>
        private void DoAdd()
        {
            // InputBox returns "" when cancelled, so a cancel and a blank title both end here
            // without saving.
            string title = Microsoft.VisualBasic.Interaction.InputBox("عنوان", Text, "").Trim();
            if (title == "")
                return;
            // The group follows the active grid: 2 for the upper list, 3 for the lower.
            this.EditOrCreate(new ssharh { Sharh = title, Sharh_Group = dataGridViewBankIsFocused ? 2 : 3 }, PosWorkMode.Create);
            // Reloads so the new record shows; this also drops any sort done by DoSort.
            fetch();
        }
        #region edit/delete

        /// <summary>
        /// Asks for a new title, prefilled with the current one, and saves it on the record with
        /// the same Code.
        /// </summary>
        private void DoEdit()
        {
            ssharh item = ActiveItem;
            if (item == null)
                return;
            string title = Microsoft.VisualBasic.Interaction.InputBox("عنوان", Text, item.Sharh).Trim();
            if (title == "")
                return;
            // Single throws unless exactly one record in the context has this Code.
            LinqDataBaseDataContext.CurrentContext.ssharhs.Single(s => s.Code == item.Code).Sharh = title;
            LinqDataBaseDataContext.CurrentContext.SubmitChanges();
            fetch();
        }
        private void DoDelete()
        {
            ssharh item = ActiveItem;
            // Nothing is deleted unless the warning dialog returns Yes.
            if (item == null || new frmWarning(item.Sharh).ShowDialog() != DialogResult.Yes)
                return;
            // Deletes through a new clsDBSSharh found by the row's Code, then reloads both lists.
            new clsDBSSharh().Gettssharh(item.Code).Delete();
            fetch();
        }
        #endregion
        /// <summary>Orders the active list by title.</summary>
        private void DoSort()
        {
            // The sorted list replaces the stored list, so DoExit and DoSearch see the new order
            // until the next fetch.
            if (dataGridViewBankIsFocused)
                dataGridViewBank.DataSource = dvBank = dvBank.OrderBy(s => s.Sharh).ToList();
            else
                dataGridViewShobe.DataSource = dvShobe = dvShobe.OrderBy(s => s.Sharh).ToList();
        }

        /// <summary>Goes to the first row of the active list whose title holds the text asked for (shown in lblSearch).</summary>
        private void DoSearch()
        {
            // Cancelling the box gives "", and every title contains "", so the first row becomes
            // current.
            lblSearch.Text = Microsoft.VisualBasic.Interaction.InputBox("جستجو", Text, lblSearch.Text);
            // Convert.ToString turns a null title into "", so Contains cannot throw; the match is
            // ordinal and case-sensitive.
            DataGridViewRow row = ActiveGrid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToString(r.Cells["Sharh"].Value).Contains(lblSearch.Text));
            if (row != null)
                ActiveGrid.CurrentCell = row.Cells["Sharh"];
        }
        /// <summary>
        /// Ctrl+Up switches only while dataGridViewBank itself has focus.
        /// </summary>
        private void DoSwitchUp()
        {
            if (dataGridViewBank.Focused == true)
                DoSwitch();
        }
        /// <summary>
        /// Ctrl+Down switches only while dataGridViewShobe itself has focus.
        /// </summary>
        private void DoSwitchDown()
        {
            if (dataGridViewShobe.Focused == true)
                DoSwitch();
        }

         

        /// <summary>
        /// Flips the active list, moves the selection of its current row to the Sharh cell, then
        /// gives focus to the grid's parent panel.
        /// </summary>
        private void DoSwitch()
        {
            dataGridViewBankIsFocused = !dataGridViewBankIsFocused;
            if (dataGridViewBankIsFocused)
            {
                dataGridViewBank.Focus();
                if (dataGridViewBank.CurrentRow != null)
                {
                    dataGridViewBank.CurrentRow.Cells[0].Selected = false;
                    dataGridViewBank.CurrentRow.Cells[1].Selected = true;
                }
                dataGridViewBank.Parent.Focus(); 
            }
            else
            {
                dataGridViewShobe.Focus();
                if (dataGridViewShobe.CurrentRow != null)
                {
                    dataGridViewShobe.CurrentRow.Cells[0].Selected = false;
                    dataGridViewShobe.CurrentRow.Cells[1].Selected = true;
                }
                dataGridViewShobe.Parent.Focus(); 
            }
        }
        /// <summary>
        /// Enter returns the current row, the same as the select button.
        /// </summary>
        private void DoEnter()
        {
            
                DoExit(DialogResult.OK);            
        }
        #endregion        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Both grids share one setup: read-only, one full row selected at a time, and no generated
        /// columns, so only the columns SetGridBank and SetGridShobe add appear. The split
        /// container is added before the label and the bubble bar, so it fills the space those
        /// docked controls leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSearch = new UCLabel();
            this.dataGridViewBank = new Amin8DataGridView();
            this.dataGridViewShobe = new Amin8DataGridView();
            this.newAmin8GroupPanel1 = new NewUCGroupPanel();
            this.newAmin8GroupPanel2 = new NewUCGroupPanel();
            this.splitContainer1 = new SplitContainer();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new BubbleBarTab(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();

            this.lblSearch.Dock = DockStyle.Top;
            this.lblSearch.Name = "lblSearch";

            foreach (Amin8DataGridView grid in new[] { this.dataGridViewBank, this.dataGridViewShobe })
            {
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AutoGenerateColumns = false;
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.MultiSelect = false;
                grid.RowHeadersVisible = false;
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                grid.RightToLeft = RightToLeft.Yes;
            }
            this.dataGridViewBank.Name = "dataGridViewBank";
            this.dataGridViewShobe.Name = "dataGridViewShobe";

            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Text = "بانک";
            this.newAmin8GroupPanel1.Controls.Add(this.dataGridViewBank);
            this.newAmin8GroupPanel2.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel2.Text = "شعبه";
            this.newAmin8GroupPanel2.Controls.Add(this.dataGridViewShobe);

            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.newAmin8GroupPanel1);
            this.splitContainer1.Panel2.Controls.Add(this.newAmin8GroupPanel2);

            this.bubbleBarTab1.Buttons.Add(new BubbleButton { Name = "bubViewReceipt", Text = "انتخاب" });
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.ButtonClick += new ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.ClientSize = new System.Drawing.Size(420, 480);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseListBankAndShobe";
            this.Text = "لیست بانک و شعبه";
            this.Load += new EventHandler(this.BrowseListBankAndShobe_Load);
            this.Shown += new EventHandler(this.BrowseListBankAndShobe_Shown);
            this.FormClosing += new FormClosingEventHandler(this.BrowseListBankAndShobe_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
