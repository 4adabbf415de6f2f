/*
 * Shows the agents of dbo.avamel in a grid with a tick column and hands the ticked rows back to
 * the caller. Load lays out fixed columns, then Shown queries the table, adds a boolean Select
 * column ticked for each code in the caller's list, and binds it through a DataView. Double-click
 * or the Select button toggles the current row, while New, Edit and Delete call clsAvamel and
 * refetch when it reports success. On closing, the ticked rows are copied into dtSelected, which
 * the caller reads once the form has closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;
using DevComponents.DotNetBar;

namespace Elsanex
{
    public class Browse_Avamel : Amin8Form
    {
        #region VarAndCons
        private System.ComponentModel.IContainer components;
        public UCLabel lblSearch;
        private Amin8DataGridView grdAvamel;
        private System.Windows.Forms.Panel panel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel gp;
        /// <summary>
        /// Codes of the agents to tick on each Fetch; never null, as the constructor puts an empty
        /// list in place of null.
        /// </summary>
        private List<int> lst;
        private int Title_Code;
        private bool IsEjbar;
        private String SelectCode;
        /// <summary>
        /// The queried agents plus the added Select column; replaced by every Fetch and read by
        /// CloseForm.
        /// </summary>
        private System.Data.DataTable m_dtAvamel;
        private System.Data.DataTable m_dtSelected;
        /// <summary>
        /// View over m_dtAvamel that the grid binds to, so each grid row's DataBoundItem is a
        /// DataRowView.
        /// </summary>
        private System.Data.DataView dv;

        #endregion VarAndCons

        #region InitializeComoponent
        protected override void Dispose(bool disposing)
        {
            // The container's parts (the group panel and the bubble tab) are released only on an
            // explicit Dispose; the finalizer path leaves managed objects alone.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gp = new NewUCGroupPanel(this.components);
            this.grdAvamel = new Amin8DataGridView();
            this.lblSearch = new UCLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);

            this.grdAvamel.Name = "grdAvamel";
            this.grdAvamel.Dock = DockStyle.Fill;
            this.grdAvamel.DataSourceChanged += new EventHandler(this.grdAvamel_DataSourceChanged);
            this.grdAvamel.CellDoubleClick += new DataGridViewCellEventHandler(this.grdAvamel_CellDoubleClick);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Dock = DockStyle.Bottom;
            this.gp.Name = "gp";
            this.gp.Dock = DockStyle.Fill;
            this.gp.Controls.Add(this.grdAvamel);
            this.gp.Controls.Add(this.lblSearch);

            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "_New", Text = "جدید" });
            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "_Edit", Text = "اصلاح" });
            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "_Delete", Text = "حذف" });
            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "_Select", Text = "انتخاب" });
            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "_Home", Text = "خانه" });
            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "_End", Text = "انتها" });
            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "_Exit", Text = "پایان" });
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.Dock = DockStyle.Fill;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 50;
            this.panel1.Controls.Add(this.amin8BubbleBar1);

            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.gp);
            this.Controls.Add(this.panel1);
            this.Name = "Browse_Avamel";
            this.RightToLeft = RightToLeft.Yes;
            this.KeyPreview = true;
            this.Load += new EventHandler(this.Browse_Avamel_Load);
            this.Shown += new EventHandler(this.Browse_Avamel_Shown);
            this.FormClosing += new FormClosingEventHandler(this.Browse_Avamel_FormClosing);
        }

        #endregion InitializeComoponent

        #region Properties

        /// <summary>
        /// Set only by Fetch here, so it is null until the form has been shown.
        /// </summary>
        public System.Data.DataTable DTAvamel
        {
            get
            {
                return m_dtAvamel;
            }
            set
            {
                m_dtAvamel = value;
            }
        }
        /// <summary>
        /// Null until the form closes; after that, a table with m_dtAvamel's columns (Select
        /// included) holding only the ticked rows.
        /// </summary>
        public System.Data.DataTable dtSelected
        {
            get
            {
                return m_dtSelected;
            }
            set
            {
                m_dtSelected = value;
            }
        }
        #endregion Properties

        #region Constractor
        /// <summary>
        /// pTitle goes to both the window caption and the group panel's title. Plst null becomes an
        /// empty list, so Fetch can call Contains without a check.
        /// </summary>
        public Browse_Avamel(String pTitle, FormState PFS, DataBaseControlers.user PCurrentUser, EnSetrr pESetrr, List<Int32> Plst = null, Int32 PTitle_Code = 0, Boolean PIsEjbar = false)
        {
            InitializeComponent();
            this.Text = pTitle;
            this.gp.Title = pTitle;
            CurrentUser = PCurrentUser;
            ESetrr = pESetrr;
            lst = Plst ?? new List<int>();
            Title_Code = PTitle_Code;
            IsEjbar = PIsEjbar;
        }
        #endregion Constractor

        #region Metohd
        private void DefineKey()
        {
        }

        /// <summary>Hands the ticked agents on in dtSelected.</summary>
        private void CloseForm()
        {
            // If the form closes before Shown ran Fetch there is nothing to copy, and dtSelected
            // stays as it was.
            if (m_dtAvamel == null)
                return;
            // Clone copies the columns but no rows, and ImportRow then copies each ticked row with
            // its values. Example: lst {3, 7} with no toggling gives dtSelected the rows of codes
            // 3 and 7, in code order.
            dtSelected = m_dtAvamel.Clone();
            foreach (DataRow row in m_dtAvamel.Rows)
                if ((bool)row["Select"])
                    dtSelected.ImportRow(row);
        }

        /// <summary>The agents (dbo.avamel) by code, those of the caller's list ticked.</summary>
        private void Fetch()
        {
            // These column names must match the DataPropertyName values set in SetGrid, because
            // the grid does not generate its own columns.
            DTAvamel = DBRoozHeader.Query("SELECT [Code], [Name], [Bed_Code], [Bes_Code] FROM [dbo].[avamel] ORDER BY [Code]");
            // The tick column exists only in memory. Every row gets a value below, so CloseForm's
            // cast never meets DBNull. Because each Fetch rebuilds the ticks from lst, toggles
            // made since opening are reset after an add, edit or delete.
            DTAvamel.Columns.Add("Select", typeof(bool));
            foreach (DataRow row in DTAvamel.Rows)
                row["Select"] = lst.Contains(Convert.ToInt32(row["Code"]));
            dv = new DataView(DTAvamel);
            grdAvamel.DataSource = dv;
        }

        private void SetGridSize()
        {
        }

        private void SetGrid()
        {
            // Runs from Load, before Shown binds data, so the view fills only these five columns;
            // the Select column is the only one left editable.
            grdAvamel.AutoGenerateColumns = false;
            grdAvamel.AllowUserToAddRows = false;
            grdAvamel.Columns.Clear();
            grdAvamel.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Select", DataPropertyName = "Select", HeaderText = "انتخاب" });
            grdAvamel.Columns.Add(new DataGridViewTextBoxColumn { Name = "Code", DataPropertyName = "Code", HeaderText = "کد", ReadOnly = true });
            grdAvamel.Columns.Add(new DataGridViewTextBoxColumn { Name = "Name", DataPropertyName = "Name", HeaderText = "نام عامل", ReadOnly = true });
            grdAvamel.Columns.Add(new DataGridViewTextBoxColumn { Name = "Bed_Code", DataPropertyName = "Bed_Code", HeaderText = "حساب بدهکار", ReadOnly = true });
            grdAvamel.Columns.Add(new DataGridViewTextBoxColumn { Name = "Bes_Code", DataPropertyName = "Bes_Code", HeaderText = "حساب بستانکار", ReadOnly = true });
        }

        private void DoExit()
        {
            Close();
        }

        private void DoHome()
        {
            // Guards an empty grid, where Rows[0] would throw. Cells[1] is the Code column, so the
            // current cell lands on the row's first read-only cell.
            if (grdAvamel.Rows.Count > 0)
                grdAvamel.CurrentCell = grdAvamel.Rows[0].Cells[1];
        }

        private void DoEnd()
        {
            if (grdAvamel.Rows.Count > 0)
                grdAvamel.CurrentCell = grdAvamel.Rows[grdAvamel.Rows.Count - 1].Cells[1];
        }

        private void DoEnter()
        {
            DoSelect();
        }

        /// <summary>Ticks or clears the current agent.</summary>
        private void DoSelect()
        {
            if (grdAvamel.CurrentRow == null)
                return;
            // The bound item is a DataRowView because the grid shows dv. Setting a value through
            // it opens an edit, and EndEdit commits that edit to the row CloseForm later reads.
            DataRowView row = (DataRowView)grdAvamel.CurrentRow.DataBoundItem;
            row["Select"] = !(bool)row["Select"];
            row.EndEdit();
        }

        private void DoAdd()
        {
            // Add reports whether it saved, and the grid is requeried only in that case.
            if (new clsAvamel().Add(CurrentUser, ESetrr))
                Fetch();
        }

        private void DoEdit()
        {
            // The short-circuit keeps the cast off a null CurrentRow; the row's Code is handed to
            // Edit.
            if (grdAvamel.CurrentRow != null && new clsAvamel().Edit(CurrentUser, ESetrr, Convert.ToInt32(((DataRowView)grdAvamel.CurrentRow.DataBoundItem)["Code"])))
                Fetch();
        }

        private void DoDelete()
        {
            DataRowView row = grdAvamel.CurrentRow == null ? null : (DataRowView)grdAvamel.CurrentRow.DataBoundItem;
            // Delete gets both the code and the name; a false result leaves the grid as it was.
            if (row != null && new clsAvamel().Delete(Convert.ToInt32(row["Code"]), row["Name"].ToString()))
                Fetch();
        }

        private void DoSort()
        {
        }

        private void DoSearch()
        {
        }
        #endregion Metohd

        #region Events

        private void Browse_Avamel_Load(object sender, System.EventArgs e)
        {
            SetGrid();
        }

        private void Browse_Avamel_Shown(object sender, System.EventArgs e)
        {
            // Fetch runs on Shown, after Load has laid out the columns.
            Fetch();
        }

        private void Browse_Avamel_SizeChanged(object sender, System.EventArgs e)
        {
        }

        private void Browse_Avamel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on Exit as well as on the window's own close, so dtSelected is filled either
            // way.
            CloseForm();
        }

        private void grdAvamel_DataSourceChanged(object sender, EventArgs e)
        {
        }

        private void grdAvamel_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, which has no bound item to toggle.
            if (e.RowIndex >= 0)
                DoSelect();
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Dispatch is by the button Name set in InitializeComponent; a name with no case does
            // nothing.
            switch (e.Button.Name)
            {
                case "_New":
                    DoAdd();
                    break;
                case "_Edit":
                    DoEdit();
                    break;
                case "_Delete":
                    DoDelete();
                    break;
                case "_Sort":
                    DoSort();
                    break;
                case "_Search":
                    DoSearch();
                    break;
                case "_Home":
                    DoHome();
                    break;
                case "_End":
                    DoEnd();
                    break;
                case "_Select":
                    DoSelect();
                    break;
                case "_Exit":
                    DoExit();
                    break;
            }
        }
        #endregion Events
    }
}
