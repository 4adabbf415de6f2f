/*
 * Shows the rows held in dtSelected in a grid. It first checks how many rows there are against an
 * expected count and removes duplicate FacID rows, then lets the user search, sort, print or pick
 * one row. On Load, Fetch checks dtSelected, a DataView over its non-deleted rows becomes the
 * grid's source, SetGrid sets up columns, the search list and the grid height, and the summary
 * labels are filled in. Toolbar buttons, key handlers and double-click all lead to the Do*
 * methods, and DoEnter puts the chosen row's ID in RetVal and closes the form. dtSelected must be
 * assigned before the form loads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DevComponents.DotNetBar;
using Janus.Windows.GridEX;
using Utilities;

namespace Elsanex
{
	public partial class BrowseReservedFactor : Amin8Form
	{
		/// <summary>
		/// Wraps m_dtSelected, the table that Fetch trims and Load turns into the grid's view. It
		/// has to be set before Load runs, because both read it without a null check.
		/// </summary>
		public DataTable dtSelected
        {
            get { return m_dtSelected; }
            set { m_dtSelected = value; }
        }
        /// <summary>
        /// View over the non-deleted rows of dtSelected, built in Load. DoSearch changes its
        /// RowFilter and DoPrint passes it to the report.
        /// </summary>
        private DataView dv;

        /// <summary>
        /// Fetch compares this number with dtSelected's row count and shows it in its messages.
        /// </summary>
        private int kh_for;
        private string StartDate;
        private string EndDate;
        private EnSpeedFactorStatus Status;
        private int Miz;
        /// <summary>
        /// Subtracted from kh_for to get the expected row count whenever Miz is not برابر.
        /// </summary>
        private int NoSpeedFactor;
        private DataTable m_dtSelected;

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private Amin8DataGridView grdFactors;
        private UserControls.UCLabel labJamTedadFactor;
        private UserControls.UCLabel laJamTedadFactor;
        private UserControls.UCLabel laTedadFactor;
        private UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCLabel lblTasviehNaShode;
        private UserControls.UCLabel amin8Label2;
        private UserControls.UCLabel labTedadFactor;
        private UserControls.UCLabel lblTasviehShode;
        private UserControls.UCLabel amin8Label1;

		/// <summary>
		/// Only stores the arguments and builds the controls. None of them are read until the Load
		/// handler calls Fetch.
		/// </summary>
		public BrowseReservedFactor(user pCurrentUser, EnSetrr pESetrr,
                            FormState FS, int pkh_for, string pStartDate, string pEndDate,
                            EnSpeedFactorStatus pStatus, int pMiz, int pNoSpeedFactor)
        {
            CurrentUser = pCurrentUser;
            ESetrr = pESetrr;

            kh_for = pkh_for;
            StartDate = pStartDate;
            EndDate = pEndDate;
            Status = pStatus;
            Miz = pMiz;
            NoSpeedFactor = pNoSpeedFactor;

            _formState = FS;
            InitializeComponent();
            InitializeParts();
        }

        /// <summary>
        /// F5 sorts, F2 opens a print preview, F3 prints, F10 calls DoFinish and Enter picks the
        /// current row.
        /// </summary>
        private void DefineKey()
        {
            KeyF5 = DoSort;
            KeyF2 = DoPrintPreviesF2;
            KeyF3 = DoPrintF2;
            KeyF10 = DoFinish;
            KeyEnter = DoEnter;
        }
        private void DoPrintPreviesF2()
        {
            DoPrint(true);
        }
        private void DoPrintF2()
        {
            DoPrint(false);
        }
        private void SetGridSize()
        {

            // Needs visible headers and at least one row, because the row height is read from row
            // 0.
            if (grdFactors.ColumnHeaders != InheritableBoolean.False && grdFactors.Rows.Count > 0)
            {
                int TheadH = 45;
                int rowH = grdFactors.GetRow(0).Height + 6;
                // The extra row adds space below the data. Example: a row height of 20 gives rowH
                // 26, and with 5 rows h = 45 + 26 × 6 = 201, which falls inside the 110–380 clamp.
                int h = TheadH + (rowH * (grdFactors.Rows.Count+1));
                if (h < 110) h = 110;
                if (h > 380) h = 380;
                // Setting the minimum and maximum size to the same value fixes the height, so the
                // Fill dock cannot stretch the grid past the computed value.
                grdFactors.MinimumSize = new System.Drawing.Size(grdFactors.Width, h);
                grdFactors.MaximumSize = new System.Drawing.Size(grdFactors.Width, h);
                this.Refresh();
            }
        }

        private void SetGrid()
        {
            // Rebuilds the columns from the current DataSource, so Load must bind dv before
            // calling this. Every column key used below has to exist in the bound data.
            grdFactors.RetrieveStructure();
            grdFactors.Refetch();
            grdFactors.RootTable.Columns["ManfiOrMothbat"].ColumnType = Janus.Windows.GridEX.ColumnType.DoubleText;
            //عکس دارد یا خیر
            grdFactors.RootTable.Columns["Pic"].ColumnType = Janus.Windows.GridEX.ColumnType.CheckBox;

            ColumnStyle(
            new
              {
                  PicMini =     KarinDataGridStyle.ImageThumbnail(UI.BW(8, .2))  ,
                  FactorDate =  KarinDataGridStyle.DateView(),
                  IntFactorDate = KarinDataGridStyle.DateView(),
                  DaramadSath =  KarinDataGridStyle.Decimal()  , 
                  DaramadAfzodeh =KarinDataGridStyle.Decimal() , 
                  JamKol   =     KarinDataGridStyle.Decimal()  , 
                  TakhfifFactor =KarinDataGridStyle.Decimal()  , 
             });
          
            grdFactors.RootTable.Columns["DaramadSath"].AutoSizeMode = ColumnAutoSizeMode.DisplayedDataAndHeader;

             grdFactors.RootTable.Columns["DaramadAfzodeh"].AutoSizeMode = ColumnAutoSizeMode.DisplayedDataAndHeader;

           
            grdFactors.RootTable.Columns["JamKol"].AutoSizeMode = ColumnAutoSizeMode.DisplayedDataAndHeader;

            grdFactors.RootTable.Columns["TakhfifFactor"].AutoSizeMode = ColumnAutoSizeMode.DisplayedDataAndHeader;

            grdFactors.RootTable.Columns["PicMini"].MinWidth = 35;
          
            grdFactors.RootTable.Columns["ManfiOrMothbat"].Caption = Constants.factorType;

          
            grdFactors.RootTable.Columns["Bus_Name"].Caption = "نام مشتری";

            grdFactors.RootTable.Columns["kh_for"].Caption = " کد مشتری";

            grdFactors.RootTable.Columns["DaramadSath"].Caption = "درآمد زنده";


            grdFactors.RootTable.Columns["DaramadAfzodeh"].Caption = "درآمد افزوده";

            grdFactors.RootTable.Columns["JamKol"].Caption = "جمع کل";


            grdFactors.RootTable.Columns["TakhfifFactor"].ColumnStyle()
                .Decimal()
                .Caption = "تخفیف";


            grdFactors.RootTable.Columns["TedadKala"].Caption = "تعداد کالا";


            grdFactors.RootTable.Columns["Pic"].Caption = "عکس";
            grdFactors.RootTable.Columns["Pic"].ColumnType = Janus.Windows.GridEX.ColumnType.CheckBox;


            grdFactors.RootTable.Columns["PicMini"].Caption = "بندانگشتی";
            grdFactors.RootTable.Columns["Pic"].ColumnType = Janus.Windows.GridEX.ColumnType.Picture;


            grdFactors.RootTable.Columns["user_ID"].Caption = "کاربر";


            #region مخفی کردن ستون ها

            // These columns are hidden but are still added to the search dropdown below, so the
            // user can still filter by them.
            grdFactors.RootTable.Columns["FactorDate"].Visible = false;
            grdFactors.RootTable.Columns["DaramadAfzodeh"].Visible = false;
            grdFactors.RootTable.Columns["DaramadSath"].Visible = false;
            grdFactors.RootTable.Columns["Bus_Name"].Visible = false;
            grdFactors.RootTable.Columns["kh_for"].Visible = false;
            grdFactors.RootTable.Columns["IntFactorDate"].Visible = false;
            grdFactors.RootTable.Columns["FacAccID"].Visible = false;
            grdFactors.RootTable.Columns["FacID"].Visible = false;
            grdFactors.RootTable.Columns["ID"].Visible = false;

            #endregion

            groupBox1.Text = "جستجو";

            Search_Text.Watermark = BrowseReservedFactor_Txt.SearchWatermark;

            // Centers the search box across the form at y = 22. Example: a form width of 800 and a
            // box width of 400 give x = (800 − 420) / 2 = 190.
            groupBox1.Location = new Point((this.Width - (groupBox1.Width + 20)) / 2, 22);

            #region ستون های برای سرچ

            Amin8GridEXSearchColumn cb = new Amin8GridEXSearchColumn(grdFactors);
            cb.DropDownList.Columns.Add(grdFactors.RootTable.Columns["ManfiOrMothbat"]);
            cb.DropDownList.Columns.Add(grdFactors.RootTable.Columns["DaramadSath"]);
            cb.DropDownList.Columns.Add(grdFactors.RootTable.Columns["DaramadAfzodeh"]);
            cb.DropDownList.Columns.Add(grdFactors.RootTable.Columns["Bus_Name"]);
            cb.DropDownList.Columns.Add(grdFactors.RootTable.Columns["kh_for"]);
            cb.DropDownList.Columns.Add(grdFactors.RootTable.Columns["JamKol"]);
            cb.DropDownList.Columns.Add(grdFactors.RootTable.Columns["TakhfifFactor"]);
            cb.DropDownList.Columns.Add(grdFactors.RootTable.Columns["FactorDate"]);
            cb.DropDownList.Columns.Add(grdFactors.RootTable.Columns["IntFactorDate"]);
            cb.DropDownList.Columns.Add(grdFactors.RootTable.Columns["TedadKala"]);
            cb.DropDownList.Columns.Add(grdFactors.RootTable.Columns["Pic"]);
            cb.DropDownList.Columns.Add(grdFactors.RootTable.Columns["user_ID"]);
            cb.DropDownList.Columns.Add(grdFactors.RootTable.Columns["ID"]);

            // Index 3 is the fourth column added above, Bus_Name, so searches start on that
            // column.
            cb.SelectedIndex = 3;
            
            #endregion

            this.Refresh();
            SetGridSize();
            // Moves the selection to the record that GetLAst returns once the columns and size are
            // set.
            grdFactors.SelectRecordByID(GetLAst);

            SetRowColor();
        }

        /// <summary>
        /// Checks that dtSelected has the expected number of rows. If it does, the adapter is
        /// filled by status and date range. If not, the user is told, one row is removed for each
        /// FacID that repeats, and the remaining count is reported.
        /// </summary>
        public void Fetch()
        {
            using (Factors.FactorsTableAdapter fadp = new Factors.FactorsTableAdapter())
            {
                //مشخص می کنیم باید چه تعدادی فاکتور در لیست حواله داده شده وجود داشته باشد
                //که حواله کردن فاکتورها با موفقیت به سرانجام برسد
                int realCount = kh_for; 
                // Example: kh_for 10 and NoSpeedFactor 3 with Miz not برابر give realCount 7. With
                // برابر, realCount stays 10.
                switch (Miz)
                {
                    case (int)Utilities.EnSpeedFactorMiz.برابر: 
                        break;
                    default:
                        realCount = kh_for - NoSpeedFactor; 
                        break;
                        
                }

                    // When Miz is برابر, realCount already equals kh_for, so in every case both
                    // tests come down to the row count equalling realCount.
                    if ((Miz == (int)EnSpeedFactorMiz.برابر && dtSelected.Rows.Count == kh_for)
                    || dtSelected.Rows.Count == realCount)
                {
                    // Both dates go through GetDateShamsi and then GetMyDateStringSh before
                    // reaching the adapter, together with Status.
                    fadp.FillByForSpeedFactor(Status, Utilities.Tools.GetMyDateStringSh
                        (Utilities.Tools.GetDateShamsi(StartDate)),
                                              Utilities.Tools.GetMyDateStringSh(Utilities.Tools.GetDateShamsi(EndDate)));
                }
                else
                {
                    // Starts at the current row count and drops by one for each row deleted below;
                    // the final message reports this value.
                    int Row = dtSelected.Rows.Count;
                    DataTable dt = new DataTable();
                    switch (Miz)
                    {
                        case (int)EnSpeedFactorMiz.برابر:
                            ShowMassage(this, String.Format(BrowseReservedFactor_Txt.ErrEqual, kh_for));
                            break;
                        default:
                            ShowMassage(this, String.Format(BrowseReservedFactor_Txt.ErrNoEqual, kh_for - NoSpeedFactor,Status));
                            break;
                    }
                    //مشخص می کنیم کدام فاکتور ها در سطر تکراری هستند و به کاربر نمایش داده می شوند
                    //و اینکه چند سطر باقی مانده
                    var query = from n in dtSelected.AsEnumerable()
                                group n by new { n1 = n.Field<long>("FacID") } into m
                                where m.Count() > 1
                                select new
                                {
                                    FacID = m.Key.n1
                                };
                    // For each FacID that occurs more than once, exactly one row with that FacID
                    // is deleted.
                    foreach (var v in query)
                    {

                        foreach (DataRow r1 in dtSelected.Rows)
                        {
                            // Deleted rows are skipped because reading a field from a deleted
                            // DataRow throws. The break stops the scan of Rows right after Delete,
                            // which removes an Added row from the collection being enumerated.
                            if (r1.RowState != DataRowState.Deleted && r1.Field<long>("FacID") == v.FacID)
                            {
                                Row--;
                                r1.Delete();
                                break;
                            }
                        }

                    }
                    
                    switch (Miz)
                    {
                        case (int)EnSpeedFactorMiz.برابر:
                            ShowMassage(this, String.Format(BrowseReservedFactor_Txt.RealyEqual, Row));
                            break;
                        default:
                                // Example: kh_for 10, NoSpeedFactor 3 and Row 5 fill the two
                                // placeholders with 2 and 5.
                                ShowMassage(this, String.Format(BrowseReservedFactor_Txt.RealyNoEqual,(kh_for-NoSpeedFactor)-Row,Row ));
                            break;

                    }

                    fadp.Fill(dt, dtSelected);
                    grdFactors.DataSource = dt;

                }

            }
        }

        private void DoPrint(bool p)
        {
            try
            {
                // With an empty grid, nothing is printed and no report is opened.
                if (grdFactors.RowCount == 0) return;
                // p is true for a preview (F2 or PrintPreview) and false for a direct print (F3 or
                // PrintButton).
                ShowFactorReport(dv, p);
            }
            catch (Exception ex)
            {
                // Any report failure is shown to the user instead of being passed up.
                ShowError(this,Utilities.NormalTools.WrongMassage(ex.Message), ex);
            }
        }

        private void DoEnter()
        {
            if (grdFactors.RowCount == 0) return;
            // Reads the data row behind the grid's current row. The ID column is read as long.
            DataRow dr = (grdFactors.GetRow()).GetDataRow();
            RetVal = dr.Field<long>("ID");
            CloseMe(false);
        }

        private void DoSearch()
        {
            if (Search_Text.Text.Length > 0)
            {
                string SearchField = grdFactors.RootTable.Columns[((Amin8GridEXSearchColumn)grdFactors.SearchColumns.DropDown.SelectedItem).DataMember].Key;
                string SearchString = Search_Text.Text;


                // The column is converted to text so number and date columns can be matched as
                // substrings, and quotes are doubled so they stay inside the literal. Example:
                // searching 12 on JamKol keeps 1200 and 312.
                dv.RowFilter = String.Format("Convert([{0}], 'System.String') LIKE '%{1}%'", SearchField, SearchString.Replace("'", "''"));
                foreach (Janus.Windows.GridEX.GridEXRow r in grdFactors.GetRows())
                {
                    // Checks only the first matching row and then stops. Bus_Name uses a plain
                    // substring test on the cell text, while other columns use the grid's
                    // FindValue from that row.
                    if (grdFactors.FindValue(grdFactors.RootTable.Columns[SearchField],
                        r.RowIndex, SearchString) == r.RowIndex && SearchField != "Bus_Name")
                    {
                        r.IsChecked = true;
                        break;
                    }
                    else if (SearchField == "Bus_Name" && r.Cells["Bus_Name"].Text.IndexOf(SearchString) >= 0)
                    {
                        r.IsChecked = true;
                        break;
                    }

                }
            }
            else
            {
                // An empty search shows rows with a positive id, unlike the id<0 filter that Load
                // sets at the start.
                dv.RowFilter = String.Format("id>0 ");
            }
        }
        private void DoSort()
        {
            if (grdFactors.RowCount == 0) return;

            // Each call flips the sort direction of column 2 and clears any grouping. A column
            // that is not sorted descending becomes descending.
            grdFactors.CurrentColumnIndex = 2;
            if (grdFactors.CurrentColumn.SortOrder == Janus.Windows.GridEX.SortOrder.Descending)
            {
                grdFactors.CurrentColumn.SortOrder = Janus.Windows.GridEX.SortOrder.Ascending;
                grdFactors.RootTable.Groups.Clear();
            }
            else
            {
                grdFactors.RootTable.Groups.Clear();
                grdFactors.CurrentColumn.SortOrder = Janus.Windows.GridEX.SortOrder.Descending;
            }

        }
        private void DoExit()
        {
            CloseMe(false);
        }
        private void DoEnd()
        {
            if (grdFactors.RowCount > 0)
            {
                grdFactors.Row = grdFactors.RowCount - 1;
                grdFactors.Select();
            }
        }
        private void DoHome()
        {
            if (grdFactors.RowCount > 0)
            {
                grdFactors.Row = 0;
                grdFactors.Select();
            }
        }
        private void SetRowColor()
        {
            if (grdFactors.RowCount == 0) return;
            // The two styles are added only when the combo is empty, so calling this again does
            // not add them twice. Value 1 gives a light green background and value 2 gives red
            // text.
            if (GridEXRowCombo.Items.Count == 0)
            {
                Janus.Windows.GridEX.Style Style1 = new Janus.Windows.GridEX.Style("Style1");
                Style1.BackColor = Color.LightGreen;
                GridEXRowCombo.Items.Add(Style1, "1");
                Janus.Windows.GridEX.Style Style2 = new Janus.Windows.GridEX.Style("Style2");
                Style2.ForeColor = Color.Red;
                GridEXRowCombo.Items.Add(Style2, "2");
                GridEXRowCombo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            }
        }
        private void grdFactors_DataSourceChanged(object sender, EventArgs e)
        {
            // Resizes only when there are rows, since SetGridSize reads row 0.
            if (grdFactors.RowCount > 0) grdFactors_SizeChanged(grdFactors, null);


        }

        private void grdFactors_SizeChanged(object sender, EventArgs e)
        {
            SetGridSize();
        }

        private void BrowseSpeedFactor_Load(object sender, EventArgs e)
        {
            // In PickUp mode the toolbar is replaced by a single pick-up button.
            switch (_formState)
            {
                case FormState.PickUp:
                    bubbleBarTab1.Buttons.Clear();
                    bubbleBarTab1.Buttons.Add(PickUpButton);
                    break;
            }
            // Runs before the view is built, so duplicate rows are already marked Deleted and are
            // left out of dv.
            Fetch();
            dv = (from dr in dtSelected.AsEnumerable()
                  where dr.RowState != DataRowState.Deleted
                  orderby dr.Field<int>("id") descending
                  select dr).AsDataView();

            // Setting Sort replaces the descending order from the query, so the view is ordered by
            // ascending id.
            dv.Sort = "id";
            // The grid starts with only rows whose id is below zero visible.
            dv.RowFilter = "id<0";
            grdFactors.DataSource = dv;

            SetGrid();
            // A chained assignment, so the form title and labTedadFactor show the same
            // unsettled-count text.
            Text = 
            labTedadFactor.Text = Constants.factorTitle+" که هنوز تسویه نشده " + ":" + grdFactors.RowCount;

            
            // Subtracts the visible row count from the smallest id in the grid. Example: a minimum
            // id of 15 and 4 rows shows 11.
            lblTasviehShode.Text = Constants.factorTitle + " که تسویه شده" + ":" +
                                  (grdFactors.GetTotal(grdFactors.RootTable.Columns["id"], AggregateFunction.Min) -
                                   grdFactors.RowCount);
            lblTasviehNaShode.Text = Constants.factorTitle + " که تسویه نشده " + ":" + grdFactors.RowCount;

            grdFactors.SelectRecordByID(GetLAst);
            this.Refresh();
        }
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Dispatches by button name. A button whose name is not listed here does nothing.
            switch (e.Button.Name)
            {
                case "SearchButton":
                    DoSearch();
                    break;

                case "SortButton":
                    DoSort();
                    break;

                case "PrintPreview":
                    DoPrintPreviesF2();
                    break;
                case "PrintButton":
                    DoPrintF2();
                    break;
                case "PickUpButton":
                    DoEnter();
                    break;

                case "ExitButton":
                    DoExit();
                    break;
            }
        }

        private void grdFactors_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DoEnter();
        }

        /// <summary>
        /// Frees the components container, which owns bubbleBarTab1, before the base form is
        /// disposed.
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
        /// Builds the controls. The group panel fills the form and holds the grid, a label table
        /// docked at the bottom (two columns, four rows) and a search label docked at the top. The
        /// bubble bar is docked below it. This method also wires the grid, toolbar and Load
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.grdFactors = new Amin8DataGridView();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.lblTasviehShode = new UserControls.UCLabel();
            this.amin8Label2 = new UserControls.UCLabel();
            this.lblTasviehNaShode = new UserControls.UCLabel();
            this.laTedadFactor = new UserControls.UCLabel();
            this.labTedadFactor = new UserControls.UCLabel();
            this.laJamTedadFactor = new UserControls.UCLabel();
            this.labJamTedadFactor = new UserControls.UCLabel();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newAmin8GroupPanel1.SuspendLayout();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.grdFactors);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8TableLayoutPanel1);
            this.newAmin8GroupPanel1.Controls.Add(this.lblSearch);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            // 
            // grdFactors
            // 
            this.grdFactors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdFactors.Name = "grdFactors";
            this.grdFactors.DataSourceChanged += new System.EventHandler(this.grdFactors_DataSourceChanged);
            this.grdFactors.SizeChanged += new System.EventHandler(this.grdFactors_SizeChanged);
            this.grdFactors.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdFactors_CellDoubleClick);
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.ColumnCount = 2;
            this.amin8TableLayoutPanel1.RowCount = 4;
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label1, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.lblTasviehShode, 1, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label2, 0, 1);
            this.amin8TableLayoutPanel1.Controls.Add(this.lblTasviehNaShode, 1, 1);
            this.amin8TableLayoutPanel1.Controls.Add(this.laTedadFactor, 0, 2);
            this.amin8TableLayoutPanel1.Controls.Add(this.labTedadFactor, 1, 2);
            this.amin8TableLayoutPanel1.Controls.Add(this.laJamTedadFactor, 0, 3);
            this.amin8TableLayoutPanel1.Controls.Add(this.labJamTedadFactor, 1, 3);
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            // 
            // amin8Label1
            // 
            this.amin8Label1.Name = "amin8Label1";
            // 
            // lblTasviehShode
            // 
            this.lblTasviehShode.Name = "lblTasviehShode";
            // 
            // amin8Label2
            // 
            this.amin8Label2.Name = "amin8Label2";
            // 
            // lblTasviehNaShode
            // 
            this.lblTasviehNaShode.Name = "lblTasviehNaShode";
            // 
            // laTedadFactor
            // 
            this.laTedadFactor.Name = "laTedadFactor";
            // 
            // labTedadFactor
            // 
            this.labTedadFactor.Name = "labTedadFactor";
            // 
            // laJamTedadFactor
            // 
            this.laJamTedadFactor.Name = "laJamTedadFactor";
            // 
            // labJamTedadFactor
            // 
            this.labJamTedadFactor.Name = "labJamTedadFactor";
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSearch.Name = "lblSearch";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // BrowseReservedFactor
            // 
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseReservedFactor";
            this.Load += new System.EventHandler(this.BrowseSpeedFactor_Load);
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
