/*
 * Lists product groups with an editable purchase ceiling and saves every change to the database at
 * once. The constructor stores the group code, name and date, and SetGrid builds six columns. Load
 * binds rows from clsViewSaghfeKharid.DisplayData through a new BindingSource, selects the rows
 * that match the group code and puts the current cell in the ceiling column of the first row. Each
 * CellValueChanged calls up_data_database, which copies the code and ceiling of all rows of dt
 * into a new table and saves it with one SaveUpdateTransaction call. Key presses, caught through
 * KeyPreview, and bubble-bar clicks lead to the same Do methods.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using DevComponents.DotNetBar;
using UserControls;
using System.Collections.Generic;

namespace Elsanex
{
    public partial class Browse_SaghfeKharid : Amin8Form
    {
        #region Private_Variables

        /// <summary>
        /// Set at the end of Load from the grid's active cell when the grid has rows; on an empty
        /// grid they stay 0.
        /// </summary>
        private int old_row = 0, old_column = 0;
        private object old_price = 0;
        /// <summary>
        /// The table behind the grid and the source up_data_database copies from. Each fetch
        /// replaces both dt and bs.
        /// </summary>
        public System.Data.DataTable dt;
        public System.Windows.Forms.BindingSource bs;
        /// <summary>
        /// Holds the result of the last filter-panel search run by DoSearch.
        /// </summary>
        public bool isSearch = false;
        public string StrSearch;
        /// <summary>
        /// Index of the last row SetSelect found matching codeGorouhKala, or -1 when no row
        /// matched.
        /// </summary>
        private int curent_row = -1;
        /// <summary>
        /// codeGorouhKala decides which rows SetSelect selects; nameGorouhKala and taTarikh are
        /// stored from the constructor.
        /// </summary>
        private int codeGorouhKala;
        private string nameGorouhKala;
        private string taTarikh;

        private DataBaseControlers.clsViewSaghfeKharid VSaghfeKharid;

        /// <summary>
        /// Only ColSaghfeKharid stays editable; the code column is hidden and all others are
        /// read-only.
        /// </summary>
        private ClsColumnProperties ColCodeGorouhKala;
        private ClsColumnProperties ColNameGorouhKala;
        private ClsColumnProperties ColSaghfeKharid;
        private ClsColumnProperties ColMojodiRiyali;
        private ClsColumnProperties ColMojaz;
        private ClsColumnProperties ColMojazNa;

        /// <summary>
        /// Set by dgv_CellBeginEdit when each edit starts.
        /// </summary>
        private decimal oldSaghfeKharid;
        private int oldRowIndex;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores the arguments before InitializeComponent and SetGrid run; the data loads later,
        /// in the Load event.
        /// </summary>
        public Browse_SaghfeKharid(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUser, int codeGorouhKala, string nameGorouhKala, string taTarikh)
        {
            this.ESetrr = pESetrr;
            this.CUsers = pCurrentUser;
            this.codeGorouhKala = codeGorouhKala;
            this.nameGorouhKala = nameGorouhKala;
            this.taTarikh = taTarikh;

            InitializeComponent();

            LangControl1.ChangeCtlFont(pESetrr);
            SetGrid();
        }

        #endregion

        #region Functions

        /// <summary>
        /// Creates the view object and the six column wrappers. The AddRange order is the display
        /// order, with the hidden code column first.
        /// </summary>
        private void SetGrid()
        {
            VSaghfeKharid = new clsViewSaghfeKharid(ESetrr, CUsers);

            ColCodeGorouhKala = new ClsColumnProperties("CodeGorouhKala", ESetrr);
            ColNameGorouhKala = new ClsColumnProperties("NameGorouhKala", ESetrr);
            ColSaghfeKharid = new ClsColumnProperties("SaghfeKharid", ESetrr);
            ColMojodiRiyali = new ClsColumnProperties("MojodiRiyali", ESetrr);
            ColMojaz = new ClsColumnProperties("Mojaz", ESetrr);
            ColMojazNa = new ClsColumnProperties("MojazNa", ESetrr);


            ColCodeGorouhKala.Visible = false;
            ColNameGorouhKala.ReadOnly = true;
            ColMojodiRiyali.ReadOnly = true;
            ColMojaz.ReadOnly = true;
            ColMojazNa.ReadOnly = true;

            ColNameGorouhKala.OceanColumn.HeaderText = Utilities.Language.language_String("FarsiName");
            ColMojodiRiyali.OceanColumn.HeaderText = Utilities.Language.language_String("MojodiRiyali");
            ColMojaz.OceanColumn.HeaderText = Utilities.Language.language_String("Mojaz");
            ColMojazNa.OceanColumn.HeaderText = Utilities.Language.language_String("MojazNa");

            ColSaghfeKharid.OceanColumn.HeaderText = Utilities.Language.language_String("SaghfeKharid");

            dgv.Columns.AddRange(ColCodeGorouhKala.OceanColumn,
                                 ColNameGorouhKala.OceanColumn,
                                 ColSaghfeKharid.OceanColumn,
                                 ColMojodiRiyali.OceanColumn,
                                 ColMojaz.OceanColumn,
                                 ColMojazNa.OceanColumn);
        }

        /// <summary>
        /// dt is passed to DisplayData and then replaced by its result. Unless a caller has set the
        /// public dt field, it is null on the first call from Load. A new BindingSource is created
        /// each time, so bs always refers to the current binding.
        /// </summary>
        private void fetch()
        {
            dt = VSaghfeKharid.DisplayData(Utilities.FilterType.First, this.dt);
            bs = new BindingSource();
            bs.DataSource = dt;
            dgv.DataSource = bs;
        }

        /// <summary>
        /// Selects every row whose hidden code equals codeGorouhKala and keeps the last matching
        /// index in curent_row. The cell value is unboxed with (int), so it must hold a boxed
        /// Int32; DBNull or another numeric type throws InvalidCastException. Example: with codes
        /// 3, 7, 7 and codeGorouhKala 7, rows 1 and 2 are selected and curent_row ends at 2.
        /// </summary>
        private void SetSelect()
        {
            for (int i = 0; i < dgv.RowCount; i++)
            {
                if ((int)dgv.Rows[i].Cells[ColCodeGorouhKala.OceanColumn.Name].Value == this.codeGorouhKala)
                {
                    dgv.Rows[i].Selected = true;
                    this.curent_row = i;
                }
            }
        }

        /// <summary>
        /// Saves the ceilings of all rows, not only the edited one, so with 40 groups a single edit
        /// sends 40 rows to SaveUpdateTransaction. It returns true once the save and validation
        /// finish without an exception, and false after showing the error.
        /// </summary>
        private bool up_data_database()
        {
            DataTable dtTemp = new DataTable();
            DataRow dr;

            // The temporary table has only two columns, the code as Int32 and the ceiling as
            // Int64, and is filled row by row from dt in the same order.
            dtTemp.Columns.Add("CodeGorouhKala", System.Type.GetType("System.Int32"));
            dtTemp.Columns.Add("SaghfeKharid", System.Type.GetType("System.Int64"));


            
          for (int i = 0; i <= dt.Rows.Count - 1; i++)
            {
                dr = dtTemp.NewRow();
                dr["CodeGorouhKala"] = dt.Rows[i]["CodeGorouhKala"];
                dr["SaghfeKharid"] = dt.Rows[i]["SaghfeKharid"];

                dtTemp.Rows.Add(dr);
            }

            try
            {
                ClsSaghfeKharid sac = new ClsSaghfeKharid();
                PosValidations posValidations = new PosValidations();

                // The nullable result of the save goes to ValidateUpdateSaghfeKharid together with
                // DoStatus, passed as a callback.
                int? result = sac.SaveUpdateTransaction(dtTemp);

                posValidations.ValidateUpdateSaghfeKharid(result, this.ESetrr, DoStatus);

                return true;

            }
            catch (Exception ex)
            {
                Utilities.Language.LoadFromXML();

                // This error box uses the Question icon, while the other handlers in this form use
                // Error.
                Utilities.FrmMessage frmMessage = new Utilities.FrmMessage(ESetrr, ex.ToString(), Utilities.Language.language_String("frmMessageTitle"), true, MessageBoxIcon.Question);
                frmMessage.ShowDialog();
                return false;
            }
        }

        /// <summary>
        /// Runs the filter panel on the grid and keeps its result in isSearch.
        /// </summary>
        private void DoSearch()
        {
            try
            {
                this.UseWaitCursor = true;

                Amin8FilterPanel fp = new Amin8FilterPanel(dgv);
                isSearch = fp.Search();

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
        /// Opens the sort panel, then shows the current row on the status line; with the first of
        /// 12 rows current it reads record 1 of 12.
        /// </summary>
        private void DoSort()
        {
            try
            {
                this.UseWaitCursor = true;

                Amin8SortPanel fs = new Amin8SortPanel(dgv);
                fs.SortCustome();

                this.UseWaitCursor = false;

                DoStatus(Language.language_String("StRec") + "    " + (dgv.CurrentRow.Index + 1) + "   " +
                        Language.language_String("StOf") + "   " + dgv.Rows.Count, false, false);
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
        /// Closes with OK when at least one row is selected; with no selection it does nothing.
        /// </summary>
        private void DoSelectRow()
        {
            try
            {
                if (dgv.SelectedRows.Count > 0)
                {
                    this.DialogResult = DialogResult.OK;
                    Close();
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
            dgv.SelectAll();
        }

        /// <summary>
        /// Flips the Selected flag of every row in the grid.
        /// </summary>
        private void DoReverseSelect()
        {
            try
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    if (row.Selected)
                        dgv.Rows[row.Index].Selected = false;
                    else
                        dgv.Rows[row.Index].Selected = true;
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

        private void DoHome()
        {
            this.dgv.MoveFirst();
        }

        private void DoEnd()
        {
            this.dgv.MoveLast();
        }

        /// <summary>
        /// Closes with Cancel. Escape and Ctrl+H in KeyDown do the same without calling this
        /// method.
        /// </summary>
        private void DoExit()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Accepts values from 0 up to the limit. The long literal is converted to double, which
        /// rounds it to 1E+18, so 1E+18 itself still passes, while a negative value such as -1
        /// fails.
        /// </summary>
        private bool ChekPrice(double value)
        {
            if (value > 999999999999999999)
                return false;
            if (value < 0)
                return false;

            return true;
        }

        private bool ChekColumnData(int ColumnIndex, int RowIndex)
        {
            return true;
        }

        /// <summary>
        /// Builds the report parameters and prints; Preview decides whether the report window opens
        /// after PrintViewer.Print. Both paths first show a settings dialog created with ESetrr
        /// alone. Any exception, including one raised by the dialogs, is reported in a message box.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            Dictionary<string, object> reportParam;

            try
            {
                ucPrintManager.SetParamType(PrintParamType.Dictionary);
                reportParam = new Dictionary<string, object>();
                ucPrintManager.SelectedColumnPrint = false;

                reportParam.Add("ViewTitle", dgv.Tag);
                reportParam.Add("TahayeKonande", AppSetting.TahayeKonande);
                reportParam.Add("ShomareSerialBarname", AppSetting.ShomareSerialBarname);
                reportParam.Add("TedadTakhfifHesab", AppSetting.TedadTakhfifHesab);
                reportParam.Add("TedadTakhfifSatr", AppSetting.TedadTakhfifSatr);
                reportParam.Add("MizanAccessValue", CUsers.user_Access);
                reportParam.Add("user_Access", CUsers.user_Access);
                reportParam.Add("user_Name", CUsers.user_Name);
                reportParam.Add("user_Family", CUsers.user_Family);
                reportParam.Add("ucPrintManager", ucPrintManager);
                reportParam.Add("dgv", dgv);
                // These are verbatim strings, so each title holds the four characters backslash,
                // r, backslash, n, not a line break.
                reportParam.Add("Title1", @"\r\n");
                reportParam.Add("Title2", @"\r\n");
                reportParam.Add("Optional", 1);
                // The remaining text parameters are passed as empty strings.
                reportParam.Add("txtNoCVL", "");
                reportParam.Add("txtTaCVL", "");
                reportParam.Add("txtAzTarikhVL", "");
                reportParam.Add("txtTaTarikhVL", "");
                reportParam.Add("txtCodeCustome", "");
                reportParam.Add("SortString", "");

                if (Preview)
                {
                    clsPrint ReportPrint;
                    clsPrintIQ1 ReportPrintSetting;

                    ReportPrint = new clsPrint(ESetrr, CUsers, this);
                    ReportPrintSetting = new clsPrintIQ1(ESetrr);
                    ReportPrintSetting.ShowDialog();

                    ucPrintManager.InsertPrintParams(ReportPrint.PrintViewer, reportParam);
                    ReportPrint.PrintViewer.Print();
                    ReportPrint.ShowDialog();
                }
                else
                {
                    clsPrint ReportPrint;
                    clsPrintIQ1 ReportPrintSetting;

                    ReportPrint = new clsPrint(ESetrr, CUsers, this);
                    ReportPrintSetting = new clsPrintIQ1(ESetrr);
                    ReportPrintSetting.ShowDialog();

                    ucPrintManager.InsertPrintParams(ReportPrint.PrintViewer, reportParam);
                    ReportPrint.PrintViewer.Print();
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
        #endregion

        #region Events

        /// <summary>
        /// KeyPreview lets Browse_SaghfeKharid_KeyDown see keys before the grid does. fetch must
        /// run before SetSelect, because SetSelect reads the bound rows.
        /// </summary>
        private void Browse_SaghfeKharid_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;
            fetch();
            SetSelect();

            // Runs only when rows exist, because Rows[0] would throw on an empty grid.
            if (dgv.Rows.Count > 0)
            {
                dgv.CurrentCell = dgv.Rows[0].Cells[ColSaghfeKharid.OceanColumn.Name];
                dgv.Rows[0].Selected = true;
                dgv.CurrentCell.Selected = false;
                old_row = dgv.ActiveCell.RowIndex;
                old_column = dgv.ActiveCell.ColumnIndex;
                old_price = dgv.ActiveCell.Value;
            }
        }

        private void Browse_SaghfeKharid_Shown(object sender, EventArgs e)
        {
            // CurrentRow is null on an empty grid: record 0 of 0.
            DoStatus(Language.language_String("StRec") + "    " + (dgv.CurrentRow == null ? 0 : dgv.CurrentRow.Index + 1) + "   " +
               Language.language_String("StOf") + "   " + dgv.Rows.Count, false, false);
        }

        /// <summary>
        /// The first block handles shortcuts only when a current cell exists and its type has no
        /// editing control (EditType null). In that case every key press is suppressed, whether or
        /// not it matched. Return and F5 both select, and Escape and Ctrl+H both cancel.
        /// </summary>
        private void Browse_SaghfeKharid_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgv.CurrentCell != null && dgv.CurrentCell.EditType == null)
            {
                if (e.KeyValue == Convert.ToInt32(Keys.Escape))
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
                if (e.KeyValue == Convert.ToInt32(Keys.Return))
                    DoSelectRow();
                if (e.Control && (Keys)e.KeyValue == Keys.H)
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
                if (e.KeyValue == Convert.ToInt32(Keys.F3))
                    DoSearch();
                if (e.KeyValue == Convert.ToInt32(Keys.F4))
                    DoSort();
                if ((Keys)e.KeyValue == Keys.F5)
                    DoSelectRow();
                if (e.Control && (Keys)e.KeyValue == Keys.A)
                    DoSelectAll();
                if (e.Control && (Keys)e.KeyValue == Keys.P)
                    DoReverseSelect();
                if (e.Control && (Keys)e.KeyValue == Keys.R)
                    DoHome();
                if (e.Control && (Keys)e.KeyValue == Keys.T)
                    DoEnd();
                // F12 clicks the bubble bar's ClickBubbleBarButton directly.
                if (e.KeyValue == Convert.ToInt32(Keys.F12))
                    amin8BubbleBar1.ClickBubbleBarButton.PerformClick();
                // Ctrl+Up opens the print preview.
                if (e.Control && (Keys)e.KeyValue == Keys.Up)
                    DoPrint(true);

                e.SuppressKeyPress = true;
            }
            // On any column but the ceiling, or with no current cell (an empty list), Escape, Return
            // and Ctrl+H work even for editable cells. In the ceiling column these keys are left
            // to the editor.
            if (dgv.CurrentCell == null || dgv.CurrentCell.ColumnIndex != ColSaghfeKharid.OceanColumn.Index)
            {
                if (e.KeyValue == Convert.ToInt32(Keys.Escape))
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
                if (e.KeyValue == Convert.ToInt32(Keys.Return))
                    DoSelectRow();
                if (e.Control && (Keys)e.KeyValue == Keys.H)
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// CurrentRow is non-null only when CurrentCell is set, so the second test reads a cell
        /// that exists. The status is not updated while the current cell's type has an editing
        /// control.
        /// </summary>
        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            if (dgv.CurrentRow != null && this.dgv.CurrentCell.EditType == null)
                DoStatus(Language.language_String("StRec") + "    " + (this.dgv.CurrentRow.Index + 1) + "   " +
                     Language.language_String("StOf") + "   " + dgv.Rows.Count, false, false);
        }

        private void dgv_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Stores the column template's default new-row value (none: 0), not the value of the
            // cell being edited.
            this.oldSaghfeKharid = Convert.ToDecimal(ColSaghfeKharid.OceanColumn.CellTemplate.DefaultNewRowValue);
            this.oldRowIndex = e.RowIndex;
        }

        /// <summary>
        /// Each committed value change saves the whole table through up_data_database.
        /// </summary>
        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            up_data_database();
        }

        private void dgv_RowErrorTextChanged(object sender, DataGridViewRowEventArgs e)
        {
        }

        private void dgv_RowErrorTextNeeded(object sender, DataGridViewRowErrorTextNeededEventArgs e)
        {
        }

        /// <summary>
        /// Replaces the grid's default error dialog with a localized invalid-value message and sets
        /// e.Cancel. Here the language is loaded with language_LoadMemory, while the catch block
        /// reloads it from XML.
        /// </summary>
        private void dgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                Language.language_LoadMemory();

                FrmMessage frmMessage = new FrmMessage(ESetrr, Language.language_String("MessageInvalidValue"), Language.language_String("frmMessageTitle"),
                    true, MessageBoxIcon.Error);
                frmMessage.ShowDialog();
                e.Cancel = true;
            }
            catch (Exception Ex)
            {
                Language.LoadFromXML();

                FrmMessage frmMessage = new FrmMessage(ESetrr, Ex.ToString(), Language.language_String("frmMessageTitle"),
                    true, MessageBoxIcon.Error);
                frmMessage.ShowDialog();
            }
        }

        /// <summary>
        /// Routes on the clicked item's Name; names not listed here are ignored.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (e.Item.Name)
            {
                case "PreView":
                    DoPrint(true);
                    break;
                case "Print":
                    DoPrint(false);
                    break;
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
