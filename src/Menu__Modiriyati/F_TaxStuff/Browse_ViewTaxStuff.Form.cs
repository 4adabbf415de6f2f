/*
 * Shows the tax constants stored in the database, imports new ones from an .xls file, deletes them
 * all, and prints a report of them. fetch reads ListTaxStuff through
 * TFListTaxStuff.GetListTaxStuffs and wraps it in AList, which is created on the first load and
 * reset on later calls. It binds AList, then rebinds the grid through ds to a List copy. Importing
 * runs from the open-file button: DoSearch reads the file into a DataTable, DataTableIsValidate
 * checks it, and after confirmation UpdateTaxStuff inserts the rows before fetch(false) reloads.
 * Deleting truncates the table, commits and reloads the same way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_TaxStuff;
using DevComponents.DotNetBar;
using Utilities;

namespace Elsanex.Menu__Modiriyati.F_TaxStuff
{
    public partial class Browse_ViewTaxStuff : Fennotro8Form
    {
        /// <summary>
        /// Owns ds and bubbleBarTab1, which are created with it, and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private NewFennotro8DataGridView dataGridView1;
        private System.Windows.Forms.BindingSource ds;
        public UserControls.UCLabel lab_Search;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
        private System.Windows.Forms.Panel panel1;
        private UserControls.NewUCGroupPanel fennotro8GroupPanel1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

        /// <summary>
        /// Built in the constructor after InitializeComponent, with CurrentUser already set. Load
        /// and every handler report through it.
        /// </summary>
        clsShowMessage objShowMessage;
        /// <summary>
        /// The same reader instance is reused for every import.
        /// </summary>
        ClsUTExcel objUTExcel = new ClsUTExcel();
        /// <summary>
        /// The rows of the last fetch. Evaluate reads its count and first item, and AList is built
        /// from it or reset to it.
        /// </summary>
        List<clsListTaxStuff> ListTaxStuff = new List<clsListTaxStuff>();

        public string FileName
        {
            get;
            set;
        }
        public clsListTaxStuff View { get; set; }
        /// <summary>
        /// Created only by fetch(true). fetch(false) calls Reseter on the existing instance, so a
        /// reload must come after the load has run once.
        /// </summary>
        DataBaseControlers.Fennotro8BindingList<DataBaseControlers.Class.F_TaxStuff.clsListTaxStuff> AList;
        clsListTaxStuff v;
        /// <summary>
        /// One column description per property of clsListTaxStuff. Load fills them in and adds them
        /// to the grid after the first fetch.
        /// </summary>
        ClsColumnProperties ColPro__ID = new ClsColumnProperties();
        ClsColumnProperties ColPro__DescriptionOfID = new ClsColumnProperties();
        ClsColumnProperties ColPro__Date = new ClsColumnProperties();
        ClsColumnProperties ColPro__Vat = new ClsColumnProperties();
        ClsColumnProperties ColPro__Type = new ClsColumnProperties();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the bar with four buttons in this order: print, print without preview, delete
        /// all, open file. ButtonClick tells the first two apart by position, so the order matters.
        /// The open-file button is not matched in ButtonClick; its own Click handler starts the
        /// import. KeyPreview lets the form's KeyDown and KeyUp see keys before the grid does.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.fennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.dataGridView1 = new NewFennotro8DataGridView();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.lab_Search = new UserControls.UCLabel();
            this.fennotro8BubbleBar1 = new Fennotro8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1.SuspendLayout();
            this.fennotro8GroupPanel1.SuspendLayout();
            this.SuspendLayout();

            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "btnPrint", Tooltip = "چاپ" });
            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "btnPrintWithOutPreview", Tooltip = "چاپ بدون پیش نمایش" });
            this.bubbleBarTab1.Buttons.Add(this.mbtnDeleteAll);
            var btnOpenFile = new DevComponents.DotNetBar.BubbleButton { Name = "btnOpenFile", Tooltip = "ورود کدها از فایل اکسل" };
            btnOpenFile.Click += this.btnOpenFile_Click;
            this.bubbleBarTab1.Buttons.Add(btnOpenFile);
            this.fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.fennotro8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fennotro8BubbleBar1.ButtonClick += this.fennotro8BubbleBar1_ButtonClick;

            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fennotro8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fennotro8GroupPanel1.Controls.Add(this.dataGridView1);

            this.lab_Search.Dock = System.Windows.Forms.DockStyle.Top;

            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Controls.Add(this.fennotro8GroupPanel1);
            this.panel1.Controls.Add(this.lab_Search);

            this.Controls.Add(this.panel1);
            this.Controls.Add(this.fennotro8BubbleBar1);
            this.KeyPreview = true;
            this.Load += this.Browse_ViewTaxStuff_Load;
            this.Shown += this.Browse_ViewTaxStuff_Shown;
            this.KeyDown += this.Browse_ViewTaxStuff_KeyDown;
            this.KeyUp += this.Browse_ViewTaxStuff_KeyUp;
            this.FormClosing += this.Browse_ViewTaxStuff_FormClosing;

            this.fennotro8GroupPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// سازنده مربوط به ایمپورت فایل مالیات
        /// </summary>
        /// <param name="pESetrr"></param>
        /// <param name="pCurrentUser"></param>
        public Browse_ViewTaxStuff(EnSetrr pESetrr, user pCurrentUser)
        {
            // Both values are set before InitializeComponent, and the error handlers log ESetrr.
            this.ESetrr = pESetrr;
            this.CurrentUser = pCurrentUser;

            InitializeComponent();

            // Needs CurrentUser, which is why it follows the assignment above.
            this.objShowMessage = new clsShowMessage(this.CurrentUser);
            // Shown later raises this to 3.
            this.dataGridView1.FixedCol = 2;
        }

        /// <summary>
        /// Fills the five column descriptions, each bound by DataPropertyName to the
        /// clsListTaxStuff property of the same name and 80 pixels wide.
        /// </summary>
        private void Browse_ViewTaxStuff_Load(object sender, EventArgs e)
        {
            try
            {
                ColPro__ID.Visible = true;
                ColPro__DescriptionOfID.Visible = true;
                ColPro__Date.Visible = true;
                ColPro__Vat.Visible = true;
                ColPro__Type.Visible = true;

                ColPro__ID.HeaderText = "کد";
                ColPro__DescriptionOfID.HeaderText = "شرح کد";
                ColPro__Date.HeaderText = "تاریخ";
                ColPro__Vat.HeaderText = "مقدار مالیات";
                ColPro__Type.HeaderText = "نوع";

                ColPro__ID.DataPropertyName = "ID";
                ColPro__DescriptionOfID.DataPropertyName = "DescriptionOfID";
                ColPro__Date.DataPropertyName = "Date";
                ColPro__Vat.DataPropertyName = "Vat";
                ColPro__Type.DataPropertyName = "Type";


                ColPro__ID.Width = 80;
                ColPro__DescriptionOfID.Width = 80;
                ColPro__Date.Width = 80;
                ColPro__Vat.Width = 80;
                ColPro__Type.Width = 80;

                // The f0 format shows the code with no decimals, so 12.00 appears as 12.
                ColPro__ID.DefaultCellStyle.Format = "f0";
                ColPro__DescriptionOfID.DefaultCellStyle.Format = "f0";

                // The code and the VAT are typed as Decimal, matching the Convert.ToDecimal used
                // on import.
                ColPro__ID.ValueType = typeof(Decimal);
                ColPro__DescriptionOfID.ValueType = typeof(string);
                ColPro__Date.ValueType = typeof(string);
                ColPro__Vat.ValueType = typeof(Decimal);
                ColPro__Type.ValueType = typeof(string);

                // fetch runs before the columns are added (SetGrid keeps the grid from making its
                // own), and Evaluate runs after them. Evaluate moves to Cells[2], so the grid needs
                // at least three columns by then.
                SetGrid();
                fetch(true);

                // Added only here, on load; fetch(false) rebinds without touching the columns.
                this.dataGridView1.Columns.Add(ColPro__ID);
                this.dataGridView1.Columns.Add(ColPro__DescriptionOfID);
                this.dataGridView1.Columns.Add(ColPro__Date);
                this.dataGridView1.Columns.Add(ColPro__Vat);
                this.dataGridView1.Columns.Add(ColPro__Type);

                // Assigns F8 and Shift+F8 to the bar's first two buttons.
                DefineKey();
                Evaluate();
            }
            catch (Exception Exs)
            {
                // Any failure during load is logged and shown; the exception does not propagate,
                // so the form still opens.
                new Utilities.ClsErrorLog(Exs.Source, Exs.Message, Exs.Message, this.ESetrr.ToString(), DateTime.Now);
                objShowMessage.ErrorMessage(Exs.Message);
            }
        }

        private void Browse_ViewTaxStuff_Shown(object sender, EventArgs e)
        {

            // Once the form is shown, three columns are kept fixed instead of the two set in the
            // constructor, and the grid takes the focus.
            this.dataGridView1.FixedCol = 3;
            this.dataGridView1.Focus();
        }

        /// <summary>
        /// Ctrl with Down, Up, End or Home goes to DoNext, DoPre, DoEnd and DoHome. Plain Down is
        /// marked handled when the current cell is column 1 of the last row, and plain Up when it
        /// is column 2 of the first row; on other cells the keys are left to the grid. The RowCount
        /// checks keep Rows from being indexed on an empty grid.
        /// </summary>
        private void Browse_ViewTaxStuff_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.Control | Keys.Down:
                    {
                        DoNext();
                        break;
                    }
                case Keys.Control | Keys.Up:
                    {
                        DoPre();
                        break;
                    }
                case Keys.Control | Keys.End:
                    {
                        DoEnd();
                        break;
                    }
                case Keys.Control | Keys.Home:
                    {
                        DoHome();
                        break;
                    }
                case Keys.Down:
                    {
                        if (this.dataGridView1.RowCount > 0 && this.dataGridView1.CurrentCell == this.dataGridView1.Rows[this.dataGridView1.RowCount - 1].Cells[1])
                        {
                            e.Handled = true;
                        }
                        break;
                    }
                case Keys.Up:
                    {
                        if (this.dataGridView1.RowCount > 0 && this.dataGridView1.CurrentCell == this.dataGridView1.Rows[0].Cells[2])
                        {
                            e.Handled = true;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Escape closes the form on key release; KeyPreview routes it here even when the grid has
        /// the focus.
        /// </summary>
        private void Browse_ViewTaxStuff_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                DoExit();
                return;
            }
        }

        /// <summary>
        /// When the owner is closing, Close is called and the handler returns. Otherwise, for the
        /// tax-constant list ESetrr value, closing is allowed by leaving Cancel false.
        /// </summary>
        private void Browse_ViewTaxStuff_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.FormOwnerClosing)
            {
                this.Close();
                return;
            }
            switch (this.ESetrr)
            {
                case EnSetrr.نمایش_لیست_ثابت_های_مالیات:
                    {
                        e.Cancel = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Starts the Excel import in DoSearch.
        /// </summary>
        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            DoSearch();
        }

        /// <summary>
        /// Buttons are told apart by their position in bubbleBarTab1, as added in
        /// InitializeComponent.
        /// </summary>
        private void fennotro8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            if (e.Button == this.bubbleBarTab1.Buttons[0])
            {
                DoPrint(false);
                return;
            }
            if (e.Button == this.bubbleBarTab1.Buttons[1])
            {
                DoPrintWithOutPreview();
                return;
            }
            if (e.Button == this.mbtnDeleteAll)
            {
                // Only No cancels; any other answer goes on to delete.
                if (this.objShowMessage.QuestionMessage("برای حذف مطمعن هستید ؟") == System.Windows.Forms.DialogResult.No)
                    return;
                // Deletes every row, commits, reports success, then fetch(false) resets AList to
                // the now empty list.
                DataBaseControlers.TFListTaxStuff.TruncateTaxStuff(DataBaseControlers.LinqDataBaseDataContext.ConnectionString);
                DataBaseControlers.TFDataBase.CommitAccessFilePerst(this.CurrentUser);
                this.objShowMessage.SuccessMessage(DataBaseControlers.TFlibrary.TaxStuffSuccessfulEditMessages.Delete);
                this.fetch(false);
                return;
            }
        }

        /// <summary>
        /// Builds the predicate the binding list uses when a column is filtered.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<clsListTaxStuff, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            switch (propertyName)
            {
                //مبلغ-مبلغ
                case "ID":
                case "Vat":
                case "Type":
                    {
                        // An empty filter matches every row.
                        if (filterString == "")
                        {
                            Expression<Func<clsListTaxStuff, bool>> expression = z => true;
                            return expression;
                        }
                        switch (filterOperand)
                        {
                            case FilterOperand.Equal:
                                {
                                    decimal ID = 0;
                                    Expression<Func<clsListTaxStuff, bool>> predicate;
                                    predicate = z => ID.Equals(ID);
                                    return predicate;
                                }
                            default:
                                {
                                    decimal ID = 0;
                                    Expression<Func<clsListTaxStuff, bool>> predicate;
                                    predicate = z => ID.Equals(ID);
                                    return predicate;
                                }
                        }
                    }
                case "DescriptionOfID":
                case "Date":
                    {
                        switch (filterOperand)
                        {
                            // Start, End and Contains become StartsWith, EndsWith and Contains,
                            // and any other operand becomes StartsWith, all tested against the
                            // Date text.
                            case FilterOperand.Start:
                                {
                                    Expression<Func<clsListTaxStuff, bool>> predicate;
                                    predicate = x => x.Date.StartsWith(filterString);
                                    return predicate;
                                }
                            case FilterOperand.End:
                                {
                                    Expression<Func<clsListTaxStuff, bool>> predicate;
                                    predicate = x => x.Date.EndsWith(filterString);
                                    return predicate;
                                }
                            case FilterOperand.Contains:
                                {
                                    Expression<Func<clsListTaxStuff, bool>> predicate;
                                    predicate = x => x.Date.Contains(filterString);
                                    return predicate;
                                }
                            default:
                                {
                                    Expression<Func<clsListTaxStuff, bool>> predicate;
                                    predicate = x => x.Date.StartsWith(filterString);
                                    return predicate;
                                }
                        }
                    }
                // A column name not listed matches every row.
                default:
                    {
                        Expression<Func<clsListTaxStuff, bool>> expression = z => true;
                        return expression;
                    }
            }
        }

        string SelectKey;
        clsListTaxStuff SelectItem;
        /// <summary>
        /// Selects the first loaded item: IndexOf finds it in AList, its row is selected, and its
        /// cell 2 is made current. The else branch is reached only when that first item is null. An
        /// empty list clears both the selection and the current cell.
        /// </summary>
        private void Evaluate()
        {
            try
            {
                if (this.ListTaxStuff.Count > 0)
                {
                    // SelectKey records the tick count at the moment of selection, and SelectItem
                    // records the item selected.
                    this.SelectKey = System.DateTime.Now.Ticks.ToString();
                    this.SelectItem = this.ListTaxStuff[0];
                    var rslt = this.SelectItem;

                    if (rslt != null)
                    {
                        this.dataGridView1.Rows[this.AList.IndexOf(rslt)].Selected = true;
                        this.dataGridView1.CurrentCell = this.dataGridView1.Rows[this.AList.IndexOf(rslt)].Cells[2];
                    }
                    else
                    {
                        this.dataGridView1.Rows[0].Selected = true;
                        this.dataGridView1.CurrentCell = this.dataGridView1.Rows[0].Cells[2];
                    }
                }
                else
                {
                    this.dataGridView1.ClearSelection();
                    this.dataGridView1.CurrentCell = null;
                }
            }
            catch (Exception ex)
            {
                new ClsErrorLog(ex.Source, ex.Message, ex.Message + ex.StackTrace, this.ESetrr.ToString(), System.DateTime.Now);
                objShowMessage.ErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the rows on every call. With IsLoad true it creates AList from them; with false
        /// it keeps the existing AList and resets its contents. Errors are logged and shown.
        /// </summary>
        private void fetch(bool IsLoad)
        {
            try
            {
                this.ListTaxStuff= new List<clsListTaxStuff>();
                // The empty list above is replaced at once by the database result.
                this.ListTaxStuff = DataBaseControlers.TFListTaxStuff.GetListTaxStuffs(DataBaseControlers.LinqDataBaseDataContext.ConnectionString);
                if (IsLoad == true)
                {
                    this.AList = new DataBaseControlers.Fennotro8BindingList<DataBaseControlers.Class.F_TaxStuff.clsListTaxStuff>(this.ListTaxStuff);
                }
                else
                {
                    this.AList.Reseter(this.ListTaxStuff);
                }
                // Assigned on each call so that the AList created on the load path also gets the
                // filter.
                this.AList.filterMethod = filterMethod;

                this.dataGridView1.DataSource = AList;
                // DoSort runs before the grid is rebound below. On an empty list it shows the
                // no-records message, including on the first load.
                DoSort();
                this.dataGridView1.Enabled = true;
                this.dataGridView1.TabStop = true;

                this.dataGridView1.Visible = true;

                // The grid ends up bound to ds, over a List copy of what GetBindingList returns,
                // rather than to AList itself.
                this.ds.DataSource = this.dataGridView1.GetBindingList().ToList();
                this.dataGridView1.DataSource = ds;
            }
            catch (Exception ex)
            {
                new ClsErrorLog(ex.Source, ex.Message, ex.Message + ex.StackTrace, this.ESetrr.ToString(), System.DateTime.Now);
                objShowMessage.ErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reads columns 0 to 4 of each row by position as code, description, date, VAT and type,
        /// each passed through PersianToEnglish and Trim. It inserts one row at a time and commits
        /// after every insert. There is no try here, so an exception on some row leaves the earlier
        /// rows stored and passes to the caller.
        /// </summary>
        private void UpdateTaxStuff(DataTable dtExcelData)
        {
            for (int i = 0; i < dtExcelData.Rows.Count; i++)
            {
                DataRow drExelData = dtExcelData.Rows[i];
                clsListTaxStuff ListTaxStuffs = new clsListTaxStuff()
                {
                    ID = Convert.ToDecimal(drExelData[0].ToString().PersianToEnglish().Trim()),
                    DescriptionOfID = drExelData[1].ToString().PersianToEnglish().Trim(),
                    Date = drExelData[2].ToString().PersianToEnglish().Trim(),
                    Vat = Convert.ToDecimal(drExelData[3].ToString().PersianToEnglish().Trim()),
                    Type = drExelData[4].ToString().PersianToEnglish().Trim()
                };
                if (ListTaxStuffs != null)
                {
                    TFListTaxStuff.InsertTaxStuff(ListTaxStuffs, DataBaseControlers.LinqDataBaseDataContext.ConnectionString);
                    DataBaseControlers.TFDataBase.CommitAccessFilePerst(this.CurrentUser);
                }
            }
        }

        /// <summary>
        /// A null table, fewer than five columns, or no rows fails at once with the ImportNot
        /// message; otherwise each row is checked as the comment below describes. For example, a
        /// row whose VAT cell holds letters makes the method return false.
        /// </summary>
        private bool DataTableIsValidate(DataTable dtExcelData)
        {
            bool result = true;
            if (dtExcelData == null || dtExcelData.Columns.Count < 5 || dtExcelData.Rows.Count < 1)
            {
                this.objShowMessage.ShowMessageResult(DataBaseControlers.TFlibrary.TaxStuffSuccessfulEditMessages.ImportNot);
                return false;
            }

            foreach (System.Data.DataRow dr in dtExcelData.Rows)
            {
                // The code (0) and the VAT (3), which UpdateTaxStuff reads as numbers, must parse
                // as decimal after PersianToEnglish and Trim; the description, date and type are
                // text. The first failing row ends the scan.
                if (decimal.TryParse(dr[0].ToString().PersianToEnglish().Trim(), out decimal ID) == false
                    || decimal.TryParse(dr[3].ToString().PersianToEnglish().Trim(), out decimal Vat) == false)
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Calls IncludeInToolTip and turns off AutoGenerateColumns. Load calls it before fetch
        /// binds, so the grid creates no columns of its own.
        /// </summary>
        private void SetGrid()
        {
            IncludeInToolTip();

            this.dataGridView1.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Unlike the salary-tax form, an empty list only shows the message here, and the loop
        /// still runs. Every current column is switched to automatic sorting.
        /// </summary>
        private void DoSort()
        {
            try
            {
                if (this.AList.Count == 0)
                {
                    objShowMessage.ShowMessageResult(DataBaseControlers.TFlibrary.ReturnSanadMessages.DoNotFindAnyRecords);
                }

                foreach (DataGridViewColumn item in this.dataGridView1.Columns)
                {
                    item.SortMode = DataGridViewColumnSortMode.Automatic;
                }
            }
            catch (Exception ex)
            {
                new ClsErrorLog(ex.Source, ex.Message, ex.Message + ex.StackTrace, this.ESetrr.ToString(), System.DateTime.Now);
                objShowMessage.ErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Moves focus to the bar and offers only .xls files. On OK it reads the file, validates
        /// it, asks for confirmation, imports the rows and reloads. Any other dialog result shows
        /// the FindImportFiles message.
        /// </summary>
        private void DoSearch()
        {
            this.fennotro8BubbleBar1.Focus();

            OpenFileDialog odlg = new OpenFileDialog();
            odlg.Filter = "Execl Files(*.xls)|*.xls";
            DialogResult res = odlg.ShowDialog(this);
            if (DialogResult.OK == res)
            {
                System.Data.DataTable dtExcelData = objUTExcel.Read_Excel_to_Dataset(odlg.FileName, 1);
                // An invalid table stops the import here, before anything is written.
                if (!this.DataTableIsValidate(dtExcelData))
                {
                    this.objShowMessage.ShowMessageResult(DataBaseControlers.TFlibrary.TaxStuffSuccessfulEditMessages.ImportNot);
                    return;
                }

                // Only No stops; otherwise UpdateTaxStuff writes every row of the file.
                if (this.objShowMessage.QuestionMessage(DataBaseControlers.TFlibrary.TaxStuffSuccessfulEditMessages.FindFilesSuccess) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                this.UpdateTaxStuff(dtExcelData);
                this.objShowMessage.SuccessMessage(DataBaseControlers.TFlibrary.TaxStuffSuccessfulEditMessages.ImportSuccessful);
                // fetch(false) relies on the AList created during Load.
                this.fetch(false);
            }
            else
            {
                this.objShowMessage.SuccessMessage(DataBaseControlers.TFlibrary.TaxStuffSuccessfulEditMessages.FindImportFiles);
            }
            odlg.Dispose();
        }

        /// <summary>
        /// Both print buttons reach this method, and it calls TFlibrary.ReportTaKhfif4 with the
        /// current user and ESetrr.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            if (Preview)
            {
                DataBaseControlers.TFlibrary.ReportTaKhfif4(this.CurrentUser, this.ESetrr);
            }
            else
            {
                DataBaseControlers.TFlibrary.ReportTaKhfif4(this.CurrentUser, this.ESetrr);
            }
        }

        private void DoPrintWithPreview()
        {
            DoPrint(true);
        }

        private void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }

        private void DoExit()
        {
            this.Close();
        }

        /// <summary>
        /// Returns on an empty grid or when no cell is current. Otherwise it moves to the first
        /// cell of row RowCount - 1 and selects that row; with 5 rows that is row 4.
        /// </summary>
        private void DoEnd()
        {
            if (this.dataGridView1.RowsCount() == 0)
            {
                return;
            }
            if (this.dataGridView1.CurrentCell == null)
            {
                return;
            }
            this.dataGridView1.CurrentCell = this.dataGridView1.Rows[this.dataGridView1.RowCount - 1].Cells[0];

            dataGridView1.Rows[dataGridView1.RowCount - 1].Selected = true;
        }

        /// <summary>
        /// Uses the same guards as DoEnd, then moves to the first cell of row 0 and selects that
        /// row.
        /// </summary>
        private void DoHome()
        {
            if (this.dataGridView1.RowsCount() == 0)
            {
                return;
            }
            if (this.dataGridView1.CurrentCell == null)
            {
                return;
            }
            this.dataGridView1.CurrentCell = this.dataGridView1.Rows[0].Cells[0];

            dataGridView1.Rows[0].Selected = true;
        }

        private void DoSelectRow()
        {

        }

        private void DoSelectAll()
        {
            dataGridView1.SelectAll();
        }

        private void DoReverseSelect()
        {
            dataGridView1.RowsSelectReverse();
        }

        /// <summary>
        /// Assigns the bar's shortcuts: F8 on the first button and Shift+F8 on the second.
        /// </summary>
        private void DefineKey()
        {
            this.fennotro8BubbleBar1.Buttons[0].Shortcut = eShortcut.F8;
            this.fennotro8BubbleBar1.Buttons[1].Shortcut = eShortcut.ShiftF8;
        }
    }
}
