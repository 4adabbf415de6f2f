/*
 * Shows a sales report chosen by a date range, two item codes, a warehouse and three level ID
 * lists. The constructor only stores these criteria. The Load handler passes them with the user
 * name to GetViewForoshCala and shows the row count; setGrid then styles the grid, removes the
 * phone, mobile and memo columns and binds the rows through BindingSource1, before
 * bindingBg.DisplayReport gets the grid's filter text. On each current-cell change the current
 * row's hidden values go into labels, and a filter call repeats the DisplayReport call.
 * filterMethod turns a column name and operand into a predicate, and bubble bar buttons dispatch
 * by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using DevComponents.DotNetBar;
using UserControls;
using System.Linq;
using DevComponents.DotNetBar;
using DataBaseControlers;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using Utilities;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DataBaseControlers.Class.F_Factor.View;
using ServiceControlers;
using DataBaseControlers.Class.F_DateBuyers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace Elsanex.Menu__Cost.ReportCost
{
    public partial class Browse_ReportForoshWithCity : Fennotro8Form
    {
        private IContainer components;
        /// <summary>
        /// Created in Load only outside design mode; its GetViewForoshCala call produces the rows
        /// the form shows.
        /// </summary>
        private DataBaseControlers.Class.F_Factor.View.clsViewReportForoshWithCity view;
        /// <summary>
        /// The fetched rows: lblSumTedad shows their count and Bindings makes them BindingSource1's
        /// data source, so the grid and the current-row labels both read this one list.
        /// </summary>
        private Fennotro8BindingList<DataBaseControlers.Class.F_Factor.View.clsViewReportForoshWithCity> BindingListView;
        private NewUCGroupPanel newFennotro8GroupPanel1;
        private UCTableLayoutPanel fennotro8TableLayoutPanel1;
        private UCLabel lblPhon1;
        private NewFennotro8DataGridView Fennotro8DataGridView1;
        private UCLabel lblSearch;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        /// <summary>
        /// Sits between the list and the grid so that its Current follows the grid's current row;
        /// the row-detail labels read Current, not the grid.
        /// </summary>
        private BindingSource BindingSource1;
       
        /// <summary>
        /// Passed unchanged as strings to the query; no date parsing or range check happens in this
        /// form.
        /// </summary>
        private string AzTarikh;
        private string TaTarikh;
        
        /// <summary>
        /// The item and warehouse codes go to the query with their names, in the order Code_Cala,
        /// NameKala, Code_Anbar, NameAnbar, Code_Cala2, NameKala2.
        /// </summary>
        private int Code_Cala;
        private string NameKala;
        
        private int Code_Anbar;
        private string NameAnbar;
     
        private int Code_Cala2;
        private string NameKala2;

        /// <summary>
        /// Passed to the query as given; the form neither checks nor copies them, so null or empty
        /// lists reach GetViewForoshCala as they are.
        /// </summary>
        List<long> ListIDLevel1;
        List<long> ListIDLevel2;
        List<long> ListIDLevel3;
        private string TopicLevel;

        /// <summary>
        /// Their Value entries are what setGrid hands to RemoveColumn, taking these columns off the
        /// grid.
        /// </summary>
        Utilities.ClsColumnProperties Colcode_cala;
        Utilities.ClsColumnProperties Col_Mobile2;
        Utilities.ClsColumnProperties Col_phone1;
        Utilities.ClsColumnProperties Col_phone2;
        Utilities.ClsColumnProperties Col_phone3;
        Utilities.ClsColumnProperties Col_mem;
        Utilities.ClsColumnProperties Col_Mobile3;
        /// <summary>
        /// lblSumTedad holds the row count set in Load; lblPhon1 to lblPhon3, lblMobile2,
        /// lblMobile3 and lblMem are refilled from the current row on each current-cell change.
        /// </summary>
        UCLabel lblSumTedad;
        UCLabel lblMobile2;
        UCLabel lblPhon3;
        UCLabel lblMobile3;
        UCLabel lblPhon2;
        UCLabel la3;
        UCLabel ucLabel1;
        UCLabel ucLabel2;
        UCLabel ucLabel3;
        UCLabel ucLabel4;
        UCLabel ucLabel5;
        UCLabel ucLabel6;
        UCLabel lblMem;


        /// <summary>
        /// Only stores the criteria; the query waits for the Load handler, so constructing the form
        /// does not touch the database.
        /// </summary>
        public Browse_ReportForoshWithCity(EnSetrr ESetrr, user CurrentUsers,
            string pAzTarikh, string pTaTarikh,
            int pCode_Cala, string pNameKala, int pCode_Anbar, string pNameAnbar,
            int pCode_Cala2, string pNameKala2,
            List<long> pListIDLevel1, List<long> pListIDLevel2, List<long> pListIDLevel3,
            string pTopicLevel
            )
        {
            // ESetrr and CurrentUsers belong to the base form; Load later uses ESetrr for the
            // query and reads CurrentUsers.User_Name, so a null CurrentUsers fails there, inside
            // Load's catch, not here.
            this.ESetrr = ESetrr;
            this.CurrentUsers = CurrentUsers;

            this.AzTarikh = pAzTarikh;
            this.TaTarikh = pTaTarikh;
           
            this.Code_Cala = pCode_Cala;
            this.NameKala = pNameKala;
             
            this.Code_Anbar = pCode_Anbar;
            this.NameAnbar = pNameAnbar;

            this.Code_Cala2 = pCode_Cala2;
            this.NameKala2 = pNameKala2;

            // The list references are kept, not copied, so changes a caller makes to these lists
            // before Load runs are what the query sees.
            this.ListIDLevel1 = pListIDLevel1;
            this.ListIDLevel2 = pListIDLevel2;
            this.ListIDLevel3 = pListIDLevel3;
            this.TopicLevel = pTopicLevel;

            InitializeComponent();
        }

        /// <summary>
        /// این متد که در هنگام بار گذاری فرم فراخوانی می گردد، یکی از اصلی ترین متد های فرم است زیرا
        /// مقادیر موجود در دیتا بیس دریافت و در گرید نمایش داده می شود
        /// </summary>
        private void Browse_ReportForoshWithCity_Load(object sender, EventArgs e)
        {
            // sw is stopped on both the normal and the error path; SetTime runs only after a
            // normal finish.
            sw.Start();

            // The window is maximized and then docked to fill its container before any data work.
            WindowState = FormWindowState.Maximized;

            try
            {
                this.Dock = DockStyle.Fill;            
              

                // Nothing in this block runs in design mode: no query, no binding and no report
                // call.
                if (!this.DesignMode)
                {
                    view = new clsViewReportForoshWithCity(false);

                    this.fennotro8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;

                    // Runs once per load; nothing else in the form fetches again, so the grid
                    // keeps these rows until the form is opened anew.
                    BindingListView = view.GetViewForoshCala(ESetrr
                        , CurrentUsers.User_Name
                        , AzTarikh, TaTarikh, Code_Cala, NameKala, Code_Anbar, NameAnbar,Code_Cala2, NameKala2
                        , ListIDLevel1, ListIDLevel2, ListIDLevel3
                        );


                    // The count is of all fetched rows and is not updated when a filter narrows
                    // what the grid shows.
                    lblSumTedad.Text = BindingListView.Count.ToString();    
                    // The grid tells of no current row of its own: a change of the current cell shows that row's details.
                    Fennotro8DataGridView1.CurrentCellChanged += (s, ev) => Fennotro8DataGridView1_OnListChanged(EnGridSummaryCall.ShowOneRecord);
                    // Must come after the fetch: setGrid ends in Bindings, which binds whatever
                    // BindingListView holds at that moment.
                    setGrid();


                    // A null FilterSearcher becomes an empty string, so DisplayReport gets ""
                    // rather than null when no search has been typed.
                    string txtFilterSearch = "";
                    if (Fennotro8DataGridView1.FilterSearcher == null)
                        txtFilterSearch = "";
                    else
                        txtFilterSearch = Fennotro8DataGridView1.FilterSearcher;
                    // Same call as in the Filter case, with the same report key and the form's
                    // title, so the first display and later filter refreshes match.
                    bindingBg.DisplayReport(EnSetrr.ReportForroshCala_BaAnkan, this.Text, txtFilterSearch, "");

                }

                sw.Stop();
                SetTime();
            }
            catch (Exception ex)
            {
                sw.Stop();
                // Any exception, including one from the query, is only logged by message and
                // source; the form stays open with whatever had been bound.
                Program.errHandle.WriteError(ex.Message, ex.Source);
            }
        }

        /// <summary>
        /// Maps the grid column to a string property: Col_4 to MobilePerson2, Col_5 to Phon1, Col_6
        /// to Phon2, Col_7 to Phon3, Col_8 to Mobile3. For example ("Col_5", "021", StartWith)
        /// gives w =&gt; w.Phon1.StartsWith("021"). Any other column name, or an operand outside
        /// the five handled, leaves the result null.
        /// </summary>
        public Expression<Func<clsViewReportForoshWithCity, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            //در این متد مقادیری که کاربر می خواهد اعمال کند دریافت می شود

            Expression<Func<clsViewReportForoshWithCity, bool>> expression = null;

            switch (propertyName)
            {
                case "Col_4":
                    switch (filterOperand)
                    {
                        case FilterOperand.Equal:
                            expression = w => w.MobilePerson2.Equals(filterString);
                            break;
                        // NotEqual is built as the negation of Equals on the same property; each
                        // column below repeats this five-operand pattern.
                        case FilterOperand.NotEqual:
                            expression = w => !w.MobilePerson2.Equals(filterString);
                            break;
                        case FilterOperand.Contains:
                            expression = w => w.MobilePerson2.Contains(filterString);
                            break;
                        case FilterOperand.StartWith:
                            expression = w => w.MobilePerson2.StartsWith(filterString);
                            break;
                        case FilterOperand.EndWith:
                            expression = w => w.MobilePerson2.EndsWith(filterString);
                            break;
                    }
                    break;


                case "Col_5":
                    switch (filterOperand)
                    {
                        case FilterOperand.Equal:
                            expression = w => w.Phon1.Equals(filterString);
                            break;
                        case FilterOperand.NotEqual:
                            expression = w => !w.Phon1.Equals(filterString);
                            break;
                        case FilterOperand.Contains:
                            expression = w => w.Phon1.Contains(filterString);
                            break;
                        case FilterOperand.StartWith:
                            expression = w => w.Phon1.StartsWith(filterString);
                            break;
                        case FilterOperand.EndWith:
                            expression = w => w.Phon1.EndsWith(filterString);
                            break;
                    }
                    break;

                case "Col_6":
                    switch (filterOperand)
                    {
                        case FilterOperand.Equal:
                            expression = w => w.Phon2.Equals(filterString);
                            break;
                        case FilterOperand.NotEqual:
                            expression = w => !w.Phon2.Equals(filterString);
                            break;
                        case FilterOperand.Contains:
                            expression = w => w.Phon2.Contains(filterString);
                            break;
                        case FilterOperand.StartWith:
                            expression = w => w.Phon2.StartsWith(filterString);
                            break;
                        case FilterOperand.EndWith:
                            expression = w => w.Phon2.EndsWith(filterString);
                            break;
                    }
                    break;

                case "Col_7":
                    switch (filterOperand)
                    {
                        case FilterOperand.Equal:
                            expression = w => w.Phon3.Equals(filterString);
                            break;
                        case FilterOperand.NotEqual:
                            expression = w => !w.Phon3.Equals(filterString);
                            break;
                        case FilterOperand.Contains:
                            expression = w => w.Phon3.Contains(filterString);
                            break;
                        case FilterOperand.StartWith:
                            expression = w => w.Phon3.StartsWith(filterString);
                            break;
                        case FilterOperand.EndWith:
                            expression = w => w.Phon3.EndsWith(filterString);
                            break;
                    }
                    break;

                case "Col_8":
                    switch (filterOperand)
                    {
                        case FilterOperand.Equal:
                            expression = w => w.Mobile3.Equals(filterString);
                            break;
                        case FilterOperand.NotEqual:
                            expression = w => !w.Mobile3.Equals(filterString);
                            break;
                        case FilterOperand.Contains:
                            expression = w => w.Mobile3.Contains(filterString);
                            break;
                        case FilterOperand.StartWith:
                            expression = w => w.Mobile3.StartsWith(filterString);
                            break;
                        case FilterOperand.EndWith:
                            expression = w => w.Mobile3.EndsWith(filterString);
                            break;
                    }
                    break;
            }
            // Null means no filter was built for this column and operand pair; an unknown pair
            // raises no exception.
            return expression;


        }
        /// <summary>
        /// این متد جهت ساخت گرید می باشد
        /// </summary>
        public void setGrid()
        {
            try
            {
                if (!this.DesignMode)
                {
                    // Cells cannot be edited; the rows only come from the query.
                    Fennotro8DataGridView1.ReadOnly = true;
                    // Selected cells keep a white background with blue text, text wraps inside
                    // cells, and null values, both shown and written back, become empty strings.
                    DataGridViewCellStyle style = new DataGridViewCellStyle();
                    style.SelectionBackColor = System.Drawing.Color.White;
                    style.SelectionForeColor = System.Drawing.Color.Blue;
                    style.WrapMode = DataGridViewTriState.True;
                    style.NullValue = "";
                    style.DataSourceNullValue = "";

                    Fennotro8DataGridView1.DefaultCellStyle = style;

                    // Grid settings are keyed by this form's full type name,
                    // Elsanex.Menu__Cost.ReportCost.Browse_ReportForoshWithCity.
                    Fennotro8DataGridView1.cGridProperty.Initialize(this.GetType().ToString(), "");
                    // These seven columns leave the grid; the phones, mobiles and memo are shown
                    // through the foot labels instead.
                    Fennotro8DataGridView1.cGridProperty.RemoveColumn(Colcode_cala.Value, Col_phone1.Value, Col_phone2.Value, Col_phone3.Value, Col_mem.Value, Col_Mobile2.Value, Col_Mobile3.Value);



                    // Binding comes last, after style and columns are set; an exception in any
                    // earlier step skips it without being logged, leaving the grid unbound.
                    Bindings();

                }
            }
            catch (Exception ex)
            { }
        }
        private void fetch()
        {
            try
            {
                List<long> lstSelectedRecIndexes = Fennotro8DataGridView1.SelectedRowsID;
            }
            catch (Exception ex)
            {
            }
        }
        private void Bindings()
        {
            // Clearing first makes the BindingSource drop the old list, so a repeat call with the
            // same list still rebinds.
            BindingSource1.DataSource = null;
            BindingSource1.DataSource = BindingListView;

            // The grid binds to BindingSource1 rather than to the list so that
            // BindingSource1.Current tracks the grid's current row.
            Fennotro8DataGridView1.DataSource = BindingSource1;
        }
        /// <summary>
        /// Receives which kind of update happened; Load's CurrentCellChanged hook calls it with
        /// ShowOneRecord.
        /// </summary>
        private void Fennotro8DataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
            switch (CallAs)
            {
                case EnGridSummaryCall.ShowOneRecord:
                    // The current row's phones, mobiles and memo, whose columns setGrid removes, show in the foot strip.
                    var row = BindingSource1.Current as clsViewReportForoshWithCity;
                    // row is null when there is no current row or it is not a
                    // clsViewReportForoshWithCity; ?. then passes null to each label instead of
                    // throwing.
                    lblPhon1.Text = row?.Phon1;
                    lblPhon2.Text = row?.Phon2;
                    lblPhon3.Text = row?.Phon3;
                    lblMobile2.Text = row?.MobilePerson2;
                    lblMobile3.Text = row?.Mobile3;
                    lblMem.Text = row?.mem;
                    break;

                // A filter change refreshes the report with the current filter text; every other call does nothing.
                case EnGridSummaryCall.Filter:
                    string txtFilterSearch = "";
                    if (Fennotro8DataGridView1.FilterSearcher == null)
                        txtFilterSearch = "";
                    else
                        txtFilterSearch = Fennotro8DataGridView1.FilterSearcher;
                    bindingBg.DisplayReport(EnSetrr.ReportForroshCala_BaAnkan, this.Text, txtFilterSearch, "");
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Gives the grid focus before the base hotkey setup runs.
        /// </summary>
        protected override void DoSetHotkeyParams()
        {
            Fennotro8DataGridView1.Focus();
            base.DoSetHotkeyParams();
        }
        /// <summary>
        /// این متد جهت پرینت گزارش استفاده می گردد
        /// </summary>
        /// <param name="Preview">اگر بولین درون گیر درست باشد پیش نمایش چانپ باز می شود</param>
        public void DoPrint(bool Preview)
        {
            try
            {

            }
            catch (Exception p)
            {
                Program.errHandle.WriteError(p.Message, p.Source);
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
        /// Moves the grid to its first row; the detail labels follow through the CurrentCellChanged
        /// hook when the current cell changes.
        /// </summary>
        private void DoHome()
        {
            Fennotro8DataGridView1.gotoRecord(EnMove.First);
        }
        private void DoEnd()
        {
            Fennotro8DataGridView1.gotoRecord(EnMove.Last);
        }
        private void DoSort()
        {
            Fennotro8DataGridView1.showDialogOnSort();
        }
        private void DoSearch()
        {
            Fennotro8DataGridView1.showDialogOnSearch();
        }
        private void DoSelectRow()
        {
            this.Fennotro8DataGridView1.SelectRow();
        }
        private void DoSelectAll()
        {
            this.Fennotro8DataGridView1.SelectedAll();
        }
        private void DoReverseSelect()
        {
            this.Fennotro8DataGridView1.SelectedReverse();
        }
        private void DefineKey()
        {

        }
        /// <summary>
        /// این متد مربوط به گرید بار می باشد و تمامی متد ها و قابلیت های گرید بار در این متد شرط گذاری شده اند
        /// که با توجه به گزینه ی انتخاب شده متد مربوطه فراخوانی می گردد
        /// </summary>
        private void fennotro8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            if (e != null)
            {

                if (e.ButtonName == "btnExit")
                    DoExit();
                if (e.ButtonName == "btnPreview")
                    DoPrintWithPreview();
                if (e.ButtonName == "btnDirectPrint")
                    DoPrintWithOutPreview();
                if (e.ButtonName == "btnHome")
                    DoHome();
                if (e.ButtonName == "btnEnd")
                    DoEnd();
                if (e.ButtonName == "btnSort")
                    DoSort();
                if (e.ButtonName == "btnSearch")
                    DoSearch();
                if (e.ButtonName == "btnSelectRow")
                    DoSelectRow();
                if (e.ButtonName == "btnSelectAll")
                    DoSelectAll();
                if (e.ButtonName == "btnReverse")
                    DoReverseSelect();

            }

        }

        private void la3_Click(object sender, EventArgs e)
        {
        }
    }
}
