/*
 * Shows a grid of clsViewReportTalafatSeidKasriAzafi rows chosen by filter values given to the
 * constructor, with a visible row count and a Tedad sum under the grid, and can print or preview
 * it. The constructor only stores the filter values. The form's Load event calls fetch, which
 * builds the where condition with QH, loads the rows through ViewDataBaseControler and hands them
 * to setGrid, which adds the columns and binds the list to the grid through the BindingSource.
 * Keyboard shortcuts are registered later, on Shown, and both they and the bubble bar buttons
 * route to the same print, search and row-move methods. filterMethod turns a column name and text
 * typed by the user into a predicate over one row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Linq.Expressions;
using DataBaseControlers;
using Elsanex;
using Utilities;
using UserControls;
using System.Drawing.Printing;
namespace Elsanex
{
    /// <summary>
    /// The filter fields are assigned only in the constructor, so the rows shown depend only on the
    /// values passed in when the form is created.
    /// </summary>
    public class Browse_ReportTalafatSeidKasriAzafi : Amin8Form
    {
		#region Declaration
        /// <summary>
        /// انبار
        /// </summary>
        Amin8BindingList<DataBaseControlers.clsViewReportTalafatSeidKasriAzafi> lstbndAmaliatBRiz;

        /// <summary> 
        /// کد گروه کالا مربوط به سطح اول
        /// </summary>
        List<decimal> ListCodeGorouhKala;
        /// <summary> 
        /// کد کالا مربوط به سطح دوم
        /// </summary>
        int codeKala2;
        /// <summary> 
        /// کد انبار
        /// </summary>
        int codeAnbar;

        /// <summary> 
        /// ID گزینه های انتخابی در جدول می زان از سطح گزارش
        /// </summary>
        List<long> ListIDLevel1;
        /// <summary> 
        /// ID گزینه های انتخابی در جدول مبدا تفصیلی سطح سوم از سطح گزارش
        /// </summary>
        List<long> ListIDLevel2;
        /// <summary> 
        /// ID گزینه های انتخابی در جدول مبدا تفصیلی سطح چهارم از سطح گزارش
        /// </summary>
        List<long> ListIDLevel3;

        /// <summary> 
        /// عنوان از تاریخ در چاپ پیش نمایش
        /// </summary>
        string azTarikh;
        /// <summary> 
        /// عنوان تا تاریخ در چاپ پیش نمایش
        /// </summary>
        string taTarikh;
        /// <summary> 
        /// عنوان گروه کالا در چاپ پیش نمایش
        /// </summary>
        string nameGorouhKala;
        /// <summary> 
        /// عنوان کالا در چاپ پیش نمایش
        /// </summary>
        string nameKala2;
        /// <summary> 
        /// عنوان انبار در چاپ پیش نمایش
        /// </summary>
        string nameAnbar;
        /// <summary> 
        /// عنوان نوع سطح افلات در چاپ پیش نمایش
        /// </summary>
        string titleExpLevelAfloat;

        /// <summary> 
        /// تایپ عنوانی که در چاپ نمایش داته میشود
        /// </summary>
        EnTitleType ETitleType;



        /// <summary>
        /// Each column field is filled, applied to dgv and set back to null inside setGrid, so
        /// outside that method these fields hold null.
        /// </summary>
        ClsColumnProperties ColRecIndex;
        ClsColumnProperties ColFactor;
        ClsColumnProperties ColKh_for;
        ClsColumnProperties ColNameKh_for;
        ClsColumnProperties ColDate;
        ClsColumnProperties ColNameKala;
        ClsColumnProperties ColTedad;
        ClsColumnProperties ColPrice;
        ClsColumnProperties ColPriceKol;
        ClsColumnProperties ColCodeKala;
        ClsColumnProperties ColCode_kkk;

        /// <summary>
        /// Built twice per load: fetch builds it from the number of distinct Factor, Kh_for and
        /// NameKh_for groups, and setGrid then replaces it with one built from the full row count.
        /// </summary>
        clsViewReportTalafatSeidKasriAzafi VAmaliatBRiz;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Sits between the binding list and dgv: InitializeComponent binds dgv to ds, and setGrid
        /// sets ds.DataSource, so the grid shows whatever list is assigned there.
        /// </summary>
        private System.Windows.Forms.BindingSource ds;
        public UserControls.UCLabel lblSearch;
        private NewAmin8DataGridView dgv;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// laTedadSatr and laSumTedad are fixed captions; labTedadSatr and labSumTedad beside them
        /// get the visible row count from changeRow and the Tedad sum from dgv_OnListChanged.
        /// </summary>
        private UserControls.UCLabel laTedadSatr;
        private UserControls.UCLabel labTedadSatr;
        private UserControls.UCLabel laSumTedad;
        private UserControls.UCLabel labSumTedad;
        private UserControls.NewUCGroupPanel gp;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
		#endregion
		
        /// <summary>
        /// کلاس سوپر نمایش گزارش 
        /// </summary>
        /// <param name="pESetrr"></param>
        /// <param name="pCurrentUser"></param>
        public Browse_ReportTalafatSeidKasriAzafi(EnSetrr pESetrr, user pCurrentUser,List<decimal> ListCodeGorouhKala, int codeKala2, int codeAnbar, string azTarikh, string taTarikh,
            string nameGorouhKala, string nameKala2, string nameAnbar, string titleExpLevelAfloat, List<long> ListIDLevel1, List<long> ListIDLevel2, List<long> ListIDLevel3)
        {
            // CurentUser has to be set here because CurentUser.eTeam is read a few lines below.
            this.CurentUser = pCurrentUser;
            this.ETeam = ETeam;
            InitializeComponent();
            base.setEsetrr = pESetrr;
            this.ETeam = CurentUser.eTeam;//برای بروز رسانی لایوت دخیره سازی چیدمان ستون های جدول

            // The filter and caption values are only stored here and no query runs until Load
            // calls fetch. The lists are kept by reference, and fetch reads their Count, so none
            // of them may be null.
            this.ListCodeGorouhKala = ListCodeGorouhKala;
            this.codeKala2 = codeKala2;
            this.codeAnbar = codeAnbar;
            this.azTarikh = azTarikh;
            this.taTarikh = taTarikh;
            this.nameGorouhKala = nameGorouhKala;
            this.nameKala2 = nameKala2;
            this.nameAnbar = nameAnbar;
            this.titleExpLevelAfloat = titleExpLevelAfloat;
            ETitleType = Utilities.EnTitleType.Kamiat_Amaliyat_Anbari;
            //
            this.ListIDLevel1 = ListIDLevel1;
            this.ListIDLevel2 = ListIDLevel2;
            this.ListIDLevel3 = ListIDLevel3;
        }

        /// <summary>
        /// دریافت اطلاعات
        /// </summary>
        void fetch()
        {
            amin8BubbleBar1.CountUserVisibleButton(bubbleBarTab1);

            // The report's conditions are ANDed together. Every row must have amnAnbars.kh below
            // zero and a null amnAmaliatBRizes.ano. Single quotes in the date text are doubled so
            // they stay inside the SQL string literal, and the dates are compared as text. An item
            // code of zero or less turns off the item condition, so -1 and 0 both list every item.
            // The warehouse condition is turned off only by exactly 0, so -1 matches only
            // warehouse -1. Each organisational level list is joined with commas, so the ids {3,
            // 7} give in(3,7); a level with no id picked adds no condition.
            QH z = new QH();

            //(amnAnbars.kh<0 and amnAmaliatBRizes.ano is null)==>(BijAzGoudi)
            var myWhere = z.E("(amnAnbars.kh<0 and amnAmaliatBRizes.ano is null)");

            //تاریخ
            myWhere &= z.E(string.Format(@"(amnmAmaliatAnbaris.tarix >= '{0}' and amnmAmaliatAnbaris.tarix <= '{1}')",
                (azTarikh ?? "").Replace("'", "''"), (taTarikh ?? "").Replace("'", "''")));
            //کد گروه کالا
            myWhere &= z.GR("amnkKalas","kh",0,ListCodeGorouhKala);
            //کد کالا
            myWhere &= z.E(string.Format(@"(amnkKalas.kh = {0} or {0}<=0)", codeKala2));
            //انبار
            myWhere &= z.E(string.Format(@"(amnmAmaliatAnbaris.kha = {0} or {0}=0)", codeAnbar));
            //سازمانی
            if (ListIDLevel1.Count > 0)
                myWhere &= z.E(string.Format(@"(amnSazmaniLevel1s.id in({0}))", string.Join(",", ListIDLevel1)));
            //سازمانی
            if (ListIDLevel2.Count > 0)
                myWhere &= z.E(string.Format(@"(amnSazmaniLevel2s.id in({0}))", string.Join(",", ListIDLevel2)));
            //سازمانی
            if (ListIDLevel3.Count > 0)
                myWhere &= z.E(string.Format(@"(amnSazmaniLevel3s.id in({0}))", string.Join(",", ListIDLevel3)));

            amin8BubbleBar1.CountUserVisibleButton(bubbleBarTab1);
            // The controller is created with the current user id and with the same setEsetrr value
            // that the constructor gave the base form.
            ViewDataBaseControler<clsViewReportTalafatSeidKasriAzafi> AmaliatBRiz =
                new ViewDataBaseControler<clsViewReportTalafatSeidKasriAzafi>(CurentUser.UserID, this.setEsetrr);
            Expression<Func<clsViewReportTalafatSeidKasriAzafi, bool>> x = e => true;
            // x ignores its row parameter and yields myWhere, so the conditions built above reach
            // the query only through this expression.
            x = e => (myWhere);

            // ToList runs the query once here, so the grouping below, the grid and the Tedad sum
            // all work on rows held in memory.
            var q = AmaliatBRiz.FillObjectBindingList_Expression
                    (
                    x,
                    new EmptyOQCompareValue<clsViewReportTalafatSeidKasriAzafi>(),
                    new EmptyInclude<clsViewReportTalafatSeidKasriAzafi>())
                    .ToList();


            // The loaded rows are wrapped in the form's binding list. It is the grid's source, the
            // input for the grouping below and the list whose Tedad values are summed.
            lstbndAmaliatBRiz = new Amin8BindingList<clsViewReportTalafatSeidKasriAzafi>(q);

            // Groups the loaded rows by the Factor, Kh_for and NameKh_for triple. For example,
            // five rows carrying two distinct Factor values with the same Kh_for and NameKh_for
            // give two groups, so q1.Count() is 2.
            var q1 = from c in lstbndAmaliatBRiz
                     group c by
                     new
                     {
                         c.Factor,
                         c.Kh_for,
                         c.NameKh_for,
                     } into g
                     select new
                     {
                         Factor = g.Key.Factor,
                         Kh_for = g.Key.Kh_for,
                         NameKh_for = g.Key.NameKh_for,
                     };

            // With the example above, this builds the object from 2, and setGrid, called right
            // after, rebuilds it from the row count of 5.
            VAmaliatBRiz = new clsViewReportTalafatSeidKasriAzafi(q1.Count());
            setGrid();
        }

        /// <summary>
        /// توسط این تابع دستورات فیلترینگ به گرید اعمال می شوند
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="filterString"></param>
        public Expression<Func<clsViewReportTalafatSeidKasriAzafi, bool>> filterMethod
            (string propertyName, string filterString, FilterOperand filterOperand)
        {
            // Null or empty text means no filter for any column and returns null. Null is also
            // returned for any property name not listed below.
            if (filterString != null && filterString != "")
            {
                switch (propertyName)
                {
                    case "Factor":
                        // Text columns match on substring, so the text "12" keeps every Factor
                        // containing 12 anywhere.
                        return e => e.Factor.Contains(filterString);
                    case "Kh_for":
                        {
                            // The text is parsed once, outside the lambda. If parsing fails, or
                            // the operand is none of Equal, LessThan and MoreThan, the break leads
                            // to the final return null.
                            int _filterString = 0;
                            if (int.TryParse(filterString, out _filterString))
                                switch (filterOperand)
                                {
                                    case FilterOperand.Equal:
                                        return e => e.Kh_for == _filterString;
                                    case FilterOperand.LessThan:
                                        return e => e.Kh_for < _filterString;
                                    case FilterOperand.MoreThan:
                                        return e => e.Kh_for > _filterString;

                                }
                            break;
                        }
                    case "NameKh_for":
                        return e => e.NameKh_for.Contains(filterString);
                    case "Date":
                        // Only Equal keeps rows on the same day; any other operand keeps the rows
                        // whose day differs. Both compare only the Date part, so times of day are
                        // ignored, and the text is converted inside the lambda for each row
                        // tested.
                        return (filterOperand == FilterOperand.Equal) ? e => e.Date.Date == Utilities.GetMyDateTime.GetDateTime(filterString).Date :
                                                                          e => e.Date.Date != Utilities.GetMyDateTime.GetDateTime(filterString).Date;
                    case "CodeKala":
                        // Numeric codes are matched as text, so the filter "12" finds code 12 but
                        // also 112 and 1203.
                        return e => e.CodeKala.ToString().Contains(filterString);
                    case "NameKala":
                        return e => e.NameKala.Contains(filterString);
                    case "Tedad":
                        // Equal and MoreThan are handled, and every other operand, LessThan
                        // included, falls to the last branch and keeps smaller values. The text
                        // "2.5" with MoreThan keeps a Tedad of 3 but not 2.5. Convert.ToDecimal
                        // runs as each row is tested, so non-numeric text throws FormatException
                        // then, not when the predicate is built.
                        return (filterOperand == FilterOperand.Equal) ? e => e.Tedad == Convert.ToDecimal(filterString) :
                            (filterOperand == FilterOperand.MoreThan) ? e => e.Tedad > Convert.ToDecimal(filterString) :
                                                                            e => e.Tedad < Convert.ToDecimal(filterString);
                    case "Price":
                        // Price and PriceKol follow the same three-way choice as Tedad but convert
                        // the text to double.
                        return (filterOperand == FilterOperand.Equal) ? e => e.Price == Convert.ToDouble(filterString) :
                            (filterOperand == FilterOperand.MoreThan) ? e => e.Price > Convert.ToDouble(filterString) :
                                                                            e => e.Price < Convert.ToDouble(filterString);
                    case "PriceKol":
                        return (filterOperand == FilterOperand.Equal) ? e => e.PriceKol == Convert.ToDouble(filterString) :
                            (filterOperand == FilterOperand.MoreThan) ? e => e.PriceKol > Convert.ToDouble(filterString) :
                                                                            e => e.PriceKol < Convert.ToDouble(filterString);
                    case "Code_kkk":
                        return e => e.Code_kkk.ToString().Contains(filterString);
                }
            }
            return null;
        }

        /// <summary>
        /// Builds the grid columns, then binds the loaded list and refreshes the row counter. It
        /// reads lstbndAmaliatBRiz.Count, so fetch must fill that list before calling it.
        /// </summary>
        void setGrid()
        {
            #region Columns

            #region ColRecIndex

            // The row-number column is the only one whose third argument is "0" rather than a row
            // property name. Every column here passes the same flags, centre alignment and 50 as
            // the last argument.
            ColRecIndex = new ClsColumnProperties("ردیف", "ColRecNo", "0", true,false,true,
                                                    true, true, true, true,
                                                    "", DataGridViewContentAlignment.MiddleCenter, null, 50);
            ColRecIndex.SetColumns(ref dgv);
            ColRecIndex = null;
            #endregion
            #region ColFactor
            ColFactor = new ClsColumnProperties("فاکتور", "Factor", "Factor", true, false, true,
                                                 true, true, true, true,
                                                 "", DataGridViewContentAlignment.MiddleCenter, null, 50);
            ColFactor.SetColumns(ref dgv);
            ColFactor = null;
            #endregion

            #region ColKh_for
            ColKh_for = new ClsColumnProperties("کد شخص", "Kh_for", "Kh_for", true, false, true,
                                          true, true, true, true,
                                          "", DataGridViewContentAlignment.MiddleCenter, null, 50);
            ColKh_for.SetColumns(ref dgv);
            ColKh_for = null;
            #endregion

            #region ColNameKh_for
            ColNameKh_for = new ClsColumnProperties("اسم شخص", "NameKh_for", "NameKh_for", true, false, true,
                                         true, true, true, true,
                                         "", DataGridViewContentAlignment.MiddleCenter, null, 50);
            ColNameKh_for.SetColumns(ref dgv);
            ColNameKh_for = null;
            #endregion

            #region ColDate
            ColDate = new ClsColumnProperties("تاریخ", "Date", "Date", true, false, true,
                                         true, true, true, true,
                                         "", DataGridViewContentAlignment.MiddleCenter, null, 50);
            ColDate.SetColumns(ref dgv);
            ColDate = null;
            #endregion

            #region ColCodeKala
            // CodeKala and Code_kkk use "###,0", so a code of 12345 shows as 12,345. Tedad, Price
            // and PriceKol use "###,0.00", so 2.5 shows as 2.50.
            ColCodeKala = new ClsColumnProperties("کد کالا", "CodeKala", "CodeKala", true, false, true,
                                         true, true, true, true,
                                         "###,0", DataGridViewContentAlignment.MiddleCenter, null, 50);
            ColCodeKala.SetColumns(ref dgv);
            ColCodeKala = null;
            #endregion
            #region ColCode_kkk
            ColCode_kkk = new ClsColumnProperties("کد کالای سیستمی", "Code_kkk", "Code_kkk", true, false, true,
                                          true, true, true, true,
                                          "###,0", DataGridViewContentAlignment.MiddleCenter, null, 50);
            ColCode_kkk.SetColumns(ref dgv);
            ColCode_kkk = null;
            #endregion

            #region ColNameKala
            ColNameKala = new ClsColumnProperties("عنوان کالا", "NameKala", "NameKala", true, false, true,
                                         true, true, true, true,
                                         "", DataGridViewContentAlignment.MiddleCenter, null, 50);
            ColNameKala.SetColumns(ref dgv);
            ColNameKala = null;
            #endregion

            #region ColTedad
            ColTedad = new ClsColumnProperties("تعداد", "Tedad", "Tedad", true, false, true,
                                         true, true, true, true,
                                         "###,0.00", DataGridViewContentAlignment.MiddleCenter, null, 50);
            ColTedad.SetColumns(ref dgv);
            ColTedad = null;
            #endregion
            #region ColPrice
            ColPrice = new ClsColumnProperties("قیمت واحد", "Price", "Price", true, false, true,
                                         true, true, true, true,
                                         "###,0.00", DataGridViewContentAlignment.MiddleCenter, null, 50);
            ColPrice.SetColumns(ref dgv);
            ColPrice = null;
            #endregion
            #region ColPriceKol
            ColPriceKol = new ClsColumnProperties("مبلغ کل", "PriceKol", "PriceKol", true, false, true,
                                         true, true, true, true,
                                         "###,0.00", DataGridViewContentAlignment.MiddleCenter, null, 50);
            ColPriceKol.SetColumns(ref dgv);
            ColPriceKol = null;
            #endregion
            #endregion

            VAmaliatBRiz = new clsViewReportTalafatSeidKasriAzafi(lstbndAmaliatBRiz.Count);
            dgv.AlarmForm();
            // Assigning the list here is what fills dgv, because dgv's DataSource is ds. The row
            // counter is updated right after, so it matches the new rows.
            ds.DataSource = lstbndAmaliatBRiz;

            changeRow();
            dgv.RemoveColumnSort(false);
        }

        void changeRow()
        {
            // Counts only rows in the Visible state, so rows hidden in the grid are left out. It
            // runs after binding and on every current-cell change.
            labTedadSatr.Text = dgv.Rows.GetRowCount(DataGridViewElementStates.Visible).ToString();
        }

        void DefineKey()
        {
            // Up and Down are bound to DoEnd and DoHome, which step one row up and one row down.
            // Ctrl+F3 previews, F3 prints straight away, and Ctrl+P goes to the DoPrint overload
            // that takes no argument.
            ColumnKeyDefinition(Keys.Control | Keys.F3, "DoPrintPreviesF2", "معرفی کلاس فراخوانی", DoPrintPreviesF2, null);
            ColumnKeyDefinition(Keys.F3, "DoPrintF2", "معرفی کلاس فراخوانی", DoPrintF2, null);
            ColumnKeyDefinition(Keys.Control | Keys.P, "DoPrint", "معرفی کلاس فراخوانی", DoPrint, null);
            ColumnKeyDefinition(Keys.Control | Keys.F, "DoSearch", "معرفی کلاس فراخوانی", DoSearch, null);
            ColumnKeyDefinition(Keys.Down, "DoHome", "معرفی کلاس فراخوانی", DoHome, null);
            ColumnKeyDefinition(Keys.Up, "DoEnd", "معرفی کلاس فراخوانی", DoEnd, null);
            ColumnKeyDefinition(Keys.A | Keys.Control, "DoSelectAll", "معرفی کلاس فراخوانی", DoSelectAll, null);
            ColumnKeyDefinition(Keys.U | Keys.Control, "DoUnSelectAll", "معرفی کلاس فراخوانی", DoUnSelectAll, null);
            ColumnKeyDefinition(Keys.Insert, "DoInsert", "معرفی کلاس فراخوانی", DoInsert, null);
            ColumnKeyDefinition(Keys.Enter, "DoEnter", "معرفی کلاس فراخوانی", DoEnter, null);
        }

        #region Call from Keypad
        void DoPrintPreviesF2()
        {
            DoPrint(true);
        }
        void DoPrintF2()
        {
            DoPrint(false);
        }
        void DoPrint(bool Preview)
        {

            // An empty grid only shows a message, and nothing is printed.
            if (dgv.RowCount == 0)
            {
                MessageBox.Show("چیزی برای چاپ کردن وجود ندارد", Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            else
            {
                #region ستونهای که با کلیک راست چاپ کنید به صورت پیش فرض چک شوند
                //امکان مرتب سازی بر اساس ستونی که تیک مرتب سازی آن زده شده است
                //متغیر های زیر باید هر بار که چاپ می شوند ریست شوند
                AllSelectColumns_Print = false;
                // The sort list is cleared and starts with one entry whose field and caption are
                // both empty, before one entry per listed column is added.
                SortItems.Clear();
                string SortingMasterField = "";
                string SortingMasterCaption = "";
                SortItems.Add(SortingMasterField, SortingMasterCaption);
                // Columns are taken in header-text order, not display order, and the sorted column
                // and hidden columns are skipped.
                var Query = from o in dgv.Columns.Cast<DataGridViewColumn>()
                            orderby o.HeaderText ascending
                            select o;
                StringBuilder SB = new StringBuilder();
                foreach (DataGridViewColumn col in Query)
                {
                    var IsInvisible = (dgv.SortedColumn == col) || !col.Visible;
                    if (!IsInvisible)
                    {
                        string ColCaption = "";
                        bool Selected = AllSelectColumns_Print;
                        String ST = col.HeaderCell.Tag as String;
                        if (ST != null)
                        {
                            ClsColumnProperties CP = new ClsColumnProperties(ST);
                            Selected = AllSelectColumns_Print || CP.AutoIncrement;
                            ColCaption = CP.HeaderText;
                        }


                        // Each listed column adds "flag,caption:". The flag is 1 when the
                        // properties stored in the header Tag mark the column AutoIncrement, since
                        // AllSelectColumns_Print is false here. For columns A and B with only B
                        // marked this gives "0,A:1,B:", and the trailing colon is then dropped to
                        // give "0,A:1,B". A column with no text Tag gets an empty caption and flag
                        // 0.
                        SB.AppendFormat("{0},", Selected ? "1" : "0");
                        SB.AppendFormat("{0}:", ColCaption);
                        if (col.Visible)
                        {
                            SortingMasterField = ColCaption;
                            SortingMasterCaption = ColCaption;
                            SortItems.Add(SortingMasterField, SortingMasterCaption);
                        }
                    }
                }
                SB = SB.Remove(SB.Length - 1, 1); //برای حذف کاراکتر آخر
                StringPrint_ColumnsSelect = SB.ToString();
                #endregion

                #region PrintControl
                {
                    // The constructor's margin values are kept except Left and Right, which are
                    // both set to 7 afterwards.
                    Printer_MarginBounds Margin = new Printer_MarginBounds(11, 7, 11, 7);
                    Margin.Left = 7;
                    Margin.Right = 7;

                    PrintListControl PrintControl = new PrintListControl(dgv, true, false,
                        lblTitle, labTedadSatr, laTedadSatr, null,
                         new Point(0, 0), false, 2500, true, Margin);
                    PrintControl.PreView(Preview);
                }
                #endregion
            }
        }

        void DoSort()
        {

        }
        void DoSearch()
        {
            // DoSearch only sets gp.IsActiveSearch and changes nothing else on the form.
            gp.IsActiveSearch = true;
        }

        void DoEnd()
        {
            // Moves to the same column one row up. It does nothing when there is no current row or
            // the current row is the first one.
            if (dgv.CurrentRow != null && dgv.CurrentRow.Index - 1 >= 0)
                dgv.CurrentCell = dgv[dgv.CurrentCell.ColumnIndex, dgv.CurrentRow.Index - 1];
        }
        void DoHome()
        {
            // Moves to the same column one row down. It does nothing when there is no current row
            // or the current row is the last one.
            if (dgv.CurrentRow != null && dgv.CurrentRow.Index + 1 < dgv.Rows.Count)
                dgv.CurrentCell = dgv[dgv.CurrentCell.ColumnIndex, dgv.CurrentRow.Index + 1];
        }
        void DoExit()
        {
            Close();
        }
        void DoSelectAll()
        {
            dgv.SelectAll();
        }
        void DoUnSelectAll()
        {
            dgv.ClearSelection();
        }
        /// <summary>
        /// DefineKey binds Insert to this method and Enter to DoEnter, so both keys do nothing on
        /// this form.
        /// </summary>
        void DoInsert()
        {
        }
        void DoEnter()
        {
        }
        #endregion

        #region Handler Event

        /// <summary>
        /// Load runs before Shown, so the data and grid are ready before DefineKey registers the
        /// keys. Load fires once per form, so fetch runs once.
        /// </summary>
        private void Browse_ReportTalafatSeidKasriAzafi_Load(object sender, EventArgs e)
        {
            fetch();
        }
        private void Browse_ReportTalafatSeidKasriAzafi_Shown(object sender, EventArgs e)
        {
            DefineKey();
        }
        private void dgv_OnListChanged(Utilities.EnGridSummaryCall CallAs)
        {
            // The guard skips events raised before fetch has set the list. The sum covers the rows
            // lstbndAmaliatBRiz enumerates, while the row counter counts visible grid rows. The
            // format keeps up to three decimals with grouping, so 1500.25 plus 0.125 shows as
            // 1,500.375.
            if (lstbndAmaliatBRiz != null && CurentUser != null)
            {
                labSumTedad.Text = lstbndAmaliatBRiz.Sum(r => r.Tedad).ToString("#,0.###");
            }
        }
        private void dgv_CurrentCellChanged(object sender, EventArgs e)
        {
            changeRow();
        }
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Buttons with no CommandParameter, and parameters other than Find, Print and
            // PrintPreview, are ignored. Print here prints without a preview, as F3 does.
            if (e.Button.CommandParameter == null)
                return;
            switch (e.Button.CommandParameter.ToString())
            {
                case "Find":
                    DoSearch();
                    break;
                case "Print":
                    DoPrint(false);
                    break;
                case "PrintPreview":
                    DoPrint(true);
                    break;
            }
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            // components is the container for the BindingSource and the bubble bar tab created in
            // InitializeComponent, so disposing it disposes them too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// gp is added to Controls first. WinForms docks controls in reverse order of the
        /// collection, so the bubble bar takes the top, the table the bottom, lblSearch the top
        /// just below the bar, and gp, docked Fill, takes the space left. dgv's CurrentCellChanged
        /// and OnListChanged events are wired here to the row counter and the Tedad sum.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.lblSearch = new UserControls.UCLabel();
            this.dgv = new NewAmin8DataGridView();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.laTedadSatr = new UserControls.UCLabel();
            this.labTedadSatr = new UserControls.UCLabel();
            this.laSumTedad = new UserControls.UCLabel();
            this.labSumTedad = new UserControls.UCLabel();
            this.gp = new UserControls.NewUCGroupPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.SuspendLayout();
            //
            // lblSearch
            //
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            //
            // dgv
            //
            this.dgv.Name = "dgv";
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.DataSource = this.ds;
            this.dgv.CurrentCellChanged += new System.EventHandler(this.dgv_CurrentCellChanged);
            this.dgv.OnListChanged += this.dgv_OnListChanged;
            //
            // gp
            //
            this.gp.Name = "gp";
            this.gp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gp.Controls.Add(this.dgv);
            //
            // laTedadSatr
            //
            this.laTedadSatr.Name = "laTedadSatr";
            this.laTedadSatr.Text = "تعداد سطر";
            //
            // labTedadSatr
            //
            this.labTedadSatr.Name = "labTedadSatr";
            this.labTedadSatr.Text = "0";
            //
            // laSumTedad
            //
            this.laSumTedad.Name = "laSumTedad";
            this.laSumTedad.Text = "جمع تعداد";
            //
            // labSumTedad
            //
            this.labSumTedad.Name = "labSumTedad";
            this.labSumTedad.Text = "0";
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Controls.Add(this.laTedadSatr, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labTedadSatr, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.laSumTedad, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labSumTedad, 3, 0);
            //
            // bubbleBarTab1
            //
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            //
            // amin8BubbleBar1
            //
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            //
            // Browse_ReportTalafatSeidKasriAzafi
            //
            this.Controls.Add(this.gp);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_ReportTalafatSeidKasriAzafi";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Load += new System.EventHandler(this.Browse_ReportTalafatSeidKasriAzafi_Load);
            this.Shown += new System.EventHandler(this.Browse_ReportTalafatSeidKasriAzafi_Shown);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
