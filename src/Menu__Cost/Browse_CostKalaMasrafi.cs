/*
 * Shows consumable-material cost rows in a grid for a chosen set of cost domains, a date range and
 * a workstation, with totals in a footer label and toolbar actions for search, sort, print and
 * exit. The constructor stores its inputs and builds the designer controls. SetGrid then defines
 * the columns, default sort and summary entries, and Fetch queries clsViewCostMahsoulatProduction
 * and binds the result. Each list change in the grid calls dataGridView1_OnListChanged, which
 * copies the grid's summary values into VAnalyzeEstimatedKalaMasrafi and, on paint calls only,
 * writes them into lblSumPrice. filterMethod maps a property name, a text and an operand to a LINQ
 * predicate.
 */
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace Elsanex.Menu__Cost
{
    /// <summary>
    /// Derives from Amin8Form. The constructor fills the inherited CurrentUsers and ESetrr members,
    /// and the role checks in SetGrid read them.
    /// </summary>
    public class Browse_CostKalaMasrafi : Amin8Form
    {
        /// <summary>
        /// Day count passed to the cost query. The constructor replaces 0 with 1, so Fetch never
        /// sends zero, but negative values are passed on unchanged.
        /// </summary>
        public decimal DayCount {get;set;}
        /// <summary>
        /// Passed to the cost query and also chooses the footer text on paint.
        /// PashnahadMahsoulZaieat shows only TedadMasrofShodehProp; every other value shows unit
        /// price, cost and total cost.
        /// </summary>
        public EnTitleType ETitleType { get; set; }

        /// <summary>
        /// Binding list returned when MakeLink first wires up the column layout. Fetch binds the
        /// data through a second MakeLink call, not through this list.
        /// </summary>
        private Amin8BindingList<clsViewCostKalaMasrafi> ABList;
        private List<clsViewCostKalaMasrafi> ListViewCost;
        private long WorkStationID;
        /// <summary>
        /// Must not be null, because Fetch reads Count before it does anything else.
        /// </summary>
        private List<long?> ListCostDomainID;
        private string CostDomainName;
        /// <summary>
        /// Start and end dates kept as text. Fetch parses them with Convert.ToDateTime under the
        /// current culture, so a string that culture cannot read throws FormatException at that
        /// point.
        /// </summary>
        private string AzTarikh;
        private string TaTarikh;
        /// <summary>
        /// Totals holder shown in the footer. With SummaryGroup on, dataGridView1_OnListChanged
        /// overwrites four of its properties; with it off, it writes only TedadMasrofShodehProp,
        /// using the row count.
        /// </summary>
        private clsViewCostKalaMasrafi VAnalyzeEstimatedKalaMasrafi = new clsViewCostKalaMasrafi();
        private ClsColumnProperties ColRadif;
        private ClsColumnProperties ColShowMavad;

        #region Constructor
        /// <summary>
        /// Fields are assigned before InitializeComponent because SetGrid and Fetch, both called at
        /// the end, read CurrentUsers, ESetrr, the domain list, the dates and DayCount.
        /// </summary>
        public Browse_CostKalaMasrafi(user CurrentUsers, EnSetrr ESetrr, List<long?> ListCostDomainID,
                                             String CostDomainName, String azTarikh, String taTarikh,
                                             decimal pDayCount, long pWorkStationID, EnTitleType pETitleType)
        {
            this.WorkStationID = pWorkStationID;
            this.ETitleType = pETitleType;
            this.CurrentUsers = CurrentUsers;
            this.ESetrr = ESetrr;
            this.ListCostDomainID = ListCostDomainID;
            this.CostDomainName = CostDomainName;
            this.AzTarikh = azTarikh;
            this.TaTarikh = taTarikh;
            DayCount = pDayCount;

            // The zero check runs before Fetch, so the query always receives the adjusted value.
            if (DayCount == 0)
                DayCount = 1;
            // Order matters here. InitializeComponent creates newAmin8DataGridView1 and
            // lblSumPrice, and SetGrid must define the columns before Fetch binds rows into them.
            InitializeComponent();
            SetGrid();
            Fetch();

        }



        #endregion Constructor

        #region SetGrid

        /// <summary>
        /// Builds one Field per grid column, a default sort and the abridge list, then hands all of
        /// them to the grid. Columns appear on screen in fieldArray order, not in the order the
        /// Field blocks appear below. Role checks then hide two columns for some users.
        /// </summary>
        private void SetGrid()
        {
            #region Field1
            Field Dastgah = new Field();
            Dastgah.Title = "واحد";
            Dastgah.Name = "Dastgah";
            Dastgah.DataType = typeof(String);
            Dastgah.TextAlign = DataGridViewContentAlignment.MiddleRight;
            Dastgah.Format = "";
            Dastgah.Visible = true;
            Dastgah.ReadOnly = false;
            Dastgah.setStatus = false;
            Dastgah.Width = 95;
            #endregion

            #region Field2
            Field MavadeMasrafi = new Field();
            MavadeMasrafi.Title = "مواد_مصرفي";
            MavadeMasrafi.Name = "MavadeMasrafi";
            MavadeMasrafi.DataType = typeof(String);
            MavadeMasrafi.TextAlign = DataGridViewContentAlignment.MiddleCenter;
            MavadeMasrafi.Format = "";
            MavadeMasrafi.Visible = true;
            MavadeMasrafi.ReadOnly = false;
            MavadeMasrafi.setStatus = true;
            MavadeMasrafi.Width = 120;
            #endregion

            #region Field3
            Field TedadHarVahed = new Field();
            TedadHarVahed.Title = " مصرف برای هر واحد";
            TedadHarVahed.Name = "TedadHarVahed";
            TedadHarVahed.DataType = typeof(Decimal);
            TedadHarVahed.TextAlign = DataGridViewContentAlignment.MiddleCenter;
            // The standard n0 format shows group separators and no decimals, so 1234.56 is
            // displayed as 1,235.
            TedadHarVahed.Format = "n0";
            TedadHarVahed.Visible = true;
            TedadHarVahed.ReadOnly = false;
            TedadHarVahed.setStatus = false;
            TedadHarVahed.Width = 100;
            #endregion

            #region Field4
            Field TedadMasrofShodeh = new Field();
            TedadMasrofShodeh.Title = "جمع مصرف";
            TedadMasrofShodeh.Name = "TedadMasrofShodeh";
            TedadMasrofShodeh.DataType = typeof(Decimal);
            TedadMasrofShodeh.TextAlign = DataGridViewContentAlignment.MiddleCenter;
            TedadMasrofShodeh.Format = "n0";
            TedadMasrofShodeh.Visible = true;
            TedadMasrofShodeh.ReadOnly = false;
            TedadMasrofShodeh.setStatus = true;
            TedadMasrofShodeh.Width = 120;
            #endregion

            #region Field5
            Field BahayeVahed = new Field();
            BahayeVahed.Title = "بهای واحد";
            BahayeVahed.Name = "BahayeVahed";
            BahayeVahed.DataType = typeof(Decimal);
            BahayeVahed.TextAlign = DataGridViewContentAlignment.MiddleCenter;
            BahayeVahed.Format = "n0";
            BahayeVahed.Visible = true;
            BahayeVahed.ReadOnly = false;
            BahayeVahed.setStatus = true;
            BahayeVahed.Width = 120;
            #endregion

            #region Field7
            Field GomlekodVazife = new Field();
            GomlekodVazife.Title = "گومل کود وظیفه";
            GomlekodVazife.Name = "GomlekodVazife";
            GomlekodVazife.DataType = typeof(String);
            GomlekodVazife.TextAlign = DataGridViewContentAlignment.MiddleCenter;
            GomlekodVazife.Format = "n0";
            // Hidden column. Its Field is still in fieldArray, so the grid keeps the column even
            // though the user does not see it.
            GomlekodVazife.Visible = false;
            GomlekodVazife.ReadOnly = false;
            GomlekodVazife.setStatus = false;
            GomlekodVazife.Width = 120;
            #endregion

            #region Field8
            Field ValueCost = new Field();
            ValueCost.Title = "قيمت هزينه";
            ValueCost.Name = "ValueCost";
            ValueCost.DataType = typeof(Decimal);
            ValueCost.TextAlign = DataGridViewContentAlignment.MiddleCenter;
            ValueCost.Format = "n0";
            ValueCost.Visible = true;
            ValueCost.ReadOnly = false;
            ValueCost.setStatus = true;
            ValueCost.Width = 120;
            #endregion

            #region Field9
            Field HazinehKol = new Field();
            HazinehKol.Title = "هزينه کل";
            HazinehKol.Name = "HazinehKol";
            HazinehKol.DataType = typeof(Decimal);
            HazinehKol.TextAlign = DataGridViewContentAlignment.MiddleCenter;
            HazinehKol.Format = "n0";
            HazinehKol.Visible = true;
            HazinehKol.ReadOnly = false;
            HazinehKol.setStatus = true;
            HazinehKol.Width = 120;
            #endregion

            #region Field10
            Field price = new Field();
            price.Title = "1%ستون قيمت";
            price.Name = "price";
            price.DataType = typeof(Decimal);
            price.TextAlign = DataGridViewContentAlignment.MiddleCenter;
            price.Format = "n0";
            price.Visible = true;
            price.ReadOnly = false;
            price.setStatus = true;
            price.Width = 120;
            #endregion
            #region Field11

            Field KalaMasrafiName = new Field();
            KalaMasrafiName.Title = "رديف";
            KalaMasrafiName.Name = "KalaMasrafiName";
            KalaMasrafiName.DataType = typeof(String);
            KalaMasrafiName.TextAlign = DataGridViewContentAlignment.MiddleCenter;
            KalaMasrafiName.Format = "n0";
            KalaMasrafiName.Visible = true;
            KalaMasrafiName.ReadOnly = false;
            KalaMasrafiName.setStatus = true;
            KalaMasrafiName.Width = 120;
            #endregion Field11

            #region Field12

            Field AlooRadif = new Field();
            AlooRadif.Title = "عالی(رديف)";
            AlooRadif.Name = "AlooRadif";
            AlooRadif.DataType = typeof(Decimal);
            AlooRadif.TextAlign = DataGridViewContentAlignment.MiddleCenter;
            AlooRadif.Format = "n0";
            AlooRadif.Visible = true;
            AlooRadif.ReadOnly = false;
            AlooRadif.setStatus = true;
            AlooRadif.Width = 120;
            #endregion Field12

            #region Field13

            Field AlooMavad = new Field();
            AlooMavad.Title = "عالی(مواد)";
            AlooMavad.Name = "AlooMavad";
            AlooMavad.DataType = typeof(Decimal);
            AlooMavad.TextAlign = DataGridViewContentAlignment.MiddleCenter;
            AlooMavad.Format = "n0";
            AlooMavad.Visible = true;
            AlooMavad.ReadOnly = false;
            AlooMavad.setStatus = true;
            AlooMavad.Width = 120;
            #endregion AlooMavad

            #region DefultSort

            // Initial ordering is ascending by KalaMasrafiName, which is also the first column in
            // fieldArray.
            DefultSort defult = new DefultSort();
            defult.Property = KalaMasrafiName.Name;
            defult.Direction = System.ComponentModel.ListSortDirection.Ascending;

            #endregion DefultSort

            #region aboutFilter

            abridge _dastgah = new abridge();
            _dastgah.Name = "Dastgah";

            abridge _mavadeMasrafi = new abridge();
            _mavadeMasrafi.Name = "MavadeMasrafi";

            abridge _tedadHarVahed = new abridge();
            _tedadHarVahed.Name = "TedadHarVahed";

            abridge _tedadMasrofShodeh = new abridge();
            _tedadMasrofShodeh.Name = "TedadMasrofShodeh";
            // Only this entry and _hazinehKol set Summary to Sum; the other abridge entries carry
            // a name alone.
            _tedadMasrofShodeh.Summary = summary.Sum;

            abridge _bahayeVahed = new abridge();
            _bahayeVahed.Name = "BahayeVahed";

            abridge _Cost = new abridge();
            _Cost.Name = "Cost";

            abridge _valueCost = new abridge();
            _valueCost.Name = "ValueCost";

            abridge _hazinehKol = new abridge();
            _hazinehKol.Name = "HazinehKol";
            _hazinehKol.Summary = summary.Sum;

            abridge _price = new abridge();
            _price.Name = "price";

            #endregion aboutFilter

            #region Array field

            // Array order is the column order: KalaMasrafiName comes first and AlooMavad last,
            // twelve columns in all.
            Field[] fieldArray = new Field[]{
                                            KalaMasrafiName
                                            ,Dastgah
                                            ,MavadeMasrafi
                                            ,TedadHarVahed
                                            ,TedadMasrofShodeh
                                            ,BahayeVahed 
                                            ,GomlekodVazife
                                            ,ValueCost
                                            ,HazinehKol
                                            ,price
                                            ,AlooRadif
                                            ,AlooMavad
                                            };

            #endregion

            #region Arrayabreviated

            abridge[] abriArry = new abridge[]{
                                              _dastgah
                                       		  ,_mavadeMasrafi
                                              ,_tedadHarVahed
                                              ,_tedadMasrofShodeh
                                              ,_bahayeVahed
                                              ,_Cost
                                              ,_valueCost
                                              ,_hazinehKol
                                              ,_price
            };

            #endregion Arrayabreviated

            #region SetGrid

            // MakeLink takes the grid by ref, so it may reassign the variable. Everything below
            // configures newAmin8DataGridView1 only after this call.
            ABList = CoreLib.ClsLinq.MakeLink(ref newAmin8DataGridView1, fieldArray, 10);

            // Every list change calls dataGridView1_OnListChanged with an EnGridSummaryCall value,
            // but only Paint calls rewrite the footer text.
            newAmin8DataGridView1.OnListChanged += dataGridView1_OnListChanged;
            // With SummaryGroup on, the handler reads summary values from the grid. With it off,
            // it stores only the row count.
            newAmin8DataGridView1.SummaryGroup = true;

            newAmin8DataGridView1.setColumns = fieldArray;
            newAmin8DataGridView1.DefultSortField = defult;
            newAmin8DataGridView1.abridgeFields = abriArry;
            newAmin8DataGridView1.lblSum = lblSumPrice;


            #endregion SetGrid

            #region SetGridColumn

            // When get_user_role returns true for Browse_CostInfo, the HazinehKol column is
            // hidden. Columns.Contains avoids touching a column that is not there.
            if (CurrentUsers.get_user_role(EnDefaultSetting.Browse_CostInfo, ESetrr))
            {
                if (newAmin8DataGridView1.Columns.Contains("HazinehKol"))
                {
                    newAmin8DataGridView1.Columns["HazinehKol"].Visible = false;
                }
            }

            // Same check for Browse_CostCprice, which hides the price column instead.
            if (CurrentUsers.get_user_role(EnDefaultSetting.Browse_CostCprice, ESetrr))
            {
                if (newAmin8DataGridView1.Columns.Contains("price"))
                {
                    newAmin8DataGridView1.Columns["price"].Visible = false;
                }
            }
            #endregion SetGridColumn


        }
        /// <summary>
        /// Loads rows only when at least one domain is chosen. Otherwise it returns before binding,
        /// leaving ListViewCost null and VAnalyzeEstimatedKalaMasrafi with its initial empty totals.
        /// </summary>
        private void Fetch()
        {
            if (ListCostDomainID.Count > 0)
            {
                DataBaseControlers.clsViewCostMahsoulatProduction view = new DataBaseControlers.clsViewCostMahsoulatProduction();
                // DayCount is at least 1 here because of the constructor. Both date strings are
                // converted at this point, not earlier.
                ListViewCost = view.GetViewCostKalaMasrafi(ListCostDomainID, DayCount, Convert.ToDateTime(AzTarikh), Convert.ToDateTime(TaTarikh), WorkStationID, ETitleType);
            }
            else
                return;

            decimal Hazneh_kol = ListViewCost.Select(z => z.HazinehKol).Sum();

            // Starts the totals object at its defaults before the summary pass below fills it.
            VAnalyzeEstimatedKalaMasrafi = new clsViewCostKalaMasrafi();

            // Binds the fetched rows into the grid whose columns SetGrid configured.
            Amin8BindingList<clsViewCostKalaMasrafi> aBList = CoreLib.ClsLinq.MakeLink(ref newAmin8DataGridView1, ListViewCost);
            // A Set call only refreshes VAnalyzeEstimatedKalaMasrafi. The footer text is written
            // later, when the grid makes a Paint call.
            dataGridView1_OnListChanged(EnGridSummaryCall.Set);


        }

        #endregion SetGrid

        #region DefineKey

        private void DefineKey()
        {

        }
        #endregion

        #region filterMethod
        /// <summary>
        /// Returns a predicate for one property name, using the names with the Prop suffix. A name
        /// not listed here, such as AlooRadifProp or GomlekodVazifeProp, falls to default and
        /// returns null, so the caller must handle null.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<clsViewCostKalaMasrafi, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            switch (propertyName)
            {
                case "KalaMasrafiNameProp":
                    // Any operand other than Equals becomes a substring match: filterString ab
                    // gives the pattern %ab%. SqlMethods.Like works only when LINQ to SQL
                    // translates the expression; it cannot run against in-memory objects.
                    if (filterOperand != FilterOperand.Equals)
                        return z => SqlMethods.Like(z.KalaMasrafiNameProp, "%" + filterString + "%");
                    else
                        return z => z.KalaMasrafiNameProp == filterString;

                case "BahayeVahedProp":
                    // The parse only tests the text. If it fails, filterString becomes 0, so the
                    // Convert.ToDecimal inside the returned expression cannot throw. Typing abc
                    // therefore matches rows whose BahayeVahedProp is 0.
                    try { decimal d = Convert.ToDecimal(filterString); }
                    catch { filterString = "0"; }
                    if (filterOperand != FilterOperand.Equals)
                        return z => z.BahayeVahedProp == Convert.ToDecimal(filterString);
                    else
                        return z => z.BahayeVahedProp == Convert.ToDecimal(filterString);
                // DastgahProp and MavadeMasrafiProp follow the same substring-or-exact rule as
                // KalaMasrafiNameProp.
                case "DastgahProp":
                    if (filterOperand != FilterOperand.Equals)
                        return z => SqlMethods.Like(z.DastgahProp, "%" + filterString + "%");
                    else
                        return z => z.DastgahProp == filterString;
                case "MavadeMasrafiProp":
                    if (filterOperand != FilterOperand.Equals)
                        return z => SqlMethods.Like(z.MavadeMasrafiProp, "%" + filterString + "%");
                    else
                        return z => z.MavadeMasrafiProp == filterString;
                // The quantity and cost properties from here to priceProp each use the same
                // parse-or-zero step as BahayeVahedProp.
                case "TedadHarVahedProp":
                    try { decimal d = Convert.ToDecimal(filterString); }
                    catch { filterString = "0"; }
                    if (filterOperand != FilterOperand.Equals)
                        return z => z.TedadHarVahedProp == Convert.ToDecimal(filterString);
                    else
                        return z => z.TedadHarVahedProp == Convert.ToDecimal(filterString);

                case "TedadMasrofShodehProp":
                    try { decimal d = Convert.ToDecimal(filterString); }
                    catch { filterString = "0"; }
                    if (filterOperand != FilterOperand.Equals)
                        return z => z.TedadMasrofShodehProp == Convert.ToDecimal(filterString);
                    else
                        return z => z.TedadMasrofShodehProp == Convert.ToDecimal(filterString);
                case "ValueCostProp":
                    try { decimal d = Convert.ToDecimal(filterString); }
                    catch { filterString = "0"; }
                    if (filterOperand != FilterOperand.Equals)
                        return z => z.ValueCostProp == Convert.ToDecimal(filterString);
                    else
                        return z => z.ValueCostProp == Convert.ToDecimal(filterString);

                case "HazinehKolProp":
                    try { decimal d = Convert.ToDecimal(filterString); }
                    catch { filterString = "0"; }
                    if (filterOperand != FilterOperand.Equals)
                        return z => z.HazinehKolProp == Convert.ToDecimal(filterString);
                    else
                        return z => z.HazinehKolProp == Convert.ToDecimal(filterString);

                case "priceProp":
                    try { decimal d = Convert.ToDecimal(filterString); }
                    catch { filterString = "0"; }
                    if (filterOperand != FilterOperand.Equals)

                        return z => z.priceProp == Convert.ToDecimal(filterString);
                    else
                        return z => z.priceProp == Convert.ToDecimal(filterString);
                default:
                    return null;
            }
        }
        #endregion filterMethod
        #region Core Method

        #region dataGridView1_OnListChanged

        /// <summary>
        /// Copies totals into VAnalyzeEstimatedKalaMasrafi first. Then, only when CallAs is Paint
        /// and lblSumPrice exists, it formats the footer from those totals.
        /// </summary>
        private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
            if (newAmin8DataGridView1.SummaryGroup)
            {
                // CurrencyManager is null until data is bound. With no rows, the earlier totals
                // are kept rather than set to zero.
                if (newAmin8DataGridView1.CurrencyManager != null && newAmin8DataGridView1.RowsCount() > 0)
                {
                    // Convert.ToDecimal turns a null summary value into 0.
                    VAnalyzeEstimatedKalaMasrafi.TedadMasrofShodehProp = (Convert.ToDecimal(newAmin8DataGridView1.getSummaryValue("TedadMasrofShodeh")));
                    VAnalyzeEstimatedKalaMasrafi.BahayeVahedProp = (Convert.ToDecimal(newAmin8DataGridView1.getSummaryValue("BahayeVahed")));
                    VAnalyzeEstimatedKalaMasrafi.ValueCostProp = (Convert.ToDecimal(newAmin8DataGridView1.getSummaryValue("ValueCost")));
                    VAnalyzeEstimatedKalaMasrafi.HazinehKolProp = (Convert.ToDecimal(newAmin8DataGridView1.getSummaryValue("HazinehKol")));
                }
            }
            else
            {
                if (newAmin8DataGridView1.CurrencyManager != null)
                {
                    // Without summaries the footer shows the row count, stored in the quantity
                    // field: 37 rows appear as 37.00 under n2.
                    VAnalyzeEstimatedKalaMasrafi.TedadMasrofShodehProp = newAmin8DataGridView1.RowsCount();
                }
            }
            if (lblSumPrice != null)
            {
                // Set calls stop here, so the label changes only when the grid paints.
                if (CallAs == EnGridSummaryCall.Paint)
                {
                    switch (ETitleType)
                    {
                        case EnTitleType.PashnahadMahsoulZaieat:
                            if (newAmin8DataGridView1.SummaryGroup)
                            {
                                // Both branches print TedadMasrofShodehProp. It holds the summed
                                // quantity with SummaryGroup on and the row count with it off.
                                lblSumPrice.Text = "پشتیبان هزینه های زاید :  " + String.Format("{0:n2}", VAnalyzeEstimatedKalaMasrafi.TedadMasrofShodehProp);
                            }
                            else
                            {
                                lblSumPrice.Text = "تعداد هزینه های پشتیبان زاید:  " + String.Format("{0:n2}", VAnalyzeEstimatedKalaMasrafi.TedadMasrofShodehProp);
                            }
                            break;
                        default:
                            if (newAmin8DataGridView1.SummaryGroup)
                            {
                                // n2 gives two decimals with group separators, so 1234.5 becomes
                                // 1,234.50. Each part is followed by 12 spaces from Strings.Space.
                                lblSumPrice.Text = "قیمت واحد:  " + String.Format("{0:n2}", VAnalyzeEstimatedKalaMasrafi.BahayeVahedProp) + Strings.Space(12) +
                                                   "قیمت هزینه:  " + String.Format("{0:n2}", VAnalyzeEstimatedKalaMasrafi.ValueCostProp) + Strings.Space(12) +
                                                   "قیمت هزینه کل:  " + String.Format("{0:n2}", VAnalyzeEstimatedKalaMasrafi.HazinehKolProp) + Strings.Space(12);
                            }
                            else
                            {
                                lblSumPrice.Text = "جمع عملی :  " + String.Format("{0:n2}", VAnalyzeEstimatedKalaMasrafi.TedadMasrofShodehProp);
                            }
                            break;
                    }

                }
            }

        }
        #endregion dataGridView1_OnListChanged

        #endregion Core Method

        #region Shortcuts

        private void DoExit()
        {
            this.Close();
            DialogResult = DialogResult.OK;
        }
        private void DoHome()
        {
            int decimalindex = 0;
            newAmin8DataGridView1.MoveTo(decimalindex);

        }

        private void DoEnd()
        {
            // The target row index comes from lblSumPrice.Tag. Convert.ToInt32 maps a null Tag to
            // 0, which lands on the first row, the same as DoHome.
            int decimalindex = Convert.ToInt32(lblSumPrice.Tag);
            newAmin8DataGridView1.MoveTo(decimalindex);
        }

        private void DoSort()
        {
            newAmin8DataGridView1.DoSort();
        }

        private void DoSearch()
        {
            // The search label is set before the grid opens its own search.
            lblSearch.Text = "جستجو";
            newAmin8DataGridView1.DoSearch();
        }

        /// <summary>
        /// Preview true routes to DoPrintPreviesF2 and false to DoPrintF2. The toolbar takes focus
        /// before either runs.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            amin8BubbleBar1.Focus();
            if (Preview == true)
                DoPrintPreviesF2();
            else
                DoPrintF2();
        }

        /// <summary>
        /// Prints the grid's columns and rows on A4 landscape with the ClsGlobal Title, Address,
        /// Tell and img() values. It differs from DoPrintF2 only in passing true as the fifth
        /// argument.
        /// </summary>
        private void DoPrintPreviesF2()
        {
            ClsPrintGrid p = new ClsPrintGrid();
            p.PrintGridBand(newAmin8DataGridView1, newAmin8DataGridView1.Columns, newAmin8DataGridView1.Rows, 33.46F, true,
                            73.46F, 65, 45, 65, ClsPrintGrid._path_Rpt_Footer, "", "",
                            CoreLib.ClsGlobal.Title, CoreLib.ClsGlobal.Address, CoreLib.ClsGlobal.Tell, CoreLib.ClsGlobal.img(), Font,
                            System.Drawing.Printing.PaperKind.A4, PageOrientation.Landscape, true, newAmin8DataGridView1.RowsCount(), 690.28F, 60F);
        }

        private void DoPrintF2()
        {
            ClsPrintGrid p = new ClsPrintGrid();
            p.PrintGridBand(newAmin8DataGridView1, newAmin8DataGridView1.Columns, newAmin8DataGridView1.Rows, 33.46F, false,
                            73.46F, 65, 45, 65, ClsPrintGrid._path_Rpt_Footer, "", "",
                            CoreLib.ClsGlobal.Title, CoreLib.ClsGlobal.Address, CoreLib.ClsGlobal.Tell, CoreLib.ClsGlobal.img(), Font, System.Drawing.Printing.PaperKind.A4,
                            PageOrientation.Landscape, true, newAmin8DataGridView1.RowsCount(), 690.28F, 60F);
        }
        #endregion Shortcuts

        #region Events

        /// <summary>
        /// Dispatches on the button Name set in InitializeComponent, so renaming a button there
        /// breaks its action. acpPrint always opens the preview.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            if (e.Button.Name == "acpSearch")
            {
                DoSearch();
                return;
            }
            if (e.Button.Name == "acpSort")
            {
                DoSort();
                return;
            }
            if (e.Button.Name == "acpPrint")
            {
                DoPrint(true);
                return;
            }
            if (e.Button.Name == "acpExit")
            {
                DoExit();
                return;
            }
        }
        #endregion Events

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel gpMain;
        private NewAmin8DataGridView newAmin8DataGridView1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel lblSumPrice;
        private UserControls.UCLabel lblRealUnitPriceTitle;
        public UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

        /// <summary>
        /// Disposes the components container, which owns bindingSource1 and bubbleBarTab1, before
        /// the base form disposes the rest.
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
        /// Docks the toolbar to the top, the three-label footer to the bottom and the grid into the
        /// space left over. The grid is added to gpMain first because docking runs from the
        /// last-added control backward, so the Fill control is laid out after the Top and Bottom
        /// controls have taken their space.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gpMain = new UserControls.NewUCGroupPanel();
            this.newAmin8DataGridView1 = new NewAmin8DataGridView();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.lblSumPrice = new UserControls.UCLabel();
            this.lblRealUnitPriceTitle = new UserControls.UCLabel();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            DevComponents.DotNetBar.BubbleButton acpSearch = new DevComponents.DotNetBar.BubbleButton();
            DevComponents.DotNetBar.BubbleButton acpSort = new DevComponents.DotNetBar.BubbleButton();
            DevComponents.DotNetBar.BubbleButton acpPrint = new DevComponents.DotNetBar.BubbleButton();
            DevComponents.DotNetBar.BubbleButton acpExit = new DevComponents.DotNetBar.BubbleButton();

            this.gpMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            // amin8BubbleBar1
            acpSearch.Name = "acpSearch";
            acpSort.Name = "acpSort";
            acpPrint.Name = "acpPrint";
            acpExit.Name = "acpExit";
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] { acpSearch, acpSort, acpPrint, acpExit });
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            // tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Controls.Add(this.lblRealUnitPriceTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSumPrice, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSearch, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;

            // newAmin8DataGridView1
            this.newAmin8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;

            // gpMain
            this.gpMain.Controls.Add(this.newAmin8DataGridView1);
            this.gpMain.Controls.Add(this.tableLayoutPanel1);
            this.gpMain.Controls.Add(this.amin8BubbleBar1);
            this.gpMain.Dock = System.Windows.Forms.DockStyle.Fill;

            // Browse_CostKalaMasrafi
            this.Controls.Add(this.gpMain);
            this.Name = "Browse_CostKalaMasrafi";

            this.tableLayoutPanel1.ResumeLayout(false);
            this.gpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
