/*
 * Shows clsViewVisitorStreet rows in a grid, lets the user tick rows, and hands the ticked ones
 * back to the caller through ListViewVisitorStreetSelected. The constructor stores the mode, the
 * user and two ID lists. Load adds the grid columns and Shown then loads and binds the data, so
 * the columns exist before the rows arrive. Bubble-bar clicks drive everything else: Ok closes
 * with OK only when at least one row is ticked, RectangularSelection switches the form and the
 * grid to FastSelect, and a button matching no test returns both to Browse and toggles the current
 * row's tick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using Utilities;
using DataBaseControlers;

namespace Elsanex
{
    public class BrowseLevelAfloatRelation : Amin8Form
    {

        /// <summary>
        /// Owns bubbleBarTab1, which is created with this container, so Dispose releases it along
        /// with the form.
        /// </summary>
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
        /// Builds the controls from the type's resource file and wires the bubble-bar ButtonClick,
        /// Load and Shown handlers; the constructor calls it first so every later step finds the
        /// controls created.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseLevelAfloatRelation));
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.lblSearch = new UserControls.UCLabel();
            this.dataGridView1 = new Elsanex.NewAmin8DataGridView();
            this.SuspendLayout();
            // 
            // newAmin8GroupPanel1
            // 
            resources.ApplyResources(this.newAmin8GroupPanel1, "newAmin8GroupPanel1");
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            // 
            // amin8BubbleBar1
            // 
            resources.ApplyResources(this.amin8BubbleBar1, "amin8BubbleBar1");
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.Text = "amin8BubbleBar1";
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            resources.ApplyResources(this.bubbleBarTab1, "bubbleBarTab1");
            // 
            // lblSearch
            // 
            resources.ApplyResources(this.lblSearch, "lblSearch");
            this.lblSearch.BackColor = System.Drawing.Color.Transparent;
            this.lblSearch.BackgroundColor = System.Drawing.Color.Aquamarine;
            this.lblSearch.BorderRoundRatio = 3;
            this.lblSearch.Name = "lblSearch";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            // 
            // BrowseLevelAfloatRelation
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Name = "BrowseLevelAfloatRelation";
            this.Load += new System.EventHandler(this.BrowseGroup_Load);
            this.Shown += new System.EventHandler(this.BrowseGroup_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private UserControls.UCLabel lblSearch;
        private NewAmin8DataGridView dataGridView1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

        /// <summary>
        /// Stays null until the Ok branch fills it with the ticked rows, so a caller should read it
        /// only after the dialog returns OK.
        /// </summary>
        public List<clsViewVisitorStreet> ListViewVisitorStreetSelected;
        public List<long> ListIDLevelVisitor
        {
            get;
            set;
        }
        public List<long> ListIDLevelStreet
        {
            get;
            set;
        }

        /// <summary>
        /// Created by fetch(true) over its own data context and reused unchanged by fetch(false).
        /// </summary>
        Amin8BindingList<clsViewVisitorStreet> AListVisitorStreet;
        ClsColumnProperties ColPro__IDStreet,ColPro__NameVisitor,
            ColPro__CodeConcatVisitor,ColPro__CodeConcatStreet,ColPro__NameStreet;

        /// <summary>
        /// InitializeComponent runs first so the controls exist before any later step; ESetrr is
        /// set before DefineKey, while CurrentUsers is set after it.
        /// </summary>
        public BrowseLevelAfloatRelation(EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers,
                List<long> ListIDLevelVisitor,List<long> ListIDLevelStreet)
        {
            InitializeComponent();
            this.ListIDLevelVisitor = ListIDLevelVisitor;
            this.ListIDLevelStreet = ListIDLevelStreet;
            this.ESetrr = pESetrr;
            DefineKey();
            CurrentUsers = pCurrentUsers;
            SetDefaultValue();
          }

        private void BrowseGroup_Load(object sender, EventArgs e)
        {
            SetGrid();
        }

        /// <summary>
        /// Data is loaded on Shown rather than Load, after SetGrid has added the columns during
        /// Load.
        /// </summary>
        private void BrowseGroup_Shown(object sender, EventArgs e)
        {
            fetch(true);
        }


        /// <summary>
        /// Tests run top to bottom and the first match wins; a button that matches none of them
        /// falls into the final branch.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            if (e.Button.Text == "")
            {
                DoAdd();
            }
            else if (e.Button.Text == "")
            {
                DoEdit();
            }
            else if (e.Button.Text == "")
            {
                DoDelete();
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
                DialogResult = DialogResult.Cancel;
            }
            else if (e.Button.Text == "")
            {
                DoPrintWithPreview();
            }
            else if (e.Button.Text == "")
            {
                DoPrintWithOutPreview();
            }
            else if (e.Button.Name == "Ok")
            {
                // Only rows whose bound item is Checked are collected.
                ListViewVisitorStreetSelected = dataGridView1.GetSelectedRows<clsViewVisitorStreet>(p => p.CheckState == System.Windows.Forms.CheckState.Checked);
                // Returning here keeps the dialog open so the user can tick a row; the field keeps
                // whatever GetSelectedRows returned.
                if (ListViewVisitorStreetSelected == null || ListViewVisitorStreetSelected.Count <= 0)
                {
                    clsShowMessage objShowMessage = new clsShowMessage(this.CurrentUsers);
                    objShowMessage.Show(clsMessages.Amin8Error.YouNeedToEnteringTheNumber.GetEnumDisplayName(), clsMessages.Amin8Error.YouNeedToEnteringTheNumber.GetEnumDiscription());
                    return;
                }
                else
                    DoExit(DialogResult.OK);
            }
            else if (e.Button.Name == "RectangularSelection")
            {
                // Button becomes OKCancel, and the form and the grid both move to FastSelect so
                // their modes stay in step.
                Button = System.Windows.Forms.MessageBoxButtons.OKCancel;

                ESetrr = EnSetrr.FastSelect;
                dataGridView1.ESetrr = EnSetrr.FastSelect;
            }
            else
            {
                // Both the form and the grid drop back to Browse before the current row is
                // toggled.
                ESetrr = EnSetrr.Browse;
                dataGridView1.ESetrr = EnSetrr.Browse;

                DoSelectRow();
            }
        }
      
        /// <summary>
        /// A fresh data context is made on every call but is only used when isLoade is true; with
        /// false the existing list and its first context are kept, so fetch(false) needs an earlier
        /// fetch(true).
        /// </summary>
        private void fetch(bool isLoade)
        {
            LinqDataBaseDataContext db = new LinqDataBaseDataContext();

            AListVisitorStreet = isLoade? new Amin8BindingList<clsViewVisitorStreet>(db):AListVisitorStreet;
            int IStatusu = (int)enumfilteragentstatus.FilterStatus;
            string s = "Status==" + IStatusu;
            AListVisitorStreet.DefaultViewFilter = filterMethod("Status", s, Utilities.FilterOperand.Equal);
            // Rows sort by CodeTitleVisitor descending as text, with null or empty codes treated
            // as "0"; because strings are compared, "9" sorts above "10".
            AListVisitorStreet.DefaultViewSorter = p => p.OrderByDescending(q => q.CodeTitleVisitor != null && q.CodeTitleVisitor != "" ? q.CodeTitleVisitor : "0");
            // This replaces the filter set just before; the one kept reads each row's Status by
            // reflection and compares its text with IStatusu as text, so with IStatusu 2 only rows
            // whose Status prints as "2" remain.
            AListVisitorStreet.DefaultViewFilter = VSMSPattern => VSMSPattern.GetType().GetProperty("Status").GetValue(VSMSPattern, null).ToString() == IStatusu.ToString();
            dataGridView1.DataSource = AListVisitorStreet;
            amin8BubbleBar1.SetItemsStatusOfNavigationBar(dataGridView1, 0, true);
        }

        /// <summary>
        /// The returned expression looks the property up by name on each row's runtime type, calls
        /// ToString on its value and compares the result exactly with filterString; a missing
        /// property or a null value makes evaluation throw a NullReferenceException.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<clsViewVisitorStreet,bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            return VSMSPattern => VSMSPattern.GetType().GetProperty(propertyName).GetValue(VSMSPattern, null).ToString() == filterString;
        }

        /// <summary>
        /// Runs during Load, before fetch binds the data at Shown.
        /// </summary>
        private void SetGrid()
        {
            dataGridView1.AddColumns("CodeConcatVisitor", "منطقه تعمیرگاه", false);
            dataGridView1.AddColumns("NameVisitor", "نام منطقه تعمیرگاه",false);
            dataGridView1.AddColumns("IDStreet", "کد تعمیرگاه", string.Empty, true, false, 70);
            dataGridView1.AddColumns("CodeConcatStreet", "تعمیرگاه", string.Empty, true, false, 70);
            dataGridView1.AddColumns("NameStreet", "نام تعمیرگاه", string.Empty, true, false, 150);
            dataGridView1.AddColumns("AuthorizeName", "نام رسیور", string.Empty, true, false, 70);
         }


        private void SetDefaultValue()
        { 

        }


        #region Selection

        private void DoHome()
        {

        }

        private void DoEnd()
        {

        }

        /// <summary>
        /// OnClosing is raised with a fresh CancelEventArgs whose Cancel flag is never read, so a
        /// handler cannot stop the Dispose that follows.
        /// </summary>
        private void DoExit()
        {
            this.DialogResult = DialogResult.Cancel;
            OnClosing(new System.ComponentModel.CancelEventArgs());
            Dispose();
        }

        private void DoSort()
        {

        }

        private void DoSearch()
        {

        }

        /// <summary>
        /// Only Checked turns into Unchecked; any other state, Indeterminate included, becomes
        /// Checked. A missing current row or an item of another type changes nothing, and Refresh
        /// repaints so the new state shows at once.
        /// </summary>
        private void DoSelectRow()
        {
            var row = dataGridView1.CurrentRow == null ? null : dataGridView1.CurrentRow.DataBoundItem as clsViewVisitorStreet;
            if (row != null)
                row.CheckState = row.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            dataGridView1.Refresh();
        }

        private void DoPrintWithPreview()
        {

        }

        private void DoPrintWithOutPreview()
        {

        }

        #endregion


        #region DefineEdit
        private void DoEdit()
        {
          
        }

        /// <summary>
        /// Sets the result without calling OnClosing or Dispose, unlike the parameterless DoExit.
        /// </summary>
        private void DoExit(DialogResult DResult)
        {
            DialogResult = DResult;
        }
        #endregion

        #region Define Delete
        private void DoDelete()
        {
         }
 
        #endregion

        #region Define Add
        private void DoAdd()
        {
          }
 
        #endregion

        #region DefineEnter
       
        private void DoEnter()
        {
            
        }
        #endregion

        #region Define KeyBoard

        /// <summary>
        /// Calls the base version directly; the constructor reaches this private method, which adds
        /// nothing of its own.
        /// </summary>
        private void DefineKey()
        {
            base.DefineKey();
        }
 
        #endregion

    }
}
