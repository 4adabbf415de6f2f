/*
 * A Windows Forms screen that lists report titles from tblReportTitle in a grid and lets the user
 * show, create, edit or delete one through the bottom bubble bar. On load it docks the grid, binds
 * it through Fetch and assigns keyboard shortcuts to the middle buttons. Each button's integer Tag
 * is routed by a switch to a Do method. Those methods read the current row's hidden mNumReport or
 * mCNameReport cell, open a modal form, and call Fetch afterwards (show excepted) so the grid
 * reflects any change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using DataBaseControlers;
using Utilities;
using System.Data;
using System.Data.SqlClient;
using UserControls;
using DevComponents.DotNetBar;
namespace Elsanex
{
    public class frmListColumnReport : Amin8Form
    {
        #region Variables
        private string[] searchFields;
        private System.ComponentModel.IContainer components;
        private UserControls.UCGroupPanel myPanel1;
        private Amin8DataGridView dgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn cdgvNameReport;
        private UserControls.UCLabel labMonth;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnEditRoz;
        private DevComponents.DotNetBar.BubbleButton mbtnEditGroup;
        private Amin8BubbleBar amin8BubbleBar2;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab2;
        public UserControls.UCLabel lblSearch;
        #endregion

        #region Constructors
        /// <summary>
        /// Both values are stored on the base form and passed on to every child form this screen
        /// opens; the window title is the text of pESetrr.
        /// </summary>
        public frmListColumnReport(user pCurrentUser, EnSetrr pESetrr)
        {
            InitializeComponent();
            //-- Assign properties
            this.CurrUser = pCurrentUser;
            this.ESetrr = pESetrr;

            //-- Configuration Form
            this.Text = this.ESetrr.ToString();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        #endregion

        #region Events Callback Functions


        /// <summary>
        /// The order matters: the grid must be sized before binding, and DefineKey only needs the
        /// buttons built by InitializeComponent.
        /// </summary>
        private void frmListColumnReport_Load(object sender, EventArgs e)
        {
            Tools.FillFullScreen(this);
            this.SetGrid();
            this.Fetch();
            this.DefineKey();
        }

        private void amin8BubbleBar2_ButtonClick(object sender, ClickEventArgs e)
        {
            // Tags 0 to 6 are set on the buttons in InitializeComponent; a button whose Tag falls
            // outside this range does nothing.
            switch (e.Button.Tag.ToInt())
            {
                case 0://Start
                    this.DoHome();
                    break;
                case 1://End
                    this.DoEnd();
                    break;
                case 2://Create
                    this.DoCreateReport();
                    break;
                case 3://Delete
                    this.DoDeleteReport();
                    break;
                case 4://Edit
                    this.DoEditReport();
                    break;
                case 5://Print
                    this.DoShowReport();
                    break;
                case 6://Exit
                    this.DoExit();
                    break;
            }
        }
        #endregion

        #region Functions
        private void SetGrid()
        {
            this.dgv.Dock = DockStyle.Fill;
            // Caps the grid at the panel's size less 3 pixels on each axis, so the filled grid
            // cannot grow past its container.
            this.dgv.MaximumSize = new Size(this.myPanel1.Width - 3, this.myPanel1.Height - 3);

        }
        private void Fetch()
        {
            // the report's number and name stay in hidden columns, as the buttons read them
            this.dgv.AutoGenerateColumns = false;
            // Fetch runs again after every create, edit and delete, so the Contains check keeps
            // the hidden columns from being added twice.
            foreach (string name in new[] { "mNumReport", "mCNameReport" })
                if (!this.dgv.Columns.Contains(name))
                    this.dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = name, DataPropertyName = name, Visible = false });
            // ToList runs the query before the context is disposed at the end of the using, so the
            // grid binds to a plain list ordered by report number.
            using (LinqDataBaseDataContext db = new LinqDataBaseDataContext())
                this.dgv.DataSource = db.GetTable<tblReportTitle>().OrderBy(r => r.NumReport)
                    .Select(r => new { mNumReport = r.NumReport, mCNameReport = r.NameReport }).ToList();
        }
        private void DefineKey()
        {
            Keys MyKey = Keys.F1;
            foreach (DevComponents.DotNetBar.BubbleButton item in this.amin8BubbleBar2.ButtonItems)
            {
                // Only the create, delete, edit and show buttons get shortcuts: for Tag 2, Keys.F1
                // + 2 is F3, giving Ctrl+F3 and the label "F3"; Tag 5 gives Ctrl+F6.
                if (item.Tag.ToNumeric() >= 2 && item.Tag.ToNumeric() <= 5)
                {
                    MyKey = Keys.F1 + (int)item.Tag.ToNumeric();
                    item.ShortcutKeyDisplayString = "F" + (item.Tag.ToNumeric() + 1);
                    item.ShortcutKeys = MyKey | Keys.Control;
                }
            }
        }
        private void DoShowReport()
        {
            if (dgv.CurrentRow != null && dgv.CurrentRow.Index != -1)
            {
                // A row whose number is -1 is opened by name through frmReportSelect; any other
                // number opens frmShowReport for that number.
                if (dgv.CurrentRow.Cells["mNumReport"].Value.ToInt() != -1)
                {
                    if (dgv.CurrentRow != null && dgv.CurrentRow.Index != -1)
                    {
                        using (frmShowReport frm = new frmShowReport(this.CurrUser, this.ESetrr, dgv.CurrentRow.Cells["mNumReport"].Value.ToInt()))
                        {
                            frm.ShowInTaskbar = true;
                            frm.ShowDialog();
                        }
                    }


                }
                else
                {
                    if (dgv.CurrentRow != null && dgv.CurrentRow.Index != -1)
                    {
                        using (frmReportSelect frm = new frmReportSelect(dgv.CurrentRow.Cells["mCNameReport"].Value.ToText(), this.CurrUser, this.ESetrr))
                        {
                            frm.ShowInTaskbar = true;
                            frm.ShowDialog();
                        }
                    }
                }
            }
        }
        private void DoCreateReport()
        {
            using (frmUserReport frm = new frmUserReport(this.CurrUser, this.ESetrr))
            {
                frm.ShowInTaskbar = true;
                frm.ShowDialog();
                // Fetch runs after the dialog closes whether or not a report was saved.
                this.Fetch();
            }
        }
        private void DoEditReport()
        {
            if (dgv.CurrentRow != null && dgv.CurrentRow.Index != -1)
            {
                // Rows numbered -1 cannot be edited; the button then does nothing.
                if (dgv.CurrentRow.Cells["mNumReport"].Value.ToInt() != -1)
                {
                    using (frmUserReport frm = new frmUserReport(this.CurrUser, this.ESetrr, dgv.CurrentRow.Cells["mNumReport"].Value.ToInt()))
                    {
                        frm.ShowInTaskbar = true;
                        frm.ShowDialog();
                        this.Fetch();
                    }
                }

            }
        }
        private void DoDeleteReport()
        {
            if (dgv.CurrentRow != null && dgv.CurrentRow.Index != -1)
            {
                if (dgv.CurrentRow.Cells["mNumReport"].Value.ToInt() != -1)
                {
                    // The NameReport value is used as a flag: if it is numeric and matches
                    // EnReportDefault.NoDelete, an informational message is shown and the delete
                    // form never opens.
                    Object obj = FieldValue.GetFieldValue("SELECT NameReport FROM tblReportTitle WHERE Numreport=" + dgv.CurrentRow.Cells["mNumReport"].Value.ToLong());
                    if (obj != null && obj.IsNumeric())
                    {
                        if ((EnReportDefault)obj.ToInt() == EnReportDefault.NoDelete)
                        {
                            PubFun.ShowMessage(Trt.GetString("ابتدا نام گزارش را تغییر داده سپس نسبت به حذف آن اقدام نمایید"), CommandButtonsEnum.Ok, MessageBoxIconEnum.Information);
                            return;
                        }
                    }
                    using (frmDeleteReport frm = new frmDeleteReport(this.CurrUser, this.ESetrr, dgv.CurrentRow.Cells["mNumReport"].Value.ToInt()))
                    {
                        frm.ShowInTaskbar = true;
                        frm.ShowDialog();
                        this.Fetch();
                    }
                }
            }
        }
        private void DoHome()
        {
            // Both navigation methods guard against an empty grid and target the visible name
            // column, since a hidden cell cannot become the current cell.
            if(this.dgv.Rows.Count > 0)
                this.dgv.CurrentCell = this.dgv.Rows[0].Cells["cdgvNameReport"];
        }
        private void DoEnd()
        {
            if (this.dgv.Rows.Count > 0)
                this.dgv.CurrentCell = this.dgv.Rows[this.dgv.Rows.Count-1].Cells["cdgvNameReport"];
        }
        private void DoExit()
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// Gives the grid keyboard focus whenever the form is activated, so arrow keys and row
        /// navigation work at once.
        /// </summary>
        private void frmListColumnReport_Activated(object sender, EventArgs e)
        {
            this.dgv.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the two bubble bar tabs, which are created with it and released
            // here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.myPanel1 = new UserControls.UCGroupPanel();
            this.dgv = new Amin8DataGridView();
            this.cdgvNameReport = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labMonth = new UserControls.UCLabel();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnEditRoz = new DevComponents.DotNetBar.BubbleButton();
            this.mbtnEditGroup = new DevComponents.DotNetBar.BubbleButton();
            this.amin8BubbleBar2 = new Amin8BubbleBar();
            this.bubbleBarTab2 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // cdgvNameReport
            //
            this.cdgvNameReport.Name = "cdgvNameReport";
            this.cdgvNameReport.DataPropertyName = "mCNameReport";
            this.cdgvNameReport.HeaderText = "نام گزارش";
            this.cdgvNameReport.Width = 300;
            //
            // dgv
            //
            this.dgv.Name = "dgv";
            this.dgv.Columns.Add(this.cdgvNameReport);
            //
            // myPanel1
            //
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel1.Controls.Add(this.dgv);
            //
            // labMonth
            //
            this.labMonth.Name = "labMonth";
            //
            // lblSearch
            //
            this.lblSearch.Name = "lblSearch";
            //
            // mbtnEditRoz
            //
            this.mbtnEditRoz.Name = "mbtnEditRoz";
            //
            // mbtnEditGroup
            //
            this.mbtnEditGroup.Name = "mbtnEditGroup";
            //
            // bubbleBarTab1
            //
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] { this.mbtnEditRoz, this.mbtnEditGroup });
            //
            // amin8BubbleBar1
            //
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            //
            // bubbleBarTab2
            //
            this.bubbleBarTab2.Name = "bubbleBarTab2";
            this.bubbleBarTab2.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
                new DevComponents.DotNetBar.BubbleButton { Name = "mbtnHome", Tag = 0, Tooltip = "ابتدا" },
                new DevComponents.DotNetBar.BubbleButton { Name = "mbtnEnd", Tag = 1, Tooltip = "انتها" },
                new DevComponents.DotNetBar.BubbleButton { Name = "mbtnCreate", Tag = 2, Tooltip = "ایجاد گزارش" },
                new DevComponents.DotNetBar.BubbleButton { Name = "mbtnDelete", Tag = 3, Tooltip = "حذف گزارش" },
                new DevComponents.DotNetBar.BubbleButton { Name = "mbtnEdit", Tag = 4, Tooltip = "ویرایش گزارش" },
                new DevComponents.DotNetBar.BubbleButton { Name = "mbtnPrint", Tag = 5, Tooltip = "نمایش گزارش" },
                new DevComponents.DotNetBar.BubbleButton { Name = "mbtnExit", Tag = 6, Tooltip = "خروج" } });
            //
            // amin8BubbleBar2
            //
            this.amin8BubbleBar2.Name = "amin8BubbleBar2";
            this.amin8BubbleBar2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar2.Tabs.Add(this.bubbleBarTab2);
            this.amin8BubbleBar2.ButtonClick += this.amin8BubbleBar2_ButtonClick;
            //
            // frmListColumnReport
            //
            this.Name = "frmListColumnReport";
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.labMonth);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Controls.Add(this.amin8BubbleBar2);
            this.Load += new System.EventHandler(this.frmListColumnReport_Load);
            this.Activated += new System.EventHandler(this.frmListColumnReport_Activated);
            this.myPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
