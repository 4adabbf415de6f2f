/*
 * Lists the saved chart designs (rows of tblChkTemplate) in a read-only grid and lets the user
 * add, rename and delete them by writing through a LINQ to SQL data context. After each write it
 * reads the whole list again from the typed dataset's table adapter. For the current row it opens
 * the report-column designer, either editable or view-only, and selects that row again once the
 * designer closes. Every action on the current row reads its id from the grid's bound DataRowView.
 * Load wires the keys, and Shown builds the grid columns before the first fetch.
 */
namespace Elsanex
{
    using DataBaseControlers;
    using DevComponents.DotNetBar;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Resources;
    using System.Windows.Forms;
    using UserControls;
    using Utilities;

    public class Browse_ChartDesign : Amin8Form
    {
        private IContainer components;
        private ToolStripStatusLabel ss1_tssl1;
        private ToolStripStatusLabel toolStripStatusLabel_search;
        private UCLabel lblSearch;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private DstAmin dstAmin;
        private Amin8DataGridView tblChkTemplateDataGridView;
        private ToolStripStatusLabel stsEdit;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleButton bubbleButton1;
        private BubbleButton bubbleButton2;
        private BubbleButton mbtnRename;
        private BubbleButton mbtnShowChart;
        private BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel newAmin8GroupPanel1;
        /// <summary>
        /// Backing store for dtColumnReport; while it stays null, OpenDesign builds the invoice
        /// report's columns afresh on each open.
        /// </summary>
        private DataTable m_dtColumnReport;

        /// <summary>
        /// The user and settings kept here are passed on to every designer this browser opens.
        /// </summary>
        public Browse_ChartDesign(user pCurrentUser, EnSetrr pESetrr)
        {
            InitializeComponent();
            CurrentUser = pCurrentUser;
            ESetrr = pESetrr;
        }

        /// <summary>
        /// Only four actions have buttons; add, delete, design and edit are reachable from the
        /// keyboard alone.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            if (e.Button == bubbleButton1)
                DoHome();
            if (e.Button == bubbleButton2)
                DoEnd();
            if (e.Button == mbtnRename)
                DoRename();
            if (e.Button == mbtnShowChart)
                DoShow();
        }

        private void Browse_ChartDesign_Load(object sender, EventArgs e)
        {
            DefineKey();
        }

        /// <summary>
        /// SetGrid runs before Fetch because AutoGenerateColumns is turned off, so the grid needs
        /// its columns in place before it is bound.
        /// </summary>
        private void Browse_ChartDesign_Shown(object sender, EventArgs e)
        {
            SetGrid();
            Fetch();
        }

        /// <summary>
        /// KeyPreview lets the form see keys before the grid does, and setting Handled keeps the
        /// grid from also acting on them, for example moving down a row on Enter. Home and End act
        /// here only with Control held; without it the grid handles them.
        /// </summary>
        private void DefineKey()
        {
            KeyPreview = true;
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape) { e.Handled = true; DoExit(); }
                else if (e.KeyCode == Keys.Home && e.Control) { e.Handled = true; DoHome(); }
                else if (e.KeyCode == Keys.End && e.Control) { e.Handled = true; DoEnd(); }
                else if (e.KeyCode == Keys.Delete) { e.Handled = true; DoDelete(); }
                else if (e.KeyCode == Keys.Insert) { e.Handled = true; DoAdd(); }
                else if (e.KeyCode == Keys.F2) { e.Handled = true; DoRename(); }
                else if (e.KeyCode == Keys.Enter) { e.Handled = true; DoDesign(); }
                else if (e.KeyCode == Keys.F3) { e.Handled = true; DoEdit(); }
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>A new design under the title the user gives, with the next code.</summary>
        private void DoAdd()
        {
            // InputBox returns an empty string on Cancel, so the trimmed length check treats
            // Cancel and a blank title alike.
            string title = Microsoft.VisualBasic.Interaction.InputBox("عنوان طرح جدید", Text, "").Trim();
            if (title.Length == 0)
                return;
            using (var db = new LinqDataBaseDataContext())
            {
                // The new code is the largest code plus one: codes 3 and 7 give 8. Casting to int?
                // makes Max return null on an empty table, so the first design gets code 1.
                db.tblchktemplates.InsertOnSubmit(new tblchktemplate { Code = (db.tblchktemplates.Max(t => (int?)t.Code) ?? 0) + 1, Title = title });
                db.SubmitChanges();
            }
            Fetch();
            // Moves the selection to the last grid row after the refill.
            DoEnd();
        }

        /// <summary>The current design is deleted once the user agrees.</summary>
        private void DoDelete()
        {
            // CurrentRow is null when the grid has no rows, and the action then does nothing.
            DataRowView current = tblChkTemplateDataGridView.CurrentRow == null ? null : tblChkTemplateDataGridView.CurrentRow.DataBoundItem as DataRowView;
            if (current == null)
                return;
            if (UCMessageBox.Show("طرح انتخاب شده حذف شود؟", Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            int id = Convert.ToInt32(current["TblChkTemplateId"]);
            using (var db = new LinqDataBaseDataContext())
            {
                // Deleting by a Where query removes nothing if the row is already gone, instead of
                // throwing as a Single lookup would.
                db.tblchktemplates.DeleteAllOnSubmit(db.tblchktemplates.Where(t => t.TblChkTemplateId == id));
                db.SubmitChanges();
            }
            Fetch();
        }

        /// <summary>The current design's columns, picked from the report's columns and ordered.</summary>
        private void DoDesign()
        {
            OpenDesign(true);
        }

        /// <summary>
        /// Opens the designer editable, exactly as DoDesign does.
        /// </summary>
        private void DoEdit()
        {
            OpenDesign(true);
        }

        /// <summary>
        /// The column designer for the current design, handed the report's columns (those of the invoice report
        /// where no caller gave any); the list is read again when it closes.
        /// </summary>
        private void OpenDesign(bool editable)
        {
            DataRowView current = tblChkTemplateDataGridView.CurrentRow == null ? null : tblChkTemplateDataGridView.CurrentRow.DataBoundItem as DataRowView;
            if (current == null)
                return;
            int id = Convert.ToInt32(current["TblChkTemplateId"]);
            // The designer shares this form's dataset. A null dtColumnReport is replaced by the
            // invoice columns for this open only; the field stays null.
            var frm = new frmAddEditReportColumn(CurrentUser, ESetrr)
            {
                ChkTemplate_ID = id,
                dst = dstAmin,
                dtColumnReport = dtColumnReport ?? new clsPublicFunction.Common().GetReportsColumn(GetColumnReportType.factor),
                Editable = editable,
                MdiParent = MdiParent
            };
            // The designer is non-modal and may outlive this browser, so the handler returns early
            // if the browser was disposed. Otherwise it reads the list again and selects the row
            // by its captured id, because rebinding loses the position.
            frm.FormClosed += (s, e) =>
            {
                if (IsDisposed)
                    return;
                Fetch();
                // FirstOrDefault yields null if the design was deleted meanwhile, and the
                // selection is then left as it is.
                DataGridViewRow row = tblChkTemplateDataGridView.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToInt32(((DataRowView)r.DataBoundItem)["TblChkTemplateId"]) == id);
                if (row != null)
                    tblChkTemplateDataGridView.CurrentCell = row.Cells[0];
            };
            frm.Show();
        }

        /// <summary>
        /// The RowCount check keeps an empty grid from indexing row -1.
        /// </summary>
        private void DoEnd()
        {
            if (tblChkTemplateDataGridView.RowCount > 0)
                tblChkTemplateDataGridView.CurrentCell = tblChkTemplateDataGridView.Rows[tblChkTemplateDataGridView.RowCount - 1].Cells[0];
        }

        private void DoExit()
        {
            Close();
        }

        private void DoHome()
        {
            if (tblChkTemplateDataGridView.RowCount > 0)
                tblChkTemplateDataGridView.CurrentCell = tblChkTemplateDataGridView.Rows[0].Cells[0];
        }

        /// <summary>The current design under the new title the user gives.</summary>
        private void DoRename()
        {
            DataRowView current = tblChkTemplateDataGridView.CurrentRow == null ? null : tblChkTemplateDataGridView.CurrentRow.DataBoundItem as DataRowView;
            if (current == null)
                return;
            // The box starts with the current title, and Cancel or a blank title leaves the design
            // unchanged.
            string title = Microsoft.VisualBasic.Interaction.InputBox("عنوان جدید طرح", Text, current["Title"].ToString()).Trim();
            if (title.Length == 0)
                return;
            int id = Convert.ToInt32(current["TblChkTemplateId"]);
            using (var db = new LinqDataBaseDataContext())
            {
                // Only Title changes; the code and id stay as they were.
                db.tblchktemplates.Single(t => t.TblChkTemplateId == id).Title = title;
                db.SubmitChanges();
            }
            Fetch();
        }

        private void DoShow()
        {
            OpenDesign(false);
        }

        /// <summary>The saved designs with their code, title and size.</summary>
        private void Fetch()
        {
            // Makes sure the three columns exist before Fill, with Title as a string and the
            // others as int; the Contains check makes repeated calls harmless.
            foreach (var column in new[] { "TblChkTemplateId", "Code", "Title" })
                if (!dstAmin.tblChkTemplate.Columns.Contains(column))
                    dstAmin.tblChkTemplate.Columns.Add(column, column == "Title" ? typeof(string) : typeof(int));
            dstAmin.tblChkTemplateTableAdapter.Fill(dstAmin.tblChkTemplate);
            tblChkTemplateDataGridView.DataSource = dstAmin.tblChkTemplate;
            // Called directly because, after the first fetch, DataSource is set to the same table
            // again and DataSourceChanged does not fire.
            SetCount();
        }

        private void SetCount()
        {
            // Counts the rows of the table, not the grid's rows.
            ss1_tssl1.Text = dstAmin.tblChkTemplate.Rows.Count.ToString();
        }

        private void SetGrid()
        {
            tblChkTemplateDataGridView.AutoGenerateColumns = false;
            tblChkTemplateDataGridView.AllowUserToAddRows = false;
            tblChkTemplateDataGridView.ReadOnly = true;
            // Each pair is a bound property name and its header; matching on Name stops a second
            // call from adding the columns twice.
            foreach (var column in new[] { new[] { "Code", "کد" }, new[] { "Title", "عنوان" }, new[] { "Width", "عرض" }, new[] { "High", "ارتفاع" } })
                if (!tblChkTemplateDataGridView.Columns.Contains(column[0]))
                    tblChkTemplateDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = column[0], DataPropertyName = column[0], HeaderText = column[1] });
        }

        private void SetGridSize()
        {
        }

        /// <summary>
        /// Updates the count when the first binding sets the data source.
        /// </summary>
        private void tblChkTemplateDataGridView_DataSourceChanged(object sender, EventArgs e)
        {
            SetCount();
        }

        private void tblChkTemplateDataGridView_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Docked controls are laid out from the last added to the first. The status strip is
        /// placed first, then the bubble bar and label at the top, and the group panel fills what
        /// remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dstAmin = new DstAmin();
            this.ss1_tssl1 = new ToolStripStatusLabel { Name = "ss1_tssl1" };
            this.toolStripStatusLabel1 = new ToolStripStatusLabel { Name = "toolStripStatusLabel1", Text = "تعداد" };
            this.toolStripStatusLabel2 = new ToolStripStatusLabel { Name = "toolStripStatusLabel2" };
            this.toolStripStatusLabel3 = new ToolStripStatusLabel { Name = "toolStripStatusLabel3" };
            this.toolStripStatusLabel4 = new ToolStripStatusLabel { Name = "toolStripStatusLabel4" };
            this.toolStripStatusLabel_search = new ToolStripStatusLabel { Name = "toolStripStatusLabel_search" };
            this.stsEdit = new ToolStripStatusLabel { Name = "stsEdit" };
            this.lblSearch = new UCLabel { Name = "lblSearch", Dock = DockStyle.Top };
            this.tblChkTemplateDataGridView = new Amin8DataGridView { Name = "tblChkTemplateDataGridView", Dock = DockStyle.Fill };
            this.amin8BubbleBar1 = new Amin8BubbleBar { Name = "amin8BubbleBar1", Dock = DockStyle.Top };
            this.bubbleBarTab1 = new BubbleBarTab(this.components) { Name = "bubbleBarTab1" };
            this.bubbleButton1 = new BubbleButton { Name = "bubbleButton1", Text = "ابتدا" };
            this.bubbleButton2 = new BubbleButton { Name = "bubbleButton2", Text = "انتها" };
            this.mbtnRename = new BubbleButton { Name = "mbtnRename", Text = "تغییر نام" };
            this.mbtnShowChart = new BubbleButton { Name = "mbtnShowChart", Text = "نمایش نمودار" };
            this.newAmin8GroupPanel1 = new NewUCGroupPanel { Name = "newAmin8GroupPanel1", Dock = DockStyle.Fill };
            var status = new StatusStrip();
            this.SuspendLayout();

            this.bubbleBarTab1.Buttons.Add(this.bubbleButton1);
            this.bubbleBarTab1.Buttons.Add(this.bubbleButton2);
            this.bubbleBarTab1.Buttons.Add(this.mbtnRename);
            this.bubbleBarTab1.Buttons.Add(this.mbtnShowChart);
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            this.tblChkTemplateDataGridView.DataSourceChanged += new EventHandler(this.tblChkTemplateDataGridView_DataSourceChanged);
            this.tblChkTemplateDataGridView.SizeChanged += new EventHandler(this.tblChkTemplateDataGridView_SizeChanged);
            this.newAmin8GroupPanel1.Controls.Add(this.tblChkTemplateDataGridView);
            status.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel1, this.ss1_tssl1, this.toolStripStatusLabel2, this.toolStripStatusLabel_search,
                this.toolStripStatusLabel3, this.stsEdit, this.toolStripStatusLabel4 });

            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Controls.Add(status);
            this.Name = "Browse_ChartDesign";
            this.Text = "طراحی نمودار";
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Load += new EventHandler(this.Browse_ChartDesign_Load);
            this.Shown += new EventHandler(this.Browse_ChartDesign_Shown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Callers may set the report columns before a designer is opened; left null, the invoice
        /// columns are used.
        /// </summary>
        public DataTable dtColumnReport
        {
            get { return m_dtColumnReport; }
            set { m_dtColumnReport = value; }
        }
    }
}
