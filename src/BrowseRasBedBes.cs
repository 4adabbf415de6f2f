/*
 * Lists the debit or credit entries of one account up to a date, chosen by BedOrBes, and lets the
 * user hand rows back to the caller. fetch loads the rows into Dt_Mabdae, trying one
 * stored-procedure call and falling back to another, then binds the grid through the DataView dv.
 * SetGrid sets the sort column, and SetGridSize sets captions and widths, which also follow the
 * grid's size and the Ras switch. Each current-cell change refreshes the totals through sum and,
 * with Ras on, writes day and rate figures for the current row in RasBedBes. With rows present,
 * Enter (while RowSelectForChap is empty) and Escape close the form with OK after adding to
 * RowSelectForChap.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utilities;
using UserControls;
using DataBaseControlers;
using System.Linq;
using POS_PC.POS;
using System.Collections;
using System.Data;
using System.Drawing;

namespace Elsanex
{
    public partial class BrowseRasBedBes : Amin8Form
    {
        /// <summary>
        /// Filled by fetch; DataTable.Load adds to any rows already in the table.
        /// </summary>
        private DataTable Dt_Mabdae;
        /// <summary>
        /// The grid is bound to this view, not to the table directly.
        /// </summary>
        private DataView dv;
        private string BedOrBes;
        private long code_hesab;
        private string NameHesab;
        private string date;
        /// <summary>
        /// Chooses the sort in DoSort: 0 sorts by date ascending, 1 by debit descending, 2 by
        /// credit descending.
        /// </summary>
        private int BedBesBeshtarAz;
        /// <summary>
        /// Values handed to the caller on close: selected cell values from DoSelect, or seven
        /// "TitleNull" markers from DoExit.
        /// </summary>
        private ArrayList RowSelectForChap;
        /// <summary>
        /// False while fetch loads and until a load succeeds; sum does nothing while it is false.
        /// </summary>
        private bool LadeComplete;
        /// <summary>
        /// Set from mbtnEnableRas in DoEnableRas. RasBedBes and the column layout in SetGridSize
        /// depend on it.
        /// </summary>
        private bool RasIsActive;

        private System.ComponentModel.IContainer components;
        private UserControls.UCLabel label3;
        private UserControls.UCLabel labSumMandehSelected;
        private UserControls.UCLabel labSumMandeh;
        private UserControls.UCLabel labCount;
        private UserControls.UCLabel label10;
        private UserControls.UCLabel lblSearch;
        private Amin8DataGridView dataGridView1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel label1;
        private UserControls.UCLabel labCountRowSelect;
        private UserControls.UCLabel label5;
        private System.Windows.Forms.Timer timerUpDateSearchAndSum;
        private UserControls.UCTableLayoutPanel tableLayoutPanelRas;
        private UserControls.UCLabel label7;
        private UserControls.UCLabel labStart;
        private UserControls.UCLabel labDateRas;
        private UserControls.UCLabel label15;
        private UserControls.UCLabel labTedDay;
        private UserControls.UCLabel labRas;
        private UserControls.UCLabel labStartDate;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnEnableRas;

        public BrowseRasBedBes(EnSetrr pESetrr, user pCurrentUsers,string BedOrBes,long code_hesab,string NameHesab,string date,int BedBesBeshtarAz)
            : base(pESetrr, pCurrentUsers)
        {
            InitializeComponent();
            
            // Created here, before Load, because fetch and the handlers use these objects without
            // null checks.
            this.Dt_Mabdae = new DataTable();
            this.dv = new DataView();
            this.RowSelectForChap = new ArrayList();

            this.BedOrBes = BedOrBes;
            this.code_hesab = code_hesab;
            this.NameHesab = NameHesab;
            this.date = date;
            this.BedBesBeshtarAz = BedBesBeshtarAz;
        }

        private void Browse_list_chek_ba_Load(object sender, EventArgs e)
        {
            this.ClearControl(this.Controls);
            this.fetch();
            this.SetGridSize();
            // the grid has its full width only once the window is laid out: the widths follow its size
            this.dataGridView1.SizeChanged += this.dataGridView1_SizeChanged;

            this.dataGridView1.CancelPartialEdit(EnMouseState.Add);
            this.dataGridView1.DefaultMouseState = EnMouseState.Delete;

            // The labels start at "0". sum fills them on the first cell-change run, which Shown
            // triggers.
            this.labSumMandeh.Text = "0";
            this.labSumMandehSelected.Text = "0";
            this.labCountRowSelect.Text = "0";
            this.labCount.Text = "0";
            
        }

        private void Browse_list_chek_ba_Shown(object sender, EventArgs e)
        {
            firsttime = false;
            // SetGrid runs again once the form is visible. The cell-change handler is then called
            // directly, so totals and Ras figures are computed for the initial current cell.
            this.SetGrid();
            dataGridView1_CurrentCellChanged(null, null);
        }

        private void DoSetPoint()
        {
            if (this.dataGridView1.CurrentCell == null)
                return;
            Point p = this.PointToScreen(this.dataGridView1.Location);// converting point location to screen co-ordinates
            Rectangle r = this.dataGridView1.GetCellDisplayRectangle(this.dataGridView1.CurrentCell.ColumnIndex, this.dataGridView1.CurrentCell.RowIndex, false);
            Point Newpoint = new Point(p.X + r.Location.X, p.Y + r.Location.Y);

            Cursor.Position = Newpoint;// setting cursor to that position
        }

        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            // Re-entry guard. A nested call raised by SetInexactRecindexSelected returns at once,
            // so sum and RasBedBes run once per outer change.
            if (if_CurrentCellChanged == true)
                return;
            if_CurrentCellChanged = true;
            if (this.dataGridView1.Focused)
                dataGridView1.SetInexactRecindexSelected();
            if_CurrentCellChanged = false;
            this.sum();
            RasBedBes();
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            DevComponents.DotNetBar.ButtonItem btn = (DevComponents.DotNetBar.ButtonItem)sender;
            switch (btn.Name)
            {
                case "mbtnEnableRas": DoEnableRas(); break;
            }
        }

        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {

        }

        private void DoEnableRas()
        {
            // Same layout switch as the panel column: checked gives column 2 a 50 percent width,
            // unchecked detaches the panel and sets width 0; the grid columns are then redone.
            RasIsActive = mbtnEnableRas.Checked;
            tableLayoutPanelRas.Parent = mbtnEnableRas.Checked ? this.tableLayoutPanel1 : null;
            tableLayoutPanel1.ColumnStyles[2].SizeType = mbtnEnableRas.Checked ? SizeType.Percent : SizeType.Absolute;
            tableLayoutPanel1.ColumnStyles[2].Width = mbtnEnableRas.Checked ? 50 : 0;
            this.SetGridSize();
            

            // Only the start date label depends on the switch; the other four labels are reset
            // every time.
            if (RasIsActive)
                labStartDate.Text = date.Str_To_ShamFarsiDate_Str();
            labStart.Text = "0";
            labDateRas.Text = date.Str_To_ShamFarsiDate_Str();
            labTedDay.Text = "0";
            labRas.Text = "0";
        }

        private void fetch()
        {
            try
            {
                // Cleared first, so sum ignores any cell changes raised while the data is loading.
                this.LadeComplete = false;
                this.Cursor = Cursors.WaitCursor;

                // Any other BedOrBes value leaves the window title unchanged.
                switch (BedOrBes)
                {
                    case Constant.BesKarName: this.Text = "لیست بستانکاری " + NameHesab; break;
                    case Constant.BedKarName: this.Text = "لیست بدهکاری " + NameHesab; break;
                }

                try
                {
                    // First attempt: CheckWasLoaded with Constant.SelectStoredProcedure, read
                    // through a data reader. The same date, with '-' replaced by '/', is passed as
                    // both date arguments.
                    Dt_Mabdae.Load(LinqDataBaseDataContext.CurrentContext.CheckWasLoaded(code_hesab, Constant.SelectStoredProcedure, this.BedOrBes, NameHesab, this.date.Replace("-", "/"), this.date.Replace("-", "/")).GetDataReader());
                }
                catch
                {
                    // Any exception from the first attempt switches to
                    // Constant.FillStoredProcedure, whose results are listed and loaded with
                    // SmartLoad. An exception here reaches the outer catch and leaves LadeComplete
                    // false.
                    Dt_Mabdae.SmartLoad((from ww in LinqDataBaseDataContext.CurrentContext.CheckWasLoaded(code_hesab, Constant.FillStoredProcedure, this.BedOrBes, NameHesab, this.date.Replace("-", "/"), this.date.Replace("-", "/"))
                                         select ww).ToList());
                }
                this.LadeComplete = true;
                // The filter is cleared, and the table is detached and reattached, so the view is
                // rebuilt over the loaded rows.
                this.dv.RowFilter = "";
                this.dv.Table = null;
                this.dv.Table = Dt_Mabdae;
                dataGridView1.DataSource = this.dv;
                SetGrid();
                // Moves the mouse pointer onto the current cell once the grid is bound.
                DoSetPoint();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            finally
            {
                // Runs on success and on failure, so the wait cursor does not outlast fetch.
                this.Cursor = Cursors.Arrow;
            }
        }

        private void SetGrid()
        {
            // Programmatic sort mode, so header clicks do not sort. The sort column follows
            // BedOrBes; any other value leaves SortColumn as it was.
            this.dataGridView1.SetCulumnSortMode(DataGridViewColumnSortMode.Programmatic);
            switch (BedOrBes)
            {
                case Constant.BedKarName: this.dataGridView1.SortColumn = "bed"; break;
                case Constant.BesKarName: this.dataGridView1.SortColumn = "bes"; break;
            }
            this.CalculateSumMandeh();
        }

        private void dataGridView1_SizeChanged(object sender, EventArgs e)
        {
            SetGridSize();
        }

        private void SetGridSize()
        {
            int[] ColumnsWidthsForPrint = { 18, 10, 18, 10, 18, 18, 28 };
            int[] ColumnsWidthsForPrint2 = { 15, 20, 15, 20, 30 };
            int[] ColumnsWidthsForPrint3 = { 15, 20, 15, 20, 15, 15 };
            int[] ColumnsWidthsForDataGrit = { 15, 25, 15, 25, 20};

            // Worked totals: the print weights are 18+10+18+10+18+18+28 = 120, less the last 28
            // gives 92. The second and third sets each sum to 100. The grid weights are
            // 15+25+15+25+20 = 100, less the last 20 gives 80.
            int TotalPercentPrint = ColumnsWidthsForPrint.Sum() - ColumnsWidthsForPrint[6];
            int TotalPercentPrint2 = ColumnsWidthsForPrint2.Sum();
            int TotalPercentPrint3 = ColumnsWidthsForPrint3.Sum();
            int TotalPercentDataGrid = ColumnsWidthsForDataGrit.Sum() - ColumnsWidthsForDataGrit[4];

            int TotalWithPrint = this.WidthForPrint;
            // Grid width less the header padding times the column count, the row header width and,
            // when vertical bars are enabled, the scroll bar width. For example, 800 − 4×7 − 41 −
            // 17 = 714.
            int TotalWithDataGrid = dataGridView1.Width - this.dataGridView1.ColumnHeadersDefaultCellStyle.Padding.Horizontal * dataGridView1.Columns.Count
                - dataGridView1.RowHeadersWidth - (dataGridView1.ScrollBars == ScrollBars.Both || dataGridView1.ScrollBars == ScrollBars.Vertical
                ? System.Windows.Forms.SystemInformation.VerticalScrollBarWidth : 0);

            // The first else belongs to the inner RasIsActive test, the second to this activity
            // test. For these two activities the captions become "-" and the formats "n8"; with
            // Ras on, the day-count and rate columns are added and the grid weights are used.
            if (this.Eset.Faaliat == faaliat.Shahab || this.Eset.Faaliat == faaliat.Kare_Sherkati)
                if (RasIsActive)
                {
                    this.dataGridView1.SetColPro("EnDateDarPar", this.ColPro__EnDateDarPar, "n8");
                    this.dataGridView1.SetColPro("-", this.ColPro__bed, "n8", "n0");
                    this.dataGridView1.SetColPro("-", this.ColPro__bes, "n8", "n0");
                    this.dataGridView1.SetColPro("-", this.ColPro__MandehMoin, "n8");
                    this.dataGridView1.SetColPro("-", this.ColPro__TedDay, "n8");
                    this.dataGridView1.SetColPro("-", this.ColPro__RasMoeen, "n8");
                    this.dataGridView1.SetColPro("-", this.ColPro__sharh, "n0");
                    this.dataGridView1.SetPercentWidthForColumnsVisible(true, ColumnsWidthsForDataGrit, TotalPercentDataGrid, TotalWithDataGrid, 20);

                    this.dataGridView1.SetPrintWidthForColumnsVisible(true, ColumnsWidthsForPrint, TotalPercentPrint, TotalWithPrint, 560);
                }
                else
                {
                    this.dataGridView1.SetColPro("EnDateDarPar", this.ColPro__EnDateDarPar, "n8");
                    this.dataGridView1.SetColPro("-", this.ColPro__bed, "n8", "n0");
                    this.dataGridView1.SetColPro("-", this.ColPro__bes, "n8", "n0");
                    this.dataGridView1.SetColPro("-", this.ColPro__MandehMoin, "n8");
                    this.dataGridView1.SetColPro("-", this.ColPro__sharh, "n0");
                    this.dataGridView1.SetPercentWidthForColumnsVisible(true, ColumnsWidthsForPrint2, TotalPercentPrint2, TotalWithDataGrid, 20);

                    this.dataGridView1.SetPrintWidthForColumnsVisible(true, ColumnsWidthsForPrint2, TotalPercentPrint2, TotalWithPrint, 440);
                }
            else
            {
                // Other activities keep the debit caption and blank the other captions. Screen
                // widths come from the parameterless percent call; print widths come from the grid
                // weights with Ras on, or from the third set without it.
                if (RasIsActive)
                {
                    this.dataGridView1.SetColPro("EnDateDarPar", this.ColPro__EnDateDarPar, "n8");
                    this.dataGridView1.SetColPro("بدهکار", this.ColPro__bed, "n0");
                    this.dataGridView1.SetColPro("", this.ColPro__bes, "n0");
                    this.dataGridView1.SetColPro("", this.ColPro__MandehMoin, "n0");
                    this.dataGridView1.SetColPro("", this.ColPro__TedDay, "n0");
                    this.dataGridView1.SetColPro("", this.ColPro__RasMoeen, "n0");
                    this.dataGridView1.SetColPro("", this.ColPro__sharh);
                    this.dataGridView1.SetPercentWidthForColumnsVisible(true);

                    this.dataGridView1.SetPrintWidthForColumnsVisible(true, ColumnsWidthsForDataGrit, TotalPercentDataGrid, TotalWithDataGrid, 840);
                }
                else
                {
                    this.dataGridView1.SetColPro("EnDateDarPar", this.ColPro__EnDateDarPar, "n8");
                    this.dataGridView1.SetColPro("بدهکار", this.ColPro__bed, "n0");
                    this.dataGridView1.SetColPro("", this.ColPro__bes, "n0");
                    this.dataGridView1.SetColPro("", this.ColPro__MandehMoin, "n0");
                    this.dataGridView1.SetColPro("", this.ColPro__sharh);
                    this.dataGridView1.SetPercentWidthForColumnsVisible(true);

                    this.dataGridView1.SetPrintWidthForColumnsVisible(true, ColumnsWidthsForPrint3, TotalPercentPrint3, TotalWithPrint, 400);
                }
            }
        }

        private void RasBedBes()
        {
            // Works only with Ras on and a current row.
            if (!RasIsActive)
                return;
            if (dataGridView1.RowCount == 0)
                return;
            if (dataGridView1.CurrentRow == null)
                return;
            if (dataGridView1.CurrentRow.Index == -1)
                return;

            // Layout is suspended while cells are written and resumed at the end.
            this.dataGridView1.SuspendLayout();
            double Obed = dataGridView1.CurrentRow.Cells["ColumnBed"].Value.CheckStringToDouble();
            double Obes = dataGridView1.CurrentRow.Cells["ColumnBes"].Value.CheckStringToDouble();
            // Row 0 holds the inputs: its day-count cell is the factor tedbirozrob and its rate
            // cell is rasmadah, and both are read for every current row.
            double tedbirozrob = dataGridView1["ColumnTedDay", 0].Value.CheckStringToDouble();
            double rasmadah = dataGridView1["ColumnRasMoeen", 0].Value.CheckStringToDouble();
            object tedbirozrobInput = dataGridView1["ColumnTedDay", 0].Value;
            object rasmadahInput = dataGridView1["ColumnRasMoeen", 0].Value;
            // The base figure is the current row's debit for a debit list, otherwise its credit.
            // The rate applies per 30, so 600000 at rate 2 gives 600000 × 2 / 30 = 40000.
            double tedTillNow = BedOrBes == Constant.BedKarName ? Obed : Obes;
            double rasTillNow = tedTillNow * rasmadah / 30;

            // Written first for every row; for a later row, the else branch overwrites these
            // cells.
            this.dataGridView1["ColumnTedDay", dataGridView1.CurrentRow.Index].Value = tedTillNow.ToString("n0");
            this.dataGridView1["ColumnRasMoeen", dataGridView1.CurrentRow.Index].Value = rasTillNow.ToString("n0");

            // When row 0 is current, its day-count and rate cells are given back their input
            // values, and its results are shown in the labels. Later calls then still read the
            // inputs as tedbirozrob and rasmadah.
            if (dataGridView1.CurrentRow.Index == 0)
            {
                this.dataGridView1["ColumnTedDay", 0].Value = tedbirozrobInput;
                this.dataGridView1["ColumnRasMoeen", 0].Value = rasmadahInput;
                this.labTedDay.Text = tedTillNow.ToString("n0");
                this.labRas.Text = rasTillNow.ToString("n0");
            }
            else
            {
                // The preceding row supplies the debit, credit and date used below.
                double Ominous = dataGridView1["ColumnBed", dataGridView1.CurrentRow.Index - 1].Value.CheckStringToDouble();
                double Ositive = dataGridView1["ColumnBes", dataGridView1.CurrentRow.Index - 1].Value.CheckStringToDouble();
                string EnDateDarPar = dataGridView1["ColumnEnDateDarPar", dataGridView1.CurrentRow.Index - 1].Value.CheckStringToString();
                DateTime DtLast = EnDateDarPar.CheckStringToString().ToDateTime_GD();
                DateTime DtNow = dataGridView1["ColumnEnDateDarPar", dataGridView1.CurrentRow.Index].Value.CheckStringToString().ToDateTime_GD();

                TimeSpan tsp;
                // The day gap is taken as absolute, so the order of the two dates does not change
                // its sign.
                if (DtNow >= DtLast)
                    tsp = (DtNow - DtLast);
                else
                    tsp = (DtLast - DtNow);

                // Interest over the gap is factor × days / 365 × (previous debit − credit) × rate
                // / 30. For example, factor 10, 73 days, previous debit 300, credit 0 and rate 3
                // give 10 × 73 = 730, /365 = 2, × 300 = 600, × 3 / 30 = 60.
                double Calcuringtotal = tedbirozrob * tsp.TotalDays;
                double MandehMoin = Ominous - Ositive;
                Calcuringtotal = Calcuringtotal / 365;
                Calcuringtotal = (MandehMoin * Calcuringtotal) * rasmadah / 30;

                // The previous row's net balance is the day figure; if it is 0, factor × days is
                // used instead. A zero interest result falls back to day figure × rate / 30.
                tedTillNow = (Ominous - Ositive);
                tedTillNow = (tedTillNow == 0) ? tedbirozrob * tsp.TotalDays : tedTillNow;
                rasTillNow = (Calcuringtotal == 0) ? tedTillNow * rasmadah / 30 : Calcuringtotal;

                this.dataGridView1["ColumnTedDay", dataGridView1.CurrentRow.Index].Value = tedTillNow.ToString("n0");
                this.dataGridView1["ColumnRasMoeen", dataGridView1.CurrentRow.Index].Value = rasTillNow.ToString("n0");
                // The labels show the row values just written, as the first row's do, so the gap's
                // interest is not added a second time.
                this.labTedDay.Text = tedTillNow.ToString("n0");
                this.labRas.Text = rasTillNow.ToString("n0");
            }
            this.dataGridView1.ResumeLayout();
        }
        private void sum()
        {
            if (!LadeComplete)
                return;
            if (dataGridView1.RowCount == 0)
                return;
            // Column 1 is totalled over all rows and over mouse-selected rows; the row count and
            // selection count are shown beside the totals.
            this.labSumMandeh.Text = this.dataGridView1.Sum(1);
            this.labSumMandehSelected.Text = this.dataGridView1.Sum(1, EnMouseState.Selected);
            this.labCount.Text = this.dataGridView1.RowCount.ToString();
            this.labCountRowSelect.Text = this.dataGridView1.MouseSelectCount.ToString();
        }

        #region fanctionMethod
        private void DoPrintPreviesF2()
        {
            this.DoPrint(true);
        }

        private void DoPrintF2()
        {
            this.DoPrint(false);
        }

        private void DoPrint(bool Preview)
        {
            if (this.dataGridView1.RowCount == 0)
                return;

            this.Cursor = Cursors.WaitCursor;

            // Captions are changed by position and remain changed after printing.
            this.dataGridView1.Columns[0].HeaderText = "تاریخ";
            this.dataGridView1.Columns[2].HeaderText = "بدهکار";
            this.dataGridView1.Columns[6].HeaderText = "شرح";

            // By default the caption and total are for debit, taken from column 3. A credit list
            // relabels column 2 and totals column 4 instead.
            string SumTitle = "جمع بدهکار :" +
                this.dataGridView1.Sum(3).CheckStringToDouble(0).ToString("n0");

            switch (BedOrBes)
            {
                case Constant.BesKarName: this.dataGridView1.Columns[2].HeaderText = "بستانکار";
                    SumTitle = "جمع بستانکار :" + this.dataGridView1.Sum(4).CheckStringToDouble(0).ToString("n0");
                    break;
            }


            // For Kare_Sherkati the two sum labels are visible only during the print call.
            if (Eset.Faaliat == faaliat.Kare_Sherkati)
            {
                this.labSumMandehSelected.Visible = true;
                this.labSumMandeh.Visible = true;
            }

            // The second, fourth and sixth column slots receive fresh ClsColumnProperties(false,
            // 0) instead of the form's properties. The title carries BedOrBes in parentheses.
            this.dataGridView1.ToPrint(
                this.ColPro__EnDateDarPar,
                new ClsColumnProperties(false, 0),
                this.ColPro__bes,
                new ClsColumnProperties(false, 0),
                this.ColPro__MandehMoin,
                new ClsColumnProperties(false, 0),
                this.ColPro__sharh,
                this.NameHesab,
                "REpt_AhkamOnvan", Preview, (this.Eset.Faaliat == faaliat.Kare_Sherkati) ? true : false,
                this.PageHeader + " (" + BedOrBes + ")", SumTitle);

            if (Eset.Faaliat == faaliat.Kare_Sherkati)
            {
                this.labSumMandehSelected.Visible = false;
                this.labSumMandeh.Visible = false;
            }

            this.Cursor = Cursors.Arrow;
        }

        private void DoEnd()
        {
            if (this.dataGridView1.RowCount > 0)
                this.dataGridView1.CurrentCell = dataGridView1[this.dataGridView1.Columns.Count - 1, this.dataGridView1.RowCount - 1];
        }

        private void DoSelectAll()
        {
            this.Cursor = Cursors.WaitCursor;
            this.dataGridView1.SelectAllMouse();
            this.Cursor = Cursors.Arrow;
            // Totals are refreshed because the selected count and selected sum have changed.
            this.sum();
        }

        private void DoSelect()
        {
            if (this.dataGridView1.RowCount > 0)
            {
                // Values are added only while the list is empty. Both known BedOrBes values take
                // columns 0 to 6 of the selected cells; any other value adds nothing but still
                // closes with OK.
                if (this.RowSelectForChap.Count == 0)
                {
                    switch (BedOrBes)
                    {
                        case Constant.BedKarName: this.RowSelectForChap.AddRange(this.dataGridView1.SelectedCellValue(0, 1, 2, 3, 4, 5, 6)); break;
                        case Constant.BesKarName: this.RowSelectForChap.AddRange(this.dataGridView1.SelectedCellValue(0, 1, 2, 3, 4, 5, 6)); break;
                    }
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        private void DoExit()
        {
            if (this.dataGridView1.RowCount > 0)
            {
                // Escape also closes with OK, handing back seven "TitleNull" entries, one for each
                // column index DoSelect uses. On an empty grid Escape does nothing.
                this.RowSelectForChap.AddRange(
                    new object[] {"TitleNull", "TitleNull", "TitleNull", "TitleNull", "TitleNull", "TitleNull", "TitleNull"});
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void DoHome()
        {
            if (this.dataGridView1.RowCount > 0)
                this.dataGridView1.CurrentCell = this.dataGridView1[0, 0];
        }

        private void DoUnSelectAll()
        {
            this.Cursor = Cursors.WaitCursor;
            this.dataGridView1.UnSelectAllMouse();
            this.Cursor = Cursors.Arrow;
            this.sum();
        }

        private void DoSort()
        {
            // Any other value of BedBesBeshtarAz leaves the order unchanged.
            switch (this.BedBesBeshtarAz)
            {
                case 0:
                    this.dataGridView1.Sort(this.dataGridView1.Columns["ColumnEnDateDarPar"],
                        System.ComponentModel.ListSortDirection.Ascending);
                    break;
                case 1:
                    this.dataGridView1.Sort(this.dataGridView1.Columns["ColumnBed"],
                        System.ComponentModel.ListSortDirection.Descending);
                    break;
                case 2:
                    this.dataGridView1.Sort(this.dataGridView1.Columns["ColumnBes"],
                        System.ComponentModel.ListSortDirection.Descending);
                    break;
            }
        }

        private void DoSearch()
        {
            if (this.dataGridView1.Focused == false)
            {
                // When the grid lacks focus the search starts on the serial column; a false result
                // stops the method here.
                bool state = this.dataGridView1.SelectCellwithWChar(
                    this.dataGridView1.Columns["ColumnSerial"].Index, "ColumnSerial", "سریال حساب"
                    , "1378", "", "", "");
                if (state == false)
                    return;
            }
            this.lblSearch.Visible = true;
            this.lblSearch.Text = this.dataGridView1.ClearSearchString;
            this.dataGridView1.Focus();
        }

        private void DefineKey()
        {
            this.fanctionKeyCollection1.Add(Keys.F2, this.DoPrintF2);
            this.fanctionKeyCollection1.Add(Keys.Enter, this.DoSelect);
            this.fanctionKeyCollection1.Add(Keys.Escape, this.DoExit);
            this.fanctionKeyCollection1.Add(Keys.Home, this.DoHome);
            this.fanctionKeyCollection1.Add(Keys.End, this.DoEnd);
            this.fanctionKeyCollection1.Add(Keys.Insert, this.DoSelectAll);
            this.fanctionKeyCollection1.Add(Keys.Delete, this.DoUnSelectAll);
            // Sorting is bound to S in this form.
            this.fanctionKeyCollection1.Add(Keys.S, this.DoSort);
            this.fanctionKeyCollection1.Add(Keys.F, this.DoSearch);
        }
        protected override void DoSetHotkeyParams()
        {
            this.AddHotkeyParams("chap پیش نمایش لیست", Keys.F2, DoPrintPreviesF2
                   , Keys.V, true, false, false);
            this.AddHotkeyParams("ثبت", Keys.Enter, DoSelect);
            this.AddHotkeyParams("سطر آغازین ستون جاری", Keys.Home, DoHome);
            this.AddHotkeyParams("سطر پایانی ستون جاری", Keys.End, DoEnd);
            this.AddHotkeyParams("خروج", Keys.Escape, DoExit);
            this.AddHotkeyParams("همه", Keys.Insert, DoSelectAll);
            this.AddHotkeyParams("هیچ", Keys.Delete, DoUnSelectAll);
            this.AddHotkeyParams("انتخاب حسابی که پر سر و صدا تر است", Keys.S, DoSort);
            this.AddHotkeyParams("جستجو (پیدا کن)", Keys.F, DoSearch);
        }
        #endregion
    }
}
