/*
 * Shows a grid of cost report rows for items, with totals of quantity and total cost in a bottom
 * panel. The rows come from a clsViewCostSleepKala view object. The constructor builds the
 * controls, configures the grid and stores the report parameters. Once the form is shown, Evaluate
 * calls fetch, which fills the view, copies its records into AList and binds them, then positions
 * the view on the first record. Toolbar buttons are routed by their Name strings and hotkeys by
 * method-name strings; they drive sorting, the search panel and exit. filterMethod turns a column
 * name and typed text into a predicate over the view rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using DataBaseControlers.Class.F_Cost.View;
using DataBaseControlers;
using Microsoft.Reporting.WinForms;
using PosInterface;
using Utilities;
using UserControls;
using DevComponents.DotNetBar;


namespace Elsanex.Menu__Cost.ReportCost
{
     public partial class Browse_ReportCostSleepKala : Amin8Form
    {
         /// <summary>
         /// Records currently bound to the grid. fetch and Evaluate replace it from
         /// v.FinishRecord(), and pages other than 0 reset it to null. DoSort and DoSearch do
         /// nothing while it is null.
         /// </summary>
         DataBaseControlers.Amin8BindingList<  DataBaseControlers.Class.F_Cost.View.clsViewCostSleepKala  >  AList ;
         /// <summary>
         /// View object that loads data through Fill, keeps the sort direction in OrderField and
         /// tracks a current record through Seek. It is created once in the constructor and reused
         /// for every load.
         /// </summary>
         private DataBaseControlers.Class.F_Cost.View.clsViewCostSleepKala v;
         #region Private MemberVariables From search



         /// <summary>
         /// Report parameters, copied from the constructor arguments of the matching names and kept
         /// for the form's lifetime.
         /// </summary>
         private string AzTarikh;
         private string TaTarikh;
         private int CodeGorouhKala;
         private string NameCala;
         private string Seri ;
         private string codeRahgiri ;
         private int CodeAnbar;
         private string NameAnbar ;
         List<decimal> ListTitleCode;
         private double Percent;
         #endregion
         public DataBaseControlers.Class.F_Cost.View.clsViewCostSleepKala ViewAnbarRang
         {
             get
             {
                 
                 return null;
             }
             set
             {
             }
         }

         private ClsColumnProperties ColPro__Code_cala;

         private System.ComponentModel.IContainer components;
         private NewAmin8DataGridView dataGridView1;
         private System.Windows.Forms.BindingSource ds;
         public UserControls.UCLabel lab_Search;
         private Amin8BubbleBar amin8BubbleBar1;
         private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
         private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
         private System.Windows.Forms.Panel panel1;
         private UserControls.NewUCGroupPanel amin8GroupPanel1;
         private UserControls.UCTableLayoutPanel tableLayoutPanel1;
         private UserControls.UCLabel lblRowCountTitle;
         private UserControls.UCLabel lblCount;
         private UserControls.UCLabel ucLabel2;
         private UserControls.UCLabel ucLabel3;
         private UserControls.UCLabel LblSumWeight;
         private UserControls.UCLabel LblSumPrice;
         private DataBaseControlers.Class.F_Cost.View.clsViewCostSleepKala sortRecord;

         
         #region Constructor
         /// <summary>
         /// سازنده فرم مرور گزارش
         /// </summary>
         /// <param name="pESetrr">ساختار نوع دسترسی کاربر</param>
         /// <param name="pCurrentUser">کاربر جاری</param>
         public Browse_ReportCostSleepKala(EnSetrr pESetrr, user pCurrentUser, string pAzTarikh, string pTaTarikh, int pCodeGorouhKala, string pNameCala, string pSeri, string pcodeRahgiri, int pCodeAnbar, string pNameAnbar, List<decimal> pListTitleCode, double pPercent)
         {
             // InitializeComponent must run first, because SetGrid reads the dataGridView1 columns
             // and the two total labels that it creates.
             InitializeComponent();
             this.SetrrSt = pESetrr;
             this.CurrentUser = pCurrentUser; 
             this.MdiParent = Global.gMainForm;
             // No data has been loaded at this point, so the totals SetGrid writes here cover an
             // empty grid.
             SetGrid();

             AzTarikh = pAzTarikh;
             TaTarikh = pTaTarikh;
             CodeGorouhKala = pCodeGorouhKala;
             NameCala = pNameCala;
             Seri = pSeri;
             codeRahgiri = pcodeRahgiri;
             ListTitleCode = pListTitleCode;
             CodeAnbar = pCodeAnbar;
             NameAnbar = pNameAnbar;
             Percent = pPercent;

             // The view is created here, and Evaluate only uses it after the form has been shown.
             v = new DataBaseControlers.Class.F_Cost.View.clsViewCostSleepKala();
           
         }


         #endregion Constructor

        

         #region Form's events

        /// <summary>
        /// رویدادی که در هنگام بار گیری صفحه رخ میدهد
        /// </summary>
        /// <param name="sender">لاد</param>
        /// <param name="e"></param>
         private void Browse_ReportCostSleepKala_Load(object sender, EventArgs e)
         {
             // Page 0 is the Evaluate case that loads data. Load fires before Shown, so this value
             // is in place when Evaluate runs.
             this.CurrentPage = 0;
         }
        /// <summary>
        /// رویدادی که در هنگام نمایش صفحه رخ میدهد
        /// </summary>
        /// <param name="sender">شاون</param>
        /// <param name="e"></param>
         private void Browse_ReportCostSleepKala_Shown(object sender, EventArgs e)
         {
             // Shown fires after the form is first displayed, so the data load in Evaluate starts
             // once the empty form is already on screen.
             Evaluate();                      
         }
        /// <summary>
        /// رویدادی که در هنگام فشردن کلید رخ میدهد
        /// </summary>
        /// <param name="sender">کی داون</param>
        /// <param name="e"></param>
         private void Browse_ReportCostSleepKala_KeyDown(object sender, KeyEventArgs e)
         {
         }
        /// <summary>
        /// رویدادی که در هنگام رها کردن کلید رخ میدهد
        /// </summary>
        /// <param name="sender">کی اپ</param>
        /// <param name="e"></param>
         private void Browse_ReportCostSleepKala_KeyUp(object sender, KeyEventArgs e)
         {
             // KeyPreview is set in InitializeComponent, so key releases in child controls such as
             // the grid also reach this handler.
             BaseKeyUpHandler(sender, e);
         }

         private void Browse_ReportCostSleepKala_FormClosing(object sender, FormClosingEventArgs e)
         {
             
         }



        
        /// <summary>
        /// رویدادی که در هنگام کلیک کردن روی دکمه های بالای صفحه رخ میدهد
        /// </summary>
        /// <param name="sender">امین8 بابل بار1</param>
        /// <param name="e"></param>
         private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
         {
             // Cases match the Name strings given to the bubble buttons in InitializeComponent. A
             // button whose name matches no case does nothing when clicked.
             switch (e.Button.Name)
             {
                 #region  NextRecord
                 case "btnSort":
                     {
                         DoSort();
                         break;
                     }

                 case "btnSearch":
                     {
                         // The search button toggles: the first press opens the search panel and
                         // the next press clears the search. DoSort sets the flag back to false.
                         if (BrowseSearchButtonIsPressed == false)
                         {
                             DoSearch();
                             BrowseSearchButtonIsPressed = true;
                         }
                         else
                         {
                             DoClearSearch();
                         }
                         break;
                     }
                 #endregion
                 #region  Print
                 case "btnPrintSetup":
                     {
                         DoPrintSetup();
                         break;
                     }
                 case "btnPrintView":
                     {
                         // DoPrint throws whatever its argument, so this button ends in an
                         // exception.
                         DoPrint(true);
                         break;
                     }
                 #endregion
                 #region select
                 case "btnSelectOne":
                     {
                         DoSelectRow();
                         break;
                     }
                 case "btnSelectAll":
                     {
                         DoSelectAll();
                         break;
                     }
                 case "btnUnSelect":
                     {
                         DoReverseSelect();
                         break;
                     }
                 #endregion
                 #region  Exit
                 case "btnExit":
                     {
                         DoExit();
                         break;
                     }
                 #endregion
             }
         }
         #endregion Form's events

        /// <summary>
        /// فراخوانی توابع مربوطه سالی از حالتی که برای ورود اطلاعات فرم قرار دارد
        /// </summary>
         private void Evaluate()
         {
             
             // Becomes true only when the page-0 case has called fetch.
             bool IsThereAnyCLick = false;
             // Called again at the end, after the data and binding state have changed.
             amin8BubbleBar1.SetUpBubbleBarButtons.PrepareGUI_FormatViewState();
             if (GlobalMessageChangedInForm !=Utilities.EnDatasetLoadMessage.AddNewRecordFromOtherForm )
             {
                 // Page 0 loads and binds the data. Pages 1, 2 and any other value clear AList and
                 // unbind both the binding source and the grid.
                 switch (CurrentPage)
                 {
                     case (0):
                         {
                             IsThereAnyCLick = true;
                             fetch();
                             vCurrentPage = "[صفحه 1]";

                             break;
                         }
                     case (1):
                         {
                             AList = null;
                             ds.DataSource = null;
                             if (dataGridView1 != null)
                             {
                                 dataGridView1.DataSource = null;
                             }
                             break;
                         }
                     case (2):
                         {
                             AList = null;
                             ds.DataSource = null;
                             if (dataGridView1 != null)
                                 dataGridView1.DataSource = null;
                             break;
                         }

                     default:
                         {
                             AList = null;
                             ds.DataSource = null;
                             if (dataGridView1 != null)
                                 dataGridView1.DataSource = null;
                             break;
                         }
                 }

             }
            
             // Handles a record added from another form: reload or rebind, reapply grid settings
             // and totals, then move the view to the last record in AList and read it.
             if ( GlobalMessageChangedInForm == Utilities.EnDatasetLoadMessage.AddNewRecordFromOtherForm)
             {

                 if (!IsThereAnyCLick)
                     fetch();
                 else
                     BindGrid();
                 
                 SetGrid();

                 v.Seek(AList.LastOrDefault());


                 v.ReadingRecord(); dataGridView1.Refresh();



                 GlobalIndex = -1;

             }
             else
             {
                 // Each pass outside the add-new case resets the order to ascending before
                 // binding.
                 v.OrderField = Utilities.EnOrder.Asce.GetDescription();
                 if ( GlobalMessageChangedInForm != Utilities.EnDatasetLoadMessage.AddNewRecordFromOtherForm)
                 {
                
                     // On page 0, AList was just filled by fetch. FinishRecord is read again and
                     // the view moves to its first record before binding. An empty result shows a
                     // "no record found" message instead of binding.
                     if (AList.Count > 0)
                     {
                        AList = v.FinishRecord();
                        v.Seek(AList.FirstOrDefault());

                        BindGrid();

                     }
                     else
                     {
                         Amin8MessageBox.Show("رکوردی یافت نشد", Utilities.EnMessageTitle.Information, Utilities.EnMessageBoxButton.OK, Utilities.EnMessageBoxType.GreenMessageBox);
                     }
                 }

             }

             amin8BubbleBar1.SetUpBubbleBarButtons.PrepareGUI_FormatViewState();
         }
        /// <summary>
        /// خواند تمام رکورد های جدول مربوطه
        /// </summary>
        private void fetch()
         {
             // Fill must come before FinishRecord, since FinishRecord returns the records that
             // Fill loaded, and AList must be set before BindGrid.
             v.Fill();
             AList = v.FinishRecord();
             BindGrid();
         }

        /// <summary>
        /// شرط فیلتر کردن داده ها
        /// </summary>
        /// <param name="propertyName">فیلد جدول</param>
        /// <param name="filterString">مقدار جستجو شونده</param>
        /// <param name="filterOperand">عملگر استثنا و غیر استثنا</param>
        /// <returns></returns>
         public Expression<Func<clsViewCostSleepKala, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
         {
             // A column name that no case handles leaves this null, so the caller gets no
             // predicate.
             Expression<Func<clsViewCostSleepKala, bool>> ret2 = null;
             switch (propertyName)
             {
                 case ColNames.CFldViewCostSleepKala.CodeCala:
                     // The text is parsed once here; text that is not a whole number matches no
                     // record.
                     long codeCala;
                     // The text is parsed once, outside the predicate, so each row only compares
                     // numbers; for example "125" matches rows whose CodeCala is 125.
                     if (long.TryParse(filterString, out codeCala))
                         ret2 = s => s.CodeCala == codeCala;
                     else
                         ret2 = s => false;
                     break;
                 case ColNames.CFldViewCostSleepKala.NameCala:
                     // string.Contains is an ordinal, case-sensitive substring test.
                     ret2 = s => s.NameCala.Contains(filterString);
                     break;
                 case ColNames.CFldViewCostSleepKala.SanadDate:
                     {

                         // The text holds a range as two values joined by '_'. A row matches when
                         // SanadDate lies between the first and last part, inclusive. For "A_B"
                         // the bounds are A and B. With no '_', both bounds are the whole text, so
                         // only values that compare equal to it match. The comparison is on
                         // strings, so the values must share one fixed-width layout for their
                         // order to hold.
                         string[] Date = filterString.Split(Convert.ToChar("_"));
                         ret2 = s => s.SanadDate.CompareTo(Date[0]) >= 0 && s.SanadDate.CompareTo(Date[Date.Length - 1]) <= 0;

                     }
                     break;
                 case ColNames.CFldViewCostSleepKala.Vahed:
                     ret2 = s => s.Vahed.Contains(filterString);
                     break;  
              }


             return ret2;
         }
        ///<summary>
        /// تنظیم گرید
        ///</summary>
         private void SetGrid()
         {
            // Applies the current user's stored grid settings for this form before the column
            // changes below, so these changes are made after them.
            NewAmin8DataGridViewUserSetting.SetDataGridViewBehaviour(dataGridView1, CurrentUser, CurrentFormUserSetting);
            dataGridView1.ColumnHeadersHeight = 50;

            // These two columns stay bound to their data but are not displayed.
            dataGridView1.Columns[ColNames.CFldViewCostSleepKala.CostReportRang].Visible = false;
            dataGridView1.Columns[ColNames.CFldViewCostSleepKala.DtCostReportRang].Visible = false;

            LblSumWeight.Text = dataGridView1.Rows.Cast<DataGridViewRow>().Sum(t => Convert.ToDouble(t.Cells[ColNames.CFldViewCostSleepKala.YekhtelafDt].Value) ).ToString("#,###");  
            LblSumPrice.Text = dataGridView1.Rows.Cast<DataGridViewRow>().Sum(t => Convert.ToDouble(t.Cells[ColNames.CFldViewCostSleepKala.CostKolAvasekDt].Value)).ToString("#,###");  




         }
        /// <summary>
        /// رویداد مربوطه به تغییرات صورت گرفته در صفحه
        /// </summary>
        /// <param name="CallAs">فراخوان تغییرات</param>
         void dGView_OnListChanged(EnGridSummaryCall CallAs)
         {

              
         }

         #region Amin8FormHandlers
         /// <summary>
         /// دکمه های قابل استفاده در صفحه فرم در این قسمت معرفی میشوند
         /// </summary>
         protected override void DoSetHotkeyParams()
         {
             // The base keys are registered first, then this form's own hotkeys are added by
             // DefineKey.
             base.DoSetHotkeyParams();

             DefineKey();
         }
         /// <summary>
         /// مرتب سازی داده های صفحه
         /// </summary>
         private void DoSort()
         {
             BrowseSearchButtonIsPressed = false;
             if (AList != null)
             {
                 // Toggles by prefix: any order value that starts with the ascending text becomes
                 // descending, and anything else becomes ascending. BindGrid then rebinds the
                 // current list.
                 if (v.OrderField.StartsWith(EnOrder.Asce.GetDescription()))
                     v.OrderField = EnOrder.Desc.GetDescription();
                 else
                     v.OrderField = EnOrder.Asce.GetDescription();

                 GlobalMessageChangedInForm = Utilities.EnDatasetLoadMessage.SortedByUserFirstTime;

                 BindGrid();
             }

             else
             {
             }
         }
        /// <summary>
        /// جست و جوی داده ها
        /// </summary>
         private void DoSearch()
         {
             // Setting the flag here keeps the toolbar toggle consistent when the search is opened
             // through its hotkey.
             BrowseSearchButtonIsPressed = true;
             if (AList != null)
             {
                 // Shows the search panel above the other controls, expands it and puts keyboard
                 // focus in its text box.
                 gbFind.Show();
                 gbFind.Visible = true;
                 gbFind.BringToFront();
                 gbFind.Expanded = true;
                 tbSearch.Focus();
             }
             else
             {
             }


         }
        /// <summary>
        /// چاپ داده ها
        /// </summary>
         private void DoPrint(bool Preview)
         {
             // Throws whatever the value of Preview, so the print view button and both print
             // hotkeys end here. The message directs the user to the report viewer form.
             throw new Exception("نمایش مستقیم از طریق فرم ریپورت نما");
         }
        /// <summary>
        /// نمایش پیش نمایش صفحه چاپ
        /// </summary>
       private void DoPrintWithPreview()
         {
             // Target of the Preview hotkey, which DefineKey binds by this method's name.
             DoPrint(true);
         }
        /// <summary>
        /// نمایش مستقیم اطلاعات کد برای چاپ
        /// </summary>
         private void DoPrintWithOutPreview()
         {
             // Target of the PrintWithOutPreview hotkey. It differs from DoPrintWithPreview only
             // in the flag it passes.
             DoPrint(false);
         }
        /// <summary>
        /// خروج از فرم فعلی
        /// </summary>
         private void DoExit()
         {
             // Target of the exit button and of the Escape hotkey.
             Close();
         }
        /// <summary>
        /// گردش بین رکورد ها تا انتها
        /// </summary>
         private void DoEnd()
         {
         }
        /// <summary>
        /// گردش بین رکورد ها از صفحه فعلی تا ابتدا
        /// </summary>
         private void DoHome()
         {
         }
        /// <summary>
        /// انتخاب داده های موجود در صفحه
        /// </summary>
         private void DoSelectRow()
         {
            
         }
        /// <summary>
        /// اانتخاب کل داده های موجود در صفحه
        /// </summary>
         private void DoSelectAll()
         {
         }
        /// <summary>
        /// معکوس کردن داده های موجود در صفحه دست فعلی
        /// </summary>
         private void DoReverseSelect()
         {
         
         }

       
       




        /// <summary>
         /// تعریف دکمه های در نظر گرفته شده برای صفحه
         /// </summary>
         private void DefineKey()
         {
             // Each handler names its target method by string, so DoSearch, DoSort, DoExit,
             // DoPrintWithPreview and DoPrintWithOutPreview must keep these exact names. The two J
             // bindings differ only in their second flag.
             Amin8KeyHandler pair1 = new Amin8KeyHandler("BrowseSearch", System.Windows.Forms.Keys.F, true, false, Amin8FormFunctionKeyTypes.F,
                 new Elsanex_HotKey_Event(null, "DoSearch"));

             Amin8KeyHandler pair2 = new Amin8KeyHandler("BrowseSort", System.Windows.Forms.Keys.S, true, false, Amin8FormFunctionKeyTypes.S,
                 new Elsanex_HotKey_Event(null, "DoSort"));

             Amin8KeyHandler pair3 = new Amin8KeyHandler("BrowseExit", System.Windows.Forms.Keys.Escape, false, false, Amin8FormFunctionKeyTypes.Escape,
                 new Elsanex_HotKey_Event(null, "DoExit"));

             Amin8KeyHandler pair4 = new Amin8KeyHandler("Preview", System.Windows.Forms.Keys.J, true, false, Amin8FormFunctionKeyTypes.J,
                 new Elsanex_HotKey_Event(null, "DoPrintWithPreview"));

             Amin8KeyHandler pair5 = new Amin8KeyHandler("PrintWithOutPreview", System.Windows.Forms.Keys.J, true, true, Amin8FormFunctionKeyTypes.J,
              new Elsanex_HotKey_Event(null, "DoPrintWithOutPreview"));

             // The set is keyed by the form's type name, so renaming the class starts a new entry.
             FormHotKeyInfo Amin8KeyPairList = new FormHotKeyInfo(this.GetType().Name);
             Amin8KeyPairList.KeyPairList.Add(pair1);
             Amin8KeyPairList.KeyPairList.Add(pair2);
             Amin8KeyPairList.KeyPairList.Add(pair3);
             Amin8KeyPairList.KeyPairList.Add(pair4);
             Amin8KeyPairList.KeyPairList.Add(pair5);

             // Adds the shared browse-page function keys to this form's own list.
             Amin8KeyPairList.BrowsePageHotkeyFuncArray = Amin8FormFunctionKeyTypesConstants.BrowsePageHotkeyFuncArray;

             // The entry is added only when none exists yet under this name, so key changes made
             // here do not replace an entry that is already stored. Save then persists the list.
             DefaultFormHotKeys.AddFormHotKeyInfoIfNotExists(this.GetType().Name, Amin8KeyPairList);
             DefaultFormHotKeys.Save();
         }
         #endregion Amin8FormHandlers

         #region Designer

         /// <summary>
         /// Disposes the designer container, including the binding source and bubble tab created
         /// with it, before the base form cleans up.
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
         /// Builds the controls in code. Each grid column's Name equals its DataPropertyName, and
         /// SetGrid looks columns up by those names. The button Names are the strings that
         /// amin8BubbleBar1_ButtonClick switches on. The Fill grid is added first, so the top bar
         /// and the bottom panel claim their edges before the grid takes the remaining space.
         /// </summary>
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
             this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
             this.lblRowCountTitle = new UserControls.UCLabel();
             this.lblCount = new UserControls.UCLabel();
             this.ucLabel2 = new UserControls.UCLabel();
             this.ucLabel3 = new UserControls.UCLabel();
             this.LblSumWeight = new UserControls.UCLabel();
             this.LblSumPrice = new UserControls.UCLabel();
             ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
             ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
             this.panel1.SuspendLayout();
             this.amin8GroupPanel1.SuspendLayout();
             this.tableLayoutPanel1.SuspendLayout();
             this.SuspendLayout();
             // 
             // dataGridView1
             // 
             this.ds.DataSource = typeof(DataBaseControlers.Class.F_Cost.View.clsViewCostSleepKala);
             this.dataGridView1.AutoGenerateColumns = false;
             foreach (var column in new[] { new[] { "CodeCala", "کد کالا" }, new[] { "NameCala", "نام کالا" }, new[] { "Vahed", "واحد" }, new[] { "SanadDate", "تاریخ آخرین گردش" },
                 new[] { "YekhtelafDt", "مقدار" }, new[] { "CostKolAvasekDt", "بهای کل" }, new[] { "CostReportRang", "" }, new[] { "DtCostReportRang", "" } })
                 this.dataGridView1.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = column[0], DataPropertyName = column[0], HeaderText = column[1] });
             this.dataGridView1.DataSource = this.ds;
             this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
             this.dataGridView1.Name = "dataGridView1";
             // 
             // lab_Search
             // 
             this.lab_Search.Name = "lab_Search";
             // 
             // mbtnDeleteAll
             // 
             this.mbtnDeleteAll.Name = "mbtnDeleteAll";
             // 
             // bubbleBarTab1
             // 
             this.bubbleBarTab1.Name = "bubbleBarTab1";
             this.bubbleBarTab1.Buttons.Add(this.mbtnDeleteAll);
             foreach (var button in new[] { new[] { "btnSearch", "جستجو" }, new[] { "btnSort", "مرتب سازی" }, new[] { "btnSelectOne", "انتخاب" }, new[] { "btnSelectAll", "انتخاب همه" },
                 new[] { "btnUnSelect", "عکس انتخاب" }, new[] { "btnPrintSetup", "تنظیمات چاپ" }, new[] { "btnPrintView", "پیش نمایش چاپ" }, new[] { "btnExit", "خروج" } })
                 this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = button[0], Text = button[1], TooltipText = button[1] });
             // 
             // amin8BubbleBar1
             // 
             this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
             this.amin8BubbleBar1.Size = new System.Drawing.Size(900, 68);
             this.amin8BubbleBar1.Name = "amin8BubbleBar1";
             this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
             this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
             // 
             // tableLayoutPanel1
             // 
             this.tableLayoutPanel1.ColumnCount = 6;
             this.tableLayoutPanel1.RowCount = 1;
             this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
             this.tableLayoutPanel1.Name = "tableLayoutPanel1";
             this.tableLayoutPanel1.Controls.Add(this.lblRowCountTitle, 0, 0);
             this.tableLayoutPanel1.Controls.Add(this.lblCount, 1, 0);
             this.tableLayoutPanel1.Controls.Add(this.ucLabel2, 2, 0);
             this.tableLayoutPanel1.Controls.Add(this.LblSumWeight, 3, 0);
             this.tableLayoutPanel1.Controls.Add(this.ucLabel3, 4, 0);
             this.tableLayoutPanel1.Controls.Add(this.LblSumPrice, 5, 0);
             // 
             // lblRowCountTitle
             // 
             this.lblRowCountTitle.Name = "lblRowCountTitle";
             this.lblRowCountTitle.Text = "تعداد کل سطرها";
             // 
             // lblCount
             // 
             this.lblCount.Name = "lblCount";
             // 
             // ucLabel2
             // 
             this.ucLabel2.Name = "ucLabel2";
             this.ucLabel2.Text = "جمع مقدار";
             // 
             // ucLabel3
             // 
             this.ucLabel3.Name = "ucLabel3";
             this.ucLabel3.Text = "جمع بهای کل";
             // 
             // LblSumWeight
             // 
             this.LblSumWeight.Name = "LblSumWeight";
             // 
             // LblSumPrice
             // 
             this.LblSumPrice.Name = "LblSumPrice";
             // 
             // amin8GroupPanel1
             // 
             this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
             this.amin8GroupPanel1.Name = "amin8GroupPanel1";
             this.amin8GroupPanel1.Controls.Add(this.tableLayoutPanel1);
             // 
             // panel1
             // 
             this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
             this.panel1.Name = "panel1";
             this.panel1.Height = 36;
             this.panel1.Controls.Add(this.amin8GroupPanel1);
             // 
             // Browse_ReportCostSleepKala
             // 
             this.Controls.Add(this.dataGridView1);
             this.Controls.Add(this.panel1);
             this.Controls.Add(this.amin8BubbleBar1);
             this.Controls.Add(this.lab_Search);
             this.ClientSize = new System.Drawing.Size(900, 500);
             this.KeyPreview = true;
             this.Name = "Browse_ReportCostSleepKala";
             this.Load += new System.EventHandler(this.Browse_ReportCostSleepKala_Load);
             this.Shown += new System.EventHandler(this.Browse_ReportCostSleepKala_Shown);
             this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Browse_ReportCostSleepKala_KeyDown);
             this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Browse_ReportCostSleepKala_KeyUp);
             this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Browse_ReportCostSleepKala_FormClosing);
             ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
             ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
             this.tableLayoutPanel1.ResumeLayout(false);
             this.amin8GroupPanel1.ResumeLayout(false);
             this.panel1.ResumeLayout(false);
             this.ResumeLayout(false);
         }

         #endregion Designer



    }
}
