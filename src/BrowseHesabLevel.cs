/*
 * Lists accounts with their floating-level names and contact fields, narrowed by caller-supplied
 * account codes and level IDs and by the search box text. The constructor stores the visibility
 * flags and filter lists, builds the grid, loads every row through VamViewHesabLevel.Fetch and
 * runs fetch. fetch reads its search settings from a clone of the group panel's tag. With no
 * settings it shows every row; in AnyString mode it applies one compiled predicate over text
 * fields and the ID lists. Otherwise every space-separated word must match some property found by
 * reflection. Sum labels follow ListChanged only after an unfiltered fill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.Linq;
using DataBaseControlers;
using Utilities;
using DevComponents.DotNetBar;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Data;

namespace Elsanex
{
    public partial class BrowseHesabLevel : Amin8Form
    {
        #region property And Members
        /// <summary>
        /// Per-level flags passed straight to SetGrid as the visibility of that level's type and
        /// name columns.
        /// </summary>
        private bool showLevel1, showLevel2, showLevel3;
        private string OnvanLevel1, OnvanLevel2, OnvanLevel3;
        /// <summary>
        /// When true, SetGrid adds the mobile and phone columns and shrinks the level name columns
        /// by 280 pixels instead of 125.
        /// </summary>
        private bool IsLastLevel;

        /// <summary>
        /// The full set of rows, loaded once in the constructor. fetch copies a filtered view of it
        /// into the grid and removes nothing from it.
        /// </summary>
        private Amin8BindingList<clsViewHesabLevel> ListViewHesabLevel;
        private string TitleLevelAfloat;

        /// <summary>
        /// Filter lists: a null or empty list puts no limit on its field, while a non-empty one
        /// keeps only rows whose value is in it. The predicate in fetch reads these fields each
        /// time it runs.
        /// </summary>
        private System.Collections.Generic.List<long> ListIDLevel1;
        private System.Collections.Generic.List<long> ListIDLevel2;
        private System.Collections.Generic.List<long> ListIDLevel3;
        private System.Collections.Generic.List<decimal> ListCodeHesab;

        /// <summary>
        /// Each ColPro pairs the grid column and the clsViewHesabLevel property of the same name,
        /// so a row object can be copied into a grid row by index.
        /// </summary>
        private Utilities.ClsColumnProperties ColPro__code_hesab;
        private Utilities.ClsColumnProperties ColPro__Onvan;
        private Utilities.ClsColumnProperties ColPro__nameTypeLevelAfloatL1;
        private Utilities.ClsColumnProperties ColPro__nameLevelAfloatL1;
        private Utilities.ClsColumnProperties ColPro__nameTypeLevelAfloatL2;
        private Utilities.ClsColumnProperties ColPro__nameLevelAfloatL2;
        private Utilities.ClsColumnProperties ColPro__nameTypeLevelAfloatL3;
        private Utilities.ClsColumnProperties ColPro__nameLevelAfloatL3;
        private Utilities.ClsColumnProperties ColPro__HesabMem;
        private Utilities.ClsColumnProperties ColPro__HesabMobile1;
        private Utilities.ClsColumnProperties ColPro__HesabMobile2;
        private Utilities.ClsColumnProperties ColPro__HesabPhon;
        #endregion

        #region Ctor

        /// <summary>
        /// Ctor.
        /// </summary>
        public BrowseHesabLevel(EnSetrr pESetrr, user pCurrentUsers, List<decimal> ListCodeHesab, List<long> ListIDLevel1, List<long> ListIDLevel2, List<long> ListIDLevel3, bool showLevel1, string OnvanLevel1, bool showLevel2, string OnvanLevel2, bool showLevel3, string OnvanLevel3, bool IsLastLevel)
        {
            this.ConstructorStartDefine(pESetrr, pCurrentUsers);

            #region InitializeComponent
            this.InitializeComponent();
            #endregion

            #region InitialLize
            this.ServiceMethod = eSetrrFirstView.LabbayeEmtiazat;
            #endregion

            #region ColPro
            // These are built after InitializeComponent, because each one looks up a column of
            // dataGridView1 by name.
            this.ColPro__code_hesab = new ClsColumnProperties(this.dataGridView1.Columns["code_hesab"], typeof(clsViewHesabLevel).GetProperty("code_hesab"));
            this.ColPro__Onvan = new ClsColumnProperties(this.dataGridView1.Columns["Onvan"], typeof(clsViewHesabLevel).GetProperty("Onvan"));
            this.ColPro__nameTypeLevelAfloatL1 = new ClsColumnProperties(this.dataGridView1.Columns["nameTypeLevelAfloatL1"], typeof(clsViewHesabLevel).GetProperty("nameTypeLevelAfloatL1"));
            this.ColPro__nameLevelAfloatL1 = new ClsColumnProperties(this.dataGridView1.Columns["nameLevelAfloatL1"], typeof(clsViewHesabLevel).GetProperty("nameLevelAfloatL1"));
            this.ColPro__nameTypeLevelAfloatL2 = new ClsColumnProperties(this.dataGridView1.Columns["nameTypeLevelAfloatL2"], typeof(clsViewHesabLevel).GetProperty("nameTypeLevelAfloatL2"));
            this.ColPro__nameLevelAfloatL2 = new ClsColumnProperties(this.dataGridView1.Columns["nameLevelAfloatL2"], typeof(clsViewHesabLevel).GetProperty("nameLevelAfloatL2"));
            this.ColPro__nameTypeLevelAfloatL3 = new ClsColumnProperties(this.dataGridView1.Columns["nameTypeLevelAfloatL3"], typeof(clsViewHesabLevel).GetProperty("nameTypeLevelAfloatL3"));
            this.ColPro__nameLevelAfloatL3 = new ClsColumnProperties(this.dataGridView1.Columns["nameLevelAfloatL3"], typeof(clsViewHesabLevel).GetProperty("nameLevelAfloatL3"));
            this.ColPro__HesabMem = new ClsColumnProperties(this.dataGridView1.Columns["HesabMem"], typeof(clsViewHesabLevel).GetProperty("HesabMem"));
            this.ColPro__HesabMobile1 = new ClsColumnProperties(this.dataGridView1.Columns["HesabMobile1"], typeof(clsViewHesabLevel).GetProperty("HesabMobile1"));
            this.ColPro__HesabMobile2 = new ClsColumnProperties(this.dataGridView1.Columns["HesabMobile2"], typeof(clsViewHesabLevel).GetProperty("HesabMobile2"));
            this.ColPro__HesabPhon = new ClsColumnProperties(this.dataGridView1.Columns["HesabPhon"], typeof(clsViewHesabLevel).GetProperty("HesabPhon"));
            #endregion

            // The flags are stored before SetGrid, which reads them for column visibility and
            // widths.
            this.showLevel1 = showLevel1;
            this.OnvanLevel1 = OnvanLevel1;

            this.showLevel2 = showLevel2;
            this.OnvanLevel2 = OnvanLevel2;

            this.showLevel3 = showLevel3;
            this.OnvanLevel3 = OnvanLevel3;

            this.IsLastLevel = IsLastLevel;

            // The lists are kept by reference, so changes the caller makes later are seen by the
            // next fetch.
            this.ListIDLevel1 = ListIDLevel1;
            this.ListIDLevel2 = ListIDLevel2;
            this.ListIDLevel3 = ListIDLevel3;
            this.ListCodeHesab = ListCodeHesab;

            this.SetGrid();
            this.DefineKey();

            // Loads all rows once; every later filtering step works on this in-memory list.
            this.ListViewHesabLevel = VamViewHesabLevel.Fetch();
            fetch();
            // Show raises Load on the form's first display, so the Load handling runs after the
            // fetch above.
            this.Show();
            this.Focus();
            this.dataGridView1.RefreshEdit();
            this.dataGridView1.Refresh();
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Clears the grid and writes every row of ListViewHesabLevel in list order, without the
        /// search text and ID filters that fetch applies.
        /// </summary>
        private void BrowseHesabLevel_Load(object sender, EventArgs e)
        {

            this.dataGridView1.Rows.Clear();
            this.dataGridView1.ClearSelection();
            // Rows.Add with a count rejects values below 1, so this guard keeps an empty list from
            // throwing.
            if (this.ListViewHesabLevel.Count > 0) this.dataGridView1.Rows.Add(this.ListViewHesabLevel.Count);
            for (int i = 0; i < this.ListViewHesabLevel.Count; i++)
            {
                this.ColPro__code_hesab.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                this.ColPro__Onvan.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                this.ColPro__nameTypeLevelAfloatL1.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                this.ColPro__nameLevelAfloatL1.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                this.ColPro__nameTypeLevelAfloatL2.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                this.ColPro__nameLevelAfloatL2.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                this.ColPro__nameTypeLevelAfloatL3.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                this.ColPro__nameLevelAfloatL3.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                this.ColPro__HesabMem.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                this.ColPro__HesabMobile1.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                this.ColPro__HesabMobile2.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                this.ColPro__HesabPhon.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
            }
            this.dataGridView1.Refresh();
        }

        /// <summary>
        /// Gives focus to the grid and calls the current-cell handler directly with null arguments,
        /// so that handler must not rely on sender or e.
        /// </summary>
        private void BrowseHesabLevel_Shown(object sender, EventArgs e)
        {
            this.ActiveControl = this.dataGridView1;
            this.dataGridView1_CurrentCellChanged(null, null);
        }
        #endregion

        #region amin8BubbleBar1

        /// <summary>
        /// Dispatches on the button's caption text, so changing a caption stops its button from
        /// working. Two captions both lead to DoExit, and an unlisted caption does nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (e.Button.Text)
            {
                case "پیش نمایش چاپ":
                    this.DoPrintPreviesF2();
                    break;
                case "چاپ":
                    this.DoPrintF2();
                    break;
                case "آخر":
                    this.DoEnd();
                    break;
                case "اول":
                    this.DoHome();
                    break;
                case "مرتب سازی":
                    this.DoSort();
                    break;
                case "جستجو":
                    this.DoSearch();
                    break;
                case "خروج":
                    this.DoExit();
                    break;
                case "بازار یابی":
                    this.GartHesab();
                    break;
                case "برگشت":
                    this.DoExit();
                    break;
            }
        }
        #endregion

        #region Grid Events

        private void SetGrid()
        {
            // Grid-level filtering defaults are set first and passed to the columns below, so
            // changing them here changes every column that reads them.
            this.dataGridView1.SetFilteringProperty = enFilteringOnGrid.Allowed;
            this.dataGridView1.SetFilterType = enFilterType.Numeric;
            this.dataGridView1.SetFilterCondition = enFilterCondition.Contains;

            this.Colorize(this.dataGridView1, GridState.LoolupEditor);

            // code_hesab is created visible at 75 pixels, while Onvan is created hidden.
            this.Clm_DataGrivView(this.dataGridView1, "code_hesab", "کد حساب", typeof(string), true, 75, this.dataGridView1.SetFilteringProperty, this.dataGridView1.SetFilterType, this.dataGridView1.SetFilterCondition);
            this.Clm_DataGrivView(this.dataGridView1, "Onvan", "عنوان حساب", typeof(string), false, 370, this.dataGridView1.SetFilteringProperty, this.dataGridView1.SetFilterType, this.dataGridView1.SetFilterCondition);
            // In the last-level layout, the three contact columns and HesabMem are all created
            // hidden. Otherwise HesabMem is created visible at 295 pixels.
            if(IsLastLevel)
            {
                this.Clm_DataGrivView(this.dataGridView1, "HesabMobile1", "موبایل 1", typeof(string), false, 75, this.dataGridView1.SetFilteringProperty, this.dataGridView1.SetFilterType, this.dataGridView1.SetFilterCondition);
                this.Clm_DataGrivView(this.dataGridView1, "HesabMobile2", "موبایل 2", typeof(string), false, 75, this.dataGridView1.SetFilteringProperty, this.dataGridView1.SetFilterType, this.dataGridView1.SetFilterCondition);
                this.Clm_DataGrivView(this.dataGridView1, "HesabPhon", "تلفن", typeof(string), false, 75, this.dataGridView1.SetFilteringProperty, this.dataGridView1.SetFilterType, this.dataGridView1.SetFilterCondition);
                this.Clm_DataGrivView(this.dataGridView1, "HesabMem", "سطح آفلاین", typeof(string), false, 210, this.dataGridView1.SetFilteringProperty, this.dataGridView1.SetFilterType, this.dataGridView1.SetFilterCondition);
            }
            else
            {
                this.Clm_DataGrivView(this.dataGridView1, "HesabMem", "سطح آفلاین", typeof(string), true, 295, this.dataGridView1.SetFilteringProperty, this.dataGridView1.SetFilterType, this.dataGridView1.SetFilterCondition);
            }
            this.Clm_DataGrivView(this.dataGridView1, "nameTypeLevelAfloatL1", "نام نوع سطح آفلاین 1", typeof(string), showLevel1, 170, enFilteringOnGrid.Allowed, enFilterType.Numeric, enFilterCondition.Contains);
            // Name width example: 360 - 280 = 80 pixels when IsLastLevel is true, and 360 - 125 =
            // 235 otherwise. The level 3 name column starts from 355, giving 75 or 230. Visibility
            // follows showLevel1 to showLevel3.
            this.Clm_DataGrivView(this.dataGridView1, "nameLevelAfloatL1", "نام سطح آفلاین 1", typeof(string), showLevel1, 360 - (IsLastLevel ? 280 : 125), enFilteringOnGrid.Allowed, enFilterType.Numeric, enFilterCondition.Contains);

            this.Clm_DataGrivView(this.dataGridView1, "nameTypeLevelAfloatL2", title: "نام نوع سطح آفلاین 2", type: typeof(string), VisibleOrNot: showLevel2, widthInPixel: 170, FilteringOnGrid: enFilteringOnGrid.Allowed, FilterType: enFilterType.Numeric, FilterCondition: enFilterCondition.Contains);
            this.Clm_DataGrivView(this.dataGridView1, "nameLevelAfloatL2",  title: "نام سه سطح آفلاین 2", type: typeof(string), VisibleOrNot: showLevel2, widthInPixel: 360 - (IsLastLevel ? 280 : 125), FilteringOnGrid: enFilteringOnGrid.Allowed, FilterType: enFilterType.Numeric, FilterCondition: enFilterCondition.Contains);

            this.Clm_DataGrivView(this.dataGridView1, "nameTypeLevelAfloatL3", title: "نام نوع سطح آفلاین 3", type: typeof(string), VisibleOrNot: showLevel3, widthInPixel: 170, FilteringOnGrid: enFilteringOnGrid.Allowed, FilterType: enFilterType.Numeric, FilterCondition: enFilterCondition.Contains);
            this.Clm_DataGrivView(this.dataGridView1, "nameLevelAfloatL3",  title: "نام سطح آفلاین 3", type: typeof(string), VisibleOrNot: showLevel3, widthInPixel: 355 - (IsLastLevel ? 280 : 125), FilteringOnGrid: enFilteringOnGrid.Allowed, FilterType: enFilterType.Numeric, FilterCondition: enFilterCondition.Contains);

            this.dataGridView1.Refresh();
        }

        /// <summary>
        /// Recomputes the sum labels from dataGridView1 with no label list. fetch subscribes this
        /// handler to ListChanged only after an unfiltered fill.
        /// </summary>
        private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
            SetSumLabels(GridForToSum: dataGridView1, LabelsToSum: null, CallAs: CallAs);
        }

        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region Filter

        /// <summary>
        /// Builds a predicate on the text of code_hesab for the given operand. propertyName is not
        /// read, so the filter always tests the account code, and an operand outside the four cases
        /// returns null. Example: with filterString "12" and BeginWith, code 1205 matches and code
        /// 3120 does not.
        /// </summary>
        public Expression<Func<clsViewHesabLevel, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {

            switch (filterOperand)
            {
                case FilterOperand.Equals:
                    return m => m.code_hesab.ToString().Equals(filterString);
                case FilterOperand.BeginWith:
                    return m => m.code_hesab.ToString().StartsWith(filterString);
                case FilterOperand.Contains:
                    return m => m.code_hesab.ToString().Contains(filterString);
                case FilterOperand.EndWith:
                    return m => m.code_hesab.ToString().EndsWith(filterString);
                default:
                    break;
            }
            return null;
        }
        #endregion

        #region Methods

        private void fetch()
        {
            // The group panel's tag must hold a GrouppingClass, whose FindeViewHesabLevel is
            // cloned; when the clone is null, the unfiltered branch below runs. Only the end of
            // the search text is trimmed, so leading spaces still count.
            GrouppingClass GrRepClass = (GrouppingClass)amin8GroupPanel1.TaskItemGroup.Tag;
            clsViewHesabLevel FindeMin = VamViewHesabLevel.ClsClone(GrRepClass.FindeViewHesabLevel);
            string filterString = SearchRahkarKarbar.ucTxtSearchWordBox.Text.TrimEnd();

            if (FindeMin != null)
            {
                #region Preper Linq 2 Sql
                System.Linq.Expressions.Expression<System.Func<clsViewHesabLevel, bool>> WhereLamda;

                // A row passes when any of the eight text fields contains the search text and
                // every non-empty ID or code list contains that row's value. A null code_hesab
                // turns into an empty string, and an empty search text matches every row. Example:
                // ListIDLevel2 = {5} drops rows whose level 2 ID is 7 or null, while a null
                // ListIDLevel1 leaves level 1 open.
                WhereLamda = m =>
                (
                    m.code_hesab.ToString().Contains(filterString) ||
                    (m.Onvan ?? String.Empty).Contains(filterString) ||
                    (m.HesabMem ?? String.Empty).Contains(filterString) ||
                    (m.HesabMobile1 ?? String.Empty).Contains(filterString) ||
                    (m.HesabMobile2 ?? String.Empty).Contains(filterString) ||
                    (m.HesabPhon ?? String.Empty).Contains(filterString) ||
                    (m.nameTypeLevelAfloatL1 ?? String.Empty).Contains(filterString) ||
                    (m.nameLevelAfloatL1 ?? String.Empty).Contains(filterString)
                )
                &&
                (
                    ((ListCodeHesab != null && ListCodeHesab.Count != 0) ? (m.code_hesab != null && ListCodeHesab.Contains((decimal)m.code_hesab)) : true) &&
                    ((ListIDLevel2 != null && ListIDLevel2.Count != 0) ? (m.levelAfloatL2ID != null && ListIDLevel2.Contains((long)m.levelAfloatL2ID)) : true) &&
                    ((ListIDLevel1 != null && ListIDLevel1.Count != 0) ? (m.levelAfloatL1ID != null && ListIDLevel1.Contains((long)m.levelAfloatL1ID)) : true) &&
                    ((ListIDLevel3 != null && ListIDLevel3.Count != 0) ? (m.levelAfloatL3ID != null && ListIDLevel3.Contains((long)m.levelAfloatL3ID)) : true)
                );
                #endregion

                #region Any String

                if (FindeMin.LogicalOperatorString == LogicalOperatorString.AnyString)
                {
                    // Set Grid
                    this.ListViewHesabLevel.ListChanged -= dataGridView1_OnListChanged;
                    // ListChanged was detached just above and is not reattached in this branch, so
                    // the sum labels stop following list changes after a filtered fill.
                    dataGridView1.Rows.Clear();
                    dataGridView1.ClearSelection();

                    // AsSequential turns the parallel query back into ordinary LINQ, so rows keep
                    // list order. listVehad is deferred, so Any, ToList and the foreach each run
                    // the compiled predicate over the whole list. The Any guard is needed because
                    // Rows.Add rejects a count below 1.
                    var listVehad = this.ListViewHesabLevel.AsParallel().AsSequential().Where(WhereLamda.Compile());
                    if (listVehad.Any()) dataGridView1.Rows.Add(listVehad.ToList().Count);
                    // i follows the foreach and must reach exactly the count added above for every
                    // row to be filled.
                    int i = 0;
                    foreach (clsViewHesabLevel itemvw in listVehad)
                    {
                        this.ColPro__code_hesab.SetValuePropertyAtCell(itemvw, i);
                        this.ColPro__Onvan.SetValuePropertyAtCell(itemvw, i);
                        this.ColPro__nameTypeLevelAfloatL1.SetValuePropertyAtCell(itemvw, i);
                        this.ColPro__nameLevelAfloatL1.SetValuePropertyAtCell(itemvw, i);
                        this.ColPro__nameTypeLevelAfloatL2.SetValuePropertyAtCell(itemvw, i);
                        this.ColPro__nameLevelAfloatL2.SetValuePropertyAtCell(itemvw, i);
                        this.ColPro__nameTypeLevelAfloatL3.SetValuePropertyAtCell(itemvw, i);
                        this.ColPro__nameLevelAfloatL3.SetValuePropertyAtCell(itemvw, i);
                        this.ColPro__HesabMem.SetValuePropertyAtCell(itemvw, i);
                        this.ColPro__HesabMobile1.SetValuePropertyAtCell(itemvw, i);
                        this.ColPro__HesabMobile2.SetValuePropertyAtCell(itemvw, i);
                        this.ColPro__HesabPhon.SetValuePropertyAtCell(itemvw, i);
                        i++;
                    }
                    // SetTotalTitle
                    SetCountRow();
                }
                else
                {
                    #region Every String
                    // In every-word mode, the text is split on single spaces and a row is kept
                    // only when each word matches some property. Example: "ab 12" keeps a row
                    // whose Onvan contains "ab" and whose phone contains "12". Two spaces in a row
                    // produce an empty word, which never matches, so no row is kept. An empty
                    // search box gives one empty word with the same result.
                    string[] SplitedString = filterString.TrimEnd().Split(' ');

                    Type classType = typeof(clsViewHesabLevel);
                    PropertyInfo[] p = classType.GetProperties();
                    List<String> pListStr = new List<string>();
                    p.ToList().ForEach(m =>
                    {
                        if (m.PropertyType == typeof(string))
                            pListStr.Add(m.Name);
                    });
                    // Properties with these names are never searched, even when their type would
                    // qualify.
                    List<String> ListCommonStr = new List<String>(new String[] { "Code", "AshkhasCode", "selectedShomareAshkhas", "ParentID"});

                    // Set Grid
                    this.ListViewHesabLevel.ListChanged -= dataGridView1_OnListChanged;
                    dataGridView1.Rows.Clear();
                    dataGridView1.ClearSelection();

                    foreach (var PersistC in ListViewHesabLevel)
                    {
                        // TakeWhile stops at the first word with no matching property, so
                        // comparing its count with the word count below tells whether all words
                        // matched.
                        var rowSent = SplitedString.TakeWhile<string>(impl =>
                        {
                            if (impl != "")
                            {
                                var _var = p.Where(t =>
                                  {
                                      // String properties match by a plain Contains on their
                                      // value. DateTime, decimal and int properties go through
                                      // ToCompareable with FindeMin. A null value never matches,
                                      // and properties of any other type, nullable ones included,
                                      // are skipped.
                                      if (t.PropertyType == typeof(string) && ListCommonStr.AsEnumerable().Contains(t.Name) == false)
                                      {
                                          if (t.GetValue(PersistC, null) != null && t.GetValue(PersistC, null).ToString().Contains(impl.TrimEnd().TrimStart()))
                                          {
                                              return true;
                                          }
                                      }
                                      else if ((t.PropertyType == typeof(DateTime) || t.PropertyType == typeof(decimal) || t.PropertyType == typeof(int)) && ListCommonStr.Contains(t.Name) == false)
                                      {
                                          if (t.GetValue(PersistC, null) == null)
                                          {
                                              return false;
                                          }
                                          else
                                          {
                                              if (t.GetValue(PersistC, null).ToString().ToCompareable(t.PropertyType).Contains(impl.TrimEnd().TrimStart(), FindeMin))
                                              {
                                                  return true;
                                              }
                                          }
                                      }

                                      return false;

                                  });
                                return _var.Count<PropertyInfo>() != 0;
                            }
                            return false;
                        });
                        bool rowExists = rowSent.Count<string>() == SplitedString.Count<string>();

                        if (rowExists == true)
                        {
                            // Rows are added one at a time because the number of matches is not
                            // known in advance; lastRow is the index of the row just added.
                            dataGridView1.Rows.Add(1);
                            var lastRow = dataGridView1.Rows.Count - 1;
                            this.ColPro__code_hesab.SetValuePropertyAtCell(PersistC, lastRow);
                            this.ColPro__Onvan.SetValuePropertyAtCell(PersistC, lastRow);
                            this.ColPro__nameTypeLevelAfloatL1.SetValuePropertyAtCell(PersistC, lastRow);
                            this.ColPro__nameLevelAfloatL1.SetValuePropertyAtCell(PersistC, lastRow);
                            this.ColPro__nameTypeLevelAfloatL2.SetValuePropertyAtCell(PersistC, lastRow);
                            this.ColPro__nameLevelAfloatL2.SetValuePropertyAtCell(PersistC, lastRow);
                            this.ColPro__nameTypeLevelAfloatL3.SetValuePropertyAtCell(PersistC, lastRow);
                            this.ColPro__nameLevelAfloatL3.SetValuePropertyAtCell(PersistC, lastRow);
                            this.ColPro__HesabMem.SetValuePropertyAtCell(PersistC, lastRow);
                            this.ColPro__HesabMobile1.SetValuePropertyAtCell(PersistC, lastRow);
                            this.ColPro__HesabMobile2.SetValuePropertyAtCell(PersistC, lastRow);
                            this.ColPro__HesabPhon.SetValuePropertyAtCell(PersistC, lastRow);
                        }
                    }
                    #endregion
                }
                #endregion
            }
            else
            {
                // Removing the handler before adding it keeps it attached only once, because
                // removing a handler that is not attached does nothing.
                this.ListViewHesabLevel.ListChanged -= dataGridView1_OnListChanged;
                dataGridView1.Rows.Clear();
                dataGridView1.ClearSelection();

                // The same guard as in Load keeps an empty list from reaching Rows.Add.
                if (this.ListViewHesabLevel.Count > 0) dataGridView1.Rows.Add(this.ListViewHesabLevel.Count);
                for (int i = 0; i < this.ListViewHesabLevel.Count; i++)
                {
                    this.ColPro__code_hesab.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                    this.ColPro__Onvan.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                    this.ColPro__nameTypeLevelAfloatL1.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                    this.ColPro__nameLevelAfloatL1.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                    this.ColPro__nameTypeLevelAfloatL2.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                    this.ColPro__nameLevelAfloatL2.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                    this.ColPro__nameTypeLevelAfloatL3.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                    this.ColPro__nameLevelAfloatL3.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                    this.ColPro__HesabMem.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                    this.ColPro__HesabMobile1.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                    this.ColPro__HesabMobile2.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                    this.ColPro__HesabPhon.SetValuePropertyAtCell(this.ListViewHesabLevel[i], i);
                }
                this.ListViewHesabLevel.ListChanged += dataGridView1_OnListChanged;
            }
            // The row count is refreshed on every path, after the grid has been filled.
            this.SetCountRow();
        }

        #endregion

        #region DefineKey
        /// <summary>
        /// Registers key names only; their actions are attached in DoSetHotkeyParams. print appears
        /// twice with Alt+P, and preview1 gets an action there but no key in this list.
        /// </summary>
        private void DefineKey()
        {
            //این متد باید حتما در فرم های لیست همانند فرم زیر کپی شود
            List<KeyValuePair<enmKeyNames, Keys>> lstKeys = new List<KeyValuePair<enmKeyNames, Keys>>();

            //مقدار دهی به لیست برای دیفاین کردن کلید های عملیاتی
            lstKeys.Add(new KeyValuePair<enmKeyNames, Keys>(enmKeyNames.print, Keys.Alt | Keys.P));
            lstKeys.Add(new KeyValuePair<enmKeyNames, Keys>(enmKeyNames.exit, Keys.Alt | Keys.X));
            lstKeys.Add(new KeyValuePair<enmKeyNames, Keys>(enmKeyNames.sort, Keys.F1));
            lstKeys.Add(new KeyValuePair<enmKeyNames, Keys>(enmKeyNames.search, Keys.Alt | Keys.S));
            lstKeys.Add(new KeyValuePair<enmKeyNames, Keys>(enmKeyNames.print, Keys.Alt | Keys.P));

            //متدی که همه کلیدها را دیفاین می کند
            this.ShortCuts(lstKeys);
        }
        #endregion

        #region Controller

        /// <summary>
        /// print (Alt+P) opens the preview variant, and preview1 opens the variant without preview.
        /// </summary>
        protected override void DoSetHotkeyParams()
        {
            //تعریف کلیدهای خاص فرم
            this.AddGeneralEventActionToHotkeys(enmKeyNames.print, new ClHotkeyParam(DoPrintPreviesF2, true));
            this.AddGeneralEventActionToHotkeys(enmKeyNames.preview1, new ClHotkeyParam(DoPrintF2, true));

            // Core

            this.AddGeneralEventActionToHotkeys(enmKeyNames.sort, new ClHotkeyParam(DoSort, true));
            this.AddGeneralEventActionToHotkeys(enmKeyNames.search, new ClHotkeyParam(DoSearch, true));
            this.AddGeneralEventActionToHotkeys(enmKeyNames.exit, new ClHotkeyParam(DoExit, true));
        }
        #endregion

        #region Methods

        private void DoPrintPreviesF2()
        {
            DoPrintF2(true);
        }
        private void DoPrintF2()
        {
            DoPrintF2(false);
        }

        private void DoPrintF2(bool Preview)
        {
        }

        private void DoEnter()
        {
            this.Close();
        }

        private void GartHesab()
        {
        }


        private void DoSearch()
        {
            Search();
        }

        private void DoSort()
        {
            // Opens frmFilter modally on this grid, with this form as its owner.
            frmFilter o = new frmFilter(this.dataGridView1);
            AddOwnedForm(o);
            o.ShowDialog();

        }

        private void DoExit()
        {
            this.Close();
        }

        /// <summary>
        /// Makes column index 1 of the last row current, scrolls that row into view and selects it;
        /// an empty grid is left alone.
        /// </summary>
        private void DoEnd()
        {
            if (this.dataGridView1.Rows.Count > 0)
            {
                this.dataGridView1.CurrentCell = this.dataGridView1.Rows.Cast<DataGridViewRow>().Last().Cells[1];
                this.dataGridView1.FirstDisplayedScrollingRowIndex = this.dataGridView1.Rows.Cast<DataGridViewRow>().Count() - 1;
                this.dataGridView1.Rows[this.dataGridView1.Rows.Cast<DataGridViewRow>().Count() - 1].Selected = true;
            }
        }

        /// <summary>
        /// Mirrors DoEnd for the first row, with the scroll position reset to index 0.
        /// </summary>
        private void DoHome()
        {
            if (this.dataGridView1.Rows.Count > 0)
            {
                this.dataGridView1.CurrentCell = this.dataGridView1.Rows.Cast<DataGridViewRow>().First().Cells[1];
                this.dataGridView1.FirstDisplayedScrollingRowIndex = 0;
                this.dataGridView1.Rows[0].Selected = true;
            }
        }

        #endregion
    }
}
