using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers.Controlers;
using Microsoft.Office.Interop;
using Utilities;
using DataBaseControlers;
using LinqKit;
using DevComponents.DotNetBar;

namespace Elsanex
{
    /// <summary>
    /// Lookup for cities, or for the townships of one city. Search and sort work on the list
    /// already in memory; only fetch reloads from the database.
    /// </summary>
    public partial class BrowseViewCityTownship : Amin8Form
    {
        #region Controls
        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dataGridView1;
        private System.Windows.Forms.BindingSource ds;
        public UserControls.UCLabel lab_Search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
        private System.Windows.Forms.Panel panel1;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        #endregion

        #region Properties

        /// <summary>
        /// Replaced, not edited, by fetch, DoSearch and DoSort, and the grid is rebound to each new
        /// instance.
        /// </summary>
        private DataBaseControlers.Amin8BindingList<DataBaseControlers.clsViewCityTownships> AListViewCityTownships;

        /// <summary>
        /// City mode lists rows with Town 0; Township mode lists rows with Town 1 that belong to
        /// CityID.
        /// </summary>
        Utilities.EnTypeCityTownship ETypeCityTownship;
        int CityID;
        private bool isActiveCost = true;
        /// <summary>
        /// Starts as an empty instance, so the property is not null unless a caller assigns null.
        /// </summary>
        private DataBaseControlers.clsViewCityTownships viewCityTownships = new DataBaseControlers.clsViewCityTownships();

        public bool IsActiveCost
        {
            get { return isActiveCost; }
            set { isActiveCost = value; }
        }

        public DataBaseControlers.clsViewCityTownships ViewCityTownships
        {
            get { return viewCityTownships; }
            set { viewCityTownships = value; }
        }
        #endregion

        #region Constructor


        /// <summary>
        /// The form always opens in BROWSE state; pCityID only matters in Township mode.
        /// </summary>
        public BrowseViewCityTownship(Utilities.EnTypeCityTownship ETypeCityTownship, int pCityID,
                                                           Utilities.EnSetrr pESetrr,
                                                            DataBaseControlers.user pCurrentUser)
        {
            InitializeComponent();
            this.FormState = Utilities.FormState.BROWSE;
            this.ESetrr = pESetrr;
            this.CurrentUser = pCurrentUser;

            this.ETypeCityTownship = ETypeCityTownship;
            this.CityID = pCityID;
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.lab_Search = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.SuspendLayout();

            this.bubbleBarTab1.Buttons.Add(this.mbtnDeleteAll);
            this.mbtnDeleteAll.Name = "mbtnDeleteAll";

            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;

            this.lab_Search.Dock = DockStyle.Top;
            this.lab_Search.Name = "lab_Search";

            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";

            this.amin8GroupPanel1.Dock = DockStyle.Fill;
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Controls.Add(this.dataGridView1);

            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Controls.Add(this.amin8GroupPanel1);

            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lab_Search);
            this.Controls.Add(this.amin8BubbleBar1);
            this.KeyPreview = true;
            this.Name = "BrowseViewCityTownship";
            this.Load += this.BrowseViewCityTownship_Load;
            this.Shown += this.BrowseViewCityTownship_Shown;
            this.KeyDown += this.BrowseViewCityTownship_KeyDown;
            this.KeyUp += this.BrowseViewCityTownship_KeyUp;
            this.FormClosing += this.BrowseViewCityTownship_FormClosing;
            this.ResumeLayout(false);
        }
        #endregion

        #region Event
        /// <summary>
        /// زمانی که فرم در حال بارگیری است
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrowseViewCityTownship_Load(object sender, EventArgs e)
        {
            SetDefaultEditAndAddState(false, !this.IsFromReport, false, false, false, false);
        }

        /// <summary>
        /// زمانی که فرم نمایش می یابد
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrowseViewCityTownship_Shown(object sender, EventArgs e)
        {
            // fetch runs first so that the grid has its columns when SetGrid, in Township mode,
            // hides column 0.
            fetch();
            //تنظیمات گرید
            SetGrid();
        }

        /// <summary>
        /// زمانی که گلیدی فشرده می شود
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrowseViewCityTownship_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// زمانی که دکمه فشرده شده آزاد می شود
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrowseViewCityTownship_KeyUp(object sender, KeyEventArgs e)
        {
            //جستجوی پویا
            if (amin8BubbleBar1.RefreshTime == -1 && e.KeyCode != Keys.Enter && e.KeyCode != Keys.Escape)
            {
                // Live search runs only when the bar's RefreshTime is -1, and it skips Enter (13)
                // and Escape (27). KeyPreview lets the form see keys typed in child controls.
                DoSearch();
            }
        }

        /// <summary>
        /// زمانی که فرم جاری بسته می شود
        /// </summary>
        private void BrowseViewCityTownship_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form is disposed while closing, so an instance cannot be shown again afterwards.
            Dispose();
        }

        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case "btnRefreshOneTime":
                    fetch();
                    break;
                case "btnPrintPreview":
                    DoPrintWithPreview();
                    break;
                case "btnPrint":
                    DoPrintWithOutPreview();
                    break;
                case "mbtnEnter":
                    DoSearch();
                    break;
                case "btnExit":
                    DoExit();
                    break;
                case "btnEnd":
                    DoEnd();
                    break;
                case "btnHome":
                    DoHome();
                    break;
                case "btnSelectRow":
                    DoSelectRow();
                    break;
                case "btnSelectAll":
                    DoSelectAll();
                    break;
                case "btnReverseSelect":
                    DoReverseSelect();
                    break;
            }
        }
        #endregion

        #region CityTownships
        /// <summary>
        /// تنظیمات گرید
        /// </summary>
        private void setDefault()
        {
        }

        /// <summary>
        /// تنظیمات اولیه گرید
        /// </summary>
        private void Evaluate()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// عبور دادن شهرها یا شهرستان ها به گرید
        /// </summary>
        private void fetch()
        {
            if (this.ETypeCityTownship == Utilities.EnTypeCityTownship.City)
            {
                // Cities are rows with Town 0, ordered by TownshipName.
                var List_City = new Controller_T_ViewCities<clsViewCityTownships>().GetRows(p => p.Town == 0, r => r.TownshipName).ToList();
                AListViewCityTownships = new DataBaseControlers.Amin8BindingList<DataBaseControlers.clsViewCityTownships>(List_City);
                dataGridView1.DataSource = AListViewCityTownships;
            }
            else
            {
                // Townships are rows with Town 1 under the chosen CityID, ordered by ID.
                var List_Township = new Controller_T_ViewCities<clsViewCityTownships>().GetRows(p => p.CityID == CityID && p.Town == 1, r => r.ID).ToList();
                AListViewCityTownships = new DataBaseControlers.Amin8BindingList<DataBaseControlers.clsViewCityTownships>(List_Township);
                dataGridView1.DataSource = AListViewCityTownships;
            }


            // CurrentRow is null when nothing was returned, and in that case the status text is
            // left unchanged.
            if (dataGridView1.CurrentRow != null)
            {
                // The index is zero-based, so the first of 12 rows shows as 1 of 12.
                sbStatusText.Text = (dataGridView1.CurrentRow.Index + 1).ToString() + " از " + dataGridView1.RowCount.ToString() + "رکورد انتخاب شده";
            }

            amin8GroupPanel1.Header = dataGridView1.RowCount.ToString() + " ردیف نتیجه ";

            // Every row starts selected after a load.
            dataGridView1.SelectAll();

        }

        /// <summary>
        /// جستجوی پویا
        /// </summary>
        /// <param name="propertyName">فیلترپراپرتی</param>
        /// <param name="filterString">نام</param>
        /// <param name="filterOperand">شرط پویا</param>
        /// <returns></returns>
        public Expression<Func<clsViewCityTownships, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            filterString = filterString ?? string.Empty;
            // The predicate starts as false and conditions are Or-ed onto it, so returning it
            // unchanged matches no row.
            ExpressionStarter<clsViewCityTownships> expressionStarter = PredicateBuilder.New<clsViewCityTownships>(false);
            // An empty filter with Auto, Equal or Like returns the starting predicate and
            // therefore matches nothing.
            if (filterOperand == FilterOperand.Auto || filterOperand == FilterOperand.Equal || filterOperand == FilterOperand.Like)
            {
                if (filterString == string.Empty)
                {
                    return expressionStarter;
                }
            }
            Expression<Func<clsViewCityTownships, bool>> expression = expressionStarter;
            switch (filterOperand)
            {
                case FilterOperand.None:
                    return expression;
                case FilterOperand.Auto:
                case FilterOperand.Like:
                    // Wraps the text for a contains match: "ab" becomes "%ab%".
                    return expression.Or((clsViewCityTownships p) => System.Data.Linq.SqlClient.SqlMethods.Like((string)p.GetType().GetProperty(propertyName).GetValue(p, null), string.Format("%{0}%", filterString)));
                case FilterOperand.Equal:
                    
                    // For TownshipName, Equal ignores filterString and matches rows whose township
                    // name is empty or null.
                    if (propertyName == "TownshipName")
                    {
                        return expression.Or((clsViewCityTownships p) => (new string[] { string.Empty, null }).Contains(p.TownshipName));
                    }
                    return expression.Or((clsViewCityTownships p) => System.Data.Linq.SqlClient.SqlMethods.Like((string)p.GetType().GetProperty(propertyName).GetValue(p, null), filterString));
                case FilterOperand.NotEqual:
                    return expression.Or((clsViewCityTownships p) => (string)p.GetType().GetProperty(propertyName).GetValue(p, null) != filterString);
                case FilterOperand.MoreThan:
                    return expression.Or((clsViewCityTownships p) => string.Compare((string)p.GetType().GetProperty(propertyName).GetValue(p, null), filterString) > 0);
                case FilterOperand.LessThan:
                    break;
                default:
                    return expression;
            }
            return expression.Or((clsViewCityTownships p) => string.Compare((string)p.GetType().GetProperty(propertyName).GetValue(p, null), filterString) < 0);
        }

        /// <summary>
        /// تنظیمات گرید در هنگام بارگیری
        /// </summary>
        private void SetGrid()
        {
            String[] HeadersGrid;
            String[] HeadersGridEng;

            // Captions and column names pair up by index, so both arrays need the same length and
            // order.
            if (IsFromReport)
            {
                HeadersGrid = new string[] { 
                 "کد شهر",
                 "نام شهر",                    
                 "کد شهرستان",
                 "نام شهرستان"                
                };

                HeadersGridEng = new String[] 
                {                 
                 "CityID",
                 "CityName",                    
                 "TownshipID",
                 "TownshipName"                
                    
                
                };
            }
            else
            {
                HeadersGrid = new String[] { 
                "کد شهر",
                 "نام شهر",                    
                 "کد شهرستان",
                 "نام شهرستان"               
                
                };

                HeadersGridEng = new String[] 
                {                 
                 "CityID",
                 "CityName",                    
                 "TownshipID",
                 "TownshipName"                           
                
                };
            }

            if (ETypeCityTownship == EnTypeCityTownship.Township)
            {
                dataGridView1.Columns[0].Visible = false;
            }

            dataGridView1.Headers = HeadersGrid;
            dataGridView1.HeadersEng = HeadersGridEng;

        }

        /// <summary>
        /// همگام سازی سورت گرید با نوار ابزار
        /// </summary>
        private void DoSort()
        {
            // Created on first use and then cleared, so only the latest sort descriptor is kept.
            if (this.FilterProperyt == null)
            {
                this.FilterProperyt = new List<FilterDescriptor>();
            }

            this.FilterProperyt.Clear();
            FilterDescriptor Fe;
            // Sorts a copy of the current list, so rows dropped by an earlier search stay out.
            var ListViewCityTownships = AListViewCityTownships.AsEnumerable().ToList();
            if (dataGridView1.SortOrder.ToString() == "Ascending")
            {
                // The descriptor records the column and the matching ORDER BY text. The list
                // itself is reordered in memory by DataPropertyName.
                Fe = new FilterDescriptor(dataGridView1.SortedColumn.Name, "Ascending", "", String.Format("select * from ViewCityTownship ORDER BY {0} ASC", dataGridView1.SortedColumn.Name));

                AListViewCityTownships = new Amin8BindingList<clsViewCityTownships>(ListViewCityTownships.OrderBy(dataGridView1.SortedColumn.DataPropertyName).ToList());
            }
            else if (dataGridView1.SortOrder.ToString() == System.Windows.Forms.SortOrder.Ascending.ToString() || dataGridView1.SortOrder.ToString() == "Descending")
            {
                Fe = new FilterDescriptor(dataGridView1.SortedColumn.Name, "Descending", "", String.Format("select * from ViewCityTownship ORDER BY {0} DESC", dataGridView1.SortedColumn.Name));

                AListViewCityTownships = new Amin8BindingList<clsViewCityTownships>(ListViewCityTownships.OrderByDescending(dataGridView1.SortedColumn.DataPropertyName).ToList());
            }
            else
            {
                Fe = new FilterDescriptor(dataGridView1.SortedColumn.Name, "", "", String.Format("select * from ViewCityTownship ORDER BY {0} ASC", dataGridView1.SortedColumn.Name));
            }
            this.FilterProperyt.Add(Fe);
            dataGridView1.DataSource = AListViewCityTownships;

        }

        /// <summary>
        /// عملیات جستجوی پویا
        /// </summary>
        private void DoSearch()
        {
            if (this.FilterProperyt == null)
            {
                this.FilterProperyt = new List<FilterDescriptor>();
            }
            string filterString = lab_Search.Text;
            this.FilterProperyt.Clear();
            // Filters the current list, not the full load, so each search narrows further until
            // btnRefreshOneTime reloads everything. An empty box keeps every row. Ids are matched
            // as text, so "12" also finds CityID 112. Every row needs a non-null TownshipName and
            // CityName, because Contains is called on them.
            var View = AListViewCityTownships.AsEnumerable().Where(p =>
                p.TownshipName.Contains(filterString) ||
                p.TownshipID.ToString().Contains(filterString) ||
                p.CityID.ToString().Contains(filterString) ||
                p.CityName.Contains(filterString)
            ).ToList();

            AListViewCityTownships = new Amin8BindingList<clsViewCityTownships>(View);
            dataGridView1.DataSource = AListViewCityTownships;
        }

        /// <summary>
        /// عملیات چاپ با پیش نمایش
        /// </summary>
        private void DoPrintWithPreview()
        {
            DoPrint(true);
        }
        /// <summary>
        /// عملیات چاپ بدون پیش نمایش
        /// </summary>
        private void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }

        /// <summary>
        /// عملیات چاپ
        /// </summary>
        private void DoPrint(bool Preview)
        {
        }

        /// <summary>
        /// بستن فرم جاری
        /// </summary>
        private void DoExit()
        {
            // With a selected object, the form either opens the cost report form on that row (from
            // a report) or returns OK. With nothing selected, it just closes.
            if (SelectedObject != null)
            {
                if (this.IsFromReport == true)
                {
                    frmRPT_Select_Cost FResult = new frmRPT_Select_Cost((clsViewCityTownships)SelectedObject, this.CurrentUser);
                    FResult.Show();
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                }

            }
            this.Close();
        }
        /// <summary>
        /// انتهای سطر جاری و یا گرید
        /// </summary>
        private void DoEnd()
        {

            // Steps down one row, or goes to the last row when already there; without a current
            // row nothing happens.
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            if (dataGridView1.CurrentRow.Index + 1 >= dataGridView1.RowCount)
            {
                dataGridView1.MoveLast();
            }
            else
            {
                dataGridView1.MoveNext();
            }
        }

        /// <summary>
        /// ابتدای سطر جاری و یا گرید
        /// </summary>
        private void DoHome()
        {
            dataGridView1.MoveFirst();
        }

        /// <summary>
        /// انتخاب سطر جاری
        /// </summary>
        private void DoSelectRow()
        {
            // Only closes; DialogResult is left as it is.
            this.Close();
        }

        /// <summary>
        /// انتخاب همه سطر ها
        /// </summary>
        private void DoSelectAll()
        {
            dataGridView1.SelectAll();
        }

        /// <summary>
        /// انتخاب وارونه سطر ها
        /// </summary>
        private void DoReverseSelect()
        {
            foreach (DataGridViewRow item in dataGridView1.Rows)
            {
                // Toggles every row, so selected rows become unselected and the rest become
                // selected.
                item.Selected = !item.Selected;
            }
        }

        /// <summary>
        /// تعریف کلید های میانبر
        /// </summary>
        private void DefineKey()
        {

            amin8BubbleBar1.SetShortKeys(this, dataGridView1);
        }

        #endregion


    }
}
