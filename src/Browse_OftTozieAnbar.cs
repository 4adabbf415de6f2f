/*
 * Shows a read-only grid of inbound, outbound and loss quantities with a loss percentage, built
 * from the filter values given to the constructor. The constructor stores those values and calls
 * setGrid, which builds the columns once. The Load event then calls fetch, which gets the rows
 * from clsViewOftTozieAnbar.DisplayData, numbers them through Radif and binds them through
 * bndOftTozieAnbar. The grid's OnListChanged event writes record counts and quantity totals into
 * the labels under the grid. Bubble-bar buttons are routed by item name to the Do methods for
 * search, sort, selection, navigation, printing and exit.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using System.Linq;
using System.Linq.Expressions;
using DevComponents.DotNetBar;
using UserControls;
using System.Collections.Generic;

namespace Elsanex
{
    public partial class Browse_OftTozieAnbar : Amin8Form
    {
        #region Private_Variables

        /// <summary>
        /// Rows from the last fetch, each with its Radif set. DoSelectRow filters this list by
        /// Radif, and the full-list branch of dgvOftTozieAnbar_OnListChanged sums it through
        /// bndOftTozieAnbar.
        /// </summary>
        Amin8BindingList<clsViewOftTozieAnbar> lstbndOftTozieAnbar;
        /// <summary>
        /// azTarikh, taTarikh, codeKala and nameKala reach only the print parameters; fetch does
        /// not pass them to DisplayData.
        /// </summary>
        string azTarikh;
        string taTarikh;
        /// <summary>
        /// Both tables, together with lstAnbar and the three level ID lists, are passed unchanged
        /// to DisplayData.
        /// </summary>
        DataTable dtSelectedVoroud;
        DataTable dtSelectedKhoroji;
        int codeKala;
        string nameKala;
        List<ClsViewStore> lstAnbar;
        /// <summary>
        /// The level selector. ShowLevel1 to ShowLevel3 compare it to "1", "2" and "3", and it is
        /// also passed to DisplayData and to the print parameters.
        /// </summary>
        string titleExpLevelAfloat;
        string expLevelAfloat;
        List<Int64> ListIDLevel1;
        List<Int64> ListIDLevel2;
        List<Int64> ListIDLevel3;

        bool showLevel1;
        /// <summary>
        /// OnvanLevel1 to OnvanLevel3 become the header of the visible level column. setGrid reads
        /// them during the constructor, so a value assigned after construction never reaches the
        /// header.
        /// </summary>
        internal string OnvanLevel1;
        bool showLevel2;
        internal string OnvanLevel2;
        bool showLevel3;
        internal string OnvanLevel3;

        /// <summary>
        /// Column wrappers created in setGrid. Other methods find grid cells through
        /// OceanColumn.Name: DoSelectRow uses ColRadif, and the selected-rows branch of
        /// OnListChanged uses the three quantity columns.
        /// </summary>
        ClsColumnProperties ColRadif;
        ClsColumnProperties ColID_Level1;
        ClsColumnProperties ColID_Level2;
        ClsColumnProperties ColID_Level3;
        ClsColumnProperties ColNameLevel1;
        ClsColumnProperties ColNameLevel2;
        ClsColumnProperties ColNameLevel3;
        ClsColumnProperties ColDate;
        ClsColumnProperties ColNameAnbar;
        ClsColumnProperties ColNameKala;
        ClsColumnProperties ColTedadVoroud;
        ClsColumnProperties ColTedadKhoroj;
        ClsColumnProperties ColOftTozie;
        ClsColumnProperties ColDarSad;

        /// <summary>
        /// View object created in setGrid with the form's ESetrr and CUsers; fetch calls its
        /// DisplayData.
        /// </summary>
        clsViewOftTozieAnbar VOftTozieAnbar;
        string title;

        /// <summary>
        /// At most one of ShowLevel1, ShowLevel2 and ShowLevel3 is true, because each compares the
        /// same string to a different value. If titleExpLevelAfloat is null or holds any other
        /// text, all three are false and every level column stays hidden.
        /// </summary>
        public bool ShowLevel1
        {
            get
            {
                if (this.titleExpLevelAfloat == "1")
                {
                    return true;
                }

                return false;
            }
        }

        public bool ShowLevel2
        {
            get
            {
                if (this.titleExpLevelAfloat == "2")
                {
                    return true;
                }

                return false;
            }
        }

        public bool ShowLevel3
        {
            get
            {
                if (this.titleExpLevelAfloat == "3")
                {
                    return true;
                }

                return false;
            }
        }


        #endregion

        #region Constructors

        /// <summary>
        /// Stores every argument before InitializeComponent and then builds the columns. No data is
        /// loaded until the Load event calls fetch.
        /// </summary>
        public Browse_OftTozieAnbar(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers, string azTarikh, string taTarikh, DataTable dtSelectedVoroud, DataTable dtSelectedKhoroji, int codeKala, string nameKala, List<ClsViewStore> lstAnbar, string titleExpLevelAfloat, string expLevelAfloat, List<long> ListIDLevel1, List<long> ListIDLevel2, List<long> ListIDLevel3)
        {
            this.ESetrr = pESetrr;
            this.CUsers = pCurrentUsers;
            this.azTarikh = azTarikh;
            this.taTarikh = taTarikh;
            this.dtSelectedVoroud = dtSelectedVoroud;
            this.dtSelectedKhoroji = dtSelectedKhoroji;
            this.codeKala = codeKala;
            this.nameKala = nameKala;
            this.lstAnbar = lstAnbar;
            this.titleExpLevelAfloat = titleExpLevelAfloat;
            this.expLevelAfloat = expLevelAfloat;
            this.ListIDLevel1 = ListIDLevel1;
            this.ListIDLevel2 = ListIDLevel2;
            this.ListIDLevel3 = ListIDLevel3;

            InitializeComponent();

            LangControl1.ChangeCtlFont(pESetrr);
            setGrid();
        }

        #endregion

        #region Functions

        /// <summary>
        /// Creates the 14 column wrappers and adds their columns to the grid. It runs once, from
        /// the constructor, before any data is bound.
        /// </summary>
        private void setGrid()
        {
            VOftTozieAnbar = new clsViewOftTozieAnbar(ESetrr, CUsers);

            ColRadif = new ClsColumnProperties("Radif", ESetrr);
            ColID_Level1 = new ClsColumnProperties("ID_Level1", ESetrr);
            ColID_Level2 = new ClsColumnProperties("ID_Level2", ESetrr);
            ColID_Level3 = new ClsColumnProperties("ID_Level3", ESetrr);
            ColNameLevel1 = new ClsColumnProperties("NameLevel1", ESetrr);
            ColNameLevel2 = new ClsColumnProperties("NameLevel2", ESetrr);
            ColNameLevel3 = new ClsColumnProperties("NameLevel3", ESetrr);
            ColDate = new ClsColumnProperties("Date", ESetrr);
            ColNameAnbar = new ClsColumnProperties("NameAnbar", ESetrr);
            ColNameKala = new ClsColumnProperties("NameKala", ESetrr);
            ColTedadVoroud = new ClsColumnProperties("TedadVoroud", ESetrr);
            ColTedadKhoroj = new ClsColumnProperties("TedadKhoroj", ESetrr);
            ColOftTozie = new ClsColumnProperties("OftTozie", ESetrr);
            ColDarSad = new ClsColumnProperties("DarSad", ESetrr);

            // Radif and the three ID columns are hidden but still added, so their cell values can
            // be read from rows. Every other column is read-only, which makes the grid
            // display-only.
            ColRadif.Visible = false;
            ColID_Level1.Visible = false;
            ColID_Level2.Visible = false;
            ColID_Level3.Visible = false;
            ColNameLevel1.ReadOnly = true;
            ColNameLevel2.ReadOnly = true;
            ColNameLevel3.ReadOnly = true;
            ColDate.ReadOnly = true;
            ColNameAnbar.ReadOnly = true;
            ColNameKala.ReadOnly = true;
            ColTedadVoroud.ReadOnly = true;
            ColTedadKhoroj.ReadOnly = true;
            ColOftTozie.ReadOnly = true;
            ColDarSad.ReadOnly = true;

            // The level headers are first set from the language file. The branches below replace
            // the header of the one level that is shown.
            ColNameLevel1.OceanColumn.HeaderText = Language.language_String("NameLevel1");
            ColNameLevel2.OceanColumn.HeaderText = Language.language_String("NameLevel2");
            ColNameLevel3.OceanColumn.HeaderText = Language.language_String("NameLevel3");
            // These headers are fixed Persian text and do not change with the language setting.
            ColNameAnbar.OceanColumn.HeaderText = "انبار";
            ColDate.OceanColumn.HeaderText = "تاریخ";
            ColNameKala.OceanColumn.HeaderText = "نام کالا";
            ColTedadVoroud.OceanColumn.HeaderText = "ورودی";
            ColTedadKhoroj.OceanColumn.HeaderText = "خروجی";
            ColOftTozie.OceanColumn.HeaderText = "افت";
            ColDarSad.OceanColumn.HeaderText = "درصد افت";

            // Example: with titleExpLevelAfloat "2", only NameLevel2 is visible and its header
            // becomes OnvanLevel2; NameLevel1 and NameLevel3 stay hidden.
            if (this.ShowLevel1)
            {
                ColNameLevel1.OceanColumn.Visible = true;
                ColNameLevel1.OceanColumn.HeaderText = this.OnvanLevel1;
            }
            else
            {
                ColNameLevel1.OceanColumn.Visible = false;
            }
            if (this.ShowLevel2)
            {
                ColNameLevel2.OceanColumn.Visible = true;
                ColNameLevel2.OceanColumn.HeaderText = this.OnvanLevel2;
            }
            else
            {
                ColNameLevel2.OceanColumn.Visible = false;
            }
            if (this.ShowLevel3)
            {
                ColNameLevel3.OceanColumn.Visible = true;
                ColNameLevel3.OceanColumn.HeaderText = this.OnvanLevel3;
            }
            else
            {
                ColNameLevel3.OceanColumn.Visible = false;
            }
                
            // The order here is the display order; Radif and the ID columns come last, hidden, and no other field gets a column.
            this.dgvOftTozieAnbar.AutoGenerateColumns = false;
            this.dgvOftTozieAnbar.Columns.AddRange(ColNameLevel1.OceanColumn,
                                                   ColNameLevel2.OceanColumn,
                                                   ColNameLevel3.OceanColumn,
                                                   ColDate.OceanColumn,
                                                   ColNameAnbar.OceanColumn,
                                                   ColNameKala.OceanColumn,
                                                   ColTedadVoroud.OceanColumn,
                                                   ColTedadKhoroj.OceanColumn,
                                                   ColOftTozie.OceanColumn,
                                                   ColDarSad.OceanColumn,
                                                   ColRadif.OceanColumn, ColID_Level1.OceanColumn, ColID_Level2.OceanColumn, ColID_Level3.OceanColumn);
        }

        /// <summary>
        /// Each call builds a new list from DisplayData and rebinds it. Radif numbers the rows from
        /// 1 in the order DisplayData returns them.
        /// </summary>
        private void fetch()
        {
            int radif = 0;
            lstbndOftTozieAnbar = new Amin8BindingList<clsViewOftTozieAnbar>();

            foreach (clsViewOftTozieAnbar item in VOftTozieAnbar.DisplayData(Utilities.FilterType.First, this.dtSelectedVoroud, this.dtSelectedKhoroji, this.titleExpLevelAfloat, this.expLevelAfloat, this.ListIDLevel1, this.ListIDLevel2, this.ListIDLevel3, this.lstAnbar))
            {
                // The first item gets Radif 1, the second 2, and so on. These numbers are unique
                // within one fetch, and DoSelectRow relies on that to find items again after the
                // grid has been sorted.
                item.Radif = radif + 1;
                // Copies IDLevel1 to IDLevel3 into the ID_Level fields, the names the hidden ID
                // columns were created with.
                item.ID_Level1 = item.IDLevel1;
                item.ID_Level2 = item.IDLevel2;
                item.ID_Level3 = item.IDLevel3;

                radif++;
                lstbndOftTozieAnbar.Add(item);
            }

            // The grid is bound through bndOftTozieAnbar rather than to the list itself.
            // dgvOftTozieAnbar_OnListChanged checks for exactly this binding to choose its
            // full-list branch.
            this.bndOftTozieAnbar.DataSource = lstbndOftTozieAnbar;
            this.dgvOftTozieAnbar.DataSource = this.bndOftTozieAnbar;
        }

        public Expression<Func<clsViewOftTozieAnbar, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand) 
        {
            return null;
        }

        /// <summary>
        /// With Preview the report window opens after the viewer prints; without it only the
        /// viewer's Print runs.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            if (Preview)
                DoPrintWithPreview();
            else
                DoPrintWithOutPreview();
        }

        private void DoPrintWithPreview()
        {
            // Parameters are added with Dictionary.Add, which throws on a repeated key, so every
            // parameter name here must be unique.
            Dictionary<string, object> reportParam;

            ucPrintManager.SetParamType(PrintParamType.Dictionary);
            reportParam = new Dictionary<string, object>();
            ucPrintManager.SelectedColumnPrint = false;

            reportParam.Add("ViewTitle", this.dgvOftTozieAnbar.Tag);
            reportParam.Add("TahayeKonande", AppSetting.TahayeKonande);
            reportParam.Add("telephone", AppSetting.Telephone1);
            reportParam.Add("ShomareSerialBarname", AppSetting.ShomareSerialBarname);
            reportParam.Add("TedadTakhfifHesab", AppSetting.TedadTakhfifHesab);
            reportParam.Add("TedadTakhfifSatr", AppSetting.TedadTakhfifSatr);
            // MizanAccessValue and user_Access both carry the user's user_Access value.
            reportParam.Add("MizanAccessValue", this.CUsers.user_Access);
            reportParam.Add("user_Access", this.CUsers.user_Access);
            reportParam.Add("user_Name", this.CUsers.user_Name);
            reportParam.Add("user_Family", this.CUsers.user_Family);

            // The filter values are passed so the report has them. The grid itself is handed over
            // as dgv, next to ucPrintManager.
            reportParam.Add("titleExpLevelAfloat", this.titleExpLevelAfloat);
            reportParam.Add("expLevelAfloat", this.expLevelAfloat);

            reportParam.Add("azTarikh", this.azTarikh);
            reportParam.Add("taTarikh", this.taTarikh);
            reportParam.Add("codeKala", this.codeKala);
            reportParam.Add("nameKala", this.nameKala);

            reportParam.Add("ucPrintManager", ucPrintManager);
            reportParam.Add("dgv", this.dgvOftTozieAnbar);
            reportParam.Add("Optional", 1);

            clsPrint ReportPrint;
            clsPrintIQ1 ReportPrintSetting;

            // The settings dialog opens modally before any parameter reaches the viewer. Its
            // result is not read, and the steps below run once it closes.
            ReportPrint = new clsPrint(this.ESetrr, this.CUsers, this);
            ReportPrintSetting = new clsPrintIQ1(this.ESetrr, this.CUsers);
            ReportPrintSetting.ShowDialog();

            // Parameters are inserted into PrintViewer before its Print call. The report window
            // opens only after that.
            ucPrintManager.InsertPrintParams(ReportPrint.PrintViewer, reportParam);
            ReportPrint.PrintViewer.Print();
            ReportPrint.ShowDialog();
        }

        /// <summary>
        /// Builds the same parameters and runs the same steps as DoPrintWithPreview, but never
        /// opens the report window.
        /// </summary>
        private void DoPrintWithOutPreview()
        {
            Dictionary<string, object> reportParam;

            ucPrintManager.SetParamType(PrintParamType.Dictionary);
            reportParam = new Dictionary<string, object>();
            ucPrintManager.SelectedColumnPrint = false;

            reportParam.Add("ViewTitle", this.dgvOftTozieAnbar.Tag);
            reportParam.Add("TahayeKonande", AppSetting.TahayeKonande);
            reportParam.Add("telephone", AppSetting.Telephone1);
            reportParam.Add("ShomareSerialBarname", AppSetting.ShomareSerialBarname);
            reportParam.Add("TedadTakhfifHesab", AppSetting.TedadTakhfifHesab);
            reportParam.Add("TedadTakhfifSatr", AppSetting.TedadTakhfifSatr);
            reportParam.Add("MizanAccessValue", this.CUsers.user_Access);
            reportParam.Add("user_Access", this.CUsers.user_Access);
            reportParam.Add("user_Name", this.CUsers.user_Name);
            reportParam.Add("user_Family", this.CUsers.user_Family);

            reportParam.Add("titleExpLevelAfloat", this.titleExpLevelAfloat);
            reportParam.Add("expLevelAfloat", this.expLevelAfloat);

            reportParam.Add("azTarikh", this.azTarikh);
            reportParam.Add("taTarikh", this.taTarikh);
            reportParam.Add("codeKala", this.codeKala);
            reportParam.Add("nameKala", this.nameKala);

            reportParam.Add("ucPrintManager", ucPrintManager);
            reportParam.Add("dgv", this.dgvOftTozieAnbar);
            reportParam.Add("Optional", 1);

            clsPrint ReportPrint;
            clsPrintIQ1 ReportPrintSetting;

            ReportPrint = new clsPrint(this.ESetrr, this.CUsers, this);
            ReportPrintSetting = new clsPrintIQ1(this.ESetrr, this.CUsers);
            ReportPrintSetting.ShowDialog();

            ucPrintManager.InsertPrintParams(ReportPrint.PrintViewer, reportParam);
            ReportPrint.PrintViewer.Print();
        }

        /// <summary>
        /// Closes with DialogResult.Cancel, unlike DoSelectRow, which closes with OK.
        /// </summary>
        private void DoExit()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void DoHome()
        {
            this.dgvOftTozieAnbar.MoveFirst();
        }

        private void DoEnd()
        {
            this.dgvOftTozieAnbar.MoveLast();
        }

        /// <summary>
        /// Opens the sort panel on the grid, then shows the current row position on the status
        /// line. Any exception is shown in a message box with its full text.
        /// </summary>
        private void DoSort()
        {
            try
            {
                this.UseWaitCursor = true;

                Amin8SortPanel fs = new Amin8SortPanel(dgvOftTozieAnbar);
                fs.SortCustome();

                this.UseWaitCursor = false;

                // Index is zero-based, so when the fifth of 20 rows is current the status reads
                // record 5 of 20.
                DoStatus(Language.language_String("StRec") + "    " + (this.dgvOftTozieAnbar.CurrentRow.Index + 1) + "   " +
                    Language.language_String("StOf") + "   " + this.dgvOftTozieAnbar.Rows.Count, false, false);
            }
            catch (Exception ex)
            {
                // The language strings are reloaded from XML before the error box reads its title.
                Language.LoadFromXML();

                FrmMessage frmMessage = new FrmMessage(ESetrr, ex.ToString(), Language.language_String("frmMessageTitle"),
                    true, MessageBoxIcon.Error);
                frmMessage.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the filter panel on the grid; errors go to a message box, as in DoSort.
        /// </summary>
        private void DoSearch()
        {
            try
            {
                this.UseWaitCursor = true;

                Amin8FilterPanel fp = new Amin8FilterPanel(dgvOftTozieAnbar);
                fp.Search();

                this.UseWaitCursor = false;
            }
            catch (Exception ex)
            {
                Language.LoadFromXML();

                FrmMessage frmMessage = new FrmMessage(ESetrr, ex.ToString(), Language.language_String("frmMessageTitle"),
                   true, MessageBoxIcon.Error);
                frmMessage.ShowDialog();
            }
        }

        /// <summary>
        /// Narrows the grid to the selected rows and closes with OK if rows are still selected
        /// afterward. Rows are identified by their hidden Radif value rather than their position,
        /// so a sorted grid still maps to the right items.
        /// </summary>
        private void DoSelectRow()
        {
            try
            {
                List<long> lstSelectedRecIndexes = new List<long>();

                // SelectedRows is read again on each pass; the loop collects one Radif per
                // selected row.
                for (int i = 0; i < this.dgvOftTozieAnbar.SelectedRows.Count; i++)
                {
                    DataGridViewSelectedRowCollection rowCollection = this.dgvOftTozieAnbar.SelectedRows;
                    DataGridViewRow row = rowCollection[i];

                    // Radif is read from the hidden column by its name and converted to long to
                    // match the list type.
                    long val = Convert.ToInt64(row.Cells[ColRadif.OceanColumn.Name].Value);

                    lstSelectedRecIndexes.Add(val);
                }

                lstSelectedRecIndexes.Sort();

                //point the grid to the selected rows only
                var q1 = from w in lstbndOftTozieAnbar
                         where lstSelectedRecIndexes.Contains(w.Radif)
                         select w;

                // The grid is now bound to a plain List instead of bndOftTozieAnbar, so later
                // OnListChanged calls take the selected-rows branch. Items keep the order of
                // lstbndOftTozieAnbar, which is fetch order, not selection order. For example,
                // selecting Radif 7 and then 3 shows item 3 first.
                this.dgvOftTozieAnbar.DataSource = q1.ToList();

                // The form closes with OK only if the grid still reports selected rows after
                // rebinding. Otherwise it stays open and shows the narrowed list.
                if (this.dgvOftTozieAnbar.SelectedRows.Count > 0)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Language.LoadFromXML();

                FrmMessage frmMessage = new FrmMessage(ESetrr, ex.ToString(), Language.language_String("frmMessageTitle"),
                     true, MessageBoxIcon.Error);
                frmMessage.ShowDialog();
            }
        }

        private void DoSelectAll()
        {
            this.dgvOftTozieAnbar.SelectAll();
        }

        /// <summary>
        /// Flips the Selected flag of every row, so selected rows become unselected and unselected
        /// rows become selected.
        /// </summary>
        private void DoReverseSelect()
        {
            try
            {
                foreach (DataGridViewRow row in this.dgvOftTozieAnbar.Rows)
                {
                    if (row.Selected)
                        this.dgvOftTozieAnbar.Rows[row.Index].Selected = false;
                    else
                        this.dgvOftTozieAnbar.Rows[row.Index].Selected = true;
                }
            }
            catch (Exception ex)
            {
                Language.LoadFromXML();

                FrmMessage frmMessage = new FrmMessage(ESetrr, ex.ToString(), Language.language_String("frmMessageTitle"),
                       true, MessageBoxIcon.Error);
                frmMessage.ShowDialog();
            }
        }

        private void DefineKey()
        {
        }

        #endregion

        #region Events

        /// <summary>
        /// The columns already exist from the constructor, so fetch only has to bind the data.
        /// </summary>
        private void Browse_OftTozieAnbar_Load(object sender, EventArgs e)
        {
            DefineKey();
            fetch();        
        }

        /// <summary>
        /// Fills the summary labels when the grid signals a list change. It does nothing before
        /// fetch has bound data or when there is no current row, and it acts only on the
        /// OnCustomeChanged call type.
        /// </summary>
        private void dgvOftTozieAnbar_OnListChanged(EnGridSummaryCall CallAs)
        {
            if (this.bndOftTozieAnbar.DataSource == null || dgvOftTozieAnbar.CurrentRow == null)
                return;

            // With the full list bound through bndOftTozieAnbar, the totals cover the whole bound
            // list. Any other data source, such as the List set by DoSelectRow, uses the
            // selected-rows totals in the else branch.
            if (this.dgvOftTozieAnbar.DataSource == this.bndOftTozieAnbar)
            {
                if (CallAs == EnGridSummaryCall.OnCustomeChanged)
                {
                    // The status line is updated only when CustomeList holds exactly one entry.
                    if (this.dgvOftTozieAnbar.CustomeList.Count == 1)
                    {
                        DoStatus(Language.language_String("StRec") + "    " + (this.dgvOftTozieAnbar.CurrentRow.Index + 1) + "   " +
                            Language.language_String("StOf") + "   " + this.dgvOftTozieAnbar.Rows.Count, false, false);
                    }

                    // The cast expects bndOftTozieAnbar.List to be the Amin8BindingList that fetch
                    // assigned. Sum skips null quantities, so inbound values 10, null and 5.5 give
                    // 15.5.
                    Amin8BindingList<clsViewOftTozieAnbar> lstList = (Amin8BindingList<clsViewOftTozieAnbar>)this.bndOftTozieAnbar.List;
                    double TedadVoroud = lstList.Sum(z => z.TedadVoroud) ?? 0;
                    double TedadKhoroj = lstList.Sum(z => z.TedadKhoroj) ?? 0;
                    double OftTozie = lstList.Sum(z => z.OftTozie) ?? 0;

                    // The label panel holds la1, lab1, la2 and lab2 in its top row and la3, lab3,
                    // la4 and lab4 in its bottom row. Here la1 gets the row count, and lab1, lab2
                    // and lab3 get the inbound, outbound and loss totals.
                    this.la1.Text = Language.language_String("LaTotalRec") + " " + "  " + this.dgvOftTozieAnbar.Rows.Count.ToString();
                    // The format adds group separators and up to six decimals and drops trailing
                    // zeros, using the current culture's symbols. For example, 1234.5 becomes
                    // 1,234.5 and 0 becomes 0.
                    this.lab1.Text = TedadVoroud.ToString("#,0.######");
                    this.lab2.Text = TedadKhoroj.ToString("#,0.######");
                    this.lab3.Text = OftTozie.ToString("#,0.######");
                }
            }
            else
            {
                if (CallAs == EnGridSummaryCall.OnCustomeChanged)
                {
                    if (this.dgvOftTozieAnbar.CustomeList.Count == 1)
                    {
                        DoStatus(Language.language_String("StRec") + "    " + (this.dgvOftTozieAnbar.CurrentRow.Index + 1) + "   " +
                            Language.language_String("StOf") + "   " + this.dgvOftTozieAnbar.Rows.Count.ToString(), false, false);
                    }

                    // With rows selected, la2 gets their count, and lab4, lab2 and lab3 get the
                    // inbound, outbound and loss totals, each the Sum of what
                    // GetDgvTotalSelectedDataDouble returns for that column. lab2 and lab3 are the
                    // same labels the full-list branch writes.
                    if (this.dgvOftTozieAnbar.SelectedRows.Count > 0)
                    {
                        double TedadVoroud = GetDgvTotalSelectedDataDouble(dgvOftTozieAnbar, ColTedadVoroud.OceanColumn.Name).Sum();
                        double TedadKhoroj = GetDgvTotalSelectedDataDouble(dgvOftTozieAnbar, ColTedadKhoroj.OceanColumn.Name).Sum();
                        double OftTozie = GetDgvTotalSelectedDataDouble(dgvOftTozieAnbar, ColOftTozie.OceanColumn.Name).Sum();

                        this.la2.Text = Language.language_String("LaTotalRec") + " " + "  " + this.dgvOftTozieAnbar.SelectedRows.Count.ToString();
                        this.lab4.Text = TedadVoroud.ToString("#,0.######");
                        this.lab2.Text = TedadKhoroj.ToString("#,0.######");
                        this.lab3.Text = OftTozie.ToString("#,0.######");
                    }
                    else
                    {
                        // With nothing selected these four labels are cleared; la1 and lab1 keep
                        // whatever was last written to them.
                        this.la2.Text = "";
                        this.lab4.Text = "";
                        this.lab2.Text = "";
                        this.lab3.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Routes on the clicked item's Name; a name not listed here does nothing. Print goes
        /// straight to the printer path, while PreView also opens the report window.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (e.Item.Name)
            {
                case "Search":
                    DoSearch();
                    break;
                case "Sort":
                    DoSort();
                    break;
                case "Select":
                    DoSelectRow();
                    break;
                case "SelectAll":
                    DoSelectAll();
                    break;
                case "ReverseSelect":
                    DoReverseSelect();
                    break;
                case "Print":
                    DoPrint(false);
                    break;
                case "PreView":
                    DoPrint(true);
                    break;
                case "First":
                    DoHome();
                    break;
                case "Last":
                    DoEnd();
                    break;
                case "Exit":
                    DoExit();
                    break;
            }
        }
        #endregion
    }
}
