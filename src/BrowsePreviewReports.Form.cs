/*
 * A report viewer form that shows one grid of report rows, with a button bar for moving through
 * the rows, searching, printing and handing selected rows to a reservation dialog. On Load it sets
 * up translation. LoadData then builds the button bar. When the caller passed neither a DataTable
 * nor a DstFennotro, Fetch builds empty table schemas from the report's setting file and runs the
 * query the constructor built from the filter list. Bar clicks are dispatched by button caption to
 * the Do methods. DoEdit and DoEnter pass the grid and report state through the shared
 * ProgramData.AddingRowToReservation object before starting GlobalFrm, and printing writes its
 * settings into the shared ProgramData.m_printDoc.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using Utilities;
using DataBaseControlers;
using DevComponents.DotNetBar;
using PhoneCallsManagement;



namespace Elsanex
{
    /// <summary>
    /// Generic report viewer. When no table or dataset is passed in, it builds an empty schema from
    /// the report's setting file and fills it with the query built from the filter list.
    /// </summary>
    public partial class BrowsePreviewReports : Elsanex.Fennotro8Form
    {
        private bool SetSizeComplete = false, HasOperation = false, FirstTime = true;
        /// <summary>
        /// The report query text. The constructor sets it once and Fetch runs it to fill the grid's
        /// table.
        /// </summary>
        private string SelectCode;
        private string[] colName;
        private string[] colType;
        private int[] colSize;
        private int sizePage;
        private int sizeFont;
        private int state;
        private string nameReport;
        /// <summary>
        /// Filter list handed to the constructor. The query in SelectCode is built from it.
        /// </summary>
        private ArrayList FilterStr;
        /// <summary>
        /// Table supplied by the caller. Fetch only loads data when this and m_dst are both null,
        /// and Fetch never assigns it, so a self-loaded report leaves it null.
        /// </summary>
        private DataTable m_dt = null;
        private DataView dv = null;
        /// <summary>
        /// Dataset supplied by the caller. In this class it is only tested for null, to decide
        /// whether Fetch queries the server.
        /// </summary>
        private DstFennotro m_dst = null;
        private DataTable m_dtSelected = null;

        /// <summary>
        /// Container for designer components such as bubbleBarTab1, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UserControls.NewUCGroupPanel fennotro8GroupPanel1;
        public UserControls.UCLabel lblSearch;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.ToolStripStatusLabel to1;
        private System.Windows.Forms.ToolStripStatusLabel too1;
        private System.Windows.Forms.ToolStripStatusLabel to2;
        private System.Windows.Forms.ToolStripStatusLabel too2;
        private System.Windows.Forms.ToolStripStatusLabel to3;
        private System.Windows.Forms.ToolStripStatusLabel too3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel too4;
        private System.Windows.Forms.Panel pnlAll;
        private System.Windows.Forms.Panel pnlTitle;
        public UserControls.UCLabel lblTitle;
        private System.Windows.Forms.Panel pnlSum;
        private System.Windows.Forms.Panel pnlGrid;
        private Fennotro8DataGridView grdReports;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnSetting;

        /// <summary>
        /// Exposes the caller's table. Assigning it after Load neither reloads nor rebinds the
        /// grid, because the grid is bound only inside Fetch.
        /// </summary>
        public DataTable dt
        {
            get { return m_dt; }
            set { m_dt = value; }
        }
        public DstFennotro dst
        {
            get { return m_dst; }
            set { m_dst = value; }
        }
        /// <summary>
        /// Row-less copy of dt's columns, rebuilt each time grdBayGani_DataSourceChanged runs.
        /// </summary>
        public DataTable dtSelected
        {
            get { return m_dtSelected; }
            set { m_dtSelected = value; }
        }

        /// <summary>
        /// SelectCode is built once here from FilterStr, which must be assigned first. Later
        /// changes to the filter list do not change the query.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "This is to use for future")]
        public BrowsePreviewReports(user pCurrentUser, Utilities.EnSetrr pESetrr, string pTitle, string pSelectCode = "", DataTable pdt = null, DstFennotro pdst = null, ArrayList FilterStr = null)
        {
            // InitializeComponent must run first so that lblTitle exists before its Text is set.
            InitializeComponent();
            //عنوان فرم
            lblTitle.Text = pTitle;
            // The title is kept as the report name, and DoEdit and DoEnter pass it on to the
            // reservation dialog.
            nameReport = pTitle;
            m_dt = pdt;
            m_dst = pdst;
            this.FilterStr = FilterStr;
            // PreperSelectCodeFromFilterStr reads this.FilterStr, which is why the filter list is
            // stored on the line before.
            SelectCode = PreperSelectCodeFromFilterStr();
        }




        #region --BrowseTools--

        /// <summary>
        /// Builds and binds the grid's data only when no data came from the caller. The steps are:
        /// empty schemas from the setting lists, then the report query into the first table, then
        /// binding, then the search combo.
        /// </summary>
        private void Fetch()
        {
            // One OleDbAccess instance serves every schema query and the final data query.
            OleDbAccess oleDbAccess = new OleDbAccess();
            // Loading happens only when neither a table nor a dataset was given. A caller passing
            // either one gets nothing queried here.
            if ((m_dt == null) && (m_dst == null))
            {

                // A fresh DstFennotro brings its TblTemplate table along. Removing it before the
                // schema queries keeps it out of the table list that Tables[0] is read from.
                DstFennotro dst = new DstFennotro(); dst.Tables.Remove(dst.TblTemplate);
                TheSetting theSetting = new TheSetting();
                // The setting file is looked up by the report title, so the title passed to the
                // constructor doubles as the setting key.
                theSetting.ReadFile(lblTitle.Text);
                // Example: a non-reservation title with two SettingStructList1 entries runs two
                // schema queries, one for each entry's Main table.
                foreach (SettingStruct ss in theSetting.SettingStructList1)
                {
                    // The "where 1=2" queries return no rows and bring in only the table schema.
                    // The two room reservation reports always take that schema from
                    // TempRoomInHotelByPeriod instead of the tables named in the settings.
                    if ((lblTitle.Text != "گزارش جامع رزرو اتاق ها") && (lblTitle.Text != "گزارش خلاصه رزرو اتاق ها"))
                        oleDbAccess.SelectFromServer(dst, new List<string>() { ss.Main }, null, "Select * from " + ss.Main + "  where 1=2");
                    else
                        if ((lblTitle.Text == "گزارش جامع رزرو اتاق ها") || (lblTitle.Text == "گزارش خلاصه رزرو اتاق ها"))
                        oleDbAccess.SelectFromServer(dst, new List<string>() { "TempRoomInHotelByPeriod" }, null, "Select * from TempRoomInHotelByPeriod  where 1=2");
                }


                // Entries in SettingStructList2 only trigger a schema query for the two
                // reservation titles. Other titles skip this list entirely.
                foreach (SettingStruct ss in theSetting.SettingStructList2)
                {
                    if ((lblTitle.Text == "گزارش جامع رزرو اتاق ها") || (lblTitle.Text == "گزارش خلاصه رزرو اتاق ها"))
                        oleDbAccess.SelectFromServer(dst, new List<string>() { "TempRoomInHotelByPeriod" }, null, "Select * from TempRoomInHotelByPeriod  where 1=2");
                }

                // Only the first table name of each source list is used for the schema query, so
                // the list must not be empty.
                foreach (List<string> froms in theSetting.froms)
                {
                    if ((lblTitle.Text == "گزارش جامع رزرو اتاق ها") || (lblTitle.Text == "گزارش خلاصه رزرو اتاق ها"))
                        oleDbAccess.SelectFromServer(dst, new List<string>() { "TempRoomInHotelByPeriod" }, null, "Select * from TempRoomInHotelByPeriod  where 1=2");
                    else
                        oleDbAccess.SelectFromServer(dst, froms, null, "Select * from " + froms[0] + "  where 1=2");
                }


                // The grid shows dst.Tables[0], so the first table loaded above is the one the
                // report query fills and displays.
                oleDbAccess.SelectFromServer(new DstFennotro(dst.Tables[0]), null, null, SelectCode);
                // The grid is bound to the dataset's table, not to m_dt, so the dt property stays
                // null after a self-loaded report.
                grdReports.DataSource = dst.Tables[0];
                // Clears any search text left over, since the grid now holds new data.
                lblSearch.Text = "";
                // The search combo is filled from the same first table the grid shows.
                // CreateAutoComplete must come after it so the completion list sees those entries.
                DefineComboData(pComboData, dst.GetDataTable(0));
                pComboData.CreateAutoComplete();
            }
        }

        /// <summary>
        /// Called once from Load. The button bar is built before any data is fetched, and the table
        /// layout is sized afterwards.
        /// </summary>
        private void LoadData()
        {
            InitNewFennotro8BubbleBar();
            Fetch();
            fixTablelayoutSize(1);
        }

        private void AddTableLayout()
        {
        }

        private void EvaluateForm()
        {

        }

        private void SetGridSize()
        {
        }

        /// <summary>
        /// Hides helper and picture columns and adjusts headers for the reservation reports. It
        /// acts on whatever columns the grid's current data source produced.
        /// </summary>
        private void SetGrid()
        {
            ProgramFunctions pProgramFunctions = new ProgramFunctions();

            // Each helper column is hidden only if present, since the column set differs per
            // report.
            if (grdReports.Columns["rptJustNumberSum_txt"] != null)
            {
                grdReports.Columns["rptJustNumberSum_txt"].Visible = false;
            }

            if (grdReports.Columns["rptJustNumberHobat_txt"] != null)
            {
                grdReports.Columns["rptJustNumberHobat_txt"].Visible = false;
            }

            if (grdReports.Columns["to_txt"] != null)
            {
                grdReports.Columns["to_txt"].Visible = false;
            }

            if (grdReports.Columns["ts_txt"] != null)
            {
                grdReports.Columns["ts_txt"].Visible = false;
            }

            if (grdReports.Columns["Invoice_Logo"] != null)
            {
                grdReports.Columns["Invoice_Logo"].Visible = false;
            }

            if (grdReports.Columns["Company_Logo"] != null)
            {
                grdReports.Columns["Company_Logo"].Visible = false;
            }


            // Every column is checked against every ListPictureField entry, and any substring
            // match hides it. Example: an entry "logo" hides both "Company_Logo" and
            // "Invoice_Logo".
            foreach (DataGridViewColumn c in grdReports.Columns)
            {
                // The column name is lower-cased before the match, so an entry in ListPictureField
                // hides anything only if it is written in lower case.
                foreach (string s in ListPictureField)
                {
                    if (c.Name.ToLower().Contains(s))
                    {
                        c.Visible = false;
                    }
                }

            }

            // The columns indexed here are expected only in the reservation reports' table. Other
            // titles skip both blocks.
            if (lblTitle.Text == "گزارش جامع رزرو اتاق ها")
            {
                // Looking up a column name the grid lacks returns null, so these lines throw if
                // the reservation table does not have these columns.
                this.grdReports.Columns["Order_Date"].HeaderText = "همۀ سفارش ها";
                this.grdReports.Columns["Average_Date"].HeaderText = "میانگین چند روزه";
                this.grdReports.Columns["OnlyDate"].HeaderText = "فقط تاریخ";
            }
            if (lblTitle.Text == "گزارش خلاصه رزرو اتاق ها")
            {
                this.grdReports.Columns["Emtiyaz"].Visible = false;
                this.grdReports.Columns["CodeGorouh"].Visible = false;

            }
        }

        private void DoAdd()
        {
            ProgramFunctions pProgramFunctions = new ProgramFunctions();
        }

        private void DoPrint(bool Preview)
        {
            DoPrintWithPreview(Preview);
        }




        /// <summary>
        /// Opens the reservation dialog for a single selected row. It shares the handover to
        /// ProgramData.AddingRowToReservation with DoEnter.
        /// </summary>
        private void DoEdit()
        {
            ProgramFunctions pProgramFunctions = new ProgramFunctions();
            ArrayList ParameterName = new ArrayList();
            ArrayList ParameterType = new ArrayList();
            ArrayList ParameterValues = new ArrayList();
            string SelectCodeForRow;
            if (grdReports.SelectedRows.Count != 0)
            {

                // Editing acts on exactly one selected row. With none or several selected, nothing
                // happens.
                if (grdReports.SelectedRows.Count > 1)
                {
                }
                else
                {
                    // The dialog is created before the shared object is filled. InitialForm is
                    // called only after all the fields below are set, so it reads this form's
                    // values.
                    GlobalFrm GlobalFrmDialog = new GlobalFrm(this, "AddingRowToReservation", DataBaseControlers.LinqDataBaseDataContext.ConnectionString, ProgramData.m_lastVersion, ProgramData.m_SetrPath, ProgramData.m_currentUser, ProgramData.m_ESetrr);
                    // The shared AddingRowToReservation object is filled after the GlobalFrm is
                    // created and before InitialForm runs. It carries the grid, page and font
                    // sizes, state, report name and table.
                    ProgramData.AddingRowToReservation.grdList = grdReports;
                    ProgramData.AddingRowToReservation.sizePage = this.sizePage;
                    ProgramData.AddingRowToReservation.sizeFont = this.sizeFont;
                    ProgramData.AddingRowToReservation.m_state = this.state;
                    ProgramData.AddingRowToReservation.nameReport = nameReport;
                    // This is the caller's table, which is null when Fetch loaded the data itself.
                    ProgramData.AddingRowToReservation.dt = m_dt;
                    GlobalFrmDialog.InitialForm();
                }
            }
            else
            {
            }

        }

        /// <summary>
        /// Gathers the IDs of all selected rows into ProgramData.SelectedIDs, then opens the same
        /// reservation dialog as DoEdit, but for any number of rows.
        /// </summary>
        private void DoEnter()
        {
            // The shared list is cleared first so that IDs from an earlier call are not carried
            // over.
            ProgramData.SelectedIDs.Clear();
            foreach (DataGridViewRow rw in grdReports.SelectedRows)
            {
                // The first cell of every selected row is taken as its ID, and a null cell throws.
                // IDs follow SelectedRows order, not the grid's row order.
                ProgramData.SelectedIDs.Add(rw.Cells[0].Value.ToString());
            }
            // With no selected rows the dialog is not opened.
            if (ProgramData.SelectedIDs.Count == 0)
            {
            }
            else
            {
                GlobalFrm GlobalFrmDialog = new GlobalFrm(this, "AddingRowToReservation", DataBaseControlers.LinqDataBaseDataContext.ConnectionString, ProgramData.m_lastVersion, ProgramData.m_SetrPath, ProgramData.m_currentUser, ProgramData.m_ESetrr);
                ProgramData.AddingRowToReservation.grdList = grdReports;
                ProgramData.AddingRowToReservation.sizePage = this.sizePage;
                ProgramData.AddingRowToReservation.sizeFont = this.sizeFont;
                ProgramData.AddingRowToReservation.m_state = this.state;
                ProgramData.AddingRowToReservation.nameReport = nameReport;
                ProgramData.AddingRowToReservation.dt = m_dt;
                GlobalFrmDialog.InitialForm();
            }

        }

        private void DoDelete()
        {
        }



        /// <summary>
        /// Sorting is delegated entirely to DGVSort, which also gets the search label.
        /// </summary>
        private void DoSort()
        {
            ProgramFunctions pProgramFunctions = new ProgramFunctions();
            pProgramFunctions.DGVSort(grdReports, lblSearch);
        }


        /// <summary>
        /// Searches the grid for the combo's text in the column linked to the chosen combo row. The
        /// result is reported through lblSearch.
        /// </summary>
        private void DoSearch()
        {
            ProgramFunctions pProgramFunctions = new ProgramFunctions();
            // Index 0 in the combo never starts a search, and neither does blank text.
            if (pComboData.SelectedIndex > 0 && !string.IsNullOrWhiteSpace(pComboData.SelectedText))
            {
                // The column is picked by the field of the chosen combo row. A field with no
                // matching column gives null here.
                DataGridViewColumn sortCol = grdReports.Columns[pComboData.Separate_SelectedRow.Field];

                // sortCol can be null here when the field matched no column, as the comment above
                // notes.
                pProgramFunctions.DGVSearch(grdReports, lblSearch, pComboData.SelectedText, sortCol, true);
            }

        }

        private void SavePrintSetting()
        {
        }



        private void DoPrintSetting()
        {
            SavePrintSetting();
        }


        private void DoDesign()
        {
        }




        /// <summary>
        /// Closing the form runs Dispose through the normal form close path.
        /// </summary>
        private void DoExit()
        {
            this.Close();
        }

        private void DoEnd()
        {
            // The grid indexer is [column, row], so this is column 0 of the last row. If column 0
            // is hidden, setting CurrentCell to it throws.
            if (grdReports.Rows.Count > 0)
                grdReports.CurrentCell = grdReports[0, grdReports.Rows.Count - 1];
        }

        /// <summary>
        /// Moves the current cell to column 0 of the first row. An empty grid is skipped because
        /// index 0 would be out of range.
        /// </summary>
        private void DoHome()
        {

            if (grdReports.Rows.Count > 0)
                grdReports.CurrentCell = grdReports[0, 0];
        }
        #endregion

        #region Privates

        #region Events
        /// <summary>
        /// Activate brings the form to the front. The cTranslate object is built from the form's
        /// Name and State, and data loading comes last.
        /// </summary>
        private void BrowsePreviesReports_Load(object sender, EventArgs e)
        {
            this.Activate();
            new cTranslate(this, cTranslateInfo.CreateInstance(ProgramData.Database, ProgramData.DataBaseType, ProgramData.m_currentUser.UserName, this.Name, this.State.ToString()));
            ProgramFunctions pProgramFunctions = new ProgramFunctions();
            LoadData();
        }

        /// <summary>
        /// F8 asks GetSelectedLength to read the search label. Any exception from it ends the
        /// handler at once.
        /// </summary>
        private void BrowsePreviesReports_KeyDown(object sender, KeyEventArgs e)
        {
            ProgramFunctions pProgramFunctions = new ProgramFunctions();

            if (e.KeyCode == Keys.F8)
            {
                try
                {
                    int Count = pProgramFunctions.GetSelectedLength(lblSearch.Text);
                }
                catch (Exception)
                {

                    return;
                }

            }

            if (e.KeyCode == Keys.C && e.Control)
            {
                if (grdReports.Focused)
                {
                    
                }

            }

        }

        /// <summary>
        /// Runs after Load has finished loading data, so grid sizing sees the bound columns.
        /// </summary>
        private void BrowsePreviesReports_Shown(object sender, EventArgs e)
        {
            SetGridSize();
        }

        private void grdBayGani_DataSourceChanged(object sender, EventArgs e)
        {
            // dtSelected becomes a copy of dt's structure, without rows, each time the data source
            // changes. dt must be non-null at that point.
            dtSelected = dt.Clone();
        }

        private void grdReports_SizeChanged(object sender, EventArgs e)
        {
        }

        private void grdReports_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {

        }

        /// <summary>
        /// Any caption not listed falls through the switch and does nothing, and so do the
        /// "&amp;mbtnSetting" and "&amp;Design" cases.
        /// </summary>
        private void fennotro8BubbleBar1_ButtonClick_1(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Actions are matched on the button caption, including the & mnemonic.
            switch (e.Button.Text)
            {
                case "&Filter":
                    // The option dialog gets this form's grid and runs modally, so the bar waits
                    // until it closes.
                    new FrmOptionBrowser(ProgramData.m_currentUser, ProgramData.m_ESetrr, this.grdReports).ShowDialog();
                    break;
                case "&Home":
                    DoHome();
                    break;
                case "&End":
                    DoEnd();
                    break;
                case "&Exit":
                    DoExit();
                    break;
                case "&Print":
                    DoPrint(false);
                    break;
                case "&mbtnSetting":
                    break;
                case "Print &Preview":
                    DoPrint(true);
                    break;
                case "&Add":
                    DoAdd();
                    break;
                case "&Delete":
                    DoDelete();
                    break;
                case "&Edit":
                    DoEdit();
                    break;
                case "&Design":
                    break;
                case "&Enter":
                    DoEnter();
                    break;
            }
        }

        #endregion


        #endregion


        #region --Functions--



        /// <summary>
        /// Fills the shared ProgramData.m_printDoc settings and then prints or previews the grid
        /// under the report title. Each call overwrites the settings any earlier print left in that
        /// shared object.
        /// </summary>
        private void DoPrintWithPreview(bool Preview)
        {
            //متن چاپ
            try
            {
                // Page size is fixed at 800 by 1000 with margins of 3 on every side. The layout
                // comes from the stored structure PrintStructPreviewReports.
                ProgramData.m_printDoc.m_setting.PrintSize = new Size(800, 1000);
                ProgramData.m_printDoc.m_setting.FreeSpace = new RectangleMargins(3, 3, 3, 3);
                ProgramData.m_printDoc.m_setting.m_printStructure = DataBaseControlers.ProgramData.access.FillPrintStructure("PrintStructPreviewReports");
                ProgramData.m_printDoc.m_setting.PrintName = "پیش نمایش متن چاپ";
                ProgramData.m_printDoc.m_setting.PrintWithNumberData = false;

                // InitTop must come after the settings above and before Print, because it sets up
                // the header from the grid and title using those settings.
                ProgramData.m_printDoc.InitTop(new DataGridView[] { grdReports }, lblTitle.Text);
                // The same ListPictureField list that hides picture columns in SetGrid is handed
                // to the printer.
                ProgramData.m_printDoc.Print(grdReports, Preview, ListPictureField);
            }
            catch
            {
                // Whatever was thrown inside the try, the same fixed message is shown in a modal
                // red error dialog and the exception is dropped.
                StringBuilder sb = new StringBuilder();
                sb.Append("در ایجاد فایل فونت چاپ خطا رخ داده است"); sb.Append("\n");
                sb.Append("خطاهای ممکن"); sb.Append("\n");
                sb.Append("1- چاپگر بر روی سیستم نصب نباشد"); sb.Append("\n");
                sb.Append("2- دایرکتوری En8FileIO وجود نداشته باشد"); sb.Append("\n");

                frmMessege pfrmMessege = new frmMessege(MessageIcon.Error, "خطا پیش آمده است!!!", sb.ToString(), true, Color.Red);
                pfrmMessege.ShowDialog();

            }
        }




        #endregion

        /// <summary>
        /// Disposes the designer container when the form is disposed explicitly, then lets the base
        /// form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and nests them. Controls that fill are added before the docked bars
        /// in each container, because WinForms docks the last-added control first and the filling
        /// control takes what space remains. pnlSum has height 0, so it takes no room at the foot.
        /// Layout is suspended while the controls are built and resumed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.lblSearch = new UserControls.UCLabel();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.to1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.too1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.to2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.too2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.to3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.too3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.too4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlAll = new System.Windows.Forms.Panel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new UserControls.UCLabel();
            this.pnlSum = new System.Windows.Forms.Panel();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.grdReports = new Fennotro8DataGridView();
            this.fennotro8BubbleBar1 = new Fennotro8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnSetting = new DevComponents.DotNetBar.BubbleButton();
            this.SuspendLayout();
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.to1,
                this.too1,
                this.to2,
                this.too2,
                this.to3,
                this.too3,
                this.toolStripStatusLabel3,
                this.too4});
            this.statusStrip2.Name = "statusStrip2";
            this.to1.Name = "to1";
            this.too1.Name = "too1";
            this.to2.Name = "to2";
            this.too2.Name = "too2";
            this.to3.Name = "to3";
            this.too3.Name = "too3";
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.too4.Name = "too4";
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Name = "pnlTitle";
            this.lblTitle.Name = "lblTitle";
            // 
            // grdReports
            // 
            this.grdReports.Name = "grdReports";
            this.grdReports.SizeChanged += new System.EventHandler(this.grdReports_SizeChanged);
            this.grdReports.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdReports_ColumnWidthChanged);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.grdReports);
            this.pnlGrid.Name = "pnlGrid";
            // 
            // pnlSum
            // 
            this.pnlSum.Name = "pnlSum";
            // 
            // pnlAll
            // 
            this.pnlAll.Controls.Add(this.pnlGrid);
            this.pnlAll.Controls.Add(this.pnlSum);
            this.pnlAll.Controls.Add(this.pnlTitle);
            this.pnlAll.Name = "pnlAll";
            // 
            // fennotro8GroupPanel1
            // 
            this.fennotro8GroupPanel1.Controls.Add(this.pnlAll);
            this.fennotro8GroupPanel1.Controls.Add(this.lblSearch);
            this.fennotro8GroupPanel1.Controls.Add(this.statusStrip2);
            this.fennotro8GroupPanel1.Name = "fennotro8GroupPanel1";
            this.lblSearch.Name = "lblSearch";
            // 
            // fennotro8BubbleBar1
            // 
            this.bubbleBarTab1.Buttons.Add(this.mbtnSetting);
            this.fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.fennotro8BubbleBar1.Name = "fennotro8BubbleBar1";
            this.fennotro8BubbleBar1.ButtonClick += this.fennotro8BubbleBar1_ButtonClick_1;
            this.mbtnSetting.Name = "mbtnSetting";
            // 
            // BrowsePreviewReports
            // 
            // layout: the bar at the top, the title over the grid, the search line and the status strip at the foot
            this.fennotro8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.fennotro8BubbleBar1.Height = 50;
            this.pnlTitle.Height = 30;
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSum.Height = 0;
            this.fennotro8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.fennotro8GroupPanel1);
            this.Controls.Add(this.fennotro8BubbleBar1);
            this.Name = "BrowsePreviewReports";
            this.Load += new System.EventHandler(this.BrowsePreviesReports_Load);
            this.Shown += new System.EventHandler(this.BrowsePreviesReports_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BrowsePreviesReports_KeyDown);
            this.ResumeLayout(false);
        }

    }
}
