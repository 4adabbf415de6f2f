/*
 * Lists cheques falling due over the coming days in two grids, P and D, which share one data
 * source but use different end dates. The constructor only stores its arguments. Load registers
 * keys, styles the bar and grid fonts, then calls fetch. fetch uses type to collapse one side of
 * the split container and calls fetch_P or fetch_D. Each of those binds the query result to its
 * grid, and SetGrid_P or SetGrid_D then numbers, formats and colours each row by days left before
 * Calculate_p or Calculate_D runs. DoNext reads the current row's colour back to fill the day and
 * amount labels, and printing, Excel export and the print keys go to the D grid when type is 1 and
 * to P otherwise.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DataBaseControlers;
using System.Data.Linq;
using static Elsanex.clsPublicFunction;
namespace Elsanex
{
    public partial class Browse_ListChek_chandRoozAyandeh : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private UserControls.UCLabel label1;
        private UserControls.UCLabel label2;
        /// <summary>
        /// fetch collapses Panel1 together with the P grid and its labels, and Panel2 together with
        /// the D grid and its labels.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// DoNext writes these P labels: labTedadP gets the row position, labDateP the weekday
        /// name, labJamP the formatted amount and labRoozP the row's colour.
        /// </summary>
        private UserControls.UCLabel labJamP;
        private UserControls.UCLabel labDateP;
        private UserControls.UCLabel laJamP;
        private UserControls.UCLabel laTedadP;
        private UserControls.UCLabel labRoozP;
        private UserControls.UCLabel labTedadP;
        private UserControls.UCLabel laRoozP;
        /// <summary>
        /// Columns ChekNo, Mablagh, Tarikh, flag, RowNumber, Number and Amaliat are looked up by
        /// name. A name the grid lacks gives a null column and an exception that the caller's
        /// handler reports.
        /// </summary>
        private Amin8DataGridView dataGridView_P;
        private UserControls.UCTableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// DoNext writes the same four kinds of label for the D grid as it does for P.
        /// </summary>
        private UserControls.UCLabel labJamD;
        private UserControls.UCLabel labDateD;
        private UserControls.UCLabel laJamD;
        private UserControls.UCLabel laTedadD;
        private UserControls.UCLabel labRoozD;
        private UserControls.UCLabel labTedadD;
        private UserControls.UCLabel laRoozD;
        private Amin8DataGridView dataGridView_D;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton MBtnPrintF3;
        private DevComponents.DotNetBar.BubbleButton mBtnPrintPreviewF3;
        /// <summary>
        /// Besides the layout chosen in fetch, type picks the grid used by the print buttons, the
        /// Excel button and the P and Ctrl+P keys: D when it is 1, P for any other value.
        /// </summary>
        private int type;
        private bool showLevel1;
        internal string OnvanLevel1;
        private bool showLevel2;
        internal string OnvanLevel2;
        private bool showLevel3;
        internal string OnvanLevel3;
        private System.Data.DataTable dtListChek_P;
        private System.Data.DataTable dtListChek_D;
        private string AzTarikh;
        /// <summary>
        /// End dates handed to the shared data source, TaTarikh_P by fetch_P and TaTarikh_D by
        /// fetch_D.
        /// </summary>
        private string TaTarikh_P;
        private string TaTarikh_D;
        private clsPublicFunction.Common objCommon = new clsPublicFunction.Common();
        private bool DoSetGrid_P;
        private bool DoSetGrid_D;

        public bool ShowLevel1 { get { return showLevel1; } }
        public bool ShowLevel2 { get { return showLevel2; } }
        public bool ShowLevel3 { get { return showLevel3; } }

        #region "Constracture"
        /// <summary>
        /// Lists cheques due within the coming week in two grids, P and D. type decides which grids
        /// are shown. In the designer InitializeComponent is skipped as well.
        /// </summary>
        public Browse_ListChek_chandRoozAyandeh(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers, System.Data.DataTable dtListChek_D, System.Data.DataTable dtListChek_P, int type, string AzTarikh, string TaTarikh_P, string TaTarikh_D)
            : base(pESetrr, pCurrentUsers)
        {
            // Either test is enough to return early: the caller's design-mode setting or the
            // runtime design-mode check.
            if ((pESetrr == Utilities.EnSetrr.DesignMode) || (Utilities.GlobalSubs.IsComponentInDesignMode(this)))
            { return; }

            try
            {
                ClassLibrary1.DebugMemory.DebugMemoryInfo.FireEventCurrentMethodName();

                // Controls have to exist before Load runs, because Load reads grid columns by name
                // straight away.
                InitializeComponent();

                // The arguments are only stored here. Nothing is queried until Load calls fetch,
                // so building the form does not touch data.
                this.type = type;
                this.dtListChek_P = dtListChek_P;
                this.dtListChek_D = dtListChek_D;


                this.AzTarikh = AzTarikh;
                this.TaTarikh_P = TaTarikh_P;
                this.TaTarikh_D = TaTarikh_D;



            }
            catch (Exception ex)
            {
                // The exception is reported and not rethrown, so the caller still gets a form even
                // when InitializeComponent failed partway.
                new Utilities.WinException(ex, this);
            }
        }



        #endregion

        #region "Event Handler"

        /// <summary>
        /// Runs once as the form loads: keys, message hook, bar and button visibility, grid fonts,
        /// then the data through fetch(true).
        /// </summary>
        private void Browse_ListChek_chandRoozAyandeh_Load(object sender, EventArgs e)
        {
            if ((this.DesignMode) || (Utilities.GlobalSubs.IsComponentInDesignMode(this)))
            { return; }

            try
            {
                // Key bindings come first. They read type, which the constructor has already set.
                DefineKey();
                HandlerMessageBox += EventMessageBox;
                HotKeyDic = Utilities.GlobalSubs.HotKeyDic;



                eSetrr.GetIcon(this);
                ClassLibrary1.DebugMemory.DebugMemoryInfo.FireEventCurrentMethodName();

                // The title is emptied. DoPrintDar and DoPrintPar pass Text to the print routine,
                // so printed output gets this same empty text.
                this.Text = "";
                RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                RightToLeftLayout = true;
                amin8BubbleBar1.IntialTabsBarTools();
                // GetProperty finds public properties, including inherited ones. The Excel, report
                // and tree buttons are hidden whenever the runtime type exposes a public MyObject.
                if (this.GetType().GetProperty("MyObject") != null)
                    MbtnToExcel.Visible = MbtnVieweReport.Visible = MbtnShowTree.Visible = false;
                else
                    MbtnToExcel.Visible = MbtnVieweReport.Visible = MbtnShowTree.Visible = true;

                // The picture button follows the settings object's ShowImage flag, and its Tag
                // starts empty.
                MbtnShowPic.Visible = eSetrr.ShowImage;
                MbtnShowPic.Tag = "";
                DataGridViewCellStyle cellstyle1 = new DataGridViewCellStyle();
                // If the named font is not installed, Windows Forms substitutes a default family
                // without raising an error.
                cellstyle1.Font = new Font("b mitra", 12, FontStyle.Bold);
                // These lookups run before any data is bound, so ChekNo and Mablagh must already
                // be among the grid's designed columns. If either is absent the lookup returns
                // null, the handler catches the exception and fetch is never reached.
                dataGridView_P.Columns["ChekNo"].DefaultCellStyle.Font = cellstyle1.Font;
                dataGridView_P.Columns["Mablagh"].DefaultCellStyle.Font = cellstyle1.Font;
                dataGridView_D.Columns["ChekNo"].DefaultCellStyle.Font = cellstyle1.Font;
                dataGridView_D.Columns["Mablagh"].DefaultCellStyle.Font = cellstyle1.Font;
                // true marks this as the initial load. fetch passes it on to fetch_P or fetch_D.
                fetch(true);


            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
            finally
            {
                // The cursor is reset even when loading fails partway.
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

        }

        /// <summary>
        /// Runs after the first display, by which time Load has already bound and coloured the
        /// grids.
        /// </summary>
        private void Browse_ListChek_chandRoozAyandeh_Shown(object sender, EventArgs e)
        {
            try
            {
                // Focus goes to the control after dataGridView_P in tab order, not to the grid
                // itself.
                this.SelectNextControl(this.dataGridView_P, true, true, true, true);
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        #endregion

        #region "System Method"


        /// <summary>
        /// In whichever grid has focus, clears the row highlight and moves the current cell to
        /// column 1 of the same row. It does nothing when focus is not on a grid.
        /// </summary>
        private void DoSetPoint()
        {
            try
            {
                DataGridView dataGridView1 = this.ActiveControl as DataGridView;
                if (dataGridView1 != null)
                {
                    // CurrentRow is null when the active grid has no rows. That throws here and
                    // the handler reports it.
                    dataGridView1.Rows[dataGridView1.CurrentRow.Index].Selected = false;
                    dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells[1];
                }

            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
        }

        /// <summary>
        /// dg 1 means the P grid and dg 2 means the D grid. 0 picks P while it is visible and D
        /// otherwise.
        /// </summary>
        private void DoNext(int dg = 0)
        {
            Label lab = null;
            DataGridView dataGridView2 = null;
            Label labTag;
            Label labDate, labJam, labRooz;

            // The default pick depends on visibility. For type 1, fetch hides the P grid before
            // calling fetch_D, so SetGrid_D's argument-less call lands on the D grid.
            if (dg == 0)
                dg = dataGridView_P.Visible ? 1 : 2;

            if (dg == 1)
            {
                // labTedadP is the chosen grid's count label, and labTag holds the other grid's
                // count label.
                lab = labTedadP;
                dataGridView2 = dataGridView_P;
                labTag = labTedadD;
                labDate = labDateP; labJam = labJamP; labRooz = labRoozP;
            }
            else
            {
                lab = labTedadD;
                dataGridView2 = dataGridView_D;
                labTag = labTedadP;
                labDate = labDateD; labJam = labJamD; labRooz = labRoozD;
            }



            // Shows the position as " (n" + "to" + "m)". For example, row 3 of 10 gives "
            // (3to10)". The other grid's count label is reset to "0".
            lab.Text = " (" + (dataGridView2.CurrentRow.Index + 1).ToString() + "to" + dataGridView2.RowCount.ToString() + ")";
            // This runs even when the row's colour matches no case below, so the count labels are
            // always updated.
            labTag.Text = "0";
            // The day labels are filled by the row's back colour name as set in SetGrid_P or
            // SetGrid_D, the weekday being that of the row's own due date. Only named colours
            // match here, and rows with any other colour leave the day labels unchanged.
            switch (dataGridView2.CurrentRow.DefaultCellStyle.BackColor.Name)
            {
                // SetGrid_P and SetGrid_D give DeepPink to d = 1, so this branch shows the weekday
                // of a cheque one whole day ahead.
                case "DeepPink":
                    // Convert.ToDateTime accepts a DateTime value, or a string readable in the
                    // current culture. Any other value throws, and the caller's handler reports
                    // it.
                    labDate.Text = day_week((int)Convert.ToDateTime(dataGridView2.CurrentRow.Cells["Tarikh"].Value).DayOfWeek);
                    labJam.Text = Utilities.GlobalSubs.Comma(dataGridView2.CurrentRow.Cells["Mablagh"].Value);

                    // labRooz takes the row's colour so the label matches the highlighted row.
                    labRooz.BackColor = Color.DeepPink;
                    break;
                // The remaining branches differ only in the colour copied to labRooz: PaleGreen
                // for d = 2, Violet for 3, DarkOrange for 4, LightSkyBlue for 5, YellowGreen for 6
                // and LightPink for 0.
                case "PaleGreen":
                    labDate.Text = day_week((int)Convert.ToDateTime(dataGridView2.CurrentRow.Cells["Tarikh"].Value).DayOfWeek);
                    labJam.Text = Utilities.GlobalSubs.Comma(dataGridView2.CurrentRow.Cells["Mablagh"].Value);

                    labRooz.BackColor = Color.PaleGreen;
                    break;
                case "Violet":

                    labDate.Text = day_week((int)Convert.ToDateTime(dataGridView2.CurrentRow.Cells["Tarikh"].Value).DayOfWeek);
                    labJam.Text = Utilities.GlobalSubs.Comma(dataGridView2.CurrentRow.Cells["Mablagh"].Value);
                    labRooz.BackColor = Color.Violet;
                    break;
                case "DarkOrange":

                    labDate.Text = day_week((int)Convert.ToDateTime(dataGridView2.CurrentRow.Cells["Tarikh"].Value).DayOfWeek);
                    labJam.Text = Utilities.GlobalSubs.Comma(dataGridView2.CurrentRow.Cells["Mablagh"].Value);
                    labRooz.BackColor = Color.DarkOrange;
                    break;
                case "LightSkyBlue":

                    labDate.Text = day_week((int)Convert.ToDateTime(dataGridView2.CurrentRow.Cells["Tarikh"].Value).DayOfWeek);
                    labJam.Text = Utilities.GlobalSubs.Comma(dataGridView2.CurrentRow.Cells["Mablagh"].Value);
                    labRooz.BackColor = Color.LightSkyBlue;
                    break;
                case "YellowGreen":

                    labDate.Text = day_week((int)Convert.ToDateTime(dataGridView2.CurrentRow.Cells["Tarikh"].Value).DayOfWeek);
                    labJam.Text = Utilities.GlobalSubs.Comma(dataGridView2.CurrentRow.Cells["Mablagh"].Value);
                    labRooz.BackColor = Color.YellowGreen;
                    break;
                case "LightPink":

                    labDate.Text = day_week((int)Convert.ToDateTime(dataGridView2.CurrentRow.Cells["Tarikh"].Value).DayOfWeek);
                    labJam.Text = Utilities.GlobalSubs.Comma(dataGridView2.CurrentRow.Cells["Mablagh"].Value);
                    labRooz.BackColor = Color.LightPink;
                    break;



                // Rows that SetGrid_P or SetGrid_D coloured LightBlue or LightGreen for flags 1, 2
                // and others end up here.
                default:
                    break;
            }

        }

        /// <summary>
        /// DayOfWeek runs from Sunday as 0 to Saturday as 6, and that order is followed here. Any
        /// other number returns an empty string.
        /// </summary>
        private string day_week(int n_day)
        {
            const string day_week1 = "یکشنبه";
            const string day_week2 = "دوشنبه";
            const string day_week3 = "سه شنبه";
            const string day_week4 = "چهارشنبه";
            const string day_week5 = "پنجشنبه";
            const string day_week6 = "جمعه";
            const string day_week7 = "شنبه";


            // Example: for a date on a Wednesday, DayOfWeek gives 3 and day_week4 is returned.
            switch (n_day)
            {
                case 0:
                    return day_week1;

                case 1:
                    return day_week2;

                case 2:
                    return day_week3;

                case 3:
                    return day_week4;

                case 4:
                    return day_week5;

                case 5:
                    return day_week6;

                case 6:
                    return day_week7;

                default:
                    return "";
            }
        }

        /// <summary>
        /// Called once from Load. It chooses the visible side from type and then loads that side.
        /// </summary>
        private void fetch(bool ISLoad)
        {
            try
            {
                // type 0 fills only the P grid and leaves both panels open. type 1 collapses the P
                // side and fills D. type 2 collapses the D side and fills P. Any other value loads
                // nothing.
                switch (type)
                {
                    case 0:
                        fetch_P(ISLoad);
                        break;
                    case 1:
                        // The grid is hidden before fetch_D runs because DoNext, called from
                        // SetGrid_D with no argument, picks D only when the P grid is not visible.
                        dataGridView_P.Visible = tableLayoutPanel1.Visible = false;
                        splitContainer1.Panel1Collapsed = true;

                        fetch_D(ISLoad);

                        break;
                    case 2:
                        // P stays visible here, so DoNext's default choice is already the P grid.
                        dataGridView_D.Visible = tableLayoutPanel2.Visible = false;
                        splitContainer1.Panel2Collapsed = true;
                        fetch_P(ISLoad);
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                // Unlike the Load handler, this reports the error without passing the form.
                new Utilities.WinException(ex);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Queries the P side up to TaTarikh_P, binds the result as a DataTable, then styles the
        /// rows and runs the P totals.
        /// </summary>
        private void fetch_P(bool ISLoad)
        {
            // P and D use the same source and differ in the end date and the side (paid, received) passed to it.
            string TaTarikh = this.TaTarikh_P;
            try
            {
                // The call returns an object whose VAmaliatChek sequence holds the rows. Count()
                // only decides between binding and clearing.
                var VAmaliatChek = Utilities.BaresiBoItemCBD.fetch_ByCodeCreateUser2(TaTarikh, Utilities.EnD_P.پرداختي).VAmaliatChek;


                // With no results the grid is unbound rather than left showing the previous rows.
                if (VAmaliatChek.Count() > 0)
                    dataGridView_P.DataSource = Utilities.GlobalSubs.LINQToDataTable(VAmaliatChek);
                else
                    dataGridView_P.DataSource = null;


                // Colouring runs before counting, so Calculate_p sees the rows as SetGrid_P left
                // them.
                SetGrid_P();
                Calculate_p();
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Goes through every P row once: it numbers the row, writes the formatted amount, then
        /// colours or hides it by flag and days left. fetch_P calls it after each bind.
        /// </summary>
        private void SetGrid_P()
        {
            try
            {


                DataGridViewCellStyle cellstyle1 = new DataGridViewCellStyle();
                cellstyle1.Font = new Font("b mitra", 12, FontStyle.Bold);

                dataGridView_P.Columns["ChekNo"].DefaultCellStyle.Font = cellstyle1.Font;
                dataGridView_P.Columns["Mablagh"].DefaultCellStyle.Font = cellstyle1.Font;
                // Now carries the time of day, and TimeSpan.Days drops the fraction. At 15:00, a
                // cheque dated tomorrow is 9 hours ahead and one dated today is 15 hours behind,
                // so both give d = 0. A cheque dated two days ahead gives 1.
                DateTime Today = DateTime.Now;
                for (int i = 0; i < dataGridView_P.RowCount; i++)
                {
                    // Row numbers start at 1 and count hidden rows as well.
                    dataGridView_P.Rows[i].Cells["RowNumber"].Value = Convert.ToString(i + 1);

                    // Column 2 is written by position, so reordering the grid's columns changes
                    // which cell receives the formatted amount.
                    dataGridView_P[2, i].Value = Utilities.GlobalSubs.Comma(Convert.ToInt64(dataGridView_P.Rows[i].Cells["Mablagh"].Value));


                    // The Number column is hidden from inside the loop, so when the grid has no
                    // rows it keeps its designed visibility.
                    dataGridView_P.Columns["Number"].Visible = false;

                    // flag 0 rows are dated cheques: those with d from 0 to 6 get a colour per
                    // day, and the rest are hidden. flags 1 and 2 and any other value keep their
                    // row and get a fixed colour and text.
                    int j = Convert.ToInt32(dataGridView_P.Rows[i].Cells["flag"].Value);
                    // Convert.ToInt32 turns a null flag into 0, so such a row is treated as a
                    // dated cheque. A DBNull flag throws instead, and the loop ends in the
                    // handler.
                    if (j == 0)
                    {
                        // Tarikh is parsed with the current culture. A value it cannot read
                        // throws, and the handler then leaves the remaining rows uncoloured.
                        DateTime Taarikh = DateTime.Parse((dataGridView_P.Rows[i].Cells["Tarikh"]).Value.ToString());
                        // t is negative for past dates, and Days truncates toward zero. So a
                        // cheque less than 24 hours past still gives 0 and is coloured as today,
                        // while one a full day overdue gives -1 and is hidden.
                        TimeSpan t = Taarikh.Subtract(Today);
                        int d = t.Days;

                        // Only d from 0 to 6 reaches the switch. A cheque 7 or more whole days
                        // ahead, or a day or more overdue, goes to the else branch and is hidden.
                        if ((d == 0) || (d == 1) || (d == 2) || (d == 3) || (d == 4) || (d == 5) || (d == 6))
                        {

                            switch (d)
                            {
                                case 1:
                                    // DoNext matches these exact colour names. Changing a colour
                                    // here means changing the matching case there, or the labels
                                    // stop updating for that day.
                                    dataGridView_P.Rows[i].DefaultCellStyle.BackColor = Color.DeepPink;
                                    break;
                                case 2:
                                    dataGridView_P.Rows[i].DefaultCellStyle.BackColor = Color.PaleGreen;
                                    break;
                                case 3:
                                    dataGridView_P.Rows[i].DefaultCellStyle.BackColor = Color.Violet;
                                    break;
                                case 4:
                                    dataGridView_P.Rows[i].DefaultCellStyle.BackColor = Color.DarkOrange;

                                    break;
                                case 5:
                                    dataGridView_P.Rows[i].DefaultCellStyle.BackColor = Color.LightSkyBlue;
                                    break;
                                case 6:
                                    dataGridView_P.Rows[i].DefaultCellStyle.BackColor = Color.YellowGreen;

                                    break;
                                case 0:
                                    dataGridView_P.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;

                                    break;


                                default:
                                    dataGridView_P.Rows[i].Visible = false
                                        ;
                                    break;
                            }
                            // Fills the day and amount labels from the first row, but only when
                            // that row is a flag 0 cheque within the week.
                            if (i == 0)
                            {
                                // Row 0's colour is already set when DoNext runs, so its colour
                                // case in DoNext matches.
                                DoNext();
                            }
                        }
                        else
                        {
                            // Hidden rows still count in RowCount and keep their row number.
                            dataGridView_P.Rows[i].Visible = false;
                        }
                    }
                    else if (j == 1)
                    {
                        // Flag 1 rows get LightBlue and a fixed Amaliat text that overwrites
                        // whatever the source put in that cell.
                        dataGridView_P.Rows[i].DefaultCellStyle.BackColor = Color.LightBlue;
                        dataGridView_P.Rows[i].Cells["Amaliat"].Value = "کارگر پرداختی";
                    }
                    else if (j == 2)
                    {
                        dataGridView_P.Rows[i].DefaultCellStyle.BackColor = Color.LightGreen;
                        dataGridView_P.Rows[i].Cells["Amaliat"].Value = " رسید صندوق ";
                    }
                    else
                    {
                        // Any flag other than 0, 1 or 2 also gets LightBlue, with its own fixed
                        // text.
                        dataGridView_P.Rows[i].DefaultCellStyle.BackColor = Color.LightBlue;
                        dataGridView_P.Rows[i].Cells["Amaliat"].Value = " وجه نقد واگذارشده ";
                    }


                }



            }
            catch (Exception ex)
            {
                // An error in one row stops the loop there, so later rows keep their default look
                // and stay visible.
                new Utilities.WinException(ex);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }


        private void fetch_D(bool ISLoad)
        {
            // Same as fetch_P, using TaTarikh_D, the received side and the D grid.
            string TaTarikh = this.TaTarikh_D;
            try
            {
                var VAmaliatChek = Utilities.BaresiBoItemCBD.fetch_ByCodeCreateUser2(TaTarikh, Utilities.EnD_P.دريافتي).VAmaliatChek;




                // When the result is empty the D grid is unbound, and SetGrid_D then runs zero
                // iterations.
                if (VAmaliatChek.Count() > 0)
                    dataGridView_D.DataSource = Utilities.GlobalSubs.LINQToDataTable(VAmaliatChek);
                else
                    dataGridView_D.DataSource = null;


                // Rows are coloured before Calculate_D runs, the same order as on the P side.
                SetGrid_D();
                Calculate_D();
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Mirror of SetGrid_P for the D grid, with the same flag rules, colours and day range.
        /// Keeping both in step keeps DoNext's colour cases valid for both grids.
        /// </summary>
        private void SetGrid_D()
        {
            try
            {


                DataGridViewCellStyle cellstyle1 = new DataGridViewCellStyle();
                cellstyle1.Font = new Font("b mitra", 12, FontStyle.Bold);

                dataGridView_D.Columns["ChekNo"].DefaultCellStyle.Font = cellstyle1.Font;
                dataGridView_D.Columns["Mablagh"].DefaultCellStyle.Font = cellstyle1.Font;
                // The same day arithmetic as SetGrid_P: d counts whole 24-hour spans from the
                // current time.
                DateTime Today = DateTime.Now;
                for (int i = 0; i < dataGridView_D.RowCount; i++)
                {

                    dataGridView_D.Rows[i].Cells["RowNumber"].Value = Convert.ToString(i + 1);

                    dataGridView_D[2, i].Value = Utilities.GlobalSubs.Comma(Convert.ToInt64(dataGridView_D.Rows[i].Cells["Mablagh"].Value));

                    // As on the P side, this column is hidden only when at least one row exists.
                    dataGridView_D.Columns["Number"].Visible = false;


                    int j = Convert.ToInt32(dataGridView_D.Rows[i].Cells["flag"].Value);
                    if (j == 0)
                    {
                        DateTime Taarikh = DateTime.Parse((dataGridView_D.Rows[i].Cells["Tarikh"]).Value.ToString());
                        TimeSpan t = Taarikh.Subtract(Today);
                        // Example: a cheque dated three days ahead at the same clock time gives t
                        // of exactly 3 days, so d = 3 and the row turns Violet.
                        int d = t.Days;

                        if ((d == 0) || (d == 1) || (d == 2) || (d == 3) || (d == 4) || (d == 5) || (d == 6))
                        {

                            switch (d)
                            {
                                case 1:
                                    dataGridView_D.Rows[i].DefaultCellStyle.BackColor = Color.DeepPink;
                                    break;
                                case 2:
                                    dataGridView_D.Rows[i].DefaultCellStyle.BackColor = Color.PaleGreen;
                                    break;
                                case 3:
                                    dataGridView_D.Rows[i].DefaultCellStyle.BackColor = Color.Violet;
                                    break;
                                case 4:
                                    dataGridView_D.Rows[i].DefaultCellStyle.BackColor = Color.DarkOrange;

                                    break;
                                case 5:
                                    dataGridView_D.Rows[i].DefaultCellStyle.BackColor = Color.LightSkyBlue;
                                    break;
                                case 6:
                                    dataGridView_D.Rows[i].DefaultCellStyle.BackColor = Color.YellowGreen;

                                    break;
                                case 0:
                                    dataGridView_D.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;

                                    break;


                                default:
                                    dataGridView_D.Rows[i].Visible = false;
                                    break;
                            }
                            if (i == 0)
                            {
                                // fetch calls fetch_D only for type 1, so this call is reached
                                // only with the P grid hidden.
                                DoNext();
                            }
                        }
                        else
                        {
                            dataGridView_D.Rows[i].Visible = false;
                        }
                    }
                    else if (j == 1)
                    {
                        // Flag rows stay visible whatever their date, unlike flag 0 rows.
                        dataGridView_D.Rows[i].DefaultCellStyle.BackColor = Color.LightBlue;
                        dataGridView_D.Rows[i].Cells["Amaliat"].Value = "کارگر پرداختی";
                    }
                    else if (j == 2)
                    {
                        dataGridView_D.Rows[i].DefaultCellStyle.BackColor = Color.LightGreen;
                        dataGridView_D.Rows[i].Cells["Amaliat"].Value = " رسید صندوق ";
                    }
                    else
                    {
                        dataGridView_D.Rows[i].DefaultCellStyle.BackColor = Color.LightBlue;
                        dataGridView_D.Rows[i].Cells["Amaliat"].Value = " وجه نقد واگذارشده ";
                    }

                }



            }
            catch (Exception ex)
            {
                // As in SetGrid_P, rows after a failing one stay uncoloured and visible.
                new Utilities.WinException(ex);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }


        /// <summary>
        /// Routes bubble bar clicks to actions. The wait cursor is set before any of them runs.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {

                // Buttons are matched by Name, and a name not listed is ignored.
                switch (e.Button.Name)
                {
                    case "btnExit":
                        DoExit();
                        break;

                    case "btnHome":
                        DoHome();
                        break;
                    case "btnEnter":
                        DoEnter();
                        break;
                    case "btnEnd":
                        DoEnd();
                        break;
                    case "btnNext":
                        DoPageNext();
                        break;
                    case "btnPrior":
                        DoPagePrior();
                        break;
                    case "btnShowImage":
                        DoShowImage();
                        break;
                    case "btnInp":
                        break;
                    case "btnPrintF3":
                        // type 1 prints the D grid, and types 0 and 2 print P, which matches the
                        // grid fetch fills.
                        if (type == 1) DoPrintDarWithOutPreview(); else DoPrintParWithOutPreview();
                        break;
                    case "bntPrintPreviewF3":
                        if (type == 1) DoPrintDarWithPreview(); else DoPrintParWithPreview();
                        break;
                    // Export uses the same rule: D for type 1, P otherwise.
                    case "btnToExcel":
                        (type == 1 ? dataGridView_D : dataGridView_P).DoExportToExcel();
                        break;
                    default:
                        break;


                }

            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
        }

        private void DoExit()
        {
            this.Close();
        }

        private void DoEnter()
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            DataGridView dggv = this.ActiveControl as DataGridView;
            if (dggv != null)
            {
                if (dggv.CurrentRow != null)
                {
                }

            }



        }

        private void DoEdit()
        {
        }

        /// <summary>
        /// Prints the D grid through ClsPrintGrid.PrintGridBand. It passes its columns and rows,
        /// the form's Text and Font, A4 portrait paper and the grid's RowCount, and passes Preview
        /// through unchanged.
        /// </summary>
        private void DoPrintDar(bool Preview)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Rows hidden by SetGrid_D are still in the Rows collection and in RowCount, both
                // of which are passed here.
                new ClsPrintGrid().PrintGridBand(dataGridView_D, dataGridView_D.Columns, dataGridView_D.Rows, 0, Preview, 0, 0, 0, 0, ClsPrintGrid._path_Rpt_Footer, "", "",
                    Text, "", "", null, Font, System.Drawing.Printing.PaperKind.A4, PageOrientation.Portrait, true, dataGridView_D.RowCount, 0, 0);
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }



        }



        /// <summary>
        /// The same call as DoPrintDar, made on the P grid.
        /// </summary>
        private void DoPrintPar(bool Preview)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                new ClsPrintGrid().PrintGridBand(dataGridView_P, dataGridView_P.Columns, dataGridView_P.Rows, 0, Preview, 0, 0, 0, 0, ClsPrintGrid._path_Rpt_Footer, "", "",
                    Text, "", "", null, Font, System.Drawing.Printing.PaperKind.A4, PageOrientation.Portrait, true, dataGridView_P.RowCount, 0, 0);
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }



        }



        /// <summary>
        /// Fills the form's key table with actions. Load runs it before any data is loaded.
        /// </summary>
        private void DefineKey()
        {
            try
            {
                // Escape closes the form, while Home, End, PageUp and PageDown map to the same
                // handlers as the bar's navigation buttons.
                PreviewKeysToDice[Keys.Escape.ToString()] = this.DoExit;
                PreviewKeysToDice[Keys.Home.ToString()] = DoHome;
                PreviewKeysToDice[Keys.End.ToString()] = DoEnd;
                PreviewKeysToDice[Keys.PageUp.ToString()] = DoPagePrior;
                PreviewKeysToDice[Keys.PageDown.ToString()] = DoPageNext;
                // Keys.Next has the same value as Keys.PageDown, so this sets the same entry as
                // the line above.
                PreviewKeysToDice[Keys.Next.ToString()] = DoPageNext;

                // P and Ctrl+P print the list shown, as the bar's print buttons do.
                PreviewKeysToDice.Add(Keys.P.ToString() + Constants.KeyCtrl, type == 1 ? DoPrintDarWithPreview : DoPrintParWithPreview);
                // The choice between D and P printing is fixed here from type, so type must be set
                // before this runs; the constructor does that before Load.
                PreviewKeysToDice.Add(Keys.P.ToString(), type == 1 ? DoPrintDarWithOutPreview : DoPrintParWithOutPreview);
                PreviewKeysToDice.Add(Keys.E.ToString() + Constants.KeyCtrl, DoEdit);
            }
            catch (Exception ex)
            {
                // A failure while binding keys is reported with the form, and Load then goes on to
                // the rest of its setup.
                new Utilities.WinException(ex, this);
            }
        }




        #endregion
    }
}
