/*
 * Shows one account's debit, credit and balance totals for each cost centre in a grid, and opens
 * the detail screen for the centre the user chooses. The constructor keeps the account, its title
 * and the date range for the life of the form, then sets up keys and columns and loads the data.
 * fetch reads the account's rows and hides those whose four sums are all zero. sum then fills the
 * footer totals from that same view, and the view is bound to the grid. Keys and bubble-bar
 * buttons lead to the same Do methods, and Enter or the OK button passes the selected centre to
 * TraazAndMarkaz.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Utilities;
using DataBaseControlers;
using System.Data.SqlClient;
using DevComponents.DotNetBar;

namespace Elsanex
{
    public class BrowseTrazAndMarkaz : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private UserControls.UCLabel label3;
        private UserControls.UCLabel label10;
        private Amin8DataGridView dataGridView1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel label1;
        private UserControls.UCLabel label5;
        private UserControls.UCTableLayoutPanel tableLayoutPanel2;
        private UserControls.UCLabel lab___lableMarkaz2;
        private UserControls.UCLabel lab___lableMarkaz1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private UserControls.UCLabel labSumMandehBes;
        private UserControls.UCLabel labSumBes;
        private UserControls.UCLabel labSumBed;
        private UserControls.UCLabel lblSearch;
        private UserControls.UCLabel labSumMandehBed;
        private UserControls.UCLabel labNameMarkazConcat;
        private UserControls.UCLabel labCodeMarkazConcat;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        /// <summary>
        /// All rows read for the account, including those the view's filter hides.
        /// </summary>
        private DataTable Dt_Mabdae;
        /// <summary>
        /// The table's DefaultView: its RowFilter decides both what the grid shows and what sum
        /// adds up.
        /// </summary>
        private DataView dv;
        /// <summary>
        /// Used in fetch's query and handed on unchanged, with onvan and the two dates, to the
        /// detail screen in DoPoint.
        /// </summary>
        private long codeHesab;
        private string onvan;
        private string AzTarikh;
        private string TaTarikh;

        public BrowseTrazAndMarkaz(long codeHesab, string onvan, string AzTarikh, string TaTarikh, string condLevelAFloat, string titleLevelAFloat)
        {
            InitializeComponent();
            this.codeHesab = codeHesab;
            this.onvan = onvan;
            this.AzTarikh = AzTarikh;
            this.TaTarikh = TaTarikh;
            this.Text = "مرکز";
            // The order matters: SetGridSize only renames columns that SetGrid has added, and
            // fetch binds a view whose fields those columns name by DataPropertyName.
            DefineKey();
            SetGrid();
            SetGridSize();
            fetch();
        }
        private void SetGrid()
        {
            // One column a field of the view, by the field's name, so that SetGridSize finds them; the account is
            // the screen's own, so its column stays hidden.
            foreach (string name in new[] { "code_hesab", "code_markaz", "name_markaz", "SumBedF", "SumBesF", "SumMandehBedF", "SumMandehBesF" })
                dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = name, DataPropertyName = name, DefaultCellStyle = { Format = name.StartsWith("Sum") ? "n0" : "" } });
            dataGridView1.Columns["code_hesab"].Visible = false;
            // SizeChanged sizes the rows to the grid's height; they never get lower than their text.
            dataGridView1.RowTemplate.MinimumHeight = 20;
        }
        private void SetGridSize()
        {
            clsPublicFunction.resetGridSetting(dataGridView1, -1, "عنوان", "عنوان");
            // Each rename is guarded by Contains, so a missing column is skipped instead of
            // throwing on the indexer. Hiding code_markaz affects display only; DoPoint still
            // reads its cell.
            if (dataGridView1.Columns.Contains("code_markaz"))
                dataGridView1.Columns["code_markaz"].Visible = false;
            if (dataGridView1.Columns.Contains("name_markaz"))
                dataGridView1.Columns["name_markaz"].HeaderText = "مرکز هزینه";
            if (dataGridView1.Columns.Contains("SumBedF"))
                dataGridView1.Columns["SumBedF"].HeaderText = "مجموع بدهکار";
            if (dataGridView1.Columns.Contains("SumBesF"))
                dataGridView1.Columns["SumBesF"].HeaderText = "مجموع بستانکار";
            if (dataGridView1.Columns.Contains("SumMandehBedF"))
                dataGridView1.Columns["SumMandehBedF"].HeaderText = "مانده بدهکار";
            if (dataGridView1.Columns.Contains("SumMandehBesF"))
                dataGridView1.Columns["SumMandehBesF"].HeaderText = "مانده بستانکار";
        }
        private void DefineKey()
        {
            // AddKey ties each key to a parameterless action; the bubble-bar handler calls the
            // same methods, so a key and its button do the same thing.
            AddKey(Keys.Enter, DoPoint);
            AddKey(Keys.F2, DoPrintF2);
            AddKey(Keys.Escape, DoExit);
            AddKey(Keys.Home, DoHome);
            AddKey(Keys.End, DoEnd);
            AddKey(Keys.Insert, DoSelectAll);
            AddKey(Keys.Delete, DoUnSelectAll);
            AddKey(Keys.F, DoSearch);
        }
        private void Browse_list_chek_ba_Load(object sender, EventArgs e)
        {
            amin8BubbleBar1.FirstItemIndex = 4;
        }
        private void Browse_list_chek_ba_Shown(object sender, EventArgs e)
        {
            // Focus goes to the grid only once the form is on screen, because a control that is
            // not yet visible cannot take focus.
            dataGridView1.Focus();
        }
        private void DoPoint()
        {
            // Only the first selected row is used, even after Insert has selected every row.
            if (dataGridView1.SelectedRows.Count == 0)
                return;

            this.Cursor = Cursors.WaitCursor;

            // long.Parse needs the hidden code cell to hold a whole number; an empty or
            // non-numeric code throws before any dialog opens.
            var ra = new TraazAndMarkaz(
                long.Parse(dataGridView1.SelectedRows[0].Cells["code_markaz"].Value.ToString()),
                dataGridView1.SelectedRows[0].Cells["name_markaz"].Value.ToString(),
                codeHesab, onvan, AzTarikh, TaTarikh);
            // ShowDialog blocks until the detail screen closes, so the wait cursor stays for as
            // long as that screen is open.
            ra.ShowDialog();


            this.Cursor = Cursors.Default;
        }
        private void fetch()
        {
            // DesignMode is true when the form is hosted in the designer, where no query should
            // run.
            if (!this.DesignMode)
            {
                var con = new SqlConnection(DataBaseControlers.LinqDataBaseDataContext.ConnectionString);
                // the view's rows come through the context's connection (Functions.TrazMarkaz.cs), so this one stays closed

                SqlCommand cmd = new SqlCommand("SELECT * FROM VIEW_ShenavarNimeHesabMarkaz WHERE code_hesab=@hesab", con);
                cmd.Parameters.AddWithValue("hesab", (int)codeHesab);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                Dt_Mabdae = new DataTable();
                Dt_Mabdae = new DataBaseControlers.LinqDataBaseDataContext().Fill(cmd);
                dv = Dt_Mabdae.DefaultView;

                // Example: a centre with 0, 0, 0, 0 in the four sums is hidden, while one with
                // SumBesF = 500 and the other three at 0 stays, because one non-zero sum is
                // enough.
                dv.RowFilter = "  (SumBedF<>0 or SumBesF<>0 or SumMandehBedF<>0 or SumMandehBesF<>0 ) ";
                // sum runs after the filter is set, so its totals cover exactly the rows the grid
                // will show.
                sum();

                // The view is bound rather than the table, so the filter applies to the grid;
                // binding raises DataSourceChanged, which writes the row count.
                dataGridView1.DataSource = dv;

                con.Close();
            }
        }
        private void sum()
        {
            // Compute exists on DataTable but not on DataView, so the visible rows are first
            // copied out with ToTable.
            DataTable dtr = dv.ToTable();

            // The labels show the totals over all filtered rows. When no row is left after the
            // filter, all four labels are blanked.
            labSumBed.Text = dtr.Rows.Count == 0 ? "" : ":جمع بدهکار " + clsPublicFunction.TolTipMoney((dtr.Compute("Sum(SumBedF)", "").ToString()));
            labSumBes.Text = dtr.Rows.Count == 0 ? "" : ":جمع بستانکار " + clsPublicFunction.TolTipMoney((dtr.Compute("Sum(SumBesF)", "").ToString()));
            labSumMandehBed.Text = dtr.Rows.Count == 0 ? "" : ":جمع مانده بدهکار " + clsPublicFunction.TolTipMoney((dtr.Compute("Sum(SumMandehBedF)", "").ToString()));
            labSumMandehBes.Text = dtr.Rows.Count == 0 ? "" : ":جمع مانده بستانکار " + clsPublicFunction.TolTipMoney((dtr.Compute("Sum(SumMandehBesF)", "").ToString()));
        }
        private void DoPrintPreviesF2()
        {
            DoPrint(true);
        }

        private void DoPrintF2()
        {
            DoPrint(false);
        }

        private void DoPrint(bool Preview)
        {
            // Each print builds its own PrintingSystem and Link; the three handlers supply the
            // page's marginal header and footer and the report header around the grid's content.
            DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem();
            DevExpress.XtraPrinting.Link link = new DevExpress.XtraPrinting.Link(ps);
            link.CreateMarginalHeaderArea += new DevExpress.XtraPrinting.CreateAreaEventHandler(link_CreateMarginalHeaderArea);
            link.CreateMarginalFooterArea += new DevExpress.XtraPrinting.CreateAreaEventHandler(link_CreateMarginalFooterArea);
            link.CreateReportHeaderArea += new DevExpress.XtraPrinting.CreateAreaEventHandler(link_CreateReportHeaderArea);
            // The grid is passed as it stands, so the printout follows the current filter and
            // column setup.
            link.Component = new DataGridToScreenprint(dataGridView1, true);
            link.PaperKind = GetPaperKind(ps, link);

            try
            {

                if (Preview)
                {
                    // ShowPreviewDialog is modal, so the printing system is disposed only after
                    // the preview is closed.
                    link.ShowPreviewDialog();
                    ps.Dispose();
                }
                else
                {
                    link.Print();
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            // With AllowUserToAddRows false there is no extra new-row line, so Rows.Count equals
            // the number of rows passing the filter.
            label10.Text = "تعداد سطر : " + dataGridView1.Rows.Count.ToString();
        }

        private void dataGridView1_SizeChanged(object sender, EventArgs e)
        {
            // Example: a grid 590 pixels tall gives 590 / 29.5 = 20; at 600 it gives 20.34, which
            // Convert.ToInt32 rounds to 20. RowTemplate only shapes rows created afterwards.
            dataGridView1.RowTemplate.Height = Convert.ToInt32(dataGridView1.Height / 29.5);

        }

        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // GetButton turns the clicked bubble button into an Amin8BubbleButtons value. Print
            // goes through the same path as F2, and any value without a case does nothing.
            switch (amin8BubbleBar1.GetButton(e))
            {
                case Amin8BubbleButtons.End: DoEnd();
                    break;
                case Amin8BubbleButtons.Home: DoHome();
                    break;
                case Amin8BubbleButtons.Print: DoPrintF2();
                    break;
                case Amin8BubbleButtons.PrintPreview: DoPrintPreviesF2();
                    break;
                case Amin8BubbleButtons.Ok: DoPoint();
                    break;
                case Amin8BubbleButtons.Exit: DoExit();
                    break;
                case Amin8BubbleButtons.Sort: DoSort();
                    break;
                case Amin8BubbleButtons.Search: DoSearch();
                    break;
                default:break;
            }
        }
        private void DoEnd()
        {
            // The current cell moves to the last column, SumMandehBesF, which is the last one
            // SetGrid adds.
            if (dataGridView1.SelectedRows.Count != 0)
                dataGridView1.CurrentCell = dataGridView1[dataGridView1.Columns.Count - 1,dataGridView1.SelectedRows[0].Index]; 
        }
        private void DoUnSelectAll()
        {
            dataGridView1.ClearSelection();
        }

        private void DoSelectAll()
        {
            dataGridView1.SelectAll();
        }

        private void DoSelect()
        {
            if (dataGridView1.SelectedRows.Count == 0)
                return;
            if (dataGridView1.SelectedRows[0].Selected == false)
                dataGridView1.SelectedRows[0].Selected = true;
            else dataGridView1.SelectedRows[0].Selected = false;
        }

        private void DoExit()
        {
            Close();
        }
        private void DoHome()
        {
            if (dataGridView1.SelectedRows.Count != 0)
                dataGridView1.CurrentCell = dataGridView1[0,dataGridView1.SelectedRows[0].Index];
        }
        private void DoSort() { }
        private void DoSearch()
        {
            // The first call shows the search label and gives it focus; a second call while the
            // label is visible sends focus back to the grid and leaves the label on screen.
            if (!lblSearch.Visible)
            {
                lblSearch.Visible = true;
                lblSearch.Focus();
            }
            else
            {
                dataGridView1.Focus();
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked controls are laid out from the last added to the first, so inside the group panel
        /// the bottom totals table, the top title table and the search label are placed first, and
        /// the grid, added first, fills what is left. The grid is read-only and selects whole rows,
        /// which is what lets SelectedRows hold the clicked row for DoPoint.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.tableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.label1 = new UserControls.UCLabel();
            this.label3 = new UserControls.UCLabel();
            this.label5 = new UserControls.UCLabel();
            this.label10 = new UserControls.UCLabel();
            this.lab___lableMarkaz1 = new UserControls.UCLabel();
            this.lab___lableMarkaz2 = new UserControls.UCLabel();
            this.labCodeMarkazConcat = new UserControls.UCLabel();
            this.labNameMarkazConcat = new UserControls.UCLabel();
            this.labSumBed = new UserControls.UCLabel();
            this.labSumBes = new UserControls.UCLabel();
            this.labSumMandehBed = new UserControls.UCLabel();
            this.labSumMandehBes = new UserControls.UCLabel();
            this.lblSearch = new UserControls.UCLabel();
            this.dataGridView1 = new Amin8DataGridView();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();

            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.Dock = DockStyle.Top;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Controls.Add(this.lab___lableMarkaz1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labCodeMarkazConcat, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lab___lableMarkaz2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.labNameMarkazConcat, 3, 0);

            this.lab___lableMarkaz1.Name = "lab___lableMarkaz1";
            this.labCodeMarkazConcat.Name = "labCodeMarkazConcat";
            this.lab___lableMarkaz2.Name = "lab___lableMarkaz2";
            this.labNameMarkazConcat.Name = "labNameMarkazConcat";

            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.Dock = DockStyle.Bottom;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Controls.Add(this.labSumBed, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labSumBes, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labSumMandehBed, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labSumMandehBes, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label10, 3, 1);

            this.labSumBed.Name = "labSumBed";
            this.labSumBes.Name = "labSumBes";
            this.labSumMandehBed.Name = "labSumMandehBed";
            this.labSumMandehBes.Name = "labSumMandehBes";
            this.label1.Name = "label1";
            this.label3.Name = "label3";
            this.label5.Name = "label5";
            this.label10.Name = "label10";

            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Dock = DockStyle.Top;
            this.lblSearch.Visible = false;

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.DataSourceChanged += new System.EventHandler(this.dataGridView1_DataSourceChanged);
            this.dataGridView1.SizeChanged += new System.EventHandler(this.dataGridView1_SizeChanged);

            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.newAmin8GroupPanel1.Controls.Add(this.lblSearch);
            this.newAmin8GroupPanel1.Controls.Add(this.tableLayoutPanel2);
            this.newAmin8GroupPanel1.Controls.Add(this.tableLayoutPanel1);

            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
                new DevComponents.DotNetBar.BubbleButton { Name = "btnOk", Text = "مشاهده", Tooltip = "ENTER" },
                new DevComponents.DotNetBar.BubbleButton { Name = "btnPrint", Text = "چاپ" },
                new DevComponents.DotNetBar.BubbleButton { Name = "btnPrintPreview", Text = "پیش نمایش" },
                new DevComponents.DotNetBar.BubbleButton { Name = "btnSearch", Text = "جستجو" },
                new DevComponents.DotNetBar.BubbleButton { Name = "btnHome", Text = "ابتدا" },
                new DevComponents.DotNetBar.BubbleButton { Name = "btnEnd", Text = "انتها" },
                new DevComponents.DotNetBar.BubbleButton { Name = "btnExit", Text = "خروج" } });

            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseTrazAndMarkaz";
            this.Load += new System.EventHandler(this.Browse_list_chek_ba_Load);
            this.Shown += new System.EventHandler(this.Browse_list_chek_ba_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
