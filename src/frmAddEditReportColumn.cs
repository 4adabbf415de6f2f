/*
 * Edits one chart design (a tblchktemplate row) and the report columns it picks (tblChartField
 * rows). On Load, LoadData reads the design into dic, and Fetch merges dic with dtColumnReport
 * into m_dt, which the grid shows through dv. The user picks columns with the checkbox, the Delete
 * key, the order button or select-all, and each of these changes m_dt only. OK runs CheckData,
 * then SaveData, which writes the design first so that a new design's ID exists before its columns
 * are written. State shared between methods is dic, m_dt, maxCount and m_ChkTemplate_ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using DevComponents.DotNetBar;
using System.Drawing.Drawing2D;
using UserControls;
using DevComponents.AdvTree;

namespace Elsanex
{
    public class frmAddEditReportColumn : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private Amin8DataGridView grdColumns;
        private UserControls.NewUCGroupPanel amin8GroupPanel2;
        private Amin8TextBox txtTitle;
        private UserControls.UCLabel amin8Label1;
        private Amin8TextBox txtName;
        private UserControls.UCLabel amin8Label6;
        private UserControls.UCButton btnOk;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnEdit;
        private UserControls.UCLabel lblColumnType;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private Amin8BubbleBar amin8BubbleBar2;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab2;
        private DevComponents.DotNetBar.BubbleButton mbtnOrder;
        private DevComponents.DotNetBar.BubbleButton mbtnOperation;
        private DevComponents.DotNetBar.BubbleButton mbtnFormul;
        private DevComponents.DotNetBar.BubbleButton mbtnFilter;
        private DevComponents.DotNetBar.BubbleButton mbtnColumnFormul;

        /// <summary>
        /// View over m_dt that the grid is bound to; Fetch replaces it on each call.
        /// </summary>
        private System.Data.DataView dv;
        /// <summary>
        /// Set in LoadData to the ChartField_ID of the lowest-Sort field, and only while it is
        /// still 0.
        /// </summary>
        private int FirstChartID;
        /// <summary>
        /// The design's saved columns keyed by column code, filled by LoadData in Sort order; Fetch
        /// takes each key's position in dic.Keys as its order number.
        /// </summary>
        private Dictionary<int, clsChartField> dic;
        int ChktxtBox_ID = 0;

        private DstAmin m_dst;
        private System.Data.DataTable m_dtColumnReport;
        private System.Data.DataTable m_dt;
        private int m_ChkTemplate_ID;
        /// <summary>
        /// Highest order number known. Fetch sets it to the number of saved columns, and
        /// DoAddEditSort raises it and offers maxCount + 1 as the next order.
        /// </summary>
        private int maxCount;

        public DstAmin dst
        {
            get { return m_dst; }
            set { m_dst = value; }
        }
        /// <summary>The report's columns to pick from (ID, Caption, tblName, FieldName, as GetReportsColumn gives them).</summary>
        public System.Data.DataTable dtColumnReport
        {
            get { return m_dtColumnReport; }
            set { m_dtColumnReport = value; }
        }
        /// <summary>The grid's rows: each report column, whether the design picks it and its order.</summary>
        public System.Data.DataTable dt
        {
            get { return m_dt; }
            set { m_dt = value; }
        }
        /// <summary>The design (tblchktemplate) whose columns are edited; 0 for a new one.</summary>
        public int ChkTemplate_ID
        {
            get { return m_ChkTemplate_ID; }
            set { m_ChkTemplate_ID = value; }
        }
        /// <summary>False when opened only to show the design: the edit button makes it editable.</summary>
        public bool Editable = true;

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
            this.components = new Container();
            this.amin8GroupPanel2 = new UserControls.NewUCGroupPanel { Name = "amin8GroupPanel2", Dock = DockStyle.Top, Height = 70 };
            this.amin8Label6 = new UserControls.UCLabel { Name = "amin8Label6", Text = "نام طرح", Location = new System.Drawing.Point(520, 10), AutoSize = true };
            this.txtName = new Amin8TextBox { Name = "txtName", Location = new System.Drawing.Point(300, 8), Width = 210 };
            this.amin8Label1 = new UserControls.UCLabel { Name = "amin8Label1", Text = "عنوان نمودار", Location = new System.Drawing.Point(520, 38), AutoSize = true };
            this.txtTitle = new Amin8TextBox { Name = "txtTitle", Location = new System.Drawing.Point(300, 36), Width = 210 };
            this.lblColumnType = new UserControls.UCLabel { Name = "lblColumnType", Location = new System.Drawing.Point(10, 38), AutoSize = true };
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel { Name = "amin8GroupPanel1", Dock = DockStyle.Fill };
            this.grdColumns = new Amin8DataGridView { Name = "grdColumns", Dock = DockStyle.Fill };
            this.amin8BubbleBar1 = new Amin8BubbleBar { Name = "amin8BubbleBar1", Dock = DockStyle.Bottom };
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components) { Name = "bubbleBarTab1" };
            this.amin8BubbleBar2 = new Amin8BubbleBar { Name = "amin8BubbleBar2", Dock = DockStyle.Top };
            this.bubbleBarTab2 = new DevComponents.DotNetBar.BubbleBarTab(this.components) { Name = "bubbleBarTab2" };
            this.mbtnOrder = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnOrder", Text = "ترتیب" };
            this.mbtnOperation = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnOperation", Text = "انتخاب همه" };
            this.mbtnFormul = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnFormul", Text = "فرمول" };
            this.mbtnFilter = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnFilter", Text = "فیلتر" };
            this.mbtnColumnFormul = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnColumnFormul", Text = "فرمول ستون" };
            this.btnOk = new UserControls.UCButton { Name = "btnOk", Text = "ثبت", Dock = DockStyle.Right };
            this.btnEdit = new UserControls.UCButton { Name = "btnEdit", Text = "ویرایش", Dock = DockStyle.Right };
            this.btnCancel = new UserControls.UCButton { Name = "btnCancel", Text = "انصراف", Dock = DockStyle.Left };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            this.SuspendLayout();

            this.bubbleBarTab2.Buttons.Add(this.mbtnOrder);
            this.bubbleBarTab2.Buttons.Add(this.mbtnOperation);
            this.bubbleBarTab2.Buttons.Add(this.mbtnFormul);
            this.bubbleBarTab2.Buttons.Add(this.mbtnFilter);
            this.bubbleBarTab2.Buttons.Add(this.mbtnColumnFormul);
            this.amin8BubbleBar2.Tabs.Add(this.bubbleBarTab2);
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar2.ButtonClick += new ClickEventHandler(this.amin8BubbleBar2_ButtonClick);
            this.amin8GroupPanel2.Controls.AddRange(new Control[] { this.amin8Label6, this.txtName, this.amin8Label1, this.txtTitle, this.lblColumnType });
            this.amin8GroupPanel1.Controls.Add(this.grdColumns);
            buttons.Controls.AddRange(new Control[] { this.btnEdit, this.btnOk, this.btnCancel });
            this.grdColumns.KeyDown += new KeyEventHandler(this.grdColumns_KeyDown);
            this.grdColumns.DataSourceChanged += new EventHandler(this.grdColumns_DataSourceChanged);
            this.grdColumns.Enter += new EventHandler(this.grdColumns_Enter);
            this.grdColumns.Leave += new EventHandler(this.grdColumns_Leave);
            this.grdColumns.CurrentCellChanged += new EventHandler(this.grdColumns_CurrentCellChanged);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);

            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar2);
            this.Controls.Add(this.amin8GroupPanel2);
            this.Controls.Add(buttons);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "frmAddEditReportColumn";
            this.Text = "طراحی ستون‌های نمودار";
            this.RightToLeft = RightToLeft.Yes;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.KeyPreview = true;
            this.Load += new EventHandler(this.frmAddEditReportColumn_Load);
            this.Shown += new EventHandler(this.frmAddEditReportColumn_Shown);
            this.SizeChanged += new EventHandler(this.frmAddEditReportColumn_SizeChanged);
            this.KeyDown += new KeyEventHandler(this.frmAddEditReportColumn_KeyDown);
            this.FormClosing += new FormClosingEventHandler(this.frmAddEditReportColumn_FormClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The user and EnSetrr are handed to the base form, and the controls are built before any
        /// Load work runs.
        /// </summary>
        public frmAddEditReportColumn(user pCurrentUser, EnSetrr pESetrr)
            : base(pCurrentUser, pESetrr)
        {            
            InitializeComponent();            
        }        

        /// <summary>The design's name and title, and the columns it picked (by column code).</summary>
        private void LoadData()
        {
            // dic is rebuilt on every call, so picks from an earlier load cannot remain.
            dic = new Dictionary<int, clsChartField>();
            using (var db = new LinqDataBaseDataContext())
            {
                // SingleOrDefault gives null when no design has this ID, which is the case for a
                // new design; it throws if more than one row matches.
                tblchktemplate template = db.tblchktemplates.SingleOrDefault(t => t.TblChkTemplateId == m_ChkTemplate_ID);
                if (template == null)
                {
                    SetDefault();
                    return;
                }
                txtName.Text = template.Title;
                txtTitle.Text = template.Text;
                // Ordered by Sort, so fields are added to dic in their saved order.
                foreach (tblChartField field in db.GetTable<tblChartField>().Where(f => f.ChkTemplate_ID == m_ChkTemplate_ID).OrderBy(f => f.Sort))
                {
                    dic[field.ColumnCode] = new clsChartField { ColumnCode = field.ColumnCode, Title = field.Title, SelectedTable = field.SelectedTable, SelectedData = field.SelectedData };
                    if (FirstChartID == 0)
                        FirstChartID = field.ChartField_ID;
                }
            }
        }
        private bool CheckData()
        {
            // Commits a checkbox or order cell still being edited, so its value reaches m_dt
            // before Selected is tested.
            grdColumns.EndEdit();
            if (txtName.Text.Trim().Length == 0)
            {
                UCMessageBox.Show("نام طرح را وارد کنید", Text);
                txtName.Focus();
                return (false);
            }
            // Every row from Fetch has a bool in Selected, so Field<bool> never meets DBNull here.
            if (!m_dt.AsEnumerable().Any(r => r.Field<bool>("Selected")))
            {
                UCMessageBox.Show("دست کم یک ستون را انتخاب کنید", Text);
                grdColumns.Focus();
                return (false);
            }
            return (true);
        }
        private bool SaveData()
        {
            // Order matters: SaveTemplate sets m_ChkTemplate_ID for a new design, and SaveColumns
            // writes rows under that ID. A failing save throws rather than returning false.
            SaveTemplate();
            SaveColumns();
            SaveFilters();
            SaveSetrr(m_ChkTemplate_ID);
            return (true);
        }
        /// <summary>The current column leaves the design.</summary>
        private void DoDelete()
        {
            DataRowView current = grdColumns.CurrentRow == null ? null : grdColumns.CurrentRow.DataBoundItem as DataRowView;
            if (current == null || !Editable)
                return;
            current["Selected"] = false;
            // Sort 0 means "no order". If the row is ticked again by checkbox, it saves ahead of
            // any ordered column.
            current["Sort"] = 0;
        }
        private void SaveSetrr(int Template_ID)
        {
        }
        /// <summary>The design's name and title; a new design gets the next code.</summary>
        private void SaveTemplate()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                tblchktemplate template = db.tblchktemplates.SingleOrDefault(t => t.TblChkTemplateId == m_ChkTemplate_ID);
                if (template == null)
                {
                    // New code is one past the highest existing code: codes 3 and 7 give 8, and an
                    // empty table gives null, so the code is 1.
                    template = new tblchktemplate { Code = (db.tblchktemplates.Max(t => (int?)t.Code) ?? 0) + 1 };
                    db.tblchktemplates.InsertOnSubmit(template);
                }
                template.Title = txtName.Text.Trim();
                template.Text = txtTitle.Text.Trim();
                db.SubmitChanges();
                // The key is read back after SubmitChanges, so a new design's ID is used by the
                // later saves and by any later OK.
                m_ChkTemplate_ID = template.TblChkTemplateId;
            }
        }
        /// <summary>The picked columns replace the design's columns, numbered 1, 2, ... in their order.</summary>
        private void SaveColumns()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var fields = db.GetTable<tblChartField>();
                // The old rows are removed and the new ones inserted in the same SubmitChanges
                // call.
                fields.DeleteAllOnSubmit(fields.Where(f => f.ChkTemplate_ID == m_ChkTemplate_ID));
                int sort = 0;
                // Ties in Sort are broken by row position in m_dt. For example, picked rows with
                // Sort 2, 0, 2 save as the 0 row first, then the two 2 rows in grid order,
                // numbered 1, 2, 3.
                foreach (DataRow row in m_dt.AsEnumerable().Where(r => r.Field<bool>("Selected")).OrderBy(r => r.Field<int>("Sort")).ThenBy(r => m_dt.Rows.IndexOf(r)))
                    fields.InsertOnSubmit(new tblChartField
                    {
                        ChkTemplate_ID = m_ChkTemplate_ID,
                        ColumnCode = row.Field<int>("ID"),
                        Title = row.Field<string>("Caption"),
                        SelectedTable = row.Field<string>("tblName"),
                        SelectedData = row.Field<string>("FieldName"),
                        Sort = ++sort
                    });
                db.SubmitChanges();
            }
        }
        private void SaveFilters()
        {

        }
        private void SetDefault()
        {
            txtName.Text = string.Empty;
            txtTitle.Text = string.Empty;
        }
        
        /// <summary>The current column is picked and placed at the order number the user gives.</summary>
        private void DoAddEditSort()
        {
            DataRowView current = grdColumns.CurrentRow == null ? null : grdColumns.CurrentRow.DataBoundItem as DataRowView;
            if (current == null || !Editable)
                return;
            int sort;
            // A cancelled InputBox returns an empty string, which fails TryParse, and numbers
            // below 1 are rejected; in both cases the row is left unchanged. A number already used
            // by another row is accepted and that tie is broken when saving.
            if (!int.TryParse(Microsoft.VisualBasic.Interaction.InputBox("ترتیب ستون " + current["Caption"], Text, (maxCount + 1).ToString()).Trim(), out sort) || sort < 1)
                return;
            current["Selected"] = true;
            current["Sort"] = sort;
            // Math.Max keeps the suggested next order past the highest number entered, even when a
            // lower number is typed.
            maxCount = Math.Max(maxCount, sort);
        }
        private void DoAddEditFilter()
        {
        }
        private void DoAddEditColumnFurmol()
        {
        }
        private void DoAddEditFurmol()
        {
        }
        /// <summary>Every column is picked; when all are already picked, none is.</summary>
        private void DoAllRowsOperation()
        {
            if (!Editable)
                return;
            // pick is true when at least one row is unticked. Sort values are left as they are in
            // both directions.
            bool pick = m_dt.AsEnumerable().Any(r => !r.Field<bool>("Selected"));
            foreach (DataRow row in m_dt.Rows)
                row["Selected"] = pick;
        }
        private void DoAddEditColumn()
        {
        }

        private void SetGrid()
        {
            // Only the columns added below are shown. Deleting or adding rows through the grid is
            // blocked, so m_dt keeps one row per column.
            grdColumns.AutoGenerateColumns = false;
            grdColumns.AllowUserToAddRows = false;
            grdColumns.AllowUserToDeleteRows = false;
            // Clearing first means a second call does not duplicate the columns.
            grdColumns.Columns.Clear();
            grdColumns.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Selected", DataPropertyName = "Selected", HeaderText = "انتخاب", Width = 60 });
            grdColumns.Columns.Add(new DataGridViewTextBoxColumn { Name = "Sort", DataPropertyName = "Sort", HeaderText = "ترتیب", Width = 60 });
            grdColumns.Columns.Add(new DataGridViewTextBoxColumn { Name = "Caption", DataPropertyName = "Caption", HeaderText = "ستون", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            foreach (string name in new[] { "ID", "tblName", "FieldName" })
                grdColumns.Columns.Add(new DataGridViewTextBoxColumn { Name = name, DataPropertyName = name, Visible = false });
        }

        private void SetGridSize()
        {
        }

        /// <summary>
        /// The report's columns, the design's picked ones first in their order; a picked column the report no longer
        /// names is still listed from what the design kept.
        /// </summary>
        private void Fetch()
        {
            m_dt = new System.Data.DataTable("Columns");
            m_dt.Columns.Add("Selected", typeof(bool));
            m_dt.Columns.Add("Sort", typeof(int));
            m_dt.Columns.Add("ID", typeof(int));
            m_dt.Columns.Add("Caption", typeof(string));
            m_dt.Columns.Add("tblName", typeof(string));
            m_dt.Columns.Add("FieldName", typeof(string));
            var listed = new HashSet<int>();
            var rows = new List<object[]>();
            List<int> order = dic.Keys.ToList();
            if (m_dtColumnReport != null)
                foreach (DataRow column in m_dtColumnReport.Rows)
                {
                    int id = Convert.ToInt32(column["ID"]);
                    // A column ID the report lists twice is kept once, from its first row.
                    if (!listed.Add(id))
                        continue;
                    bool picked = dic.ContainsKey(id);
                    // IndexOf + 1 turns the position in dic into a 1-based order. A column not in
                    // dic gets -1 + 1 = 0.
                    rows.Add(new object[] { picked, order.IndexOf(id) + 1, id, column["Caption"], column["tblName"], column["FieldName"] });
                }
            // Saved columns the report no longer lists are still ticked, with their saved title,
            // table and field.
            foreach (clsChartField field in dic.Values.Where(f => !listed.Contains(f.ColumnCode)))
                rows.Add(new object[] { true, order.IndexOf(field.ColumnCode) + 1, field.ColumnCode, field.Title, field.SelectedTable, field.SelectedData });
            // maxCount starts at the number of saved columns: with 3 saved, the order box suggests
            // 4.
            maxCount = dic.Count;
            // Descending on the bool puts ticked rows (true) above unticked ones, each group
            // sorted by order.
            foreach (object[] row in rows.OrderByDescending(r => (bool)r[0]).ThenBy(r => (int)r[1]))
                m_dt.Rows.Add(row);
            // AcceptChanges marks the rows as unchanged, so later edits are the only changes
            // recorded.
            m_dt.AcceptChanges();
            dv = new System.Data.DataView(m_dt);
            grdColumns.DataSource = dv;
            // Fills the label for the row the grid makes current after binding, before any cell
            // change is raised.
            changeRow();
        }

        /// <summary>The current column's table and field under the grid's title.</summary>
        private void changeRow()
        {
            DataRowView current = grdColumns.CurrentRow == null ? null : grdColumns.CurrentRow.DataBoundItem as DataRowView;
            // Shows, for example, "t.f" for table "t" and field "f".
            lblColumnType.Text = current == null ? string.Empty : current["tblName"] + "." + current["FieldName"];
        }

        private void DoEnter()
        {
        }
        private void DoExit()
        {
            Close();
        }
        private bool IsUpdate()
        {
            return (true);
        }
        /// <summary>Shown only: the boxes and the grid are read-only and OK is off until the edit button.</summary>
        private void SetEditable(bool editable)
        {
            Editable = editable;
            // In view mode the name, title and whole grid are read-only.
            txtName.ReadOnly = txtTitle.ReadOnly = grdColumns.ReadOnly = !editable;
            if (editable)
                grdColumns.Columns["Caption"].ReadOnly = true;
            btnOk.Enabled = editable;
            btnEdit.Enabled = !editable;
        }
        private void frmAddEditReportColumn_Load(object sender, EventArgs e)
        {
            // A DstAmin is created when the caller did not supply one.
            if (m_dst == null)
                m_dst = new DstAmin();
            // SetGrid runs before Fetch binds the data, and LoadData runs before Fetch because
            // Fetch reads dic.
            SetGrid();
            LoadData();
            Fetch();
            SetEditable(Editable);
        }
        private void frmAddEditReportColumn_Shown(object sender, EventArgs e)
        {
            txtName.Focus();
        }
        private void frmAddEditReportColumn_SizeChanged(object sender, EventArgs e)
        {
        }
        private void frmAddEditReportColumn_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see these keys first. Escape closes without saving, and F2
            // acts as OK only in edit mode.
            if (e.KeyCode == Keys.Escape) { e.Handled = true; DoExit(); }
            else if (e.KeyCode == Keys.F2 && Editable) { e.Handled = true; btnOk_Click(sender, e); }
        }
        private void frmAddEditReportColumn_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        private void grdColumns_KeyDown(object sender, KeyEventArgs e)
        {
            // Handled stops the grid's own Delete handling; the row stays and is only unticked.
            if (e.KeyCode == Keys.Delete) { e.Handled = true; DoDelete(); }
        }
        private void grdColumns_DataSourceChanged(object sender, EventArgs e)
        {
        }
        private void grdColumns_Enter(object sender, EventArgs e)
        {
        }
        private void grdColumns_Leave(object sender, EventArgs e)
        {
        }
        private void grdColumns_CurrentCellChanged(object sender, EventArgs e)
        {
            changeRow();
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // When a check fails the form stays open, with focus on the box or grid that failed.
            if (!CheckData() || !SaveData())
                return;
            DialogResult = DialogResult.OK;
            Close();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DoExit();
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            SetEditable(true);
        }
        private void amin8BubbleBar2_ButtonClick(object sender, ClickEventArgs e)
        {
            // Only the order and select-all buttons act here; the formula, filter and
            // column-formula buttons do nothing in this handler.
            if (e.Button == mbtnOrder)
                DoAddEditSort();
            if (e.Button == mbtnOperation)
                DoAllRowsOperation();
        }
    }
}
