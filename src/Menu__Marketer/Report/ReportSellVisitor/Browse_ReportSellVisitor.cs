/*
 * Shows the rows returned by ClsViewReportSellVisitor.GetReportSellVisitor in a grid, with summary
 * labels underneath. The filters are the date range, account, goods group and three level values
 * passed to the constructor. The constructor only stores these values. The work starts in the
 * Shown handler: it lets the form paint, calls fetch to load AList, binds it through SetGrid, then
 * reads shortcut keys in DefineKey. The grid's list-changed event drives Evaluate, which copies
 * the grid's sums and row count into the labels. Bubble-bar buttons and key events route to the
 * remaining actions.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Utilities;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Data;
using DataBaseControlers;
using System.Threading;
using DevComponents.DotNetBar;
namespace Elsanex.Menu__Marketer.Report.ReportSellVisitor
{
    public partial class Browse_ReportSellVisitor : Amin8Form
    {
        #region property
        /// <summary>
        /// Holds the rows loaded by fetch. SetGrid filters and binds them, so this is null until
        /// fetch has run.
        /// </summary>
        Amin8BindingList<ClsViewReportSellVisitor> AList;
        ClsViewReportSellVisitor v;
        /// <summary>
        /// AzTarikh through vLevelAfloat3 keep the constructor arguments until fetch passes all
        /// nine to GetReportSellVisitor.
        /// </summary>
        string AzTarikh;
        string TaTarikh;
        decimal code_kf;
        string NameHesab;
        int CodeGorouhKala;
        string NameGorouhKala;
        ViewLevelAfloat vLevelAfloat1;
        ViewLevelAfloat vLevelAfloat2;
        ViewLevelAfloat vLevelAfloat3;
        ClsColumnProperties ColPro__CodeHesab;
        

        public ClsViewReportSellVisitor ViewAnbarRang
        {
            get;
            set; 
        }
        #endregion
      
        #region ctor
        /// <summary>
        /// Only stores the arguments. No data is read until the form is shown.
        /// </summary>
        public Browse_ReportSellVisitor(EnSetrr pESetrr, user pCurrentUser, string pAzTarikh, string pTaTarikh, decimal code_kf, string NameHesab, int CodeGorouhKala, string NameGorouhKala, ViewLevelAfloat pVLevelAfloat1, ViewLevelAfloat pVLevelAfloat2, ViewLevelAfloat pVLevelAfloat3)
        {
            InitializeComponent();

            DoRunWorkFlow(pESetrr, pCurrentUser);

            this.AzTarikh = pAzTarikh;
            this.TaTarikh = pTaTarikh;
            // The parameters code_kf, NameHesab, CodeGorouhKala and NameGorouhKala have the same
            // names as the fields. The this. prefix is what makes these assignments reach the
            // fields instead of assigning each parameter to itself.
            this.code_kf = code_kf;
            this.NameHesab =NameHesab ;
            this.CodeGorouhKala = CodeGorouhKala;
            this.NameGorouhKala = NameGorouhKala;
            this.vLevelAfloat1 = pVLevelAfloat1;
            this.vLevelAfloat2 = pVLevelAfloat2;
            this.vLevelAfloat3 = pVLevelAfloat3;
         }
        #endregion

        #region Initialize Page

        private void Browse_ReportSellVisitor_Load(object sender, EventArgs e)
        {

        }

        private void Browse_ReportSellVisitor_Shown(object sender, EventArgs e)
        {
            // Show and DoEvents let the form paint, and the short sleep gives it time, before
            // fetch blocks the UI thread. The wait cursor then covers the load.
            this.Show();
            Application.DoEvents();
            Thread.Sleep(100);
            Cursor.Current = Cursors.WaitCursor;
            // fetch must come before SetGrid, which reads AList.
            fetch();
            SetGrid();
            DefineKey();
        }

        private void Browse_ReportSellVisitor_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press goes to RunHotkey. KeyPreview, set in InitializeComponent, lets the
            // form see keys before the focused grid does.
            RunHotkey();
        }

        private void Browse_ReportSellVisitor_KeyUp(object sender, KeyEventArgs e)
        {
            // Each released key resets its own flag to false. Any other key changes nothing.
            if (e.KeyCode == F10)
            {
                F10Key_Renamed = false;
            }
            else if (e.KeyCode == F11)
            {
                F11Key_Renamed = false;
            }
            else if (e.KeyCode == F5)
            {
                F5Key_Renamed = false;
            }
            else if (e.KeyCode == F6)
            {
                F6Key_Renamed = false;
            }
            else if (e.KeyCode == F12)
            {
                F12Key_Renamed = false;
            }
            else if (e.KeyCode == Pdown)
            {
                PdownKey_Renamed = false;
            }
            else if (e.KeyCode == Pup)
            {
                PupKey_Renamed = false;
            }
            else if (e.KeyCode == Plow)
            {
                PlowKey_Renamed = false;
            }
        }

        private void Browse_ReportSellVisitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Any exception from disposing is caught and ignored, so closing continues.
                this.Dispose(true);

            }
            catch
            {
            }
        }
        #endregion

        #region BubbleBar
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // The case strings are compared with the_Key. A key with no case, and the two cases
            // that only break, do nothing.
            switch (e.Button.the_Key)
            {
                case "العمل":
                    DoExecute();
                    break;
                case "تازه سازي":
                    DoRefresh();
                    break;
                case "تعريف كليد ميانبر":
                    LabelDisableMouseClick();
                    DefineKey();
                    break;
                case "نمایش گروهی":
                    ShowMultiSelect();
                    break;
                case "نمايش همه":
                    DoSelectAll();
                    break;
                case "پيدا كردن":
                    break;
                case "ترتيب":
                    DoSort();
                    break;
                case "صفحه كليد":
                    DoKeyBoard();
                    break;
                case "حذف":
                    break;
                case "چاپ":
                    DoPrintWithPreview();
                    break;
                case "چاپ بدون پيش نمایش ":
                    DoPrintWithOutPreview();
                    break;
                case "راهنمائي":
                    DoInstruction();
                    break;
                case "پايان":
                    this.Dispose(true);
                    this.Close();
                    break;
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Refreshes the summary labels from the grid. The two sums use format N, so 1234.5 shows
        /// as 1,234.50 under an en-US culture. The row count comes from TotalItemInDb.
        /// </summary>
        private void Evaluate()
        {
            {
                lblSumCountFactor.Text = dataGridView1.Get_SumCountFactor().ToString("N");
                lblSumPredictPriceWorkDayTitle.Text = dataGridView1.Get_SumPredictPriceWorkDayTitle().ToString("N");
                lblRowCountTitle.Text = dataGridView1.TotalItemInDb.ToString();
            }
        }

        private void fetch()
        {
            // Each call builds a new list from GetReportSellVisitor with all nine stored filters,
            // replacing any earlier list.
            this.AList = new Amin8BindingList<ClsViewReportSellVisitor  >(ClsViewReportSellVisitor.GetReportSellVisitor(this.AzTarikh, this.TaTarikh, this.code_kf, this.NameHesab, this.CodeGorouhKala, this.NameGorouhKala, this.vLevelAfloat1, this.vLevelAfloat2, this.vLevelAfloat3));
        }


        /// <summary>
        /// For any operand other than All, returns a predicate that keeps rows whose GlGroupName or
        /// cName contains filterString. It checks for null first, so Contains never runs on a null
        /// value. Any other property name, or All, returns null. Example: ("cName", "ab", not All)
        /// keeps rows whose cName contains ab.
        /// </summary>
        public Expression<Func<ClsViewReportSellVisitor, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            if (filterOperand != FilterOperand.All)
            {
                switch (propertyName)
                {
                    case "GlGroupName":
                        return u => (u.GlGroupName != null && u.GlGroupName.Contains(filterString));
                    case "cName":
                        return u => (u.cName != null && u.cName.Contains(filterString));
                    default:
                        return null;
                }
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region DataGridView

        private void SetGrid()
        {
            // With FilterOperand.All, filterMethod takes its else branch, so vExpr is null here.
            var vExpr = filterMethod("", string.Empty, FilterOperand.All);
            dataGridView1.DataSource = AList.Where(vExpr).ToList();
            // The handler is subscribed with +=, so each SetGrid call adds one more subscription.
            dataGridView1.OnListChanged += dGView_OnListChanged;
            // The column titles are passed as one list after ESetrr.
            dataGridView1.DoInitControl(ESetrr,
                                "مدل، کد",
                                "مدل، نام",
                                "کالا، کد",
                                "کالا، نام",
                                "تعداد",
                                "کارهای در جريان ",
                                "درگرفتن"
                                );
            dataGridView1.DoInitGrid(new ClsColumnProperties());
            // The grid's close request is forwarded to its own Close method.
            dataGridView1.DataGridViewClose += () => dataGridView1.Close();
        }

        #region Summary Region
        /// <summary>
        /// Both branches are identical. Whether or not the grid has records, Evaluate runs for
        /// GridRecordSelected, GridLoadDataComplete and GridActiveRow, and every other call kind
        /// does nothing.
        /// </summary>
        void dGView_OnListChanged(EnGridSummaryCall CallAs)
        {
            if (dataGridView1.RecordsCount > 0)
            {
                switch (CallAs)
                {
                    case EnGridSummaryCall.GridRecordSelected:
                        Evaluate();
                        break;
                    case EnGridSummaryCall.GridLoadDataComplete:
                        Evaluate();
                        break;
                    case EnGridSummaryCall.GridActiveRow:
                        Evaluate();
                        break;
                    default:
                        {
                        }
                        break;
                }
            }
            else
            {
                switch (CallAs)
                {
                    case EnGridSummaryCall.GridRecordSelected:
                        Evaluate();
                        break;
                    case EnGridSummaryCall.GridLoadDataComplete:
                        Evaluate();
                        break;
                    case EnGridSummaryCall.GridActiveRow:
                        Evaluate();
                        break;
                    default:
                        {
                        }
                        break;
                }
            }
        }
        #endregion

        #endregion

        #region Start Hoat Region
        #region Region References Property

        #endregion

        #region Private methods
        
        #region HotKey

        /// <summary>
        /// Fills OptionHotkey: it turns on the Pdown, Pup and Plow keys and gives tooltips for F5,
        /// F6, F10, Pup and Pdown.
        /// </summary>
        protected override void DoSetHotkeyParams()
        {
            //  Text(نام فرمت : CashKeyLanguage)
            //  Text(0 ->En                 Text=0)
            //  Text(1 ->FaMali             Text=1)
            //  Text(2 ->FaAdi              Text=2)
            OptionHotkey.CashKeyLanguage = "0";

            OptionHotkey.isPdown = true;
            OptionHotkey.isPup = true;
            OptionHotkey.isPlow = true;


            OptionHotkey.F5_Grid_Tip = "دیداری";
            OptionHotkey.F6_Grid_Tip = "ترتیب";
            OptionHotkey.F10_Grid_Tip = "پردازش";


            OptionHotkey.Pup_Grid_Tip = " ابتداء";
            OptionHotkey.Pdown_Grid_Tip = "  انتها";

            OptionHotkey.IsXwin = true;
            OptionHotkey.FaAdi = true;
            OptionHotkey.FaMali = false;

        }
        private void DoSort()
        {
        }
        private void DoSearch()
        {
        }
        #endregion
        
        #region Message

        private void DoPrint(bool Preview)
        {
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

        private void DoEnd()
        {
            dataGridView1.PerformLastKey();
        }

        private void DoHome()
        {
            dataGridView1.PerformFirstKey();
        }

        private void DoSelectRow()
        {
        }

        private void DoSelectAll()
        {
        }

        private void DoReverseSelect()
        {
        }

        #endregion

        #endregion

        #region Public methods
        
        /// <summary>
        /// Sets top-down grid order and reads each of the seven grid shortcut keys from the
        /// Amin8Setting aliases through GetShortCutKey_Agent. It runs after SetGrid in Shown, and
        /// again from the define-key button.
        /// </summary>
        private void DefineKey()
        {
            OptionHotkey.GridOrs = EnGridOrs.TopDown;

            OptionHotkey.F5_Grid_Key = GetShortCutKey_Agent(Amin8Setting.AliasList.AmvApp.F5_Grid).GetKey();
            OptionHotkey.F6_Grid_Key = GetShortCutKey_Agent(Amin8Setting.AliasList.AmvApp.F6_Grid).GetKey();
            OptionHotkey.F10_Grid_Key = GetShortCutKey_Agent(Amin8Setting.AliasList.AmvApp.F10_Grid).GetKey();
            OptionHotkey.F12_Grid_Key = GetShortCutKey_Agent(Amin8Setting.AliasList.AmvApp.F12_Grid).GetKey();
            OptionHotkey.Pup_Grid_Key = GetShortCutKey_Agent(Amin8Setting.AliasList.AmvApp.Pup_Grid).GetKey();
            OptionHotkey.Pdown_Grid_Key = GetShortCutKey_Agent(Amin8Setting.AliasList.AmvApp.Pdown_Grid).GetKey();
            OptionHotkey.Plow_Grid_Key = GetShortCutKey_Agent(Amin8Setting.AliasList.AmvApp.Plow_Grid).GetKey();
        }
        #endregion
        #endregion

        

    }
}
