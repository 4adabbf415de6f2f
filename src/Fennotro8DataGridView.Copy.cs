/*
 * Extends DataGridView with key-based row selection, color marking of rows, and typed filter,
 * search and sort expressions applied to a bound DataView. OnDataSourceChanged stores the DataView
 * in dv and hooks its ListChanged event. It also sets up the color palette and header styles, and
 * reapplies the last filter, sort and search when the matching flags are set. Keystrokes go
 * through ProcessCmdKey and OnKeyDown, which match the filter text against the FilterFields
 * descriptors and build a where expression with the wheres helpers. SetFilter then applies that
 * expression to dv.RowFilter and writes a readable title into the filter label. Selection lives in
 * RowSelected as key strings read from the setKey column, while SelectedColorList maps palette
 * indexes in ColorList to lists of numeric keys.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;
using System.Collections.Generic;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;

namespace Elsanex
{
    public partial class Fennotro8DataGridView : DataGridView
    {
        /// <summary>
        /// Read in OnDataSourceChanged, where a true value plus a non-blank ESetrr.SortF triggers
        /// one pass over the column headers and is then reset; Do3Zero also sets it to false.
        /// </summary>
        private bool DoChang;
        /// <summary>
        /// Do3Zero sets this to true when it zeroes a cell for one of its two fixed grid
        /// placements.
        /// </summary>
        private bool HotKeyEnter;
        /// <summary>
        /// Control_KeyPress sets this when the typed character is '0', and Control_KeyDown clears
        /// it, so it describes only the latest keystroke; InPriceEdit and the handelsnum branch of
        /// ProcessCmdKey read it.
        /// </summary>
        private bool NumberEntered; //برای چک کردن عدد 0 پیش فرض
        private bool PointEntered; //برای چک کردن عدد 0 پیش فرض
        /// <summary>
        /// DelEntered and BackEntered take their values from Control_KeyDown's KeyCode and are
        /// cleared again by Control_KeyPress; Do3Zero uses DelEntered to trim the last character of
        /// the cell value.
        /// </summary>
        private bool DelEntered; //برای چک کردن دلیت 
        private bool BackEntered; //برای چک کردن دلیت
        /// <summary>
        /// Cell position at the last editing keystroke; InPriceEdit requires it to match the
        /// current cell, and ClearSelectedRows sets both to -1 so no cell matches until the next
        /// key.
        /// </summary>
        private int oldCellColumnIndex; //برای چک کردن دلیت و اینڈر
        private int oldCellRowIndex; //برای چک کردن دلیت و اینڈر
        /// <summary>
        /// Backing list for ListSortInGrid; SetDisplayIndex copies its NumericValueWithoutDuplicate
        /// entries into txt_Nvalue and txt_Description and then removes them from this list.
        /// </summary>
        private List<clsSortInGrid> _listSortInGrid;
        #region Const
        private DataGridViewCellStyle m_selectCellStyle;

        /// <summary>
        /// Palette of marking colors; a color's position in this list is its color ID and also its
        /// key in SelectedColorList.
        /// </summary>
        private List<Color> ColorList;
        /// <summary>
        /// Maps each color ID to the numeric setKey values marked with that color. AddColor creates
        /// the entry together with the palette slot, so every ID that AddColor returns has a list
        /// here.
        /// </summary>
        private Dictionary<int, List<long>> SelectedColorList;
        /// <summary>
        /// SelectSeceltionBackColor paints rows that selectRow adds to RowSelected;
        /// OnDataSourceChanged gives it a fixed default, and OnKeyDown replaces it with a palette
        /// color.
        /// </summary>
        private Color _DefaultBackColor,SelectSeceltionBackColor;

        private Color _SelectedForColored = Color.Black;
        /// <summary>
        /// Selected rows, stored as the string form of their setKey cell values; comparisons are
        /// string comparisons, so keys "5" and "05" are different entries.
        /// </summary>
        private ArrayList RowSelected;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public List<clsSortInGrid> ListSortInGrid
        {
            get { return _listSortInGrid; }
            set { _listSortInGrid = value; }
        }
        public Color SelectedForColored
        {
            get { return _SelectedForColored; }
            set { _SelectedForColored = value; }
        }
        /// <summary>
        /// Returns the live RowSelected list, not a copy, so callers see later changes; after the
        /// DataTable overload of setSeclectRowWidthKey it is the synchronized wrapper.
        /// </summary>
        public ArrayList ListRowSelected { get { return RowSelected; } }
        /// <summary>
        /// When DoLastSelectedRows is set, OnDataSourceChanged passes these lists to
        /// setKeyRowSelected to restore the selection on a new data source.
        /// </summary>
        private ArrayList listRowSelected;
        private ArrayList listRowUnSelected;
        public ArrayList ListRowUnSelected { get { return listRowUnSelected; } }
        /// <summary>
        /// Sums the widths of visible columns only; e.g. visible columns of 120 and 80 pixels plus
        /// a hidden 50-pixel column give 200.
        /// </summary>
        public int GridWidth
        {
            get
            {
                int width=0;
                foreach (DataGridViewColumn VARIABLE in Columns)
                {
                    if (VARIABLE.Visible)
                        width += VARIABLE.Width;
                }
                return width;
            }
        }
        private GridStyle m_ZStyle;
        private frmSortInGrid fSort;
        /// <summary>
        /// ListChangFields, ListChangFilter, ListChangModes, ListChangControls and EmptyGrid are
        /// parallel arrays that AddToListChang indexes together; each must be at least as long as
        /// ListChangFields.
        /// </summary>
        private string[] ListChangFields;
        private string[] ListChangFilter;
        private EListChangMode[] ListChangModes;
        private Control[] ListChangControls;
        private EnEmptyGrid[] EmptyGrid;
        /// <summary>
        /// Column layout entries filled by SetColumnProperties(clsGridColumnProperties);
        /// SetDisplayIndex reads them and updates their displayIndex when DoListChang contains
        /// Other.
        /// </summary>
        private List<ClsColumnProperties> ListColumnProperties;
        private bool setGridProperties;
        private TextFormatFlags flag;
        /// <summary>
        /// The DataView bound as DataSource, captured in OnDataSourceChanged. It stays null while
        /// the grid is bound to anything else, and many methods return early in that case.
        /// </summary>
        public DataView dv;
        #endregion

        #region constructor

        /// <summary>
        /// Adds the grid to the designer container when one is given and builds the child controls
        /// before attaching the SizeChanged, Resize and Scroll handlers, so those handlers are not
        /// attached while InitializeComponent runs.
        /// </summary>
        public Fennotro8DataGridView(IContainer container)
        {
            if (container != null)
                container.Add(this);
            this.InitializeComponent();
            base.SizeChanged += Fennotro8DataGridView_SizeChanged;
            base.Resize += Fennotro8DataGridView_Resize;
            this.Scroll += Fennotro8DataGridView_Scroll;
            this.SetDefaultStyles();


        }
        #endregion

        #region  Property
        /// <summary>
        /// Decides how OnKeyDown repaints rows (None alternates the A_ and R_ styles, other values
        /// use A_ only) and whether OnKeyPress swallows commas.
        /// </summary>
        public GridStyle ZStyle
        {
            get { return m_ZStyle; }
            set
            {
                m_ZStyle = value;
            }
        }
        private bool m_DoCtrlHomeKey;
        [Category("خواص دیتاگرید")]
        [Description("کار کردن کلید Ctrl+Home")]
        [DisplayName(" Ctrl+Home")]
        [DefaultValue(typeof(bool), "")]
        public bool DoCtrlHomeKey
        {
            get { return true; }
            set { m_DoCtrlHomeKey = value; }
        }
        private bool m_DoCtrlEndKey;
        [Category("خواص دیتاگرید")]
        [Description("کار کردن کلید Ctrl+End")]
        [DisplayName(" Ctrl+End")]
        [DefaultValue(typeof(bool), "")]
        public bool DoCtrlEndKey
        {
            get { return true; }
            set { m_DoCtrlEndKey = value; }
        }
        private bool m_SetLeave;
        [Category("خواص دیتاگرید")]
        [Description("خارج شدن از حالت انتخاب در لیو")]
        [DisplayName("خارج شدن از حالت انتخاب")]
        [DefaultValue(typeof(bool), "")]
        public bool DoLeave
        {
            get { return true; }
            set { m_SetLeave = value; }
        }
        private bool m_SetEnter;
        [Category("خواص دیتاگرید")]
        [Description("انتخاب در ورود")]
        [DisplayName("انتخاب در ورود")]
        [DefaultValue(typeof(bool), "")]
        public bool DoEnter
        {
            get { return true; }
            set { m_SetEnter = value; }
        }
        private bool m_SetFilter;
        [Category("خواص دیتاگرید")]
        [Description("اعمال فیلتر با فشردن کلیدها")]
        [DisplayName("اعمال فیلتر")]
        [DefaultValue(typeof(bool), "")]
        public bool DoFilter
        {
            get { return true; }
            set { m_SetFilter = value; }
        }
        private bool m_SetSearch;
        [Category("خواص دیتاگرید")]
        [Description("اعمال جستجو با فشردن کلیدF8")]
        [DisplayName("اعمال فیلتر")]
        [DefaultValue(typeof(bool), "")]
        public bool DoSearch
        {
            get { return true; }
            set { m_SetSearch = value; }
        }
        private bool m_SetSort;
        [Category("خواص دیتاگرید")]
        [Description("اعمال مرتب سازي با فشردن کلیدTab")]
        [DisplayName("اعمال مرتب سازي")]
        [DefaultValue(typeof(bool), "")]
        public bool DoSort
        {
            get { return true; }
            set { m_SetSort = value; }
        }
        #region Filter

        [Category("خواص دیتاگرید")]
        [Description("لیست فیلدهایی که فیلتر بر روی آنها اعمال می شود")]
        [DefaultValue(typeof(string[]), "")]
        private string[] m_FilterFields;
        /// <summary>
        /// Each entry describes one filterable column as "name|type|caption", optionally followed
        /// by "|searchtype". The code splits on '|' and reads index 2, so an entry with fewer than
        /// three parts throws IndexOutOfRangeException. An empty name skips the entry, and the
        /// key-driven filter paths need this array set before a key reaches them.
        /// </summary>
        public string[] FilterFields
        {
            get { return m_FilterFields; }
            set { m_FilterFields = value; }
        }
        /// <summary>
        /// DoLastSearching writes the search title into this control's Text; AddSearchData sets it
        /// and the filter label to the same control.
        /// </summary>
        private Control m_lblSearch;
        [Category("خواص دیتاگرید")]
        [DisplayName("کنترل حاوی متن فیلتر")]
        [Description("کنترلی که متن فیلتر را نمایش می دهد")]
        [DefaultValue(typeof(Control), null)]
        public Control lblSearch
        {
            get { return m_lblSearch; }
            set { m_lblSearch = value; }
        }
        /// <summary>
        /// Current search expression. SearchF8 rebuilds it, SetFilter overwrites it with a filter
        /// expression, and DoFiltering clears it, so it holds whichever of these ran last.
        /// </summary>
        private string m_searchExpr;
        [Category("خواص دیتاگرید")]
        [Description("عبارت فیلتر")]
        [DisplayName("عبارت فیلتر")]
        [DefaultValue(typeof(Control), null)]
        public string searchExpr
        {
            get { return m_searchExpr; }
            set { m_searchExpr = value; }
        }
        /// <summary>
        /// DoFiltering rebuilds finalFilter, and OnDataSourceChanged reapplies it when SetOldFilter
        /// is set; finalFilterTemp mirrors the last expression passed to SetFilter or built by
        /// DoFiltering.
        /// </summary>
        private string finalFilter, finalFilterTemp;
        /// <summary>
        /// Combined into the end of both SearchF8 and DoFiltering results with wheres.strAnd, so it
        /// stays part of the expression whatever the user types.
        /// </summary>
        private string defaultFilter;
        public string DefaultFilter
        {
            get { return defaultFilter; }
            set { defaultFilter = value; }
        }
        /// <summary>
        /// Parallel arrays that SearchF8 reads at the same index i: typed text, column name, match
        /// mode and type name. All four need at least as many entries as col_text.
        /// </summary>
        private string[] col_text;
        private string[] col_name;
        private string[] col_default;
        private string[] col_Type;
        /// <summary>
        /// sortF holds column names and sortL the matching entries; DoSorting indexes both with the
        /// same i.
        /// </summary>
        private string[] sortF;
        private string[] sortL;
        #endregion
        #region RTL & LTR Style
        /// <summary>
        /// Names of columns that OnDataSourceChanged aligns MiddleRight; names with no matching
        /// column are skipped.
        /// </summary>
        private ArrayList columnRTL = new ArrayList();
        #endregion
        /// <summary>
        /// Replaces the list and stores an empty name first, so {"Qty","Price"} is kept, and
        /// returned by GetColumnRT, as {"", "Qty", "Price"}.
        /// </summary>
        public void setColumnRT(string[] columns)
        {
            this.columnRTL.Clear();
            this.columnRTL.Add("");
            this.columnRTL.AddRange(columns);

        }
        public string[] GetColumnRT()
        {
            return (string[])this.columnRTL.ToArray(typeof(string));
        }


        /// <summary>
        /// EnSetrr settings; OnDataSourceChanged reads SortF and replaces a null TitleGrid or
        /// TitleFooter with an empty string.
        /// </summary>
        private EnSetrr _ESetrr;
        [Category("خواص دیتاگرید")]
        [Description("عنوان گزارش جهت نمایش در خروجی word و Excel و ... ")]
        [DisplayName("خواص دیتاگرید")]
        [DefaultValue(typeof(string), "")]
        public EnSetrr ESetrr
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this._ESetrr;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                this._ESetrr = value;

            }
        }
        /// <summary>
        /// Name of the column whose cell value identifies a row. Selection, color marking and
        /// GetRowIndex all read Cells[setKey], so that column must exist. OnKeyDown also passes the
        /// same string to colorList as this.Key.
        /// </summary>
        private string Key;
        [Category("خواص دیتاگرید")]
        [Description("کلید برای انتخای سطرها")]
        [DefaultValue(typeof(string), "")]
        [DisplayName("کلید برای انتخای سطرها")]
        public string setKey
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this.Key;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                this.Key = value;

            }
        }

        /// <summary>
        /// In ClearSelectedRows, a_DefaultCellStyle colors even-indexed rows and r_DefaultCellStyle
        /// odd-indexed rows; both must be set before it runs.
        /// </summary>
        private DataGridViewCellStyle a_DefaultCellStyle;
        [Category("خواص دیتاگرید")]
        [Description("")]
        [DisplayName("سل استایل سطر های انتخابی")]
        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        public DataGridViewCellStyle selectCellStyle
        {
            get { return m_selectCellStyle; }
            set { m_selectCellStyle = value; }
        }
        [Category("خواص دیتاگرید")]
        [Description("")]
        [DisplayName("سل استایل پيش فرض")]
        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        public DataGridViewCellStyle A_DefaultCellStyle
        {
            get { return a_DefaultCellStyle; }
            set { a_DefaultCellStyle = value; }
        }
        private DataGridViewCellStyle r_DefaultCellStyle;
        [Category("خواص دیتاگرید")]
        [Description("")]
        [DisplayName("سل استایل پيش فرض")]
        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        public DataGridViewCellStyle R_DefaultCellStyle
        {
            get { return r_DefaultCellStyle; }
            set { r_DefaultCellStyle = value; }
        }
        private DataGridViewCellStyle RTDefaultCellStyle;
        [Category("خواص دیتاگرید")]
        [Description("")]
        [DisplayName(" سل استایل پيش فرض سطرها")]
        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        public DataGridViewCellStyle RT_DefaultCellStyle
        {
            get { return RTDefaultCellStyle; }
            set { RTDefaultCellStyle = value; }
        }
        private DataGridViewCellStyle CHDefaultCellStyle;
        [Category("خواص دیتاگرید")]
        [Description("")]
        [DisplayName(" سل استایل پيش فرض سطرها")]
        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        public DataGridViewCellStyle CH_DefaultCellStyle
        {
            get { return CHDefaultCellStyle; }
            set { CHDefaultCellStyle = value; }
        }
        /// <summary>
        /// Counts rows for which IsSelectedRow is true, walking every row on each call; with an
        /// unchanged selection, this and UnSelectedCount add up to Rows.Count.
        /// </summary>
        public long SelectedCount
        {
            get
            {
                long count = 0;
                foreach (DataGridViewRow row in Rows)
                {
                    if (IsSelectedRow(row.Index))
                        count++;
                }
                return count;
            }

        }
        /// <summary>
        /// Complement of SelectedCount, again a full pass over Rows on each read.
        /// </summary>
        public long UnSelectedCount
        {
            get
            {
                long count = 0;
                foreach (DataGridViewRow row in Rows)
                {
                    if (!IsSelectedRow(row.Index))
                        count++;
                }
                return count;
            }
        }
        /// <summary>
        /// Builds one tab-terminated field per column, in Columns order. A visible Int32 or Int64
        /// column gets its values from GetColumnValues(col.HeaderText), and the chosen aggregate is
        /// formatted as currency with AsharNumber decimals ("C2" by default). E.g. a text column,
        /// then a visible Int32 column summing 1500, then another text column give "\t", the
        /// formatted 1500 plus "\t", and "\t". An unlisted ColumnFormat adds nothing for that
        /// column, not even the tab.
        /// </summary>
        public string GetColumnsFormat(ColumnFormat cf, int AsharNumber = 2)
        {
            string res = "";
            foreach (DataGridViewColumn col in Columns)
            {
                // Hidden columns and columns of any other value type still add an empty "\t"
                // field.
                if (col.Visible && (col.ValueType == typeof(System.Int32) || col.ValueType == typeof(System.Int64)))
                {
                    double[] values = GetColumnValues(col.HeaderText);
                    switch (cf)
                    {
                        case ColumnFormat.Avg:
                            // Average, Max and Min throw InvalidOperationException when
                            // GetColumnValues returns an empty array; Sum returns 0 for one.
                            res += values.Average().ToString("C" + AsharNumber) + "\t";
                            break;
                        case ColumnFormat.Max:
                            res += values.Max().ToString("C" + AsharNumber) + "\t";
                            break;
                        case ColumnFormat.Min:
                            res += values.Min().ToString("C" + AsharNumber) + "\t";
                            break;
                        case ColumnFormat.Sum:
                            res += values.Sum().ToString("C" + AsharNumber) + "\t";
                            break;
                        default:
                            break;
                    }
                }
                else
                    res += "\t";
            }
            return res;
        }
        private bool _showExport;
        [Category("خواص دیتاگرید")]
        [Description("")]
        [DisplayName(" خروج به اکسل و.. نمایش داده شود")]
        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        public bool showExport
        {
            get { return this._showExport; }
            set
            {
                this._showExport = value;
                // true attaches contextMenuStrip1 as the grid's context menu and hides
                // toolStripDropDownButton1; false detaches the menu and shows the button instead.
                if (_showExport)
                {
                    ContextMenuStrip = contextMenuStrip1;
                    toolStripDropDownButton1.Visible = false;
                }
                else
                {
                    ContextMenuStrip = null;
                    toolStripDropDownButton1.Visible = true;
                }

            }
        }
        private bool _PressEnterGoToNextRow;
        [Category("خواص دیتاگرید")]
        [Description("")]
        [DisplayName("با زدن کلید اینتر سطر بعد انتخاب شود")]
        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        public bool PressEnterGoToNextRow
        {
            get { return this._PressEnterGoToNextRow; }
            set { this._PressEnterGoToNextRow = value; }
        }
        private bool _DoEndHome;
        [Category("خواص دیتاگرید")]
        [Description("")]
        [DisplayName("به سطر اول و آخر برود Home , End با زدن کلید ")]
        [DefaultValue(typeof(DataGridViewCellStyle), "true")]
        public bool DoEndHome
        {
            get { return this._DoEndHome; }
            set { this._DoEndHome = value; }
        }
        private bool _DoCtrlDown;
        public bool DoCtrlDown
        {
            get { return true; }
            set { this._DoCtrlDown = value; }
        }
        private bool _DoCtrlUp;
        public bool DoCtrlUp
        {
            get { return true; }
            set { this._DoCtrlUp = value; }
        }
        /// <summary>
        /// Set of EnGridSummaryCall flags. WithFilter lets every key into ProcessCmdKey's filter
        /// path, FilterTimer makes OnDataSourceChanged rerun AddToListChang, and Other turns on
        /// display-index bookkeeping in SetDisplayIndex. Several combobox, radio and selection
        /// flags hide btn_Export.
        /// </summary>
        private EnGridSummaryCall[] _DoListChang;
        [Category("خواص دیتاگرید")]
        [Description("")]
        [DisplayName("با فیلتر یا انتخاب کردن مقادیر پایین صفحه فیلتر شود")]
        [DefaultValue(typeof(DataGridViewCellStyle), "false")]
        public EnGridSummaryCall[] DoListChang
        {
            get { return this._DoListChang; }
            set { this._DoListChang = value; }
        }
        /// <summary>
        /// When set, OnDataSourceChanged reapplies finalFilter through DoLastFiltering after a new
        /// DataView is bound; SetOldSort and SetOldSearch do the same for the last sort and search,
        /// in that order.
        /// </summary>
        private bool setOldFilter;
        [Category("خواص دیتاگرید")]
        [Description("")]
        [DisplayName("با تغییر مقادیر گرید فیلتر مجددأ اعمال گردد")]
        [DefaultValue(typeof(DataGridViewCellStyle), "true")]
        public bool SetOldFilter
        {
            get { return this.setOldFilter; }
            set { this.setOldFilter = value; }
        }
        private bool setOldSort;
        [Category("خواص دیتاگرید")]
        [Description("")]
        [DisplayName("با تغییر مقادیر گرید مرتب سازی مجددأ اعمال گردد")]
        [DefaultValue(typeof(DataGridViewCellStyle), "true")]
        public bool SetOldSort
        {
            get { return this.setOldSort; }
            set { this.setOldSort = value; }
        }
        private bool setOldSearch;
        [Category("خواص دیتاگرید")]
        [Description("")]
        [DisplayName("با تغییر مقادیر گرید جستجو مجددأ اعمال گردد")]
        [DefaultValue(typeof(DataGridViewCellStyle), "true")]
        public bool SetOldSearch
        {
            get { return this.setOldSearch; }
            set { this.setOldSearch = value; }
        }
        private bool doLastSelectedRows;
        [Category("خواص دیتاگرید")]
        [Description("با تغییر دیتا سورس سطر های انتخابی مجددأ انتخاب شود")]
        [DisplayName("با تغییر دیتا سورس سطر های انتخابی مجددأ انتخاب شود")]
        [DefaultValue(typeof(DataGridViewCellStyle), "false")]
        public bool DoLastSelectedRows
        {
            get { return this.doLastSelectedRows; }
            set { this.doLastSelectedRows = value; }
        }
        private bool _AutoSelect;
        [Category("خواص دیتاگرید")]
        [Description("سطر ها انتخاب شود  ctrl+Space با زدن کلید")]
        [DisplayName("سطر ها انتخاب شود  ctrl+Space با زدن کلید")]
        [DefaultValue(typeof(DataGridViewCellStyle), "true")]
        public bool AutoSelect
        {
            get { return this._AutoSelect; }
            set { this._AutoSelect = value; }
        }
        /// <summary>
        /// When true, OnKeyDown sends any Alt combination and a plain A key into its filter and
        /// color path instead of normal grid handling.
        /// </summary>
        private bool _RunCtrlA;
        [Category("خواص دیتاگرید")]
        [Description("سطر ها انتخاب شود  ctrl+Space با زدن کلید")]
        [DisplayName("سطر ها انتخاب شود  ctrl+Space با زدن کلید")]
        [DefaultValue(typeof(DataGridViewCellStyle), "true")]
        public bool RunCtrlA
        {
            get { return this._RunCtrlA; }
            set { this._RunCtrlA = value; }
        }
        /// <summary>
        /// GetRecords assigns loadDataBaseInterface on this object, so it must be non-null before
        /// modes 1 to 3 are used.
        /// </summary>
        private user _currentUser;
        [Category("خواص دیتاگرید")]
        [Description("کاربر فعال")]
        [DisplayName("خواص دیتاگرید")]
        public user CurrentUser
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this._currentUser;
            }

        }
        #endregion
        #region method
        /// <summary>
        /// Accepts a DataSet, DataTable or DataView. The search, filter and GetExpValue paths cast
        /// DataSource to DataView, so only a DataView works there.
        /// </summary>
        public bool DataSourseIsValid()
        {
            if (this.DataSource == null) return false;
            return (this.DataSource is DataSet || this.DataSource is DataTable || this.DataSource is DataView);
        }

        /// <summary>
        /// Toggles the current row in RowSelected, using row 0 when there is no current cell, and
        /// returns true when the row ends up selected. Removing the row repaints it with the grid's
        /// BackColor and ForeColor; adding it paints it with SelectSeceltionBackColor and
        /// SelectedForColored. With no bound view it changes nothing and returns true.
        /// </summary>
        internal bool selectRow(bool goNext = true)
        {
            if (dv == null) return true;
            // A null key cell throws NullReferenceException here; an empty key leaves the row
            // untouched and returns true.
            string keyValue = Rows[CurrentCell == null ? 0 : CurrentCell.RowIndex].Cells[setKey].Value.ToString();
            if (keyValue == "")
                return true;
            if (IsSelectedRow(CurrentCell == null ? 0 : CurrentCell.RowIndex))
            {
                RowSelected.Remove(keyValue);
                int rIndex = CurrentCell == null ? 0 : CurrentCell.RowIndex;
                Rows[rIndex].DefaultCellStyle.BackColor = this.BackColor;
                Rows[rIndex].DefaultCellStyle.ForeColor = ForeColor;
                // With goNext, the current cell moves to the first cell of the next row only when
                // one exists; e.g. with 5 rows and row 4 current, nothing moves.
                if (goNext && rIndex + 1 < Rows.Count)
                    CurrentCell = Rows[rIndex + 1].Cells[0];
                return false;
            }
            else
            {
                RowSelected.Add(keyValue);
                int rIndex = CurrentCell == null ? 0 : CurrentCell.RowIndex;

                Rows[rIndex].DefaultCellStyle.BackColor = this.SelectSeceltionBackColor;
                Rows[rIndex].DefaultCellStyle.ForeColor = SelectedForColored;
                if (goNext && rIndex + 1 < Rows.Count)
                    CurrentCell = Rows[rIndex + 1].Cells[0];
                return true;
            }
        }
        /// <summary>
        /// Repaints one row from RowSelected: a selected row gets siSelect with the grid's
        /// ForeColor, any other row the grid's BackColor with black text. A negative index or no
        /// bound view does nothing.
        /// </summary>
        public void setSeclectRow(int CurrentRow)
        {
            if (dv == null || CurrentRow < 0) return;
            string keyValue = Rows[CurrentRow].Cells[setKey].Value.ToString();
            if (keyValue == "")
                return;
            if (RowSelected.Contains(keyValue))
            {
                Rows[CurrentRow].DefaultCellStyle.BackColor = siSelect;
                Rows[CurrentRow].DefaultCellStyle.ForeColor = ForeColor;
            }
            else
            {
                Rows[CurrentRow].DefaultCellStyle.BackColor = this.BackColor;
                Rows[CurrentRow].DefaultCellStyle.ForeColor = Color.Black;
            }
            // Color marks override the selection color; if the key is in several color lists, each
            // match repaints the row and the last one enumerated wins. The key cell must convert
            // to Int64.
            if (colorIsSet)
            {
                foreach (KeyValuePair<int, List<long>> k in SelectedColorList.Where(pr => pr.Value.Contains(Convert.ToInt64(this.Rows[CurrentRow].Cells[this.setKey].Value))))
                {
                    Rows[CurrentRow].DefaultCellStyle.BackColor = this.ColorList[k.Key];
                }
            }
        }
        /// <summary>
        /// Replaces the selection with the first column of every row in dtSelected, read as text,
        /// and wraps RowSelected in ArrayList.Synchronized. Unlike the list overloads it runs
        /// without a bound view, and it repaints nothing.
        /// </summary>
        public void setSeclectRowWidthKey(DataTable dtSelected, string KeyField)
        {  
            RowSelected.Clear();
            this.RowSelected = ArrayList.Synchronized(this.RowSelected);
            foreach (DataRow dr in dtSelected.Rows)
            {
               
                string keyValue = dr[0].ToString();
                        RowSelected.Add(keyValue); 
            }
        }
        /// <summary>
        /// Replaces the selection with the given keys as strings, without repainting; with no bound
        /// view it returns before clearing, so the old selection stays.
        /// </summary>
        public void setSeclectRowWidthKey(List<long> SelectedRows, string KeyField)
        {
            if (dv == null) return;
            RowSelected.Clear();
            foreach (long i in SelectedRows)
            {
                    RowSelected.Add(i.ToString());
            }
        }
        /// <summary>
        /// Treats the integers as row indexes and stores the KeyField cell text of each row; an
        /// index outside Rows throws ArgumentOutOfRangeException.
        /// </summary>
        public void setSeclectRowWidthKey(List<int> SelectedRows, string KeyField)
        {
            if (dv == null) return;
            RowSelected.Clear();
            int i = 0;
            foreach (int j in SelectedRows)
            {
                if (i >= Rows.Count)
                    i = 0;
                RowSelected.Add(Rows[j].Cells[KeyField].Value.ToString());
                ++i;
            }
        }

        /// <summary>
        /// Moves the current cell to the row whose KeyField cell text equals KeyValue. It keeps the
        /// current column, or uses column 1 when there is no current cell. The loop does not stop
        /// at a match, so the last matching row wins. Any exception, such as a null cell value or a
        /// missing column, ends the search silently.
        /// </summary>
        public void SetCurentCellWidthKey(int KeyValue, string KeyField)
        {
            try
            {
                if (dv == null) return;
                foreach (DataGridViewRow row in Rows)
                {
                    if (row.Cells[KeyField].Value.ToString() == KeyValue.ToString())
                    {
                        int columnIndex = 1;
                        if (CurrentCell != null)
                            columnIndex = CurrentCell.ColumnIndex;
                        int rowNumber = Rows[row.Index].Cells[columnIndex].RowIndex;
                        if (Rows.Count > 0)
                            CurrentCell = Rows[rowNumber].Cells[columnIndex];
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// value must parse as an int; otherwise int.Parse throws before any search starts.
        /// </summary>
        public void setSeclectRowWidthKeyValue(object value)
        {
            this.SetCurentCellWidthKey(int.Parse(value.ToString()), setKey);
        } 
        /// <summary>
        /// Empties RowSelected and restores alternating row colors: even indexes take
        /// a_DefaultCellStyle and odd ones r_DefaultCellStyle. With no bound view it does nothing.
        /// </summary>
        public void ClearSelectedRows()
        {
            if (dv == null) return;
            RowSelected.Clear();
            foreach (DataGridViewRow row in Rows)
            {

                Rows[row.Index].DefaultCellStyle.BackColor = (row.Index % 2 == 0 ? a_DefaultCellStyle.BackColor : r_DefaultCellStyle.BackColor);
                foreach (DataGridViewCell cell in row.Cells)
                {
                    cell.Style = row.DefaultCellStyle;

                    Rows[row.Index].DefaultCellStyle.ForeColor = (row.Index % 2 == 0 ? a_DefaultCellStyle.ForeColor : r_DefaultCellStyle.ForeColor);

                }
            }
            // Setting both to -1 makes InPriceEdit false until the next editing keystroke records
            // a real position.
            oldCellColumnIndex = -1;
            oldCellRowIndex = -1;

        }
        public void ClearUnSelectedRows()
        {
        }


        /// <summary>
        /// flagReSize turns true on a Resize while the parent form is not minimized.
        /// </summary>
        bool flagReSize = false;
        List<char> validChar = null;
        #region Filter/Search/Sort 

        /// <summary>
        /// Stores the search column arrays and the label, and sets both lblSearch and the filter
        /// label to ctl. It loads the last stored search into searchExpr and, when pDoSearch is
        /// true, runs SearchF8 at once.
        /// </summary>
        public void AddSearchData(string[] pcol_text, string[] pcol_name, string[] pcol_default, string[] pcol_Type, Control ctl = null, bool pDoSearch = false, bool pDateYaer4Char = false)
        {
            this.col_text = pcol_text;
            this.col_name = pcol_name;
            this.col_default = pcol_default;
            this.col_Type = pcol_Type;
            this.m_lblSearch = ctl;
            this.m_searchExpr = GetLastSearch();
            this._lblFilter = ctl;
            this._filterDateYaer4Char = pDateYaer4Char;
            if (pDoSearch)
                SearchF8();

        }
        public void DoSearching()
        {
            DoLastSearching(this.Search, this.SearchTitle);
        }

        /// <summary>
        /// Builds searchExpr from the parallel col_ arrays, combining each column's condition with
        /// wheres.strAnd. It then adds the station and default filters and hands the result to
        /// DoLastSearching. With col_text unset it does nothing.
        /// </summary>
        public void SearchF8()
        {
            if (this.col_text == null)
                return;
            int i = 0;
            this.searchExpr = "";
            while (i < this.col_text.Length)
            {
                DateDefaultExpr defExpr = DateDefaultExpr.AnyPlace;
                // col_default picks the date match mode case-insensitively: "midfrontend" and
                // "frontend" map to their DateDefaultExpr values, anything else to AnyPlace. A
                // null entry throws.
                if (col_default[i].ToLower() == "midfrontend")
                    defExpr = DateDefaultExpr.MidFrontEnd;
                else if (col_default[i].ToLower() == "frontend")
                    defExpr = DateDefaultExpr.FrontEnd;
                string where = "";
                bool SeparateWordsWithOr = false;
                // An asterisk becomes the SQL wildcard '%' and tells wheres.SearchForAStringField
                // to join words with OR; e.g. "ab*cd" becomes "ab%cd". Only the string and date
                // cases use this rewritten text.
                if (this.col_text[i] != "" && this.col_text[i] != null && this.col_text[i].Contains("*"))
                {
                    where = this.col_text[i].Replace('*', '%');
                    SeparateWordsWithOr = true;
                }
                else
                    where = this.col_text[i];
                switch (this.col_Type[i].ToLower())
                {
                    case "string":
                        this.searchExpr = wheres.strAnd(this.searchExpr, wheres.SearchForAStringField(SeparateWordsWithOr, where, this.col_name[i], col_default[i]));
                        break;
                    case "int":
                        // Number columns pass the raw col_text and a type code: "0" for int and
                        // byte, "N" for numeric, "L" for long and "D" for decimal. A type name not
                        // listed adds no condition for that column.
                        this.searchExpr = wheres.strAnd(this.searchExpr, wheres.SearchForANumberField(this.col_name[i], this.col_text[i], "0"));
                        break;
                    case "numeric":
                        this.searchExpr = wheres.strAnd(this.searchExpr, wheres.SearchForANumberField(this.col_name[i], this.col_text[i], "N"));
                        break;
                    case "long":
                        this.searchExpr = wheres.strAnd(this.searchExpr, wheres.SearchForANumberField(this.col_name[i], this.col_text[i], "L"));
                        break;
                    case "decimal":
                        this.searchExpr = wheres.strAnd(this.searchExpr, wheres.SearchForANumberField(this.col_name[i], this.col_text[i], "D"));
                        break;
                    case "byte":
                        this.searchExpr = wheres.strAnd(this.searchExpr, wheres.SearchForANumberField(this.col_name[i], this.col_text[i], "0"));
                        break;
                    case "date":
                        this.searchExpr = wheres.strAnd(this.searchExpr, wheres.SearchForADateField(this.col_name[i], where, defExpr, this.filterDateYaer4Char));
                        break;
                    default:
                        break;
                }
                i = i + 1;
            }

            // A non-empty StationColumnValue adds an equality on StationColumnName, or on the
            // first search column when that name is empty; e.g. value "3" with col_name[0] "Id"
            // adds Id=3.
            if (StationColumnValue != "")
            {
                string sql = (StationColumnName == "" ? col_name[0] : StationColumnName) + "=" + StationColumnValue + "";
                this.searchExpr = wheres.strAnd(this.searchExpr, sql);
            }

            // StationColumnSearch and then defaultFilter are added last, so they apply even when
            // every typed field is empty.
            if (!string.IsNullOrWhiteSpace(StationColumnSearch))
            {
                this.searchExpr = wheres.strAnd(this.searchExpr, StationColumnSearch);
            }

            this.searchExpr = wheres.strAnd(this.searchExpr, this.defaultFilter);
            // An empty expression still goes to DoLastSearching, which clears the view's RowFilter
            // and shows a fixed no-filter title.
            if (this.searchExpr.Length > 0)
                this.DoLastSearching(this.searchExpr, wheres.CorrectingTheSearchTitles(this.searchExpr));
            else
                this.DoLastSearching(this.searchExpr, "<<بدون فیلتر>>");
        }
        /// <summary>
        /// Writes the title into lblSearch and sets the row filter of DataSource, which must be a
        /// DataView. A blank search shows a fixed text that depends on StationColumnValue;
        /// otherwise spaces in the title become "&amp;nbsp;". A null search is treated as empty,
        /// which removes any row filter.
        /// </summary>
        public void DoLastSearching(string Search, string SearchTitle)
        {
            if (lblSearch != null)
            {
                // In four-character-year mode the prefix text is left out.
                string DefaultText = filterDateYaer4Char ? "" : "جستجو بر فیلد ها : ";
                if (string.IsNullOrWhiteSpace(Search))
                    lblSearch.Text = DefaultText + ((StationColumnValue != "") ? "<< عنوان بدون  ایستگاهها>>" : "<<بدون جستجو>>");
                else
                    lblSearch.Text = DefaultText + SearchTitle.Replace(" ", "&nbsp;");
            }
            if (Search == null) Search = "";
            ((System.Data.DataView)this.DataSource).RowFilter = Search;
        }

        #endregion

        #region Filter
        /// <summary>
        /// Stores the filter descriptors and label, seeds finalFilter, finalFilterTemp and
        /// _FilterExpr from GetLastFilter, and runs DoFiltering at once when pDoFilter is true.
        /// </summary>
        public void AddFilterData(string[] pSearchFields, Control ctl = null, bool pDoFilter = false)
        {
            this.FilterFields = pSearchFields;
            this.finalFilter = GetLastFilter();
            this.finalFilterTemp = finalFilter;//هر بار که وارد فرم میشه مقدار فایتر را میسازد
            this.lblFilter = ctl;
            this._FilterExpr = this.finalFilter;
            if (pDoFilter)
                DoFiltering();
        }
        /// <summary>
        /// Rebuilds finalFilter by testing text_Filter against every FilterFields entry, then adds
        /// the station and default filters and applies the result through DoRowFilter. searchExpr
        /// is cleared first so a stale search expression does not linger.
        /// </summary>
        public void DoFiltering()
        {
            this.searchExpr = "";
            int i;
            string filterT;
            finalFilter = "";
            for (i = 0; i < this.FilterFields.Length; i++)
            {
                string col_name = FilterFields[i].Split('|')[0];
                string colCaption = FilterFields[i].Split('|')[2];
                string colType = FilterFields[i].Split('|')[1].ToLower();
                // The same text_Filter is used for every field, with '*' turned into '%'; e.g.
                // "ab*" becomes "ab%" for string fields.
                string filtervalue = text_Filter.Replace('*', '%');
                filterT = ""; 
                if (col_name == "")
                    continue;
                switch (colType)
                {
                    // String fields use wheres.Like; an empty value gives an empty condition.
                    case ("string"): if (filtervalue != "")
                            filterT = wheres.Like(col_name, filtervalue);
                        break;
                    case ("date"):
                        // In four-character-year mode, dates are matched as text: the column is
                        // converted to System.String and compared with LIKE against the value plus
                        // a trailing space. Otherwise the value goes through wheres.correctingDate
                        // and a MidFrontEnd date search.
                        if (filtervalue != "")
                            if (filterDateYaer4Char)
                                filterT = wheres.strLike("( CONVERT(" + col_name + ",System.String))", (filtervalue + " "));
                            else
                                filterT = wheres.SearchForADateField(col_name, wheres.correctingDate(filtervalue), DateDefaultExpr.MidFrontEnd);
                        break; 
                    default:
                        // Numeric types use text_Filter itself. When ReplaceSearchCharacters turns
                        // it into exactly "a", the condition is a null test. A column name ending
                        // in '#' loses that character first, so "Qty#" tests Qty. Any other value
                        // goes to wheres.strformatdigit.
                        if ((text_Filter != "") && (colType == "short" || colType == "int" || colType == "long" || colType == "byte" || colType == "decimal"))
                        { string fieldValue = ReplaceSearchCharacters(text_Filter);
                            if (fieldValue == "a" && col_name.EndsWith("#"))
                                filterT = "(" + wheres.strAlartEqual(col_name.Remove(col_name.Length - 1), "null") + ")";
                            else if (fieldValue == "a")
                                filterT = wheres.strAlartEqual(col_name, "null"); 
                            else
                                filterT = wheres.strformatdigit(fieldValue, col_name, true);
                        }
                        else
                            filterT = "";
                        break;
                }

                // The first non-empty condition starts the expression; later ones are joined to it
                // with wheres.strAnd.
                if (finalFilter == "")
                    finalFilter = filterT;
                else
                    finalFilter = wheres.strAnd(finalFilter, filterT);
            }

            // Here StationColumnValue goes into an IN list, e.g. "3,5" gives Id in (3,5), unlike
            // the equality test in SearchF8.
            if (StationColumnValue != "")
            {
                string sql = (StationColumnName == "" ? FilterFields[0].Split('|')[0] : StationColumnName) + " in (" + StationColumnValue + ")";
                this.finalFilter = wheres.strAnd(this.finalFilter, sql);
            }

            finalFilter = wheres.strAnd(finalFilter, DefaultFilter);
            this.finalFilterTemp = finalFilter;
            this.DoRowFilter(finalFilter);

        }
        /// <summary>
        /// Filterر را مشخص کرده و قسمت فایتر گرید را مشخص می کند
        /// </summary>
        /// <param name="Expression"></param>
        internal void SetFilter(string Expression)
        {
            // finalFilterTemp records every expression, including ones that are not applied below.
            this.finalFilterTemp = Expression;
            // Without a filter label, an empty expression changes nothing, so the existing
            // RowFilter stays; a non-empty one is applied to dv, which must then be non-null.
            if (this._lblFilter == null)
            {
                if (!string.IsNullOrEmpty(Expression))
                {
                    this.searchExpr = Expression;
                    this.dv.RowFilter = Expression;
                }
                return;
            }
            this._lblFilter.Text = UserSetings.GetDictionary("Fennotro8DataGridView_txt14") + " "; ;


            // With a label, an empty expression only writes the no-filter title and returns
            // without touching dv.RowFilter.
            if (string.IsNullOrEmpty(Expression))
            {
                if (filterDateYaer4Char)
                    this._lblFilter.Text = "";
                this._lblFilter.Text = this._lblFilter.Text + "<< " + UserSetings.GetDictionary("Fennotro8DataGridView_txt13") + ((StationColumnValue != "") ? "-" + UserSetings.GetDictionary("Fennotro8DataGridView_txt7") : "") + " >>";
                _FilterTitle = _lblFilter.Text;
                return;
            }
            // Four-character-year mode drops the prefix text set above.
            if (filterDateYaer4Char)
                this._lblFilter.Text = "";

            //این قسمت در حالی فعال می شود که توجیفای مبها در تغییر فیلتر نروند
            int i = 0, j;
            // The expression is applied before the title is built, so an error while building the
            // title leaves the new filter in force.
            this.searchExpr = Expression;
            this.dv.RowFilter = Expression;
            // Builds a readable title field by field from the expression pieces that
            // wheres.getWordNo returns, splitting on " AND " and " LIKE " with parentheses turned
            // into spaces.
            while (i < this.FilterFields.Length)
            {
                if ((this.FilterFields[i].Split('|'))[0] == "")
                {
                    i = i + 1;
                    continue;
                }

                j = 1;
                switch (this.FilterFields[i].Split('|')[1].ToLower())
                {
                    case "date":
                        while (wheres.getWordNo(j, Expression.Replace("(", " ").Replace(")", " "), " AND ") != "")
                        {
                            // Date pieces longer than nine characters are shown. Outside
                            // four-character-year mode, the ten characters after the first are
                            // stripped of quotes, converted with shamsidate2.ddateChekString, and
                            // shown both formatted and raw.
                            if ((wheres.getWordNo(j, Expression.Replace("(", " ").Replace(")", " "), " AND ")).Length > 9)
                            {
                                if (filterDateYaer4Char)
                                {
                                    this._lblFilter.Text = this._lblFilter.Text + this.FilterFields[i].Split('|')[2] + ":" + wheres.getWordNo(j, Expression.Replace("(", " ").Replace(")", " "), " LIKE ") + ",";
                                }
                                else
                                {
                                    this._lblFilter.Text = this._lblFilter.Text + this.FilterFields[i].Split('|')[2] + ":" + shamsidate2.ddateChekString(wheres.getWordNo(j, Expression.Replace("(", " ").Replace(")", " "), " LIKE ").Substring(1).Substring(0, 10).Replace("'", "")).ToString("dd/MM/yyyy") + " " + wheres.getWordNo(j, Expression.Replace("(", " ").Replace(")", " "), " LIKE ").Substring(1).Substring(0, 10).Replace("'", "") + " ,";
                                }
                            }

                            j = j + 1;
                        }
                        break;
                    case "short":
                    case "int":
                    case "long":
                    case "byte":
                    case "decimal":
                        // For numeric types only the first AND piece is checked, and its first
                        // space-separated word is shown with parentheses and "AND" removed.
                        if (wheres.getWordNo(j, Expression, " AND ") != "")
                            _lblFilter.Text = _lblFilter.Text + this.FilterFields[i].Split('|')[2] + " " + wheres.getWordNo(j, Expression, " ").Replace("(", "").Replace(")", "").Replace("AND", "") + ",";
                        break;
                    default:
                        while (wheres.getWordNo(j, Expression.Replace("(", " ").Replace(")", " "), " AND ") != "")
                        {
                            // Text pieces longer than three characters lose their first and last
                            // characters, so a quoted 'abc' is shown as abc.
                            if ((wheres.getWordNo(j, Expression.Replace("(", " ").Replace(")", " "), " LIKE ")).Length > 3)
                            {
                                this._lblFilter.Text = _lblFilter.Text + this.FilterFields[i].Split('|')[2] + ":" + wheres.getWordNo(j, Expression.Replace("(", " ").Replace(")", " "), " LIKE ").Substring(1).Substring(0, wheres.getWordNo(j, Expression.Replace("(", " ").Replace(")", " "), " LIKE ").Length - 2) + ",";
                            }
                            j = j + 1;
                        }
                        break;
                }
                i = i + 1;
            }
            // If nothing was added, the default no-filter title is written; either way the final
            // text is kept in _FilterTitle.
            if (_lblFilter.Text == "")
            {
                string DefaultText = filterDateYaer4Char ? "" : UserSetings.GetDictionary("Fennotro8DataGridView_txt14") + " ";
                _lblFilter.Text = DefaultText + "<< " + UserSetings.GetDictionary("Fennotro8DataGridView_txt13") + ((StationColumnValue != "") ? "-" + UserSetings.GetDictionary("Fennotro8DataGridView_txt7") : "") + " >>";
            }
            _FilterTitle = _lblFilter.Text;
        }
        /// <summary>
        /// هنگام تغییر فیلتر در گرید و وارد کردن یک مقدار جدید به فایتر اعمال می شود
        /// </summary>
        /// <param name="Filter"></param>
        internal void DoRowFilter(string Filter)
        { 
            // Records the expression in _FilterExpr even when no view is bound; null becomes an
            // empty string, which clears the view's filter.
            if (Filter == null) Filter = "";
            this._FilterExpr = Filter;
            if (dv!=null)
                dv.RowFilter = Filter;

        } 

        /// <summary>
        /// Follows the same title rules as DoLastSearching, but with dictionary texts from
        /// UserSetings, and then applies the filter through DoRowFilter.
        /// </summary>
        private void DoLastFiltering(string Filter, string FilterTitle)
        {
            if (this.lblFilter != null)
            {
                string DefaultText = filterDateYaer4Char ? "" : UserSetings.GetDictionary("Fennotro8DataGridView_txt14") + " ";
                if (string.IsNullOrWhiteSpace(Filter))
                    lblFilter.Text = DefaultText + "<< " + UserSetings.GetDictionary("Fennotro8DataGridView_txt13") + ((StationColumnValue != "") ? "-" + UserSetings.GetDictionary("Fennotro8DataGridView_txt7") : "") + " >>";
                else
                    lblFilter.Text = DefaultText + FilterTitle.Replace(" ", "&nbsp;");
            }
            //Calling the subroutine to filter rows in linked grid 
            this.DoRowFilter(Filter); 
        }
         
        #endregion

        #region sort
        /// <summary>
        /// Stores the sort names and entries, and runs DoSorting at once when pDoSort is true.
        /// </summary>
        public void AddSortData(string[] psortF, string[] psortL, bool pDoSort = false)
        {
            this.sortF = psortF;
            this.sortL = psortL;
            if (pDoSort)
                DoSorting();
        }

        /// <summary>
        /// Restores a saved sort of the form "piece;piece;...;tail", where each piece is a column
        /// name plus one direction letter. A blank string, or a tail of "1" or "-1", belongs to the
        /// format that DoSorting handles, so nothing happens here.
        /// </summary>
        public void DoLastSorting(string LastSort)
        {
            if (LastSort == "")
                return;
            int i;
            string[] TempSortF, TempSortL, sortCombo;
            sortCombo = LastSort.Split(';');

            if (sortCombo.Length <= 0)
                return;
            if (sortCombo[sortCombo.Length - 1] == "1" || sortCombo[sortCombo.Length - 1] == "-1")
                return;

            // Every piece except the tail is used: TempSortF drops each piece's last character and
            // TempSortL keeps the whole piece. E.g. "NameL;DateF;x" gives the fields Name and
            // Date.
            TempSortL = new string[sortCombo.Length - 1];
            TempSortF = new string[sortCombo.Length - 1];
            for (i = 0; i < sortCombo.Length - 1; i++)
            {
                TempSortF[i] = sortCombo[i].Substring(0, sortCombo[i].Length - 1);
                TempSortL[i] = sortCombo[i];
            }
            this.CloseSort();
            // Columns are visited in collection order, and each matching column issues its own
            // Sort call. A piece ending in 'L' sorts descending and anything else ascending, so in
            // the example Name is descending and Date ascending.
            for (i = 0; i < this.Columns.Count; i++)
            {
                if (wheres.CheckOutCollectionFormula(TempSortF, this.Columns[i].Name))
                {
                    DataGridViewColumn my_DataGridViewColumn = this.Columns[i];
                    DataGridViewColumn F = my_DataGridViewColumn;
                    ListSortDirection sD;
                    int sortPos = Array.IndexOf(TempSortF, this.Columns[i].Name);
                    if (sortPos >= 0 && TempSortL[sortPos][TempSortL[sortPos].Length - 1] == 'L')
                        sD = ListSortDirection.Descending;
                    else
                        sD = ListSortDirection.Ascending;

                    this.Sort(new SingleColumnStandardComparer(F, sD));
                }

            }

        }

        /// <summary>
        /// Applies the stored sort from GetLastSort. When its tail is not "1" or "-1", the work
        /// goes to DoLastSorting. Otherwise each sortF column named in the stored pieces is sorted,
        /// ascending for "1" and descending for "-1".
        /// </summary>
        public void DoSorting()
        {
            string where = "";
            int i;
            string[] sortCombo;
            button_Up.Focus();
            sortCombo = GetLastSort().Split(';');
            if (sortCombo.Length <= 0)
                return;

            if (sortCombo[sortCombo.Length - 1] != "1" && sortCombo[sortCombo.Length - 1] != "-1")
                DoLastSorting(GetLastSort());
            else
            {
                this.CloseSort();
                for (i = 0; i < sortF.Length; i++)
                {
                    if (wheres.CheckOutCollectionFormula(sortCombo, sortF[i]))
                    {

                        //صعودی
                        ListSortDirection sD;
                        int sortIndex;
                        if (sortCombo[sortCombo.Length - 1] == "1")
                        {
                            sD = ListSortDirection.Ascending;
                            where += wheres.getWordNo(1, sortL[i], "-", sortCombo[sortCombo.Length - 1]) + ",";
                        }
                        else
                        {
                            sD = ListSortDirection.Descending;
                            where += wheres.getWordNo(1, sortL[i], "-", sortCombo[sortCombo.Length-1]) + " ,"; 
                        }



                        // Finds the column by name, falling back to column 0 when no name matches;
                        // the index is then mapped through ZGetShowColumnIndexFromColumnIndex
                        // before sorting.
                        int columnsIndex = 0;
                        for (int j = 0; j < Columns.Count; j++)
                        {
                            if (Columns[j].Name == sortF[i])
                            {
                                columnsIndex = j;
                                break;
                            }
                        }
                        sortIndex = this.ZGetShowColumnIndexFromColumnIndex(columnsIndex);
                        DataGridViewColumn F = Columns[sortIndex];
                        Sort(new SingleColumnStandardComparer(F, sD));
                    }
                }

            }

        }
        #endregion



        /// <summary>
        /// Leaves the grid with no current cell, which selectRow treats as row 0.
        /// </summary>
        public void UnFocus()
        {
            
            this.CurrentCell = null;
        }
        #region Color
        /// <summary>
        /// Returns the palette index of the color, adding the color with an empty key list when it
        /// is new. E.g. with the ten default colors, AddColor(Color.Crimson) returns 0 and a new
        /// color returns 10. Matching uses Color equality, so a named color and an identical ARGB
        /// value count as different.
        /// </summary>
        public int AddColor(Color c)
        {
            int index = this.ColorList.IndexOf(c);
            if (index < 0)
            {
                this.ColorList.Add(c);
                this.SelectedColorList.Add(this.ColorList.Count - 1, new List<long>());
            }
            return index < 0 ? this.ColorList.Count - 1 : index;
        }
        /// <summary>
        /// Marks a batch of keys with one color. When colorIsSet, each key is first taken out of
        /// every list holding it, the target included, by swapping in a filtered copy. Lists
        /// fetched earlier through GetColorList therefore go stale. The keys are then appended, so
        /// a key listed twice in ListChecked is stored twice.
        /// </summary>
        internal void AddToColorList(int ColorID, List<long> ListChecked)
        {
            if (colorIsSet)//بعد از اینکه ستون ها و ردیف ها چنیج شد
            {
                foreach (long checkValue in ListChecked)
                {


                    // The ToList snapshot lets the loop replace dictionary values without
                    // invalidating the enumeration.
                    foreach (var p in this.SelectedColorList.Where(key => key.Value.Contains(checkValue)).ToList())
                    {
                        List<long> temps = new List<long>(p.Value);
                        temps.Remove(checkValue);
                        this.SelectedColorList[p.Key] = temps;

                    }
                   

                }

            }
            // An unknown ColorID throws KeyNotFoundException.
            this.SelectedColorList[ColorID].AddRange(ListChecked);

        }
        /// <summary>
        /// With RemoveIsExist and colorIsSet, the key ends up only in the target list; otherwise it
        /// is simply appended and may sit in several lists.
        /// </summary>
        public void AddToColorList(int ColorID, long ValueCurrentRow, bool RemoveIsExist = true)
        {
            if (RemoveIsExist && colorIsSet)//بعد از اینکه ستون ها و ردیف ها چنیج شد
            {
                foreach (var p in this.SelectedColorList.Where(key => key.Value.Contains(ValueCurrentRow)).ToList())
                {
                    List<long> temps = new List<long>(p.Value);
                    temps.Remove(ValueCurrentRow);
                    this.SelectedColorList[p.Key] = temps;

                }

            }
            this.SelectedColorList[ColorID].Add(ValueCurrentRow);

        }
        /// <summary>
        /// Returns false for an unknown color ID, whereas GetColorList throws for one.
        /// </summary>
        public bool ValueExistInColorList(int colorID, long Value)
        {
            return this.SelectedColorList.Where(p => p.Key == colorID && p.Value.Contains(Value)).Count() > 0;
        }
        /// <summary>
        /// Returns the live list; AddToColorList may later replace it in the dictionary with a new
        /// instance.
        /// </summary>
        public List<long> GetColorList(int colorID)
        {
            return this.SelectedColorList[colorID];
        }
        #endregion
        /// <summary>
        /// Returns either a row count or the sum of column 1, taken from the grid's rows or from
        /// the bound table filtered by filter.
        /// </summary>
        public double GetExpValue(string Expr, int Source, Control ctl = null, string filter = "")
        {
            /**این فانکشن به منظور دریافت مقادیر عمده و جزئی وجود دارد*/ 
            long tempValue = 0;
            DataRow[] drs = new DataRow[] { };
            if (Source == (int)FilterSource.FromDataSet)
            {
                // A view with no table, or whose table has an empty TableName, is copied with
                // ToTable first, so the view's own RowFilter also applies. A named table is
                // filtered with Select directly and ignores the view's filter.
                if (((System.Data.DataView)this.DataSource).Table == null)
                    drs = ((System.Data.DataView)DataSource).ToTable().Select(filter);
                else if (string.IsNullOrWhiteSpace(((System.Data.DataView)DataSource).Table.TableName))
                    drs = ((System.Data.DataView)DataSource).ToTable().Select(filter);
                else
                    drs = ((System.Data.DataView)DataSource).Table.Select(filter);
            }
            // Any Expr starting with "SELECT COUNT(" returns a count: visible grid rows for
            // FromGrid, matched rows for FromDataSet, and 0 for any other source.
            if (Expr.StartsWith("SELECT COUNT("))
            {
                if (Source == (int)FilterSource.FromGrid)
                    return this.Rows.GetRowCount(DataGridViewElementStates.Visible);
                else
                    return drs.Length;
            }

            if (Source == (int)FilterSource.FromDataSet)
            {
                foreach (DataRow row in drs)
                {
                    // Column 1 is summed as Int64 after commas are removed, e.g. "1,250" adds
                    // 1250.
                    tempValue += row[1].ToString().Replace(",", "").toInt64();
                }
                return tempValue;

            }
            // Any other source sums column 1 of every grid row, hidden rows included; a null cell
            // value throws.
            foreach (DataGridViewRow row in Rows)
            {
                tempValue += row.Cells[1].Value.ToString().Replace(",", "").toInt64();
            }
            return tempValue;
        }
        /// <summary>
        /// Returns the index of the first row whose setKey cell text equals KeyValue, or 0 when
        /// none does, so a miss looks the same as a match on the first row.
        /// </summary>
        public int GetRowIndex(string KeyValue)
        {
            foreach (DataGridViewRow row in Rows)
            {
                if (row.Cells[setKey].Value.ToString() == KeyValue)
                    return row.Index;
            }

            return 0;
        }
        /// <summary>
        /// Modes 1, 2 and 3 give the bound table and TableName to a new LoadDataBaseInterface using
        /// its ExcuteNonQuery, InserTable or UpDateTable entry; other modes do nothing. The
        /// returned list is new and empty.
        /// </summary>
        public ArrayList GetRecords(string WhereExpression, int mode)
        {
            //اگر دیتابیس لوکال باشد و بخواهیم لیست را گرفته و به بک گراند نوشتن منتقل کنیم
            switch (mode)
            {
                case 1:
                    this._currentUser.loadDataBaseInterface = new LoadDataBaseInterface(true, LoadDataBaseInterface.ExcuteNonQuery, this.TableName, this.dv.Table);
                    break;
                case 2:
                    this._currentUser.loadDataBaseInterface = new LoadDataBaseInterface(true, LoadDataBaseInterface.InserTable, this.TableName, this.dv.Table);
                    break;
                case 3:
                    this._currentUser.loadDataBaseInterface = new LoadDataBaseInterface(true, LoadDataBaseInterface.UpDateTable, this.TableName, this.dv.Table);
                    break;
                default:
                    break;
            }
            return new ArrayList();
        }
        /// <summary>
        /// When DataSource is a DataView, the result is ToTable(), a new table holding the view's
        /// filtered and sorted rows, except when withToTable is true and the view has no Table. Any
        /// other DataSource gives an empty table named "df".
        /// </summary>
        public DataTable GetDTDataSource(bool withToTable = false)
        {
            //استفاده در گزارشات
            if (this.DataSource is DataView && DataSource != null)
                if (!withToTable ||  ((DataView)DataSource).Table != null)
                    return ((DataView)DataSource).ToTable();
                else
                    return ((DataView)DataSource).Table;
            else
                return new DataTable("df");
        }
        /// <summary>
        /// Returns DataSource cast to DataView; with ReadDataFromRows it first calls FillDataRow
        /// once for each grid row.
        /// </summary>
        public DataView GetDVDataSource(bool ReadDataFromRows = false)
        {
            //استفاده در گزارشات
            if (!ReadDataFromRows)
                return (System.Data.DataView)this.DataSource;
            foreach (DataGridViewRow row in Rows)
                FillDataRow();
            return (System.Data.DataView)this.DataSource;
        }
        /// <summary>
        /// Stores the linked-control arrays even when it then returns early for a missing view or a
        /// null PDoListChang, so OnDataSourceChanged can replay them later. For each field it
        /// refreshes ListChangFilter[i] from its control according to ListChangModes[i].
        /// </summary>
        public void AddToListChang(string[] Fields, string[] Filter, EListChangMode[] Modes, Control[] Controls, EnGridSummaryCall[] PDoListChang, EnEmptyGrid[] pEmptyGrid)
        {
            this.DoListChang = PDoListChang;
            this.EmptyGrid = pEmptyGrid;
            this.ListChangFields = Fields;
            this.ListChangFilter = Filter;
            this.ListChangModes = Modes;
            this.ListChangControls = Controls;
            int row_count = 0;
            if (this.dv == null)
                return;
            if (this.dv.Count > 0)
            {
                try
                {
                    row_count = dv.Count;

                }
                catch (Exception ex)
                {

                }
            }
            if (this._DoListChang == null)
                return;
            for (int i = 0; i <= Fields.Length - 1; i++)
            {

                // A field is skipped when its EmptyGrid entry is NoEmptyGrid; ChangIfSzero fields
                // are processed only while the view has no rows.
                if ((this.EmptyGrid[i] == EnEmptyGrid.ChangIfSzero && row_count != 0)
                    || EmptyGrid[i] == EnEmptyGrid.NoEmptyGrid)
                    continue;

                switch (this.ListChangModes[i])
                {
                    case EListChangMode.combobox:
                        // Combobox mode copies the selected value only if a combobox event flag is
                        // in DoListChang. A plain ComboBox must hold ListItem items; a
                        // FennotroComboBox holds DataRowView items, read through ValueMember.
                        if (this.ListChangControls[i] is ComboBox && ((ComboBox)ListChangControls[i]).SelectedItem != null
                            && (_DoListChang.Contains(EnGridSummaryCall.Combobox_SelectedValueChanged)
                            || _DoListChang.Contains(EnGridSummaryCall.Combobox_SelectedIndexChanged)
                            || _DoListChang.Contains(EnGridSummaryCall.Combobox_TextChanged)))
                            this.ListChangFilter[i] = ((ListItem)((ComboBox)this.ListChangControls[i]).SelectedItem).Value.ToString();
                        else if (this.ListChangControls[i] is FennotroComboBox && ((FennotroComboBox)ListChangControls[i]).SelectedItem != null
                                 && (_DoListChang.Contains(EnGridSummaryCall.Combobox_SelectedValueChanged)
                                     || _DoListChang.Contains(EnGridSummaryCall.Combobox_SelectedIndexChanged)
                                     || _DoListChang.Contains(EnGridSummaryCall.Combobox_TextChanged)))
                            this.ListChangFilter[i] = ((DataRowView)((FennotroComboBox)this.ListChangControls[i]).SelectedItem)[((FennotroComboBox)this.ListChangControls[i]).ValueMember].ToString();
                        break;
                    // Device mode writes the fixed expression "<field> =-1" under the same
                    // combobox flag condition.
                    case EListChangMode.device:
                        if (this.ListChangControls[i] is FennotroComboBox && ((FennotroComboBox)ListChangControls[i]).SelectedItem != null
                            && (_DoListChang.Contains(EnGridSummaryCall.Combobox_SelectedValueChanged)
                            || _DoListChang.Contains(EnGridSummaryCall.Combobox_SelectedIndexChanged)
                            || _DoListChang.Contains(EnGridSummaryCall.Combobox_TextChanged)))
                        {
                            this.ListChangFilter[i] = this.ListChangFields[i] + " =-1";
                        }
                        break;
                    // Radio and check modes write an IN expression from the field name and the
                    // control, gated by RadioButton_CheckedChanged and CheckBox_Checked
                    // respectively.
                    case EListChangMode.radionbutton:
                        if (this.ListChangControls[i] is RadioButton && _DoListChang.Contains(EnGridSummaryCall.RadioButton_CheckedChanged))
                            this.ListChangFilter[i] = this.ListChangFields[i] + " IN(" + ((RadioButton)this.ListChangControls[i]) + ")";
                        break;
                    case EListChangMode.checkbox:
                        if (this.ListChangControls[i] is CheckBox && _DoListChang.Contains(EnGridSummaryCall.CheckBox_Checked))
                            this.ListChangFilter[i] = this.ListChangFields[i] + " IN(" + ((CheckBox)this.ListChangControls[i]) + ")";
                        break;
                    default:
                        break;
                }
            }
        }
        private void DoDVListChang(EnGridSummaryCall CallAs)
        {
        }

        /// <summary>
        /// Sets m_ControlKeyWasPressed but never clears it; OnKeyDown and OnLeave clear it through
        /// ControlKeyWasPressed.
        /// </summary>
        private void SetFlags(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Control)
            {
                this.m_ControlKeyWasPressed = true;
            }
        }
        /// <summary>
        /// Rebuilds ListColumnProperties and moves each named column to its DisplayIndex, skipping
        /// null entries; a columnName with no matching column throws NullReferenceException.
        /// </summary>
        public void SetColumnProperties(clsGridColumnProperties GridColumnProperties)
        {
            ListColumnProperties = new List<ClsColumnProperties>();
            foreach (ClsColumnProperties cP in GridColumnProperties.ListColumnProperties)
            {
                if (cP == null) continue;
                this.Columns[cP.columnName].DisplayIndex = cP.DisplayIndex;
                ListColumnProperties.Add(cP);
            }
        }
        /// <summary>
        /// Alt+S in OnKeyDown opens this dialog.
        /// </summary>
        private void SetColumnProperties()
        {
            ds.ShowDialog();
        }
        #region other
        /// <summary>
        /// Maps a type name to tType with case-sensitive matching, so "Int" falls to TGeneral;
        /// string, handelstring and handelsnum all map to TGrid.
        /// </summary>
        private tType GetTypeSearch(string type)
        {
            switch (type)
            {
                case ("int"):
                    return tType.TInt;
                case ("decimal"):
                    return tType.TDecimal;
                case ("string"):
                    return tType.TGrid;
                case ("handelstring"):
                    return tType.TGrid;
                case ("date"):
                    return tType.TShamsiDate;
                case ("handelsnum"):
                    return tType.TGrid;
                default:
                    return tType.TGeneral;
            }
        }

        #endregion
        #endregion


        /// <summary>
        /// Resize and SizeChanged both recompute the export button area and the grid size.
        /// </summary>
        private void Fennotro8DataGridView_Resize(object sender, EventArgs e)
        {
            if (Parent is Form && !flagReSize && ((Form)Parent).WindowState != FormWindowState.Minimized)
                flagReSize = true;
            SetDisplayIndex(); 
            this.SetGridSize();
        }
        private void Fennotro8DataGridView_SizeChanged(object sender, EventArgs e)
        {
            SetDisplayIndex();
            this.SetGridSize();
        }
        /// <summary>
        /// Lays out btn_Export in the space beside the visible columns, and keeps column display
        /// indexes in step when DoListChang contains Other. It also moves numeric sort entries into
        /// txt_Nvalue and txt_Description. A zero width skips the layout part.
        /// </summary>
        private void SetDisplayIndex()
        {
            if (this.Width != 0)
            {
                int width = 0;
                foreach (DataGridViewColumn col in Columns)
                {
                    if (col.Visible)
                        width += col.Width;
                }
                // These summary flags hide the export button whatever space is left.
                bool hasVisibleSummaryControls = this.DoListChang != null && (this.DoListChang.Contains(EnGridSummaryCall.Combobox_SelectedValueChanged)
                            || this.DoListChang.Contains(EnGridSummaryCall.Combobox_SelectedIndexChanged)
                            || this.DoListChang.Contains(EnGridSummaryCall.RadioButton_CheckedChanged)
                            || this.DoListChang.Contains(EnGridSummaryCall.WithFilter)
                            || this.DoListChang.Contains(EnGridSummaryCall.WithSelect));
                if (hasVisibleSummaryControls)
                {
                    btn_Export.Visible = false;
                }
                else if (width > this.Width)
                {
                    btn_Export.Visible = false;
                }
                else
                {
                    btn_Export.Visible = true;
                    // The button fills the leftover width with a one-pixel gap; e.g. a 500-pixel
                    // grid with 380 pixels of visible columns gives a 119-pixel button at Left
                    // 381.
                    btn_Export.Width = this.Width - width - 1;
                    btn_Export.Left = width + 1;
                }
                // With Other, each column without a fixed layout is pushed right until no
                // ListColumnProperties entry claims its DisplayIndex; that index is then written
                // into the column's entries still at -1.
                if (this._DoListChang != null && this._DoListChang.Contains(EnGridSummaryCall.Other))
                    foreach (DataGridViewColumn col in this.Columns)
                    {
                        if ((
                            from z in this.ListColumnProperties
                            where (z.visible == false && z.columnName == col.Name)
                            select false).Count() > 0)
                            continue;

                        // This return leaves the whole method as soon as a non-hidden column with
                        // a fixed displayIndex is reached, so later columns and the sort-list step
                        // below are skipped for this call.
                        if ((from z in this.ListColumnProperties
                            where (z.displayIndex != -1 && z.columnName == col.Name)
                            select true).Count() > 0)
                            return;

                        // The trailing ToList below forces the Select to run; without it the lazy
                        // query would never assign displayIndex.
                        while (ListColumnProperties.Exists(z => z.displayIndex == col.DisplayIndex))
                            col.DisplayIndex++;

                        (from z in this.ListColumnProperties
                         where (z.displayIndex == -1 && z.columnName == col.Name)
                         select z).Select(z => z.displayIndex = col.DisplayIndex).ToList();
                    }


            }
            if (ListSortInGrid == null)
                return;
            // Only NumericValueWithoutDuplicate entries with From above 0 and To equal to 0 are
            // offered; the entry at position 0 of ListSortInGrid becomes the selected item of
            // txt_Nvalue.
            var L = ListSortInGrid.Where(_ => _.GridSortColumnType == Utilities.GridSortColumnType.NumericValueWithoutDuplicate
                    && _.From>0 && _.To==0).ToList();

            foreach (var A in L)
            {

                var i = ListSortInGrid.IndexOf(A);


                var x = txt_Nvalue.Items.Add(A.From);
                if (i == 0)
                    txt_Nvalue.SelectedIndex = x;
                txt_Description.Items.Add(A.From);
            }
            // With no items the controls are hidden. Otherwise every NumericValueWithoutDuplicate
            // entry is removed from ListSortInGrid, so a later call finds none of them to add
            // again. The combo items are not cleared here, so the controls stay visible.
            if (txt_Nvalue.Items.Count == 0)
                ControlsVisible(false);
            else
            {
                var itmes = this.ListSortInGrid.Where(_ => _.GridSortColumnType == Utilities.GridSortColumnType.NumericValueWithoutDuplicate).ToList();
                foreach (clsSortInGrid itme in itmes)
                {
                    this.ListSortInGrid.Remove(itme);

                }

                ControlsVisible(true);
            }
                      
        }
        #region Events
        /// <summary>
        /// A read-only grid with columns disables itself after base scrolling runs;
        /// OnSelectionChanged does the same after a selection change.
        /// </summary>
        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            if (ReadOnly && ColumnCount > 0)
                Enabled = false;
        }
        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);

            if (ReadOnly && ColumnCount > 0)
                Enabled = false;
        }
        /// <summary>
        /// Runs on every change to the bound view: it redoes the layout and, when color marking is
        /// on, reconciles SelectedColorList with the keys now on the grid.
        /// </summary>
        private void dv_ListChanged(object sender, ListChangedEventArgs e)
        {
            SetDisplayIndex();
            this.SetGridSize();
            if (this.colorIsSet)
            {

                // Among rows with equal keys, the first keeps its key and each later one has its
                // key cell overwritten with -2 in the bound data.
                List<long> ids = new List<long>();
                foreach (DataGridViewRow row in this.Rows)
                {
                    if (ids.Exists(w => w == Convert.ToInt64(row.Cells[this.setKey].Value)))
                    {
                        row.Cells[this.setKey].Value = -2;
                        continue;
                    }
                    else
                        ids.Add(Convert.ToInt64(row.Cells[this.setKey].Value));



                }



                // Iterates a snapshot of the dictionary because AddToColorList replaces entries
                // inside the loop.
                foreach (KeyValuePair<int, List<long>> colorColumn in this.SelectedColorList.ToList())
                {
                    // Finds grid keys that this color's list shares with every other color's list;
                    // with a single color, the seed list itself, limited to grid keys, is the
                    // result.
                    var intersection = this.SelectedColorList.Where(_ => _.Key != colorColumn.Key).Select(_ => _.Value).
                        Aggregate(colorColumn.Value, (previousList, nextList) => previousList.Intersect(nextList).ToList()).Where(p => ids.Contains(p)).ToList();
                    if (intersection.Count > 0)
                    {

                        // Each shared key is moved so it belongs to this color alone.
                        foreach (var i in intersection)
                        {

                            this.SelectedColorList[colorColumn.Key].Remove(i);
                            this.AddToColorList(colorColumn.Key, i);
                        }


                    }
                    else
                    {

                        // Otherwise the list is trimmed to keys present on the grid, dropping
                        // marks for rows no longer shown.
                        this.SelectedColorList[colorColumn.Key] = this.SelectedColorList[colorColumn.Key].Where(p => ids.Contains(p)).ToList();



                    }





                }
            }
            

        }

        /// <summary>
        /// Only a DataView source is set up here: palette and defaults, the ListChanged hook,
        /// header styling, right alignment, and the replay of linked filters, selection, filter,
        /// sort and search.
        /// </summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            try
            {
                if (this.DataSource is System.Data.DataView)
                {
                    // The palette and default colors are set while colorIsSet is false; AddColor's
                    // lookup keeps a repeated call from adding the ten colors twice.
                    if (!colorIsSet)
                    {
                        this.SelectedForColored = Color.Black;
                        this.SelectSeceltionBackColor = (Color.FromArgb(72, 115, 148));
                        Color BackColor = Color.FromArgb(255, 255, 255);
                        the2EvenRowColor = BackColor;
                        the2OddRowColor = BackColor;
                        _DefaultBackColor = BackColor;
                        AddColor(Color.Crimson);//0
                        AddColor(Color.SteelBlue);//1
                        AddColor(Color.Bisque);//2
                        AddColor(Color.Lime);//3
                        AddColor(Color.YellowGreen);//4
                        AddColor(Color.SaddleBrown);//5
                        AddColor(Color.IndianRed);//6
                        AddColor(Color.Orange);//7
                        AddColor(Color.Gold);//8
                        AddColor(Color.MediumPurple);//9
                    } 

                    // Unhooking the previous view stops it from raising dv_ListChanged for this
                    // grid once it is replaced.
                    if (dv != null)
                        dv.ListChanged -= dv_ListChanged;
                    dv = (System.Data.DataView)DataSource;
                    dv.ListChanged += dv_ListChanged; 
                    // A new view starts with no selected rows and no sort.
                    RowSelected.Clear();
                    this.CloseSort();
                    if (this.Columns.Count > 0)
                    {
                        for (int i = 0; i <= this.Columns.Count - 1; i++)
                        {
                            if (this.Columns[i].SortMode != DataGridViewColumnSortMode.NotSortable)
                            {
                                this.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                            }
                            this.Columns[i].HeaderCell.Style.Alignment =
                                DataGridViewContentAlignment.TopCenter;
                        }
                        if (this.Columns.Count > 0)
                        {
                            for (int i = 0; i <= this.Columns.Count - 1; i++)
                            {
                                if (this.Columns[i].SortMode != DataGridViewColumnSortMode.NotSortable)
                                {
                                    this.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                                }
                                // Header cells take the grid's header colors and font. Empty
                                // colors fall back to DodgerBlue backgrounds and black text, and a
                                // null font to DefaultFont; the font is then made bold.
                                this.Columns[i].HeaderCell.Style.BackColor = this.ColumnHeadersDefaultCellStyle.BackColor.IsEmpty ? System.Drawing.Color.DodgerBlue : this.ColumnHeadersDefaultCellStyle.BackColor;
                                this.Columns[i].HeaderCell.Style.SelectionBackColor = this.ColumnHeadersDefaultCellStyle.SelectionBackColor.IsEmpty ? System.Drawing.Color.DodgerBlue : this.ColumnHeadersDefaultCellStyle.SelectionBackColor;
                                this.Columns[i].HeaderCell.Style.ForeColor = this.ColumnHeadersDefaultCellStyle.ForeColor.IsEmpty ? System.Drawing.Color.Black : this.ColumnHeadersDefaultCellStyle.ForeColor;
                                this.Columns[i].HeaderCell.Style.SelectionForeColor = this.ColumnHeadersDefaultCellStyle.SelectionForeColor.IsEmpty ? System.Drawing.Color.Black : this.ColumnHeadersDefaultCellStyle.SelectionForeColor;
                                this.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                                this.Columns[i].HeaderCell.Style.Font = (this.ColumnHeadersDefaultCellStyle.Font == null) ? DefaultFont : this.ColumnHeadersDefaultCellStyle.Font;
                                this.Columns[i].HeaderCell.Style.Font = new Font(this.Columns[i].HeaderCell.Style.Font, this.Columns[i].HeaderCell.Style.Font.Style | FontStyle.Bold);
                                this.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                // Int32, Int64 and enum columns keep their Format string; every
                                // other column has its Format cleared.
                                if ((this.Columns[i].ValueType == typeof(System.Int32) || this.Columns[i].ValueType == typeof(System.Int64)))
                                {//عدد
                                }
                                else if ((this.Columns[i].ValueType.IsEnum))
                                {//عدد

                                }
                                else
                                {//رشته و ... 
                                    this.Columns[i].DefaultCellStyle.Format = "";

                                }
                                // The header text is kept in the header cell's Tag.
                                this.Columns[i].HeaderCell.Tag = this.Columns[i].HeaderText;
                            }
                            // Runs once per DoChang: '&' in header texts is replaced, and each
                            // header's ImeMode is passed to the next column before its own is
                            // switched Off.
                            if (this.DoChang && !string.IsNullOrWhiteSpace(this.ESetrr.SortF))
                            {
                                this.DoChang = false;
                                for (int i = 0; i <= this.Columns.Count - 1; i++)
                                {
                                    if (i + 1 < this.Columns.Count)
                                    {
                                        if (this.Columns[i].HeaderText != null && this.Columns[i].HeaderText.Contains("&"))
                                            this.Columns[i].HeaderText = this.Columns[i].HeaderText.Replace("&", "و");
                                        this.Columns[i + 1].HeaderCell.Style.ImeMode = this.Columns[i].HeaderCell.Style.ImeMode;
                                        this.Columns[i].HeaderCell.Style.ImeMode = ImeMode.Off;
                                    }
                                    else if (i - 1 >= 0)
                                        this.Columns[i - 1].HeaderCell.Style.ImeMode = ImeMode.Off;
                                }
                            }
                        }
                        if (columnRTL == null) return;
                        // Column names with no match in Columns are skipped.
                        foreach (object tempValue in this.columnRTL)
                        {
                            DataGridViewColumn my_DataGridViewColumn = this.Columns[tempValue.ToString()];
                            if (my_DataGridViewColumn == null)
                                continue;
                            my_DataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }

                    }
                    button_Up.Focus(); 
                    SetGridSize();
                    // FilterTimer replays AddToListChang with the arrays stored by its last call,
                    // so linked filters follow the new data.
                    if (this._DoListChang != null)
                        if (this._DoListChang.Contains(EnGridSummaryCall.FilterTimer))
                            this.AddToListChang(ListChangFields, ListChangFilter, ListChangModes, ListChangControls, _DoListChang, EmptyGrid);


                    if ((this.DefaultCellStyle).Font != null)
                        this.Font = this.DefaultCellStyle.Font;

                    // Restores earlier selections through setKeyRowSelected when
                    // DoLastSelectedRows is set.
                    if (this.doLastSelectedRows && listRowSelected != null)
                        this.setKeyRowSelected(this.listRowSelected);

                    if (this.doLastSelectedRows && listRowUnSelected != null)
                        this.setKeyRowSelected(this.listRowUnSelected);

                    // Filter, sort and search are reapplied in this order. DoLastFiltering and
                    // DoLastSearching both set the row filter of the same view, so when
                    // SetOldFilter and SetOldSearch are both set, the search expression replaces
                    // the filter.
                    if (this.setOldFilter)
                        DoLastFiltering(finalFilter, text_Filter);
                    if (this.setOldSort)
                        DoLastSorting(Sorting);
                    if ((this.setOldSearch))
                        DoLastSearching(Search, SearchTitle);
                    if (this.ESetrr.TitleGrid == null)
                        this.ESetrr.TitleGrid = "";
                    if (this.ESetrr.TitleFooter == null)
                        this.ESetrr.TitleFooter = "";



               
                }

            }
            catch (Exception ex)
            {
                // Any exception during setup is shown in a message box, and
                // base.OnDataSourceChanged below still runs, so DataSourceChanged subscribers are
                // notified.
                MessageBox.Show(ex.Message);
            }

            base.OnDataSourceChanged(e);

        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
        }

        /// <summary>
        /// Right on the last column and Left on column 0 are consumed here and do not reach the
        /// base grid's navigation.
        /// </summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if ( (e.KeyCode == Keys.Right  ) && this.CurrentCell != null
                && this.CurrentCell.ColumnIndex == this.ColumnCount - 1)
            {

                e.Handled = true;
                // If a column at DisplayIndex 0 reports GetVisibleColumnsWidth below the
                // working-area width of this screen, the key is swallowed without scrolling.
                int screenWidth = Screen.GetWorkingArea(this).Width;
                for (int i = 0; i < this.Columns.Count; i++)
                {
                    if (this.Columns[i].DisplayIndex == 0 && this.Columns[i].GetVisibleColumnsWidth() < screenWidth)
                        return true;
                }
                // Otherwise the grid scrolls so the current column becomes the first displayed
                // one.
                this.FirstDisplayedScrollingColumnIndex = this.CurrentCell.ColumnIndex;
                this.CurrentCellAddress.Offset(0, -this.ColumnCount);
                return true;
            }
            if ((e.KeyCode == Keys.Left) && this.CurrentCell != null
                && this.CurrentCell.ColumnIndex == 0)
            {
                e.Handled = true;
                this.FirstDisplayedScrollingColumnIndex = this.CurrentCell.ColumnIndex;
                this.CurrentCellAddress.Offset(0, this.ColumnCount);
                return true;
            }
            return base.ProcessDataGridViewKey(e);
        }

        /// <summary>
        /// Enter is consumed and turned into GoNext after SetFlags. The arrow-key branches scroll
        /// the current column into first position when it is not already there.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            int last_UP_DOWN = 0;
            if (keyData == Keys.Enter)
            {

                KeyEventArgs e = new KeyEventArgs(keyData);
                SetFlags(e);
                this.GoNext();

                return true;
            }
            else if (keyData == Keys.Right && this.CurrentCell != null && this.FirstDisplayedScrollingColumnIndex != this.CurrentCell.ColumnIndex)
            {
                // Right falls back to the base behavior when a DisplayIndex 0 column reports a
                // visible width below the screen's working width.
                int screenWidth = Screen.GetWorkingArea(this).Width;
                for (int i = 0; i < this.Columns.Count; i++)
                {
                    if (this.Columns[i].DisplayIndex == 0 && this.Columns[i].GetVisibleColumnsWidth() < screenWidth)
                        return base.ProcessDialogKey(keyData);
                }
                this.FirstDisplayedScrollingColumnIndex = this.CurrentCell.ColumnIndex;

                if (this.DisplayedRowCount(true) + this.CurrentCell.RowIndex >= this.RowCount)
                    last_UP_DOWN = -1;
                this.CurrentCellAddress.Offset(-(this.RowCount * this.ColumnCount - 1) + last_UP_DOWN, last_UP_DOWN);
                return true;
            }
            else if (keyData == Keys.Left && this.CurrentCell != null && this.FirstDisplayedScrollingColumnIndex != this.CurrentCell.ColumnIndex)
            {
                this.FirstDisplayedScrollingColumnIndex = this.CurrentCell.ColumnIndex;
                if (this.CurrentCell.RowIndex == 0)
                    last_UP_DOWN = 1;
                this.CurrentCellAddress.Offset((this.RowCount * this.ColumnCount - 1) + last_UP_DOWN, -last_UP_DOWN);
                return true;
            }
            else if (keyData == Keys.Down && this.CurrentCell != null && this.FirstDisplayedScrollingColumnIndex != 0 && this.FirstDisplayedScrollingColumnIndex == -1)
            {
                this.FirstDisplayedScrollingColumnIndex = this.CurrentCell.ColumnIndex;
                this.CurrentCellAddress.Offset(0, this.ColumnCount);
                return true;
            }
            else if (keyData == Keys.Up && this.CurrentCell != null && this.FirstDisplayedScrollingColumnIndex != 0 && this.FirstDisplayedScrollingColumnIndex == 0)
            {
                this.FirstDisplayedScrollingColumnIndex = this.CurrentCell.ColumnIndex;

                this.CurrentCellAddress.Offset(0, -this.ColumnCount);
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
        /// <summary>
        /// Turns keystrokes into filter text in txt_Filter. It then rebuilds a where expression
        /// field by field, toggles ReadOnly, and applies the expression through SetFilter.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {//وارد کردن فیلتر هنگام نوشتن در گرید
            int i, j, index;
            string filtervalue, where = "";
            KeyEventArgs e = new KeyEventArgs(keyData);
            SetFlags(e);

            // Without a DataSet, DataTable or DataView as source, keys are handled normally.
            // Beyond this point only A, Backspace, Delete, or any key while DoListChang contains
            // WithFilter enter the filter path; every other key goes to the base.
            if (!this.DataSourseIsValid())
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            //Filtering block
            if (!(keyData == System.Windows.Forms.Keys.A || (_DoListChang != null && _DoListChang.Contains(EnGridSummaryCall.WithFilter)) || keyData == System.Windows.Forms.Keys.Back || keyData == System.Windows.Forms.Keys.Delete))
                return base.ProcessCmdKey(ref msg, keyData);
            // Focus moves to txt_Filter so the key edits the filter text.
            this.txt_Filter.Focus();
            // Backspace just after a ", " separator removes the whole separator; otherwise the
            // caret is only collapsed. Either way BackspaceEntered is set.
            if (keyData == System.Windows.Forms.Keys.Back)
            {

                var x = this.txt_Filter.SelectionStart;
                if (x > 3 && this.txt_Filter.Text[x - 2] == ',' && this.txt_Filter.Text[x - 1] == ' ')
                {
                    this.txt_Filter.SelectionStart = x - 2;
                    this.txt_Filter.SelectionLength = 2;
                    this.txt_Filter.SelectedText = "";
                    e.SuppressKeyPress = true;
                }
                else
                {
                    this.txt_Filter.SelectionStart = x;
                    this.txt_Filter.SelectionLength = 0;
                }


                BackspaceEntered = true;
            }
            else if (keyData == System.Windows.Forms.Keys.Delete)
            {
                // When the caret sits before a space followed by a comma, the two characters after
                // that pair are deleted; otherwise the caret is only collapsed.
                var x = this.txt_Filter.SelectionStart;
                if (x + 1 < this.txt_Filter.Text.Length && this.txt_Filter.Text[x] == ' ' && this.txt_Filter.Text[x + 1] == ',')
                {
                    this.txt_Filter.SelectionStart = x + 2;
                    this.txt_Filter.SelectionLength = 2;
                    this.txt_Filter.SelectedText = "";
                    e.SuppressKeyPress = true;
                }
                else
                {
                    this.txt_Filter.SelectionStart = x;
                    this.txt_Filter.SelectionLength = 0;
                }

                BackspaceEntered = true;
            }
            else if (keyData == System.Windows.Forms.Keys.A)
            {
                // With a selection that does not start at 0, a comma just before it is removed
                // along with the character before the comma; BackspaceEntered records whether a
                // selection was present.
                if (this.txt_Filter.SelectionLength != 0 && this.txt_Filter.SelectionStart > 0)
                {

                    if (this.txt_Filter.Text[this.txt_Filter.SelectionStart - 1] == ',')
                    {
                        this.txt_Filter.SelectionStart = this.txt_Filter.SelectionStart - 2;
                        this.txt_Filter.SelectionLength = 2;
                        this.txt_Filter.SelectedText = "";


                    }

                    BackspaceEntered = true;

                }
                else
                    BackspaceEntered = false;

            }
            else if (AltAEntered && this.setKey != "")
            {
                // Reached for other keys while WithFilter is set: after Alt+A (AltAEntered), the
                // current row's key is added to the filter text and the key is consumed.
                try
                {
                    string keyValue;
                    this.txt_Filter.Text = this.txt_Filter.Text.TrimEnd();
                    if (Rows[CurrentCell.RowIndex] == null)
                        return base.ProcessCmdKey(ref msg, keyData);

                    keyValue = Rows[CurrentCell.RowIndex].Cells[setKey].Value.ToString();
                    // A comma is appended when the first comma piece parses as a positive integer
                    // and the text does not already end with one. The key is then added after a
                    // space when wheres.strAlart returns an empty string; e.g. "12" with key 15
                    // can become "12, 15".
                    if (wheres.getWordNo(1, this.txt_Filter.Text, ",").ToInt() > 0 && txt_Filter.Text[this.txt_Filter.Text.Length - 1] != ',')
                        this.txt_Filter.Text = this.txt_Filter.Text + ",";
                    if (wheres.strAlart(txt_Filter.Text, keyValue) == "")
                        this.txt_Filter.Text = this.txt_Filter.Text + " " + keyValue;
                    this.txt_Filter.SelectionStart = this.txt_Filter.Text.Length;
                    this.txt_Filter.SelectionLength = 0;
                    e.Handled = true;
                }
                catch (Exception)
                {
                }
                return true;
            }

            // text_Filter is rebuilt for this key; the field loop reads the typed value from
            // txt_Filter.Text.
            text_Filter = "";
            string colCaption, colType, col_name, type = "";
            for (i = 0; i <= this.FilterFields.Length - 1; i++)
            {
                col_name = FilterFields[i].Split('|')[0];
                colCaption = FilterFields[i].Split('|')[2];
                colType = FilterFields[i].Split('|')[1].ToLower();
                // The optional fourth part of a FilterFields entry is the search type;
                // SearchType.Auto is used when it is absent.
                type = (FilterFields[i].Split('|').Length > 3 ? FilterFields[i].Split('|')[3] : SearchType.Auto);
                if (string.IsNullOrWhiteSpace(col_name))
                    continue;
                // float columns are handled exactly like decimal.
                if (colType == "float")
                    colType = "decimal";

                filtervalue = "";
                // For a handelsnum field, a typed '0' runs Do3Zero, clears the view's RowFilter
                // and the filter, makes the grid editable, and writes the caption with a fixed
                // message into the filter label; the key is consumed. Otherwise handelsnum text
                // goes through wheres.ConvertOtherNumbersToPersian.
                if (NumberEntered && colType == "handelsnum")
                {
                    this.Do3Zero();
                    text_Filter = filtervalue;
                    where = "";
                    dv.RowFilter = where;
                    this.ReadOnly = false;
                    e.SuppressKeyPress = true;
                    this.SetFilter(where);
                    _lblFilter.Text = colCaption + ":تاریخ ناصحیح<<";
                    _FilterTitle = _lblFilter.Text;

                    return true;
                }
                else if (colType == "handelsnum")
                    if (wheres.ConvertOtherNumbersToPersian(txt_Filter.Text) != this.txt_Filter.Text)
                        txt_Filter.Text = wheres.ConvertOtherNumbersToPersian(txt_Filter.Text);

                // The first non-nullable DataColumn matching this numeric field by caption or name
                // is switched to AllowDBNull = true, and the change stays on the table.
                if (dv.Table != null)
                    foreach (DataColumn col in this.dv.Table.Columns)
                    {
                        if ((col.Caption == colCaption || col.ColumnName == col_name)
                         && !col.AllowDBNull && (colType == "short" || colType == "int"
                             || colType == "long" || colType == "byte" || colType == "decimal"))
                        {
                            col.AllowDBNull = true;
                            break;
                        }
                    }

                // Traced: j starts at 0, so the first pass sets index to -1, takes the whole
                // filter text as filtervalue, stores it in filterValues[i] and leaves the loop.
                j = 0;


                while (j <= txt_Filter.Text.Length)
                {
                    if (j == 0)
                        index = -1;
                    else
                        index = txt_Filter.Text.IndexOf(',', j - 1);
                    j = (index + 1).Abs();

                    if (!(index == -1 || index > txt_Filter.Text.Length))
                        filtervalue = txt_Filter.Text.Substring(0, index);
                    else
                        filtervalue = txt_Filter.Text;

                    filterValues = filterValues.Clone(); filterValues[i] = filtervalue;
                    if (index == -1)
                        break;
                }
                // For a non-date field after Alt+A, the current row's key is added to the filter
                // text and the method returns at the first such field without building a filter.
                if (FilterFields[i].Split('|')[1].ToLower() != "date" && AltAEntered)
                {
                    #region setkeyrow

                    string keyValue;
                    this.txt_Filter.Text = this.txt_Filter.Text.TrimEnd();
                    if (Rows[CurrentCell.RowIndex] != null)
                    {
                        keyValue = Rows[CurrentCell.RowIndex].Cells[setKey].Value.ToString();
                        if (wheres.getWordNo(1, this.txt_Filter.Text, ",").ToInt() > 0 && txt_Filter.Text[this.txt_Filter.Text.Length - 1] != ',')
                            this.txt_Filter.Text = this.txt_Filter.Text + ",";
                        if (wheres.strAlart(txt_Filter.Text, keyValue) == "")
                            this.txt_Filter.Text = this.txt_Filter.Text + " " + keyValue;
                        this.txt_Filter.SelectionStart = this.txt_Filter.Text.Length;
                        this.txt_Filter.SelectionLength = 0;
                    }
                    #endregion

                    text_Filter = filtervalue;
                    return true;
                }
                // For finding Controls with multiple values in Filter textbox 
                if (type.ToLower() == "auto")
                    if (wheres.getWordNo(wheres.getWordNum(txt_Filter.Text, ",", false), txt_Filter.Text, ",", false).Contains(">"))
                        type = ">";
                    else if (wheres.getWordNo(wheres.getWordNum(txt_Filter.Text, ",", false), txt_Filter.Text, ",", false).Contains("<"))
                        type = "<";
                    else if (wheres.getWordNo(wheres.getWordNum(txt_Filter.Text, ",", false), txt_Filter.Text, ",", false).Contains("!"))
                        type = "!";
                    else if (wheres.getWordNo(wheres.getWordNum(txt_Filter.Text, ",", false), txt_Filter.Text, ",", false).Contains("="))
                        type = "=";
                // In Auto mode the operator comes from the text piece picked by wheres.getWordNum
                // and getWordNo, testing '>', '<', '!' and '=' in that order, so ">=5" yields ">".
                // The types "(*" and "l" wrap the value in asterisks, e.g. "ab" becomes "*ab*".
                if (type.ToLower() == "(*" || type.ToLower() == "l")
                {
                    if (!(filtervalue.StartsWith("*")))
                        filtervalue = "*" + filtervalue;

                    if (!(filtervalue.EndsWith("*")))
                        filtervalue = filtervalue + "*";
                }

                // Digit-pattern dates go through wheres.strFilterDate; a value of eight or more
                // characters with slashes after positions 1 and 6 is cut to its first eight
                // characters.
                if (colType == "date")
                {
                    // محاسبه به صورت مستقیم
                    if (wheres.checkPattern(filtervalue, "ddd") || wheres.checkPattern(filtervalue, "ddddddd") || wheres.checkPattern(filtervalue, "dddddd"))
                        filtervalue = wheres.strFilterDate(filtervalue, "/");
                    else if (wheres.checkPattern(filtervalue, "dddd"))
                        filtervalue = wheres.strFilterDate(filtervalue, "");
                    else if (filtervalue.Length >= 8 && filtervalue.IndexOf("/", 1) != -1 && filtervalue.IndexOf("/", 6) != -1)
                        filtervalue = filtervalue.Substring(0, 8);
                }
                // With Delete, a ", " or " ," pair at the caret is removed from the text, and then
                // one more character at the caret is deleted.
                if (e.KeyCode == Keys.Delete)
                {
                    var v = this.txt_Filter.SelectionStart;
                    if (v + 1 < this.txt_Filter.Text.Length && this.txt_Filter.Text[v] == ' ' && this.txt_Filter.Text[v + 1] == ',')
                        this.txt_Filter.Text = this.txt_Filter.Text.Remove(v, 2);
                    else if (v + 1 < this.txt_Filter.Text.Length && this.txt_Filter.Text[v] == ',' && this.txt_Filter.Text[v + 1] == ' ')
                        this.txt_Filter.Text = this.txt_Filter.Text.Remove(v, 2);
                    this.txt_Filter.SelectionStart = v;
                    this.txt_Filter.SelectionLength = 1;
                    this.txt_Filter.SelectedText = "";
                    
                }
                // With Backspace, a ", " or " ," pair just before the caret is removed when the
                // caret is past position 3.
                if (e.KeyCode == Keys.Back)
                {
                    int v = this.txt_Filter.SelectionStart;
                    if (v > 3 && this.txt_Filter.Text[v - 2] == ',' && this.txt_Filter.Text[v - 1] == ' ')
                        this.txt_Filter.Text = this.txt_Filter.Text.Remove(v - 2, 2);
                    else if (v > 3 && this.txt_Filter.Text[v - 2] == ' ' && this.txt_Filter.Text[v - 1] == ',')
                        this.txt_Filter.Text = this.txt_Filter.Text.Remove(v - 2, 2);
                }

                //----------------------------------save filter value-------------------
                filtervalue = FilterStr(filtervalue, (txt_Filter.Text != "" || e.KeyCode == Keys.Delete));
                if (e.KeyCode == Keys.Back && filteredName.Equals(col_name) && filteredSign.Equals(type) && filteredNumber == filtervalue)
                    filtervalue = steFilterStr(filtervalue);

                // Each field's processed value is pushed onto ListFilter as
                // "value|name|caption|type|searchtype"; each pass of the loop below pops the last
                // entry.
                lastfilterd = filtervalue + "|" + col_name + "|" + colCaption + "|" + colType + "|" + type;
                ListFilter.Add(lastfilterd);

                //------------------------end filter value-------------------------------

                while (filtervalue.ToLower() != "and" && filtervalue.ToLower() != "or" && filtervalue != "")
                {
                    // melmetiaMatn, or melmetiaDate for four-character-year dates, takes
                    // filtervalue, adds to where by reference and returns the rest. The loop ends
                    // when the rest is empty, "and" or "or"; non-numeric default types return
                    // "and" at once and add nothing.
                    switch (FilterFields[i].Split('|')[1].ToLower())
                    {
                        case ("string"):
                            if (filtervalue != "")
                                filtervalue = melmetiaMatn(filtervalue, ref where, col_name, colCaption, colType, ref type, e);

                            break;
                        case ("date"):
                            if (filtervalue != "")
                            {
                                if (!filterDateYaer4Char)
                                    filtervalue = melmetiaMatn(filtervalue, ref where, col_name, colCaption, colType, ref type, e);
                                else
                                    filtervalue = melmetiaDate(filtervalue, ref where, col_name, colCaption, colType, ref type, e);
                            }
                            break;
                        default:
                            if (filtervalue != "" &&
                                (colType == "short" || colType == "int" || colType == "long" || colType == "byte" || colType == "decimal"))
                            {
                                // A value that ReplaceSearchCharacters turns into "a" becomes a
                                // null test, with a trailing '#' stripped from the column name
                                // first.
                                if (ReplaceSearchCharacters(filtervalue) == "a" && col_name.EndsWith("#"))
                                    filtervalue = melmetiaMatn("(" + wheres.strAlartEqual(col_name.Remove(col_name.Length - 1), "null") + ")", ref where, col_name.Remove(col_name.Length - 1), colCaption, colType, ref type, e);
                                else if (ReplaceSearchCharacters(filtervalue) == "a")
                                    filtervalue = melmetiaMatn("(" + wheres.strAlartEqual(col_name, "null") + ")", ref where, col_name, colCaption, colType, ref type, e);
                                else
                                    filtervalue = melmetiaMatn(filtervalue, ref where, col_name, colCaption, colType, ref type, e);

                            }
                            else
                                filtervalue = "and";
                            break;
                    }
                    ListFilter.RemoveAt(ListFilter.Count - 1);
                }
            }
            // A plain A without WithFilter leaves the caret at the end of the filter text.
            if ((keyData == Keys.A) && !(_DoListChang != null && _DoListChang.Contains(EnGridSummaryCall.WithFilter)))
            {
                txt_Filter.SelectionStart = (this.txt_Filter.Text.Length);
                this.txt_Filter.SelectionLength = 0;
            }
            // A trailing "," entry is dropped from ListFilter.
            if (ListFilter.Count > 0 && ListFilter.Last() == ",")
                ListFilter.RemoveAt(ListFilter.Count - 1);

            // The grid is read-only while there is no filter condition and editable once there is
            // one.
            if (where == "")
            {
                this.ReadOnly = true;
            }
            else
            {
                this.ReadOnly = false;
            }
            // Without color marking, the current row is repainted from RowSelected.
            if (!colorIsSet)
                this.setSeclectRow(CurrentCell == null ? -1 : CurrentCell.RowIndex);
            this.SetActivity();

            this.SetFilter(where);
            // Every key that reaches this point is reported as handled, so the base grid does not
            // process it.
            return true;
        }

        /// <summary>
        /// Enter is swallowed here as well as in ProcessDialogKey. Under FennotroTheme a comma (44)
        /// is swallowed too, which keeps it out of cell edits.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == 13 || ((ZStyle == GridStyle.FennotroTheme) && e.KeyChar == 44))
                e.Handled = true;
            // base.OnKeyPress still runs, so KeyPress subscribers see the key already marked
            // Handled.
            base.OnKeyPress(e);
        }
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {


            base.OnEditingControlShowing(e);
        }
        /// <summary>
        /// Remembers the current cell's style in m_lastCellStyle while a real cell is current.
        /// </summary>
        private void Control_TextChanged(object sender, System.EventArgs e)
        {
            if (CurrentCell != null &&
                CurrentCell.RowIndex >= 0 &&
                CurrentCell.ColumnIndex >= 0)
                m_lastCellStyle = CurrentCell.Style;
        }
        /// <summary>
        /// Records which character was typed and in which cell; CurrentCell must be set, or reading
        /// its indexes throws.
        /// </summary>
        private void Control_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            NumberEntered = (e.KeyChar == '0');
            PointEntered = (e.KeyChar == '.');
            BackEntered = false;
            DelEntered = false;
            this.oldCellColumnIndex = CurrentCell.ColumnIndex;
            this.oldCellRowIndex = CurrentCell.RowIndex;
        }
        /// <summary>
        /// Records Backspace or Delete and the cell; Control_KeyPress clears these flags again for
        /// keys that raise a KeyPress.
        /// </summary>
        private void Control_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            NumberEntered = false;
            PointEntered = false;
            BackEntered = (e.KeyCode == Keys.Back);
            DelEntered = (e.KeyCode == Keys.Delete);
            oldCellColumnIndex = CurrentCell.ColumnIndex;
            oldCellRowIndex = CurrentCell.RowIndex;
        }


        /// <summary>
        /// True only when the last editing keystroke was '0', '.', Backspace or Delete and the
        /// current cell is still the one it was typed in.
        /// </summary>
        private bool InPriceEdit()
        {
            return ((this.NumberEntered || this.PointEntered || this.BackEntered || this.DelEntered) && (this.oldCellColumnIndex == this.CurrentCell.ColumnIndex) && (this.oldCellRowIndex == this.CurrentCell.RowIndex));
        }

        /// <summary>
        /// Acts only while InPriceEdit holds. Delete trims the last character of the cell value.
        /// For two fixed Left and Width combinations, a '0' or Backspace also sets the value to
        /// zero and undoes the edit, and DoChang and HotKeyEnter are updated.
        /// </summary>
        private void Do3Zero()
        {
            if (this.InPriceEdit())
            {
                int intLen = this.CurrentCell.Value.ToString().Length;
                // intSel is the position of the first '/' in the edited text and intLen the length
                // of the stored value.
                int intSel = this.CurrentEditedFormattedValue.ToString().IndexOfAny(new char[] { '/' });
                if (((intSel == (intLen - 1)) && (NumberEntered && BackEntered)) || (DelEntered))
                    CurrentCell.Value = CurrentCell.Value.ToString().Substring(0, CurrentCell.Value.ToString().Length - 1);
                if (((this.Left == 5) && (this.Width == 380)) || ((this.Left == 50) && (this.Width == 640)))
                {
                    if ((NumberEntered || BackEntered))
                    {
                        this.CurrentCell.Value = 00000000;
                        this.CurrentCell.UndoEditMode();
                    }
                    this.DoChang = false;
                    this.HotKeyEnter = true;
                }
            }
        }
        /// <summary>
        /// Export shortcuts come first: Ctrl+Shift+W goes to MenuItemWord_Click, Ctrl+E to
        /// MenuItemExcel_Click and Alt+S opens column properties; each returns without base
        /// handling.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            //'Link filtering block ——shift/ctr/w/s ——
            if (e.Control && e.Shift && e.KeyCode == Keys.W)
            {
                MenuItemWord_Click(this, e);
                return;
            }
            else if (e.Control && e.KeyCode == Keys.E)
            {
                MenuItemExcel_Click(this, e);
                return;
            }
            else if (e.Alt && e.KeyCode == Keys.S)
            {
                SetColumnProperties();
                return;
            }


            // Normal grid handling applies unless Ctrl is held, the key is F8, Space or Alt, or it
            // is Alt+A; with RunCtrlA set, any Alt combination or a plain A also takes the filter
            // path.
            if (!(e.Control || e.KeyCode == Keys.F8 || e.KeyCode == Keys.Space || e.KeyCode == Keys.Alt || (e.Alt && e.KeyCode == Keys.A) || ((e.Alt || e.KeyCode == Keys.A) && this._RunCtrlA)))
            {
                // Before normal handling, the current cell is cleared when the current row's key
                // carries a color mark, and the Ctrl flag is reset.
                if (CurrentCell != null && this.SelectedColorList.Any(_ => _.Value.Contains(Convert.ToInt64(this.Rows[CurrentCell.RowIndex].Cells[this.setKey].Value))))
                    CurrentCell = null;
                this.ControlKeyWasPressed = false;
                base.OnKeyDown(e);
                return;
            }

            // AltAEntered records whether Alt is held; ProcessCmdKey and the loop below use it to
            // add the current row's key to the filter text.
            AltAEntered = e.Alt;

            int i, j, index;
            string filtervalue, where = "";
            string colCaption, colType, col_name, type = "";
            // Same field loop as ProcessCmdKey, but it reads the value from text_Filter instead of
            // txt_Filter.Text and passes a null KeyEventArgs to melmetiaMatn.
            for (i = 0; i <= this.FilterFields.Length - 1; i++)
            {
                col_name = FilterFields[i].Split('|')[0];
                colCaption = FilterFields[i].Split('|')[2];
                colType = FilterFields[i].Split('|')[1].ToLower();
                type = (FilterFields[i].Split('|').Length > 3 ? FilterFields[i].Split('|')[3] : SearchType.Auto);
                if (string.IsNullOrWhiteSpace(col_name))
                    continue;
                if (colType == "float")
                    colType = "decimal";

                filtervalue = "";

                j = 0;
                while (j <= text_Filter.Length)
                {
                    if (j == 0)
                        index = -1;
                    else
                        index = text_Filter.IndexOf(',', j - 1);
                    j = (index + 1).Abs();

                    if (!(index == -1 || index > text_Filter.Length))
                        filtervalue = text_Filter.Substring(0, index);
                    else
                        filtervalue = text_Filter;

                    filterValues = filterValues.Clone(); filterValues[i] = filtervalue;
                    if (index == -1)
                        break;
                }
                // Alt+A on a non-date field adds the current row's key to txt_Filter, marks the
                // key handled and returns before any filter or color work.
                if (FilterFields[i].Split('|')[1].ToLower() != "date" && AltAEntered)
                {
                    #region setkeyrow
                    string keyValue;

                    if (Rows[CurrentCell.RowIndex] != null)
                    {
                        keyValue = Rows[CurrentCell.RowIndex].Cells[setKey].Value.ToString();
                        if (wheres.getWordNo(1, this.txt_Filter.Text, ",").ToInt() > 0 && txt_Filter.Text[this.txt_Filter.Text.Length - 1] != ',')
                            this.txt_Filter.Text = this.txt_Filter.Text + ",";
                        if (wheres.strAlart(txt_Filter.Text, keyValue) == "")
                            this.txt_Filter.Text = this.txt_Filter.Text + " " + keyValue;
                        this.txt_Filter.SelectionStart = this.txt_Filter.Text.Length;
                        this.txt_Filter.SelectionLength = 0;
                        e.Handled = true;
                    }
                    #endregion
                    text_Filter = filtervalue;

                    return;
                }

                // For finding Controls with multiple values in Filter textbox 
                if (type.ToLower() == "auto")
                    if (wheres.getWordNo(wheres.getWordNum(txt_Filter.Text, ",", false), txt_Filter.Text, ",", false).Contains(">"))
                        type = ">";
                    else if (wheres.getWordNo(wheres.getWordNum(txt_Filter.Text, ",", false), txt_Filter.Text, ",", false).Contains("<"))
                        type = "<";
                    else if (wheres.getWordNo(wheres.getWordNum(txt_Filter.Text, ",", false), txt_Filter.Text, ",", false).Contains("!"))
                        type = "!";
                    else if (wheres.getWordNo(wheres.getWordNum(txt_Filter.Text, ",", false), txt_Filter.Text, ",", false).Contains("="))
                        type = "=";
                if (type.ToLower() == "(*" || type.ToLower() == "l")
                {
                    if (!(filtervalue.StartsWith("*")))
                        filtervalue = "*" + filtervalue;

                    if (!(filtervalue.EndsWith("*")))
                        filtervalue = filtervalue + "*";
                }

                if (colType == "date")
                {
                    // محاسبه به صورت مستقیم
                    if (wheres.checkPattern(filtervalue, "ddd") || wheres.checkPattern(filtervalue, "ddddddd") || wheres.checkPattern(filtervalue, "dddddd"))
                        filtervalue = wheres.strFilterDate(filtervalue, "/");
                    else if (wheres.checkPattern(filtervalue, "dddd"))
                        filtervalue = wheres.strFilterDate(filtervalue, "");
                    else if (filtervalue.Length >= 8 && filtervalue.IndexOf("/", 1) != -1 && filtervalue.IndexOf("/", 6) != -1)
                        filtervalue = filtervalue.Substring(0, 8);
                }
                //----------------------------------save filter value-------------------
                filtervalue = FilterStr(filtervalue);
                lastfilterd = filtervalue;
                ListFilter.Add(lastfilterd);

                //------------------------end filter value-------------------------------

                while (filtervalue.ToLower() != "and" && filtervalue.ToLower() != "or" && filtervalue != "")
                {
                    switch (FilterFields[i].Split('|')[1].ToLower())
                    {
                        case ("string"):
                            if (filtervalue != "")
                                filtervalue = melmetiaMatn(filtervalue, ref where, col_name, colCaption, colType, ref type, null);
                            break;
                        case ("date"):
                            if (filtervalue != "")
                            {
                                if (!filterDateYaer4Char)
                                    filtervalue = melmetiaMatn(filtervalue, ref where, col_name, colCaption, colType, ref type, null);
                                else
                                    filtervalue = melmetiaDate(filtervalue, ref where, col_name, colCaption, colType, ref type, null);
                            }
                            break;
                        default:
                            if (filtervalue != "" && (colType == "short" || colType == "int" || colType == "long" || colType == "byte" || colType == "decimal"))
                            {
                                // The null test is chosen when wheres.strAlart(filtervalue, "too")
                                // returns "and", with a trailing '#' stripped from the column
                                // name.
                                if (wheres.strAlart(filtervalue, "too") == "and" && col_name.EndsWith("#"))
                                    filtervalue = melmetiaMatn(wheres.strAlartEqual(col_name.Remove(col_name.Length - 1), "null"), ref where, col_name.Remove(col_name.Length - 1), colCaption, colType, ref type, null);
                                else if (wheres.strAlart(filtervalue, "too") == "and")
                                    filtervalue = melmetiaMatn(wheres.strAlartEqual(col_name, "null"), ref where, col_name, colCaption, colType, ref type, null);
                                else
                                    filtervalue = melmetiaMatn(filtervalue, ref where, col_name, colCaption, colType, ref type, null);
                            }
                            else
                                filtervalue = "and";
                            break;
                    }

                    ListFilter.RemoveAt(ListFilter.Count - 1);

                }

            }

            // A trailing "," entry is dropped from ListFilter, as in ProcessCmdKey.
            if (txt_Filter != null && ListFilter.Count > 0 && ListFilter.Last() == ",")
                ListFilter.RemoveAt(ListFilter.Count - 1);


            // text_Filter is cleared once this keystroke's expression is built.
            text_Filter = "";
            if (where == "")
            {
                this.ReadOnly = true;
            }
            else
            {
                this.ReadOnly = false;
            }

            // The color block runs only when colorIsSet.
            if (this.colorIsSet)
            {
                // Ctrl+Space marks the keys chosen below with a color and repaints every row.
                if (e.Control && e.KeyCode == Keys.Space)
                {
                    this.CurrentCell = null;
                    this.SelectedForColored = Color.White;
                    // The key set comes from the first comma piece of txt_Filter: ">n" keeps table
                    // keys above n, "<n" keys below n, and otherwise every comma piece is parsed
                    // as Int64; an empty filter takes every table key. E.g. ">10" over keys 5, 12
                    // and 20 gives 12 and 20. A piece that does not parse throws FormatException.
                    long[] values = null;
                    if (txt_Filter.Text != "")
                        if (txt_Filter.Text.Split(',')[0].Contains(">"))
                            values = this.dv.Table.Rows.OfType<DataRow>().Select(_ => (Convert.ToInt64(_[setKey]))).Where(_ => _>
                                    Convert.ToInt64(txt_Filter.Text.Split(',')[0].Replace(">", ""))).ToArray();
                        else if (txt_Filter.Text.Split(',')[0].Contains("<"))
                            values = this.dv.Table.Rows.OfType<DataRow>().Select(_ => (Convert.ToInt64(_[setKey]))).Where(_ => _<
                                    Convert.ToInt64(txt_Filter.Text.Split(',')[0].Replace("<", ""))).ToArray();
                        else
                      
                            values = txt_Filter.Text.Split(',')
                                .Select(_ => Convert.ToInt64(_)).
                                ToArray();


                    else
                        values = this.dv.Table.Rows.OfType<DataRow>().Select(_ => (Convert.ToInt64(_[setKey])))
                                .ToArray();
                    // When some row's key differs from values at that row's index, each row whose
                    // key fails that positional check is removed from values, provided dv.Table
                    // has rows.
                    if (!this.Rows.OfType<DataGridViewRow>().All(_ => _.Index < values.Length && Convert.ToInt64(_.Cells[setKey].Value) == Convert.ToInt64(values[_.Index])))
                        foreach (DataGridViewRow row in this.Rows)
                        {
                            if (!this.dv.Table.Rows.OfType<DataRow>().Any(_ => row.Index >= values.Length || Convert.ToInt64(row.Cells[setKey].Value) == Convert.ToInt64(values[row.Index])))
                                values = values.Where(p => p != Convert.ToInt64(row.Cells[setKey].Value)).
                                    ToArray();
                        }


                    // If no table row's key equals values at the table row's index, grid keys that
                    // differ from values at their own index are appended, so values can grow.
                    if (!this.dv.Table.Rows.OfType<DataRow>().Any(_ => _.Table.Rows.IndexOf(_) < values.Length && Convert.ToInt64(values[_.Table.Rows.IndexOf(_)]) == Convert.ToInt64(_[setKey])))
                        foreach (DataGridViewRow A in this.Rows)
                            if (A.Index < values.Length && Convert.ToInt64(A.Cells[setKey].Value) != Convert.ToInt64(values[A.Index]))
                            {
                                var temps = new List<long>(values);
                                temps.Add(Convert.ToInt64(A.Cells[setKey].Value));
                                values = temps.ToArray();
                            }

                    // values becomes the new selection through setSeclectRowWidthKey, replacing
                    // RowSelected.
                    this.setSeclectRowWidthKey(values.ToList(), this.setKey);
                    // listSelected gathers every key that already has any color mark.
                    var listSelected = this.SelectedColorList.Where(_ => _.Value.Count > 0).Select(_ => _.Value).
                        Aggregate(new List<long>(), (previousList, nextList) => previousList.Concat(nextList).
                            ToList());

                    // Ordering by Index*2+1 keeps the grid's row order, so this is just the row
                    // keys from top to bottom.
                    IEnumerable<long> RowAutoSelecetd = (from DataGridViewRow _ in this.Rows
                                                         orderby (_.Index * 2) + 1
                                                         select Convert.ToInt64(_.Cells[setKey].Value)).ToList() as IEnumerable<long>;
                    // listUnselect holds grid keys in values that carry no color mark; each is
                    // passed to colorList.RemoveFromList with this.Key.
                    var listUnselect = this.Rows.OfType<DataGridViewRow>().Select(_ => Convert.ToInt64(_.Cells[setKey].Value)).Where(_ => !listSelected.Contains(_)).Intersect(values);
                    if (RowAutoSelecetd.Count() != 0)
                    {
                        // colorList.processesColorList picks a palette index for the row keys;
                        // that color becomes the selection back color, and the fore color comes
                        // from the matching listOFMemoryColorTables entry.
                        int colorIndex = colorList.processesColorList( 0, RowAutoSelecetd.ToList());
                        this.SelectSeceltionBackColor = this.ColorList[colorIndex];
                        this.SelectedForColored = colorList.listOFMemoryColorTables.First(_ => _.ColorIndex == colorIndex).ForecolorCode.ToColor();
                    }


                    if (listUnselect.Count() != 0)
                        listUnselect.ToList().ForEach(_ => colorList.RemoveFromList(_, this.Key));

                    // Repaint: rows already marked get key -2 and the grid's default colors, rows
                    // that colorList.GetColor knows get their palette color, and the rest fall
                    // back to the A_ and R_ styles.
                    foreach (DataGridViewRow row in this.Rows)
                    {

                        if (listSelected.Contains(Convert.ToInt64(row.Cells[this.setKey].Value)))
                        {
                            // For rows already holding a color mark, the key cell is overwritten
                            // with -2 in the bound data.
                            row.Cells[this.setKey].Value = -2;

                            row.DefaultCellStyle.BackColor = this.BackColor;
                            row.DefaultCellStyle.ForeColor = this.ForeColor;
                            continue;
                        }
                        int selecetColor = colorList.GetColor(Convert.ToInt64(row.Cells[this.setKey].Value), this.Key);
                        if (selecetColor>=0)
                        {

                            row.DefaultCellStyle.BackColor = this.ColorList[selecetColor];
                            row.DefaultCellStyle.ForeColor= colorList.listOFMemoryColorTables.First(_ => _.ColorIndex == selecetColor).ForecolorCode.ToColor();

                            continue;
                        }

                        // Cells of rows at even indexes get A_DefaultCellStyle's back color, and
                        // every cell gets its fore color.
                        if (((row.Index + 1) % 2) != 0)
                            for (int ii = row.Cells.Count - 1; ii >= 0; ii--)
                                row.Cells[ii].Style.BackColor = A_DefaultCellStyle.BackColor;
                        for (int ii = row.Cells.Count - 1; ii >= 0; ii--)
                            row.Cells[ii].Style.ForeColor = A_DefaultCellStyle.ForeColor;



                        switch (this.ZStyle)
                        {
                            case GridStyle.None:

                                // With GridStyle.None, row 0 takes A_ and row 1 takes R_,
                                // alternating; other styles use A_ for all rows.
                                row.DefaultCellStyle.BackColor = (((row.Index + 1) % 2) == 0) ? R_DefaultCellStyle.BackColor : A_DefaultCellStyle.BackColor;
                                row.DefaultCellStyle.ForeColor = (((row.Index + 1) % 2) == 0) ? R_DefaultCellStyle.ForeColor : A_DefaultCellStyle.ForeColor;
                                break;
                            default:
                                row.DefaultCellStyle.BackColor = a_DefaultCellStyle.BackColor;
                                row.DefaultCellStyle.ForeColor = a_DefaultCellStyle.ForeColor;

                                break;
                        }

                    }
                    e.SuppressKeyPress = true;
                }
                else
                {
                    // Any other key with filter text resets rows painted siSelect to the normal
                    // styles; with GridStyle.None, even indexes take R_ here.
                    if (e.KeyCode != Keys.Back && txt_Filter.Text != "")
                    {
                        foreach (DataGridViewRow row in this.Rows)
                        {
                            if (row.DefaultCellStyle.BackColor.ToArgb() == siSelect.ToArgb())
                            {
                                switch (this.ZStyle)
                                {
                                    case GridStyle.None:
                                        row.DefaultCellStyle.BackColor = row.Index % 2 == 0 ? R_DefaultCellStyle.BackColor : A_DefaultCellStyle.BackColor;
                                        row.DefaultCellStyle.ForeColor = row.Index % 2 == 0 ? R_DefaultCellStyle.ForeColor : A_DefaultCellStyle.ForeColor;
                                        break;
                                    default:
                                        row.DefaultCellStyle.BackColor = a_DefaultCellStyle.BackColor;
                                        row.DefaultCellStyle.ForeColor = a_DefaultCellStyle.ForeColor;
                                        break;
                                }

                            }
                        }
                    }

                    this.SelectedForColored = Color.White;
                    // For A on a row that already has a color, the selection colors come from
                    // processesColorList over that color's keys, and a GetColor result of -1
                    // leaves them unchanged.
                    if (e.KeyCode == Keys.A && CurrentRow != null)
                    {

                        int colorID = colorList.GetColor(Convert.ToInt64(this.Rows[CurrentCell.RowIndex].Cells[this.setKey].Value), this.Key);
                        if (colorID!=-1)
                             
                        { int colorIndex = colorList.processesColorList( 0, this.SelectedColorList[colorID].ToList());
                            SelectSeceltionBackColor = this.ColorList[colorIndex];
                            SelectedForColored = colorList.selectedForColor;
                        }

                    }
                    else
                    {
                        
                        // For other keys the selection colors come from all row keys, and a result
                        // of -1 leaves them unchanged.
                        IEnumerable<long> RowAutoSelecetd =
                            (from DataGridViewRow _ in this.Rows
                             orderby (_.Index * 2) + 1
                             select Convert.ToInt64(_.Cells[setKey].Value)).ToList() as IEnumerable<long>;
                            
                        if (RowAutoSelecetd.Count() != 0)
                        {
                            int colorIndex = colorList.processesColorList( 0, RowAutoSelecetd.ToList());
                            if (colorIndex != -1)
                            {
                                SelectSeceltionBackColor = this.ColorList[colorIndex];
                                SelectedForColored = colorList.listOFMemoryColorTables.First(_ => _.ColorIndex == colorIndex).ForecolorCode.ToColor();
                            }
                        }

                    }
                }
                this.Refresh();
            }


            // With no filter condition, the selection colors are cleared (or the color marks
            // repainted) and the grid becomes read-only; otherwise the current row is repainted
            // and the grid made editable.
            if (where == "")
            {
                if (!colorIsSet)
                    this.ClearSelectedRows();
                else
                {
                    foreach (DataGridViewRow row in this.Rows)
                    {
                        int selecetColor = colorList.GetColor(Convert.ToInt64(row.Cells[this.setKey].Value), this.Key);
                        if (selecetColor >= 0)
                        {
                            row.DefaultCellStyle.BackColor = this.ColorList[selecetColor];
                            row.DefaultCellStyle.ForeColor = colorList.listOFMemoryColorTables.First(_ => _.ColorIndex == selecetColor).ForecolorCode.ToColor();

                        }
                    }
                }
                this.ReadOnly = true;


            }
            else
            {
                if (!colorIsSet)
                    this.setSeclectRow(CurrentCell == null ? -1 : CurrentCell.RowIndex);
                this.ReadOnly = false;
            }




            // The key is marked handled and its KeyPress suppressed before SetFilter applies the
            // built expression.
            e.Handled = true;
            this.SetActivity();

            e.SuppressKeyPress = true;
            this.SetFilter(where);

        }


        /// <summary>
        /// Reads m_SetLeave, the value last assigned to DoLeave, rather than the DoLeave getter;
        /// when it is set, leaving the grid clears the current cell and the Ctrl flag.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (this.m_SetLeave)
            {
                this.CurrentCell = null;
                this.ControlKeyWasPressed = false;

            }
        }
        #endregion

        /// <summary>
        /// GridStyle values choose row painting in OnKeyDown and comma handling in OnKeyPress.
        /// </summary>
        public enum GridStyle
        {
            None = 0,
            FennotroTheme = 1,
        }
    }
}
