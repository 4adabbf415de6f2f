/*
 * Lists goods with their currency-based prices, at most 100 whose name matches the name box, and
 * shows stock and currency price details for the current row. fetch rebuilds the currency units
 * list and the grid. Evaluate runs on each current-cell change and fills the labels from
 * viewMojodyFull, viewMojodyWithPKH and viewHistoryCurrencyPrice. Toolbar buttons open the search
 * panel, refresh, select all, open the price calculation dialog followed by the currency price
 * dialog, or open the price editor. The price, quantity and date column handles are assigned only
 * in SetGrid, which the Load handler runs before the first fetch.
 */
using DataBaseControlers;
using DataBaseControlers.Class.F_Anbar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using UserControls;
using System.Linq.Expressions;
using DataBaseControlers.Class.F_User;
using DataBaseControlers.Class.F_Warehouse;
using Elsanex.Menu__Cost;

namespace Elsanex.Menu__Warehouse.F_SetPriceforWithCurrencyPrice
{
    public class BrowseSetPriceforWithCurrencyPrice : Amin8Form
    {
        /// <summary>
        /// Rebuilt by every fetch. DoCalculatePricefor fills each unit's PriceValue and hands this
        /// same list to both price dialogs.
        /// </summary>
        private List<clsViewCurrencyUnitsWithPrice> ListViewCurrencyUnitsWithPrice
        {
            get;set;
        }
        public ClsViewSetPriceforWithCurrencyPrice ViewGoodsUnit
        {
            get; set;
        }
        /// <summary>
        /// لیست نمایشی
        /// </summary>
        Amin8BindingList<ClsViewSetPriceforWithCurrencyPrice> AListView;
        /// <summary>
        /// ردیف نمایشی
        /// </summary>
        ClsViewSetPriceforWithCurrencyPrice v;
        /// <summary>
        /// قیمت کالا
        /// </summary>
        ClsColumnProperties ColPro__price;

        /// <summary>
        /// قیمت فنی کالا
        /// </summary>
        ClsColumnProperties ColPro__fanni;
        /// <summary>
        /// موجودی
        /// </summary>
        ClsColumnProperties ColPro__mojode;
        /// <summary>
        /// خارج ازپکیج
        /// </summary>
        ClsColumnProperties ColPro__mojodeOutPKH;
        /// <summary>
        /// داخل پکیج
        /// </summary>
        ClsColumnProperties ColPro__mojodePKH;
        /// <summary>
        /// قیمت نخاله
        /// </summary>
        ClsColumnProperties ColPro__priceNakhales;

        /// <summary>
        /// Assigned in SetGrid like the other computed columns. ColPro__Name and ColPro__ID are
        /// instead built once here and only added to the grid by SetGrid.
        /// </summary>
        ClsColumnProperties ColPro__DateLastPrice;
        ClsColumnProperties ColPro__Name = new ClsColumnProperties("Name", "نام کالا");
        ClsColumnProperties ColPro__ID = new ClsColumnProperties("GoodsID", "کد کالا");
        /// <summary>
        /// Id of the WarehouseUnitType row looked up by DoCalculatePricefor. 0 means it has not
        /// been looked up yet; after the lookup the value is kept for the life of the form.
        /// </summary>
        long savePackingId;

        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dataGridView1;
        private BindingSource ds;
        public UCLabel lab_Search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
        private System.Windows.Forms.Panel panel1;
        private NewUCGroupPanel amin8GroupPanel1;
        private UCTableLayoutPanel tableLayoutPanel1;
        private UCLabel labKhalesAkharinKharid;
        private UCLabel laKhalesAkharinKharid;
        private UCLabel lab_fanni;
        private UCLabel lab_kh2;
        public UCLabel label6;
        private UCLabel labAkharinKharid;
        public UCLabel label8;
        public UCLabel ucLabel2;
        public UCLabel label10;
        public UCLabel ucLabel1;
        public UCLabel label3;
        private UCLabel lab_mojodeWithPKH;
        private UCLabel lab_mojode;
        private UCLabel lab_mojodeWithOutPKH;
        private UCLabel lab_Miyangin;
        private DevComponents.DotNetBar.BubbleButton btnFilter;
        private DevComponents.DotNetBar.BubbleButton btnRefresh;
        private DevComponents.DotNetBar.BubbleButton btnSelectAll;
        private DevComponents.DotNetBar.BubbleButton btnCalculatePricefor;
        private DevComponents.DotNetBar.BubbleButton btnShowCurrencyPrice;
        private DevComponents.DotNetBar.BubbleButton btnEditPrice;
        private UCLabel labelX11;
        private UCLabel labLastcurrencyPrice;
        private Amin8TextBox txtCustomerName;
        private Amin8TextBox txtVirtualRecordBySearched;
        /// <summary>
        /// تابع سازنده فرم
        /// </summary>
        public BrowseSetPriceforWithCurrencyPrice(EnSetrr pESetrr, user pCurrentUser)
        {
            // ESetrr and CurrentUser are set before InitializeComponent; building the grid and
            // loading data wait for the Load event.
            ESetrr = pESetrr;
            CurrentUser = pCurrentUser;
            InitializeComponent();
        }
        /// <summary>
        /// تابع برای ایجاد تغییرات قبل از نمایش برنامه
        /// </summary>
        private void BrowseSetPriceforWithCurrencyPrice_Load(object sender, EventArgs e)
        {
            // The wait message stays up while the grid is built and the first fetch runs.
            Task_ChangeStatusMessage(enMessage.پیام_میشود_كه_منتظر_بمانید_لطفا);
            AdjustLocation();
            SetGrid();

            fetch(true);

            Task_ChangeStatusMessage(enMessage.آماده);
        }
        /// <summary>
        /// ایجاد افکت برای فرم هنگام بارگزاری و نمایش فرم
        /// تابع مرتبط با رفرش
        /// </summary>
        private void BrowseSetPriceforWithCurrencyPrice_Shown(object sender, EventArgs e)
        {
            DoShowInEffect(enTypeShow.Fade);
            Refresh();
        }
        /// <summary>
        /// تابع پس از زدن میانبر صفحه کلید باعث میشود که اکشن خاصی اتفاق بی افتد
        /// </summary>
        private void BrowseSetPriceforWithCurrencyPrice_KeyDown(object sender, KeyEventArgs e)
        {
            DefineKey();
        }
        /// <summary>
        /// این تابع برای زمانی است که کلید صفحه کلید رها شده باشد
        /// </summary>
        private void BrowseSetPriceforWithCurrencyPrice_KeyUp(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// برای بسته شدن فرم در حین عملیات
        /// </summary>
        private void BrowseSetPriceforWithCurrencyPrice_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears frmlblReports on any close, including the one started by DoExit.
            frmlblReports = false;
        }

        /// <summary>
        /// رویداد کلیک روی دکمه های روبان عملیاتی
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            if (e.Button.Name == btnFilter.Name)
            {
                // Toggles the search panel by passing its current visibility.
                Task_BubbleBarSimple_ShowSearchPanel(amin8GroupPanel1, amin8GroupPanel1.Visible, panel1);
            }
            if (e.Button.Name == btnRefresh.Name)
            {
                Task_BubbleBarSimple_Refresh();
            }
            if (e.Button.Name == btnSelectAll.Name)
            {
                Task_BubbleBarSimple_SelectAll(dataGridView1);
            }
            if (e.Button.Name == btnCalculatePricefor.Name)
            {
                DoCalculatePricefor();
            }
            if (e.Button.Name == btnShowCurrencyPrice.Name)
            {
                DoShowHistoryCurrencyPrice();
            }
            if (e.Button.Name == btnEditPrice.Name)
            {
                DOEditPrice();
            }
        }
        /// <summary>
        /// تابع بهبودی عملکرد فرم تا پارامترهایی از جدول درگیر پر شوند
        /// </summary>
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            // The quantity column is shown only to users whose Access_CalcuateFastMojody equals 1.
            // This is checked again on every current-cell change, before the labels are refreshed.
            ColPro__mojode.Visible = CurrentUser.Access_CalcuateFastMojody == 1;
            Evaluate();
        }
        /// <summary>
        /// برای محاسبات برخی از مقادیر جدول در این قسمت انجام می شود 
        /// </summary>
        private void Evaluate()
        {
            // Requires the bound item to be exactly ClsViewSetPriceforWithCurrencyPrice, since
            // GetType() == typeof skips derived types.
            if (dataGridView1.CurrentRow != null && dataGridView1.CurrentRow.DataBoundItem != null && dataGridView1.CurrentRow.DataBoundItem.GetType() == typeof(ClsViewSetPriceforWithCurrencyPrice))
            {
                ClsViewSetPriceforWithCurrencyPrice v = (ClsViewSetPriceforWithCurrencyPrice)dataGridView1.CurrentRow.DataBoundItem;
                {
                    // The full stock view is filtered on AnbarId = GoodsDepotId. The package view
                    // is filtered on AnbarId = IDDepot, with GoodsId and UnitId appended to the
                    // same query. Only the first row of each result is read.
                    var gg = NewFunctions.DBGetDataTable(SqlStrinG.Select_C_Record_Where("viewMojodyFull", "AnbarId", v.GoodsDepotId.ToString(CultureInfo.InvariantCulture)), "dd");
                    var ggWithPkh = NewFunctions.DBGetDataTable(SqlStrinG.Select_C_Record_Where("viewMojodyWithPKH", "AnbarId", v.IDDepot.ToString(CultureInfo.InvariantCulture)) + " and GoodsId=" + v.GoodsID.ToString(CultureInfo.InvariantCulture) + " and UnitId=" + v.UnitTypeID.ToString(CultureInfo.InvariantCulture), "ddd");

                    // Quantities go through Math.Round, which by default rounds halves to even
                    // (2.5 becomes 2, 3.5 becomes 4). An empty result shows "0".
                    lab_mojode.Text = (gg.Rows.Count > 0) ? Math.Round(NewFunctions.CastTo<decimal>(gg.Rows[0]["Qty"])) + "" : "0";
                    lab_mojodeWithOutPKH.Text = (gg.Rows.Count > 0) ? Math.Round(NewFunctions.CastTo<decimal>(gg.Rows[0]["Qty_WithOutPKH"])) + "" : "0";

                    lab_mojodeWithPKH.Text = (ggWithPkh.Rows.Count > 0) ? Math.Round(NewFunctions.CastTo<decimal>(ggWithPkh.Rows[0]["Qty_WithPKH"])) + "" : "0";


                }
                {
                    // Reads the latest Date for this item from viewHistoryCurrencyPrice; nameof
                    // only supplies the column names Date and ID.
                    var y = NewFunctions.DBGetDataTable(SqlStrinG.Select + " max(" + nameof(v.CurrencyPriceRecords.Date) + ") as  " + nameof(v.CurrencyPriceRecords.Date) + " From viewHistoryCurrencyPrice where  " + nameof(v.ID) + "=' " + v.ID + " '", DataBaseControlers.LinqDataBaseDataContext.ConnectionString);

                    var yyy = y.ConvertToEntityList<S_WarehouseGoodsPriceHistory>();

                    // The average and date labels are refreshed only when the item has at least
                    // one currency price record.
                    if (v.CurrencyPriceRecords != null && v.CurrencyPriceRecords.FirstOrDefault() != null)
                    {
                        // Averages only the records that have a value; for example, 100, null and
                        // 200 give 150. With no values, lab_Miyangin keeps its previous text.
                        if (v.CurrencyPriceRecords.Any(x => x.Value.HasValue))
                            lab_Miyangin.Text = "میانگین " + v.CurrencyPriceRecords.Where(x => x.Value.HasValue).Average(x => x.Value.Value).ToDecimalString() + " تومان";
                        string sFromDate = "";
                        PersianDateTime PersiandateEndDate = new PersianDateTime();
                        // Any exception in this block, such as an empty history result or a null
                        // Date in the cast, is caught and ignored, so labelX11 and
                        // labLastcurrencyPrice keep their previous text.
                        try
                        {
                            DateTime date = (DateTime)yyy.FirstOrDefault().Date;

                            // The picker turns the date into Persian calendar year, month and day,
                            // which fill the PersianDateTime shown as year-month-day with dashes.
                            Amin8DateTimePicker dt = new Amin8DateTimePicker(date);
                            dt.person = Amin8DateTimePicker.enPerson.Date_Minandar;
                            dt.Value = date;
                            dt.CalendarType = enCalendarType.Persian;



                            PersiandateEndDate.Year = NewFunctions.CastTo<int>(dt.GetDate);
                            PersiandateEndDate.Month = NewFunctions.CastTo<int>(dt.GetMonth);
                            PersiandateEndDate.Day = NewFunctions.CastTo<int>(dt.GetDay);
                            string sFromTime = "";
                            sFromDate = "  (" + PersiandateEndDate.ToString(enDateFormat.YYYYMMDD, "-") + ") .";
                            {
                                if (yyy.FirstOrDefault().Date.HasValue)
                                {
                                    // Hour bands: below 12 is morning, 12 to 14 noon, 15 to 18
                                    // afternoon, and 19 or later night. For example, 16:30 gives
                                    // the afternoon word.
                                    if (yyy.FirstOrDefault().Date.Value.Hour < 12)
                                    {
                                        sFromTime = " صبح ";
                                    }
                                    else if (12 <= date.Hour && date.Hour < 15)
                                    {
                                        sFromTime = " ظهر ";
                                    }
                                    else if (date.Hour >= 15 && date.Hour < 19)
                                    {
                                        sFromTime = " عصر ";
                                    }
                                    else
                                    {
                                        sFromTime = " شب ";

                                    }
                                }
                            }
                            labelX11.Text = "آخرین قیمت ارزی کالا در تاریخ :" + sFromDate + sFromTime;

                            // LastHistoryCurrencyPrice comes from the row itself, not from the
                            // history query above.
                            labLastcurrencyPrice.Text = v.LastHistoryCurrencyPrice + " تومان ";
                        }
                        catch (Exception ex)
                        {

                        }
                    }

                }
            }
        }
        /// <summary>
        /// برای فچ یا بارگزاری اطلاعات در این قسمت صورت می گیرد
        /// در اصل عملکرد نهایی نمایشی و اجرایی است
        /// </summary>
        void fetch(bool ISLoad)
        {
            // Every fetch reads this list again from the currency units. DoCalculatePricefor
            // returns at once while it is empty.
            ListViewCurrencyUnitsWithPrice = new List<clsViewCurrencyUnitsWithPrice>();
            // Each currency unit's ID and ENTITY fill both the ID/ENTITY and the CodeUnit/NameUnit
            // properties.
            ListViewCurrencyUnitsWithPrice.AddRange(DataBaseControlers.Class.F_CurrencyUnit.CurrencyUnits.FillNameCurrencyUnits().Select(u => new clsViewCurrencyUnitsWithPrice { ID = u.ID, ENTITY = u.ENTITY, CodeUnit = u.ID, NameUnit = u.ENTITY }));

            // The binding source is reset to an empty table and the columns are added again before
            // the new list is bound.
            ds.DataSource = new System.Data.DataTable();
            SetGrid();
            List<ClsViewSetPriceforWithCurrencyPrice> l;
            // The filter is compiled before the branch but is used only when the search text is
            // not blank.
            var x = filterMethod(SearchedBy.PropertyName, SearchedBy.Text, SearchedBy.FilterOperand).Compile();

            // Both branches keep goods whose Name contains the trimmed name box text and take the
            // 100 with the highest GoodsID.
            if (SearchedBy.Text.Trim() == "")
                l = AmvFinalFactor.ViewSetPriceforWithCurrencyPrice.Where(o =>
                    o.Name.Contains(txtCustomerName.Text.Trim())
                ).OrderByDescending(o => o.GoodsID).Take(100).ToList();
            else
                l = AmvFinalFactor.ViewSetPriceforWithCurrencyPrice.Where(o =>
                   o.Name.Contains(txtCustomerName.Text.Trim()) && x(o)
               ).OrderByDescending(o => o.GoodsID).Take(100).ToList();

            // When called off the UI thread, the grid update is marshalled with Invoke. That path
            // also clears the rows and drops the old source before binding.
            if (dataGridView1.InvokeRequired)
            {
                dataGridView1.Invoke(new MethodInvoker(() =>
                {
                    dataGridView1.Rows.Clear();
                    dataGridView1.DataSource = null;

                    dataGridView1.DataSource = l;

                }));
            }
            else
            {
                dataGridView1.DataSource = l;

            }


            // With no records, a blank new item is added to the binding source.
            if (Record_Count <= 0)
            {
                ds.AddNew();
            }


            // Updates the page counter from Record_Count and the binding source position, using
            // the grid width.
            Task_BubbleBarSimple_SetPageNumberAndCenter(amin8BubbleBar1, Record_Count, ds.Position, dataGridView1.Width);

            Task_ChangeStatusMessage(enMessage.آماده);
        }
        /// <summary>
        /// این تابع برای مشاهده فقط موضوعات بخصوصی نمایشی می باشد
        /// حالا معمولا ترای نوع فیلترینگ نام ها با عملوند های مربوطه می باشد
        /// </summary>
        public Expression<Func<ClsViewSetPriceforWithCurrencyPrice, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // Starts as null, so only the Name case produces a predicate; any other property name
            // returns null.
            Expression<Func<ClsViewSetPriceforWithCurrencyPrice, bool>> filteringsString = null;
            switch (propertyName)
            {
                //مربوط به ایجاد فیلتر برای نام شخص
                case "Name":
                    // The Name case matches filterString against RefPersonName.
                    filteringsString = (o => o.RefPersonName.Contains(filterString));
                    break;

            }

            return filteringsString;

        }

        void SetGrid()
        {
            //نام بندی
            ColPro__Name.Add_to_DataGridView_Column(dataGridView1, 350);
            // Name and code columns come first, at widths 350 and 80.
            ColPro__ID.Add_to_DataGridView_Column(dataGridView1, 80);


            // Widths are the string length times 10; for example, "PriceNotMadeToMeasure" has 21
            // characters, giving 210. The price columns use the "#,#" format, which groups
            // thousands.
            ColPro__price = ColumnProperties.Add_Column("PriceNotMadeToMeasure", "قیمت کالا", "PriceNotMadeToMeasure".Length * 10, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight, "", "#,#", false, true, false, true, false, false, true, false, 128);
            ColPro__fanni = ColumnProperties.Add_Column("FannIPrice", "قیمت فنی کالا", "FannIPrice".Length * 10, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight, "", "#,#", false, true, false, true, false, false, true, false, 128);

            //برای موجودی
            ColPro__mojode = ColumnProperties.Add_Column("Qty", "موجودی", "موجودی".Length * 10, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight, "", "", false, false, false, true, false, false, true, false, 96);

            //برای موجودی بدون بسته
            ColPro__mojodeOutPKH = ColumnProperties.Add_Column("Qty_WithOutPKH", "موجودی بدون بسته", "موجودی بدون بسته".Length * 10, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight, "", "", false, false, false, true, false, false, true, false, 96);
            //برای موجودی با بسته
            ColPro__mojodePKH = ColumnProperties.Add_Column("Qty_WithPKH", "موجودی با بسته", "موجودی با بسته".Length * 10, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight, "", "", false, false, false, true, false, false, true, false, 96);
            //قیمت منهای نخاله
            ColPro__priceNakhales = ColumnProperties.Add_Column("md_PriceNakhaleh","قیمت منهای نخاله" , "md_PriceNakhaleh".Length * 10, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight, "", "#,#", false, true, false, true, false, false, true, false, 128);

            // The date column is centred and 120 wide, from the 12 characters of "DateSetPrice".
            ColPro__DateLastPrice = ColumnProperties.Add_Column("DateSetPrice", "آخرین تاریخ به روز شده", "DateSetPrice".Length * 10, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, "", "", false, true, true, true, false, false, true, false, 128);

        }


        /// <summary>
        /// تابع مرتب کردن ستون ها و مقدار ها
        /// </summary>
        void DoSort()
        {
            if (dataGridView1.CurrentCell == null) return;
        }
        /// <summary>
        /// تابع جستجوی نتایج نمایشی در حال نمایش
        /// </summary>
        void DoSearch()
        {
            // Search starts again from the first item. It stores the trimmed name box text with
            // property Name, so fetch's filterMethod returns the RefPersonName predicate, then
            // sets the binding source filter from SearchedBy and refetches.
            ds.Position = 0;
            SearchedBy.Text = txtCustomerName.Text.Trim();
            SearchedBy.PropertyName = "Name";

            ds.Filter = this.SearchedBy.SetFilter(ds);

            fetch(false);
            Task_ChangeStatusMessage(enMessage.آماده);
        }


        /// <summary>
        /// چاپ گزارش اجرایی این قسمت
        /// </summary>
        void DoPrint(bool Preview)
        {
            // Printing stops when the hidden record box holds 0.
            if (txtVirtualRecordBySearched.Text.ValueDecimal__(0m) == 0m) return;
        }
        /// <summary>
        /// تابع برای انتخاب وضعیت مشاهده گزارش به صورت پیشنمایش
        /// </summary>
        void DoPrintWithPreview()
        {
            DoPrint(true);
        }
        /// <summary>
        /// تابع برای انخاب وضعیت مشاهده گزارشات به صورت چاپ بدون پیشنمایش
        /// </summary>
        void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }
        /// <summary>
        /// تابع خروج از برنامه در حین عملیات
        /// </summary>
        void DoExit()
        {
            // Clears frmlblReports before Close, which raises FormClosing and clears it again.
            frmlblReports = false;
            Close();
        }
        /// <summary>
        /// تابع برای انتخاب ردیف از میان ردیف های یک جدول نمایشی
        /// </summary>
        void DoEnter()
        {
            //اگر مقدار جدول نمایشی با ستون جدول نام های مورد نظر برابر نبودند
            if (dataGridView1.CurrentRow == null || dataGridView1.CurrentRow.Selected == false || dataGridView1.CurrentRow.DataBoundItem == null || dataGridView1.CurrentRow.Cells[ColPro__Name.Index].Value == null) return;

            //إطلاعات چاپ فاکتور برای تنظیم استفاده می شود
            SPrintofFactor SPrintofFactor = SPrintofFactor.GetInstancewith(NewFunctions.CastTo<long>(dataGridView1.CurrentRow.Cells[this.ColPro__ID.Index].Value), CurrentUser);
        }
        void DoDelete()
        {
        }

        void DoShowHistoryCurrencyPrice()
        {
        }
        void DoCalculatePricefor()
        {
            // Needs the currency units loaded by an earlier fetch.
            if (ListViewCurrencyUnitsWithPrice == null || ListViewCurrencyUnitsWithPrice.Count == 0) return;
            // The WarehouseUnitType lookup runs once per form and takes the Id of the first row
            // with CurrencyUnitTypeId "3". With no such row, the [0] index throws.
            if (savePackingId == 0)
                savePackingId = NewFunctions.CastTo<long>(NewFunctions.DBGetDataTable(SqlStrinG.Select_C_Record_Where("WarehouseUnitType", "CurrencyUnitTypeId", "3"), "df").Select()[0]["Id"]);
            // the current goods item: each currency unit's share of its price, then its prices from its rate
            if (dataGridView1.CurrentRow == null || !(dataGridView1.CurrentRow.DataBoundItem is ClsViewSetPriceforWithCurrencyPrice)) return;
            // Stored in the field v, which frmSetCurrencyPrice receives below.
            v = (ClsViewSetPriceforWithCurrencyPrice)dataGridView1.CurrentRow.DataBoundItem;
            // Every unit starts from the goods price PriceNotMadeToMeasure converted to double;
            // for example, a price of 1,250,000 gives each unit PriceValue 1250000.0.
            ListViewCurrencyUnitsWithPrice.ForEach(u => u.PriceValue = (double)v.PriceNotMadeToMeasure);
            // The same list instance goes to the constructor, to ListViewCurrencyUnits and then to
            // frmSetCurrencyPrice, so anything the first dialog writes into its items is what the
            // second one sees. Both dialogs are modal and are disposed by using.
            using (var calculate = new frmCalculatePricefor(ListViewCurrencyUnitsWithPrice, ESetrr, CurrentUser) { ListViewCurrencyUnits = ListViewCurrencyUnitsWithPrice })
                calculate.ShowDialog();
            using (var setPrice = new frmSetCurrencyPrice(v, ListViewCurrencyUnitsWithPrice, ESetrr, CurrentUser))
                setPrice.ShowDialog();
            // Reloads the currency units and the grid after both dialogs have closed.
            fetch(false);
        }
        /// <summary>
        /// فعال کردن جدول نمایشی
        /// </summary>
        void DoHome()
        {
            // Home and End only give the grid focus; they do not move the current row.
            if (dataGridView1 != null)
                dataGridView1.Select();
        }
        /// <summary>
        /// فعال کردن جدول نمایشی
        /// </summary>
        void DoEnd()
        {
            if (dataGridView1 != null)
                dataGridView1.Select();
        }
        /// <summary>
        /// این تابع برای انتخاب یک ردیف از داده های جدول می باشد
        /// </summary>
        void DoSelectRow()
        {
            // Adds the current row to the selection without clearing other rows.
            if (dataGridView1.CurrentRow != null)
                dataGridView1.Rows[dataGridView1.CurrentRow.Index].Selected = true;
        }
        /// <summary>
        /// این تابع برای انتخاب همه ردیفهای موجود از سوی فرمت نمایشی است
        /// </summary>
        void DoSelectAll()
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
                row.Selected = true;
        }
        /// <summary>
        /// این تابع برای برعکس کردن فرمت نمایشی سطرهای موجود است
        /// </summary>
        void DoReverseSelect()
        {
            // Inverts the selection state of each row.
            foreach (DataGridViewRow row in dataGridView1.Rows)
                row.Selected = !row.Selected;
        }
        /// <summary>
        /// این قسمت برای تعریف کلید های مورد استفاده در این فرم
        /// </summary>
        void DefineKey()
        {

        }

        void DOEditPrice()
        {
            // The dialog is created before the checks, and returning early inside using still
            // disposes it.
            using (var bc = new frmEditPrices())
            {
                if (dataGridView1.CurrentRow == null) return;
                if (dataGridView1.CurrentRow.Cells[this.ColPro__ID.Index] == null) return;
                if (dataGridView1.CurrentRow.Cells[ColPro__ID.Index].Value == null) return;
                bc.SadcUsername = CurrentUser;
                bc.GoodsID = NewFunctions.CastTo<long>(dataGridView1.CurrentRow.Cells[ColPro__ID.Index].Value);
                bc.goodsFialedName = NewFunctions.CastTo<string>(dataGridView1.CurrentRow.Cells[ColPro__Name.Index].Value);
                // Cell values pass through ValueInt__, so the dialog receives whole-number values
                // from the PriceNotMadeToMeasure, FannIPrice and md_PriceNakhaleh columns.
                bc.PriceaseBelPrice = dataGridView1.CurrentRow.Cells[ColPro__price.Index].Value.ValueInt__();
                bc.PriceFanni = dataGridView1.CurrentRow.Cells[ColPro__fanni.Index].Value.ValueInt__();
                bc.PriceNakhaleh = dataGridView1.CurrentRow.Cells[ColPro__priceNakhales.Index].Value.ValueInt__();

                bc.ShowDialog();
            }


        }


        /// <summary>
        /// Net change for one price type; returns null when no change has that type. With exactly
        /// two entries, the Minus value is subtracted and the Plus value added, so Minus 30 and
        /// Plus 50 give 20. Two entries with the same operation count only the first match, so Plus
        /// 10 and Plus 20 give 10. Otherwise only the first entry counts, negated when it is Minus,
        /// so Minus 30 gives -30.
        /// </summary>
        private decimal? GetChangedPrice(List<frmEditPrices.PriceChange> changes, EnTypeReval typePrice)
        {
            var x = changes.Where(o => o.Type == typePrice);
            if (!x.Any()) return null;

            decimal baseValue = 0;
            if (x.Count() == 2)
            {
                var firstOrDefaultwhere = x.FirstOrDefault(z => z.OperationType == BasicMathOperation.Minus);
                if (firstOrDefaultwhere != null)
                    baseValue = -firstOrDefaultwhere.Value;
                var orDefaultwhere = x.FirstOrDefault(z => z.OperationType == BasicMathOperation.Plus);
                if (orDefaultwhere != null)
                    baseValue += orDefaultwhere.Value;
            }
            else
            {
                var orDefaultwhere = x.FirstOrDefault();
                if (orDefaultwhere != null)
                {
                    baseValue = orDefaultwhere.Value;
                    if (orDefaultwhere.OperationType == BasicMathOperation.Minus)
                        baseValue = -1 * baseValue;
                }
            }

            return baseValue;
        }

        /// <summary>
        /// components owns the binding source and bubble bar tab, so disposing it releases them
        /// with the form.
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
        /// ButtonClick compares e.Button.Name with the names given to the buttons here. The grid is
        /// added to panel1 before amin8GroupPanel1, so the 140-high group panel docks to the top
        /// first and the grid fills the rest. The bubble bar sits above panel1 in the same way. The
        /// table has four columns and fills its cells in the order controls are added, four to a
        /// row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.ds = new BindingSource(this.components);
            this.lab_Search = new UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8GroupPanel1 = new NewUCGroupPanel();
            this.tableLayoutPanel1 = new UCTableLayoutPanel();
            this.labKhalesAkharinKharid = new UCLabel();
            this.laKhalesAkharinKharid = new UCLabel();
            this.lab_fanni = new UCLabel();
            this.lab_kh2 = new UCLabel();
            this.label6 = new UCLabel();
            this.labAkharinKharid = new UCLabel();
            this.label8 = new UCLabel();
            this.ucLabel2 = new UCLabel();
            this.label10 = new UCLabel();
            this.ucLabel1 = new UCLabel();
            this.label3 = new UCLabel();
            this.lab_mojodeWithPKH = new UCLabel();
            this.lab_mojode = new UCLabel();
            this.lab_mojodeWithOutPKH = new UCLabel();
            this.lab_Miyangin = new UCLabel();
            this.btnFilter = new DevComponents.DotNetBar.BubbleButton { Name = "btnFilter", TooltipText = "جستجو" };
            this.btnRefresh = new DevComponents.DotNetBar.BubbleButton { Name = "btnRefresh", TooltipText = "بازخوانی" };
            this.btnSelectAll = new DevComponents.DotNetBar.BubbleButton { Name = "btnSelectAll", TooltipText = "انتخاب همه" };
            this.btnCalculatePricefor = new DevComponents.DotNetBar.BubbleButton { Name = "btnCalculatePricefor", TooltipText = "محاسبه قیمت" };
            this.btnShowCurrencyPrice = new DevComponents.DotNetBar.BubbleButton { Name = "btnShowCurrencyPrice", TooltipText = "تاریخچه نرخ ارز" };
            this.btnEditPrice = new DevComponents.DotNetBar.BubbleButton { Name = "btnEditPrice", TooltipText = "اصلاح قیمت" };
            this.labelX11 = new UCLabel { Name = "labelX11" };
            this.labLastcurrencyPrice = new UCLabel { Name = "labLastcurrencyPrice" };
            this.txtCustomerName = new Amin8TextBox { Name = "txtCustomerName" };
            this.txtVirtualRecordBySearched = new Amin8TextBox { Name = "txtVirtualRecordBySearched", Visible = false };
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            ((ISupportInitialize)this.ds).BeginInit();
            this.panel1.SuspendLayout();
            this.amin8GroupPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.mbtnDeleteAll.Name = "mbtnDeleteAll";
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.Add(this.mbtnDeleteAll);
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] { this.btnFilter, this.btnRefresh, this.btnSelectAll, this.btnCalculatePricefor, this.btnShowCurrencyPrice, this.btnEditPrice });
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;

            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.Controls.Add(this.label3);
            this.tableLayoutPanel1.Controls.Add(this.lab_mojode);
            this.tableLayoutPanel1.Controls.Add(this.ucLabel1);
            this.tableLayoutPanel1.Controls.Add(this.lab_mojodeWithOutPKH);
            this.tableLayoutPanel1.Controls.Add(this.label10);
            this.tableLayoutPanel1.Controls.Add(this.lab_mojodeWithPKH);
            this.tableLayoutPanel1.Controls.Add(this.ucLabel2);
            this.tableLayoutPanel1.Controls.Add(this.lab_Miyangin);
            this.tableLayoutPanel1.Controls.Add(this.label8);
            this.tableLayoutPanel1.Controls.Add(this.labAkharinKharid);
            this.tableLayoutPanel1.Controls.Add(this.label6);
            this.tableLayoutPanel1.Controls.Add(this.lab_fanni);
            this.tableLayoutPanel1.Controls.Add(this.lab_kh2);
            this.tableLayoutPanel1.Controls.Add(this.laKhalesAkharinKharid);
            this.tableLayoutPanel1.Controls.Add(this.labKhalesAkharinKharid);
            this.tableLayoutPanel1.Controls.Add(this.lab_Search);
            this.tableLayoutPanel1.Controls.Add(this.txtCustomerName);
            this.tableLayoutPanel1.Controls.Add(this.labelX11);
            this.tableLayoutPanel1.Controls.Add(this.labLastcurrencyPrice);
            this.tableLayoutPanel1.Controls.Add(this.txtVirtualRecordBySearched);

            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = DockStyle.Top;
            this.amin8GroupPanel1.Height = 140;
            this.amin8GroupPanel1.Controls.Add(this.tableLayoutPanel1);

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.CurrentCellChanged += this.dataGridView1_CurrentCellChanged;

            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.amin8GroupPanel1);

            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.KeyPreview = true;
            this.Name = "BrowseSetPriceforWithCurrencyPrice";
            this.Load += this.BrowseSetPriceforWithCurrencyPrice_Load;
            this.Shown += this.BrowseSetPriceforWithCurrencyPrice_Shown;
            this.KeyDown += this.BrowseSetPriceforWithCurrencyPrice_KeyDown;
            this.KeyUp += this.BrowseSetPriceforWithCurrencyPrice_KeyUp;
            this.FormClosing += this.BrowseSetPriceforWithCurrencyPrice_FormClosing;

            ((ISupportInitialize)this.dataGridView1).EndInit();
            ((ISupportInitialize)this.ds).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.amin8GroupPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
