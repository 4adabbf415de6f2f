/*
 * Shows a read-only grid of order rows whose Date_Order falls between the two dates given to the
 * constructor, with counts and sums in labels below it, and prints them through an .rdlc report.
 * Load calls SetGrid and then fetch. fetch fills a new AList, binds it to the grid through ds,
 * rebuilds the filters and calls Evaluate, which writes the count and sum labels. Later list
 * changes, End and Home moves and selections call Evaluate again, so the labels follow AList.
 * DoPrint reads those label texts back, so Evaluate must have run before a print.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Orders;
using DevComponents.DotNetBar;
using Utilities;
using System.IO;

using GridEX = Janus.Windows.GridEX;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using Microsoft.Reporting.WinForms;
using Microsoft.Office.Interop.Excel;

namespace Elsanex.Menu__EShop.F_ReportEshop
{
    public partial class BrowseTotalOrdersReport : Amin8Form
    {
        /// <summary>
        /// Replaced by a new list on each fetch, so any handler that reads it before Load would
        /// meet null.
        /// </summary>
        private Amin8BindingList<clsViewTotalOrdersReport> AList;
        /// <summary>
        /// Last row item seen by dataGridView1_OnListChanged. It is a field, so it keeps its value
        /// when the grid has no current cell.
        /// </summary>
        clsViewTotalOrdersReport v = null;

        private string FromDate
        {
            get;
            set;
        }
        private string ToDate
        {
            get;
            set;
        }
        private EnStatusApproved EStatusApproved
        {
            get;
            set;
        }
        private decimal CodeHesab
        {
            get;
            set;
        }

        public clsViewTotalOrdersReport ViewTotalOrdersReport
        {
            get;
            set;
        }

        #region constructer
        /// <summary>
        /// Only stores the report filters and form settings; no data is read here. FileName becomes
        /// the base name of the .rdlc template that DoPrint looks for.
        /// </summary>
        public BrowseTotalOrdersReport(EnSetrr pESetrr, user pCurrentUser, string FromDate, string ToDate, EnStatusApproved EStatusApproved, decimal CodeHesab)
        {
            InitializeComponent();

            KeysDataView = KeyData.AcceptView();
            CStatus[(int)Keyvalue.F4].Description = Resource("مشاهده فاکتو");

            this.FromDate = FromDate;
            this.ToDate = ToDate;
            this.EStatusApproved = EStatusApproved;
            this.CodeHesab = CodeHesab;

            this.SetrrView = pESetrr;
            this.CurrentUser = pCurrentUser;
            this.LabelText = "گزارش کل فاکتورهای فروش";
            this.FileName = "rptTotalOrdersReport";
            this.WindowsCode = 213;
            tag = this.Tag;
        }
        #endregion

        #region Event - Form
        private void BrowseTotalOrdersReport_Load(object sender, EventArgs e)
        {
            this.AutoScaleMode = AutoScaleMode.Font;
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = TProperty.TableThemeColorText;
            dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = TProperty.TableThemeForeColorText;
            // Done outside the try below, so a missing ColPrice_Total column is not caught by it.
            dataGridView1.Columns["ColPrice_Total"].DefaultCellStyle.Format = DataSets.FormatSell(SetrrView);

            // Any exception from SetGrid or fetch is shown through error(ex.Message) instead of
            // reaching the caller, and the grid may then stay hidden.
            try
            {
                // The totals table starts hidden, which is why the designer gives the bottom panel
                // only a small height.
                tableLayoutPanel1.Visible = false;
                SetGrid();
                fetch();
            }
            catch (Exception ex)
            {
                error(ex.Message);
            }
        }

        private void BrowseTotalOrdersReport_Shown(object sender, EventArgs e)
        {
        }

        private void BrowseTotalOrdersReport_KeyDown(object sender, KeyEventArgs e)
        {
            // F4 and F9 are handled only when the pressed key equals MKeyDown; the other shortcuts
            // below are checked only when it does not.
            if (e.KeyCode == MKeyDown)
            {
                switch (MKeyDown)
                {
                    case Keys.F4:
                        e.SuppressKeyPress = true;
                        DoPrintWithPreview();
                        return;
                    case Keys.F9:
                        e.SuppressKeyPress = true;
                        DoExit();
                        return;
                }
            }
            else if (e.Control && e.KeyCode == Keys.A) { DoSelectAll(); return; }
            else if (e.Control && e.KeyCode == Keys.D) { DoReverseSelect(); return; }
            else if (e.KeyCode == Keys.End || (e.Control && e.KeyCode == Keys.Right)) { e.SuppressKeyPress = true; DoEnd(); return; }
            else if (e.KeyCode == Keys.Home || (e.Control && e.KeyCode == Keys.Left)) { e.SuppressKeyPress = true; DoHome(); return; }
            else if (e.KeyCode == Keys.Enter && !this.dataGridView1.Focused && lab_Search.Focused) { e.SuppressKeyPress = true; }
        }

        /// <summary>
        /// DoSearch runs first and only then is the first filter's Colname set to "Name_Ghalam", so
        /// the next DoSearch meets that case. The cast needs AppliedFilters[0] to be a
        /// NewAmin8AutoListFilter, which CreateFilter in fetch must supply.
        /// </summary>
        private void BrowseTotalOrdersReport_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                DoSearch();
                ((NewAmin8AutoListFilter)AppliedFilters[0]).Colname = "Name_Ghalam";

                lab_Search.Focus();
            }
        }

        private void BrowseTotalOrdersReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window position is stored on every close, whatever the dialog result.
            this.XMove = this.Left;
            this.YMove = this.Top;

            if (this.DialogResult != DialogResult.OK) { return; }
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region confirm
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            if (e.Button is BubbleButton)
            {
                string name = e.Button.Name;
                switch (name)
                {
                    case "mbtnDeleteAll":
                        BubbleButton mbtn = e.Button;

                        // The bar holding the button is hidden before the empty check, so it stays
                        // hidden even when the list is empty.
                        if (mbtn.Parent != null) { mbtn.Parent.Visible = false; }

                        if (AList.Count < 1)
                        {
                            return;
                        }
                        // With more than one row the second row's strGhalam is shown in the
                        // question, otherwise the first: five rows give AList[1], one row gives
                        // AList[0].
                        int iCount = (AList.Count > 1) ? 1 : 0;
                        if (question(Resource("حذف"), new string[] { Resource("بله"), Resource("خیر") }, AList[iCount].strGhalam) == DialogResult.Yes)
                        {
                            mbtn.Enabled = false;
                        }
                        break;
                }
            }
        }

        #endregion

        #region Event - Grid
        /// <summary>
        /// Reads the bound item of the current row, replaces it with AList.SelectedItem and
        /// publishes that as ViewTotalOrdersReport, then refreshes the labels.
        /// </summary>
        private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
            if (dataGridView1.CurrentCell != null)
            {
                v = dataGridView1.CurrentCell.OwningRow.DataBoundItem as clsViewTotalOrdersReport;
            }

            if (v != null)
            {
                v = AList.SelectedItem;
                ViewTotalOrdersReport = AList.SelectedItem;
            }
            Evaluate();
        }

        /// <summary>
        /// Rebuilds every count and sum label from AList and from grid summaries 1, 3 and 17.
        /// DoPrint later cuts these texts after their first ':', so each value must stay after that
        /// colon.
        /// </summary>
        private void Evaluate()
        {
            // RowIndex is zero-based, so the third row shows 2.
            laTedad.Text = (dataGridView1.CurrentCell != null) ? " ردیف :" + dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Index.ToString() : "";
            labSumCount.Text = string.Format(Resource("تعداد:") + " {0:" + Elsanex.DataSets.FormatInt32 + "}", AList.Count);
            labSumCountWeb.Text = string.Format(Resource("تعداد وب سفارش:") + " {0:" + Elsanex.DataSets.FormatInt32 + "}", dataGridView1.SummaryItems(1, 0, DateWork));
            labSumCountApp.Text = string.Format(Resource("تعداد اپ سفارش:") + " {0:" + Elsanex.DataSets.FormatInt32 + "}", dataGridView1.SummaryItems(3, 0, DateWork));
            labSumPrice.Text = string.Format(Resource("کل مبلغ:") + " {0:" + Elsanex.DataSets.FormatPrice + "}", AList.Sum(s => s.Price_Total));
            // The web and app count labels are enabled only when the Taeon_Price total is above
            // zero; their text is set either way.
            if (AList.Sum(s => s.Taeon_Price) > 0)
            {
                labSumCountApp.Enabled = true;
                labSumCountWeb.Enabled = true;
            }
            else
            {
                labSumCountApp.Enabled = false;
                labSumCountWeb.Enabled = false;
            }
            labSumTax.Text = Resource("مبلغ مالیات:") + " " + (AList.Sum(s => s.Tax) ?? 0).ToString(Elsanex.DataSets.FormatPrice);
            labSumDiscount.Text = Resource("مبلغ تخفیف:") + " " + (AList.Sum(s => s.Discount) ?? 0).ToString(Elsanex.DataSets.FormatPrice);
            LabSumDues.Text = Resource("هزینه ارسال:") + " " + dataGridView1.SummaryItems(17, 0, DateWork).ToString(Elsanex.DataSets.FormatPrice);
        }

        /// <summary>
        /// The grid is hidden while the list is rebuilt and shown again after Evaluate.
        /// </summary>
        private void fetch()
        {
            dataGridView1.Visible = false;
            AList = new Amin8BindingList<clsViewTotalOrdersReport>();
            ds.DataSource = AList;
            // Grid filtering on AList goes through filterMethod below.
            AList.filterMethod = filterMethod;

            DataSource = AList;
            // Date_Order is compared to the bounds as plain strings and both ends are inclusive,
            // so FromDate and ToDate must use the same fixed-width format as Date_Order for the
            // range to be correct.
            foreach (var item in DSdc.MyViewTotalOrdersReports.Where(s => s.Date_Order.CompareTo(FromDate) >= 0 &&
                                                        s.Date_Order.CompareTo(ToDate) <= 0))
                AList.Add(item);

            dataGridView1.DataSource = ds;
            AppliedFilters.Clear();
            // The old filters are dropped before new ones are made, so repeated fetches do not
            // pile up filters.
            CreateFilter();

            SetGrid();

            // Set after SetGrid, so these two columns are shown in every mode.
            dataGridView1.Columns["Code_Hesab"].Visible = true;
            dataGridView1.Columns["Name_Hesab"].Visible = true;

            // The dues summary gets its expression before Evaluate reads it for LabSumDues.
            dataGridView1.SummaryItems(17, 0, DateWork).SummaryExpression = AList.StrDuesSUM;

            Evaluate();
            dataGridView1.Visible = true;
        }

        /// <summary>
        /// propertyName and filterOperand are ignored, because every name falls to default. A row
        /// matches when filterString is empty or FName or Name_Person contains it; Contains is
        /// case-sensitive, so "ab" matches "cab" but not "CAB". In Page_WebSales mode a row must
        /// also have Approved equal to NoApproved.
        /// </summary>
        public Expression<Func<clsViewTotalOrdersReport, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            switch (propertyName)
            {
                default:
                    if (ESetrrView == EnSetrr.Page_WebSales)
                    {
                        return s => (filterString == "" ||
                             (s.FName != null && s.FName.ToString().Contains(filterString)) ||
                             (s.Name_Person != null && s.Name_Person.ToString().Contains(filterString))) && s.Approved == (int)EnStatusApproved.NoApproved;
                    }

                    return s => (filterString == "" ||
                                 (s.FName != null && s.FName.ToString().Contains(filterString)) ||
                                 (s.Name_Person != null && s.Name_Person.ToString().Contains(filterString)));
            }
        }

        /// <summary>
        /// Page_WebSales hides seven price and detail columns; other modes leave the visibility
        /// that the designer set.
        /// </summary>
        private void SetGrid()
        {
            if (ESetrrView == EnSetrr.Page_WebSales)
            {
                dataGridView1.Columns["Code"].Visible = false;
                dataGridView1.Columns["ColTaeon_Price"].Visible = false;
                dataGridView1.Columns["ColTax"].Visible = false;
                dataGridView1.Columns["ColDiscount"].Visible = false;
                dataGridView1.Columns["Colmalekiat_Naghli"].Visible = false;
                dataGridView1.Columns["ColCostard"].Visible = false;
                dataGridView1.Columns["ColSpecialColor"].Visible = false;
            }
        }

        #endregion Event - Grid

        #region button functions
        private void DoSort()
        { }

        /// <summary>
        /// For a Name_Ghalam filter whose search text does not start with "002", the list is sorted
        /// ascending by the first filter's search string, with the StartsWith enum name replaced by
        /// "Name_Ghalam".
        /// </summary>
        private void DoSearch()
        {
            foreach (NewAmin8AutoListFilter filter in AppliedFilters)
            {
                switch (filter.Colname)
                {
                    case "Name_Ghalam":
                        string str = filter.StrSearch;
                        if (!str.StartsWith("002"))
                        {
                            DoSortBy(((NewAmin8AutoListFilter)AppliedFilters[0]).StrSearch.Replace(DevComponents.Editors.eAutoCompleteFilterBehavior.StartsWith.ToString(), "Name_Ghalam"), ListSortDirection.Ascending);
                        }
                        break;
                }
            }
        }

        private void DoPrint(bool Preview)
        {
            // The per-user folder is User_Name up to its first '-'. A name without '-' uses the
            // whole name.
            string path = DSprj.Application_Path + @"\team\" + CurrentUser.User_Name.Split('-')[0] + @"\03_Print_EffectiveFileInvoic\" + this.FileName + ".rdlc";
            // A per-user template is tried first and the shared template is used when it is
            // absent; when neither exists, only a message is shown.
            string pathDefault = DSprj.Application_Path + @"\template\03_Print_EffectiveFileInvoic\" + this.FileName + ".rdlc";
            if (!File.Exists(path))
            {
                path = pathDefault;
            }
            if (File.Exists(path))
            {
                // The per-user path is passed only when EStatusApproved is WaitApproved; any other
                // status always loads the shared template.
                Elsanex.Reports.RpReportManager rpt = new Reports.RpReportManager(EStatusApproved == Utilities.EnStatusApproved.WaitApproved ? path : pathDefault);
                rpt.reportViewer1.LocalReport.DataSources.Clear();
                rpt.boolForPreview = Preview;
                rpt.strFromDate = FromDate;
                rpt.strToDate = ToDate;
                rpt.xApproved = EStatusApproved;
                rpt.param_Code_Hesab = CodeHesab;

                // Keeps only the text after the first ':', so "x: 1,250" gives "1,250". A label
                // with no colon gives IndexOf -1 and so passes its whole text.
                rpt.Subtotal = labSumPrice.Text.Substring(labSumPrice.Text.IndexOf(':') + 1).Trim();
                // laTedad and labSumCount are passed whole, prefix included, unlike the cut values
                // around them.
                rpt.Tedad = laTedad.Text;
                rpt.WebCounter = labSumCountWeb.Text.Substring(labSumCountWeb.Text.IndexOf(':') + 1).Trim();
                rpt.AppCounter = labSumCountApp.Text.Substring(labSumCountApp.Text.IndexOf(':') + 1).Trim();
                rpt.Tax = labSumTax.Text.Substring(labSumTax.Text.IndexOf(':') + 1).Trim();
                rpt.Discount = labSumDiscount.Text.Substring(labSumDiscount.Text.IndexOf(':') + 1).Trim();
                rpt.PriceWeb = LabSumDues.Text.Substring(LabSumDues.Text.IndexOf(':') + 1).Trim();
                rpt.Count = labSumCount.Text;

                rpt.ptvPrint.Document = rpt.reportViewer1.LocalReport;
                rpt.SetPrinterWith58mmPaperSize();
                rpt.ptvPrint.PrintPreviewDialog();
            }
            else
            {
                message(Resource("فاکتور شما تایید نشده و همچنین قالب فاکتور تایید شده در آدرس موجود نمی باشد، لطفا با پشتیبانی تماس بگیرید"));
            }
        }

        private void DoPrintWithPreview()
        {
            // An empty list prints nothing.
            if (AList.Count < 1) return;
            DoPrint(true);
        }

        private void DoPrintWithOutPreview()
        {
            if (AList.Count < 1) return;
            DoPrint(false);
        }

        private void DoExit()
        {
            Close();
        }

        private void DoEnd()
        {
            if (dataGridView1.Focused)
            {
                // Column 1 is used for the current cell; a grid with a single row goes to row 0.
                if (dataGridView1.RowCount > 0)
                    if (dataGridView1.RowCount > 1)
                        dataGridView1.CurrentCell = dataGridView1[1, dataGridView1.RowCount - 1];
                    else
                        dataGridView1.CurrentCell = dataGridView1.CurrentCell = dataGridView1[1, 0];
                Evaluate();
            }
        }

        private void DoHome()
        {
            if (dataGridView1.Focused)
            {
                if (dataGridView1.RowCount > 0)
                    dataGridView1.CurrentCell = dataGridView1[1, 0];
                Evaluate();
            }

        }
        #endregion 

        #region button methods
        private void DoSelectRow()
        {
            if (dataGridView1.RowCount > 0)
            {
                dataGridView1.CurrentCell.OwningRow.Selected = true;
                Evaluate();
            }
        }

        private void DoSelectAll()
        {
            dataGridView1.SelectAll();
            Evaluate();
        }

        /// <summary>
        /// Flips the selection of each row; unlike DoSelectAll it does not call Evaluate.
        /// </summary>
        private void DoReverseSelect()
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Selected)
                    row.Selected = false;
                else
                    row.Selected = true;
            }
        }
        #endregion

        #region define key data
        private void DefineKey()
        {
            // (KeysDataView | F4) equals F4 only when KeysDataView holds no bit but F4. Exactly F4
            // becomes 0, while F4|F9 stays F4|F9 because F4 is set again; the F9 line works the
            // same way.
            KeysDataView = ((KeysDataView | KeyId.F4) == KeyId.F4 ? KeysDataView & ~KeyId.F4 : KeysDataView | KeyId.F4);
            KeysDataView = ((KeysDataView | KeyId.F9) == KeyId.F9 ? KeysDataView & ~KeyId.F9 : KeysDataView | KeyId.F9);
        }
        #endregion  
    }
}
