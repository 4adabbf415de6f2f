/*
 * Shows, in a grid, the purchase invoices returned for one item and one store over a date range,
 * and opens a report for the row the user clicks. The constructor only stores the filter values
 * and the user. Load then runs SetGrid to define the columns, fetch to query and bind the rows,
 * and finally builds the header texts from the first row. bindingSource1 is the state shared by
 * the grid, the sort command and the cell-click handler. The form's KeyDown handler and the
 * bubble-bar button send keys and clicks to the Do* methods.
 */
using System;
using System.Windows.Forms;
using Utilities;
using System.Linq;
using DataBaseControlers;

namespace Elsanex
{
    public partial class Browse_JameMehgdarFactorYekRooz : Amin8Form
    {
        /// <summary>
        /// Start and end of the date range. They are passed to the query and also shown in the top
        /// box text.
        /// </summary>
        private string AzTarikh;
        private string TaTarikh;
        private string CostDomainName;
        /// <summary>
        /// Item code and store id that filter the query in fetch.
        /// </summary>
        private int Code_cala;
        private int StoreID;
        private long CostDomainID;
        /// <summary>
        /// Holds the rows returned by the query. bindingSource1 is bound to ToSortableBindingList()
        /// of this list, not to the list itself.
        /// </summary>
        private Amin8BindingList<clsViewTedadAmaliatFactor> TedadAmaliatFactorBindingList;
        private clsViewTedadAmaliatFactor VTedadAmaliatFactor;

        /// <summary>
        /// Only stores its arguments; no data is read until the Load event.
        /// </summary>
        public Browse_JameMehgdarFactorYekRooz(long costDomainID
                                                , string costDomainName
                                                , int storeID
                                                , int code_cala
                                                , string azTarikh
                                                , string taTarikh
                                                , user CurrentUser
                                                , EnSetrr eSetrr)
        {
            CostDomainID = costDomainID;
            CostDomainName = costDomainName;
            StoreID = storeID;
            Code_cala = code_cala;
            AzTarikh = azTarikh;
            TaTarikh = taTarikh;
            this.CurrentUser = CurrentUser;

            this.ESetrr = eSetrr;

            // Must come before the TitleText line, because the grid object is created inside
            // InitializeComponent.
            InitializeComponent();
            dataGridView1.TitleText = "لیست فاکتور های فروش";

        }


        private void DoExit()
        {
            Close();
        }
        /// <summary>
        /// Sorts ascending by the data property behind the current cell's column; for example, a
        /// cell in the invoice-number column gives "ShomareFactor ASC". Pressing F3 again re-sorts
        /// ascending instead of toggling. Nothing happens if sorting is unsupported or no cell is
        /// current.
        /// </summary>
        private void DoSort()
        {
            if (bindingSource1.SupportsSorting && dataGridView1.CurrentCell != null) bindingSource1.Sort = dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].DataPropertyName + " ASC";
        }
        private void DoSelectAll(bool IsSelectAllRow)
        {
        }

        private void DoUnSelectAll()
        {
        }
        /// <summary>
        /// Moves to the last row while keeping the current column; with 12 bound rows this selects
        /// row index 11.
        /// </summary>
        private void DoEnd()
        {
            if (dataGridView1.RowCount > 0)
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[ bindingSource1.Count - 1 ].Cells[ dataGridView1.CurrentCell.ColumnIndex ];
            }
        }
        /// <summary>
        /// Moves to the first row while keeping the current column; the RowCount check prevents
        /// indexing an empty grid.
        /// </summary>
        private void DoHome()
        {
            if (dataGridView1.RowCount > 0)
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[ 0 ].Cells[ dataGridView1.CurrentCell.ColumnIndex ];
            }
        }
        private void DoPrint(bool Preview)
        {
        }

        /// <summary>
        /// Each ColumnAdd binds a column to the property of the same name and passes a Persian
        /// header, a width in pixels, a column type and Contains as the filter operand.
        /// </summary>
        private void SetGrid()
        {
            dataGridView1.ColumnAdd("FactorKharidDate", true, "FactorKharidDate"
            , AmincDataGridView.enmFilterOperand.Contains, "تاریخ", 70, AmincDataGridView.enmColumnType.TextColumn, true);
            dataGridView1.ColumnAdd("ShomareFactor", true, "ShomareFactor"
                , AmincDataGridView.enmFilterOperand.Contains, "شماره فاکتور", 115, AmincDataGridView.enmColumnType.Integer, true);
            dataGridView1.ColumnAdd("FactorKharidTypeName", true, "FactorKharidTypeName"
                , AmincDataGridView.enmFilterOperand.Contains, "نوع", 90, AmincDataGridView.enmColumnType.TextColumn, true);
            dataGridView1.ColumnAdd("FactorKharidDesciption", true, "FactorKharidDesciption"
                , AmincDataGridView.enmFilterOperand.Contains, "شرح فاکتور", 500, AmincDataGridView.enmColumnType.TextColumn, true);
            dataGridView1.ColumnAdd("FactorTotalToman", true, "FactorTotalToman"
                , AmincDataGridView.enmFilterOperand.Contains, "کل فاکتور", 120, AmincDataGridView.enmColumnType.Integer, true);

            dataGridView1.DoFormatColumns(100);

            dataGridView1.EnforceNativeWidth("Tarikh", this.Width);
            dataGridView1.SetSumLabels += new AmincDataGridView.OnSetSumLabels(dataGridView1_OnListChanged);
        }

        private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
        }

        /// <summary>
        /// Creates an empty list, passes it to the database query together with the date range,
        /// store and item, and keeps the list the query returns.
        /// </summary>
        private void fetch()
        {
            TedadAmaliatFactorBindingList = new Amin8BindingList<clsViewTedadAmaliatFactor>();
            TedadAmaliatFactorBindingList = DataBaseFasads.GetTedadAmaliatFactorByTarikhKala(TedadAmaliatFactorBindingList
                                                                                            , AzTarikh
                                                                                            , TaTarikh
                                                                                            , StoreID
                                                                                            , Code_cala);

            // Null when the query returns no rows. Load reads the item name and store name from
            // this first row, and shows none without it.
            VTedadAmaliatFactor = TedadAmaliatFactorBindingList.FirstOrDefault();
            bindingSource1.DataSource = TedadAmaliatFactorBindingList.ToSortableBindingList();
            // The two summary columns are added on every call, and fetch is called once, from
            // Load.
            dataGridView1.SummaryColumns.Add("AsnadQuantity");
            dataGridView1.SummaryColumns.Add("AsnadTotalHazineToman");

            // Refreshed once the list is bound, so the labels follow the rows shown.
            dataGridView1.RefreshSummaryLabels();
            dataGridView1.DoFormatColumns(100);

        }



        /// <summary>
        /// Builds the filter predicate for a column. Only FactorKharidTypeName is handled, with
        /// Contains, StartsWith or NotEquals; for example, ("FactorKharidTypeName", "x", Contains)
        /// gives z =&gt; z.FactorKharidTypeName.Contains("x"). Any other property, or any other
        /// operand, reaches the break and throws an ArgumentException naming this form's type.
        /// </summary>
        private System.Linq.Expressions.Expression<Func<clsViewTedadAmaliatFactor, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            switch ( propertyName )
            {
                case "FactorKharidTypeName":
                    switch ( filterOperand )
                    {
                        case FilterOperand.Contains:
                            return z => z.FactorKharidTypeName.Contains(filterString);
                        case FilterOperand.StartsWith:
                            return z => z.FactorKharidTypeName.StartsWith(filterString);
                        case FilterOperand.NotEquals:
                            return z => z.FactorKharidTypeName != filterString;

                    }
                    break;


            }
            throw new ArgumentException(string.Format("{0}->filterMethod(string propertyName, string FilterString, FilterOperand filterOperand)", GetType().Name), "propertyName");
        }

        private void Browse_JameMehgdarFactorYekRooz_Load(object sender, EventArgs e)
        {
            // SetGrid must run before fetch, so the columns exist when fetch formats them and adds
            // the summary columns.
            SetGrid();
            fetch();
            dataGridView1.EnforceNativeWidth("FactorKharidDate", Width);
            dataGridView1.EnforceNativeWidth("ShomareFactor", Width);

            LeftPanelText = VTedadAmaliatFactor?.jtCalaName;
            // When the query returns no rows, the store name is null and concatenates as empty
            // text, so the top box then begins with the date part.
            TopBoxText = VTedadAmaliatFactor?.StoreName
                          + " : از تاریخ " + AzTarikh + " تا تاریخ " + TaTarikh
                          + "   لیست فاکتور های خرید ";
            StatusBoxText = TopBoxText;
        }

        /// <summary>
        /// Uses bindingSource1.Current rather than e.RowIndex, so the report is always for the
        /// current row. It opens an invoice report form, shows it first, then passes the row's
        /// FactorKharidID as a string and the current user before asking it to render.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (bindingSource1.Current != null)
            {
                var item = (clsViewTedadAmaliatFactor) bindingSource1.Current;
                var vEightReport1 = new mFactorKharid();
                vEightReport1.Show();
                vEightReport1.ShowInTaskbar = true;
                vEightReport1.ctlKambariAmin1.StrReportParameter1 = item.FactorKharidID.ToString();
                vEightReport1.ctlKambariAmin1.CurrentUser = CurrentUser;
                vEightReport1.ctlKambariAmin1.DoShowReport();
            }
        }

        private void Browse_JameMehgdarFactorYekRooz_Shown(object sender, EventArgs e)
        {
            // Gives the grid keyboard focus as soon as the form appears.
            dataGridView1.Focus();
        }

        /// <summary>
        /// Escape closes the form; F3, End, Home, F4, PageUp and PageDown run the matching action.
        /// Each handled key sets Handled, and any other key is left for normal processing.
        /// </summary>
        private void Browse_JameMehgdarFactorYekRooz_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DoExit();
                e.Handled = true;
            }
            else
                if (e.KeyCode == Keys.F3)
            {
                DoSort();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.End)
            {

                DoEnd();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Home)
            {

                DoHome();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.F4)
            {
                DoPrint(false);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.PageUp)
            {
                dataGridView1.DoPageUp();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.PageDown)
            {
                dataGridView1.DoPageDown();
                e.Handled = true;
            }


        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Only the print button is acted on; it runs the same action as F4.
            if (e.Button == mbtnPrintF4)
            {
                DoPrint(false);
            }
        }

    }
}
