// Copies of Fennotro8DataGridView members that Fennotro8DataGridView.cs also held; the copies built stand in the class's other files.
namespace Elsanex
{
    partial class Fennotro8DataGridView
    {
        /// <summary>
        /// Browsable(false) keeps this out of the property grid, and EditorBrowsable(Never) keeps
        /// it out of IntelliSense. Hidden serialization stops the designer from writing the value
        /// into InitializeComponent, so it can only be set from code at run time.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<UserControls.clsSortInGrid> ListSortInGrid
        {
            // Reads always give null and assignments are discarded, so callers must handle a null
            // list.
            get { return null; }
            set { }
        }
        bool DoChang = false;
        bool HotKeyEnter = false;
        private bool NumberEntered = false, PointEntered = false, DelEntered = false, BackEntered = false;
        private int oldCellColumnIndex = 0;
        private int oldCellRowIndex = 0;
        private DataGridViewCellStyle m_selectCellStyle;
        List<UserControls.clsSortInGrid> _listSortInGrid = new List<UserControls.clsSortInGrid>();
        /// <summary>
        /// Reads give default(Color), which equals Color.Empty (IsEmpty is true), not a real color
        /// such as black, whatever was assigned.
        /// </summary>
        public Color SelectedForColored
        {
            get { return default(Color); }
            set { }
        }
        public ArrayList ListRowSelected
        {
            // This is always null, never an empty list, so check for null before iterating it.
            get { return null; }
        }
        public ArrayList ListRowUnSelected
        {
            get { return null; }
        }
        public int GridWidth
        {
            // Always 0, whatever the column widths, so any integer division by it throws
            // DivideByZeroException.
            get { return 0; }
        }
        /// <summary>
        /// The container argument is neither stored nor added to, so the grid is not registered
        /// with it.
        /// </summary>
        public Fennotro8DataGridView(IContainer container)
        {
        }
        private List<Color> ColorList = new List<Color>();
        private Dictionary<int, List<long>> SelectedColorList = new Dictionary<int, List<long>>();
        private Color _DefaultBackColor;
        private Color SelectSeceltionBackColor;
        private Color _SelectedForColored;
        ArrayList RowSelected = new ArrayList();
        ArrayList listRowSelected = new ArrayList();
        ArrayList listRowUnSelected = new ArrayList();
        public GridStyle ZStyle
        {
            get
            {
                // Whatever was assigned, reads give GridStyle.None.
                return default(GridStyle);
            }
            set { }
        }
        private bool m_DoCtrlHomeKey;
        /// <summary>
        /// The property grid sorts entries by display name, and a leading space sorts ahead of
        /// letters. Keep or drop the space deliberately, because it decides where this entry
        /// appears in the list.
        /// </summary>
        [DisplayName(" Ctrl+Home")]
        [Category("خواص دیتاگرید")]
        [Description("کار کردن کلید Ctrl+Home")]
        [DefaultValue(typeof(bool), "")]
        public bool DoCtrlHomeKey
        {
            get
            {
                // Reads always give true, so setting false in the designer or in code does not
                // change what callers read.
                return true;
            }
            set { }
        }
        private bool m_DoCtrlEndKey;
        [Description("کار کردن کلید Ctrl+End")]
        [DisplayName(" Ctrl+End")]
        [DefaultValue(typeof(bool), "")]
        [Category("خواص دیتاگرید")]
        public bool DoCtrlEndKey
        {
            get
            {
                // Like DoCtrlHomeKey: always true, and the setter keeps nothing.
                return true;
            }
            set { }
        }
        private bool m_SetLeave;
        [DefaultValue(typeof(bool), "")]
        [Category("خواص دیتاگرید")]
        [DisplayName("خارج شدن از حالت انتخاب")]
        [Description("خارج شدن از حالت انتخاب در لیو")]
        public bool DoLeave
        {
            get
            {
                // Always true, whatever was assigned.
                return true;
            }
            set { }
        }
        private bool m_SetEnter;
        [Description("انتخاب در ورود")]
        [DefaultValue(typeof(bool), "")]
        [Category("خواص دیتاگرید")]
        [DisplayName("انتخاب در ورود")]
        public bool DoEnter
        {
            get
            {
                // Always true, whatever was assigned.
                return true;
            }
            set { }
        }
        private bool m_SetFilter;
        [DefaultValue(typeof(bool), "")]
        [DisplayName("اعمال فیلتر")]
        [Description("اعمال فیلتر با فشردن کلیدها")]
        [Category("خواص دیتاگرید")]
        public bool DoFilter
        {
            get
            {
                // Always true, whatever was assigned.
                return true;
            }
            set { }
        }
        private bool m_SetSearch ;
        [DefaultValue(typeof(bool), "")]
        [Description("اعمال جستجو با فشردن کلیدF8")]
        [Category("خواص دیتاگرید")]
        [DisplayName("اعمال فیلتر")]
        public bool DoSearch
        {
            get
            {
                // Always true, whatever was assigned.
                return true;
            }
            set { }
        }
        private bool m_SetSort ;
        [DisplayName("اعمال مرتب سازي")]
        [DefaultValue(typeof(bool), "")]
        [Category("خواص دیتاگرید")]
        [Description("اعمال مرتب سازي با فشردن کلیدTab")]
        public bool DoSort
        {
            get
            {
                // Always true, whatever was assigned.
                return true;
            }
            set { }
        }
        /// <summary>
        /// These attributes sit on the field m_FilterFields. The property grid reads attributes
        /// from properties, so FilterFields is listed without this category, description or
        /// default.
        /// </summary>
        [Description("لیست فیلدهایی که فیلتر بر روی آنها اعمال می شود")]
        [Category("خواص دیتاگرید")]
        [DefaultValue(typeof(string[]),"")]
        private string[] m_FilterFields;
        public string[] FilterFields
        {
            get
            {
                // Always null, so index or iterate it only after a null check.
                return null;
            }
            set { }
        }
        private Control m_lblSearch;
        [Description("کنترلی که متن فیلتر را نمایش می دهد")]
        [DefaultValue(typeof(Control), null)]
        [Category("خواص دیتاگرید")]
        [DisplayName("کنترل حاوی متن فیلتر")]
        public Control lblSearch
        {
            get
            {
                // Always null, even after a control is assigned.
                return null;
            }
            set { }
        }
        private string m_searchExpr;
        [DefaultValue(typeof(Control), null)]
        [Description("عبارت فیلتر")]
        [DisplayName("عبارت فیلتر")]
        [Category("خواص دیتاگرید")]
        public string searchExpr
        {
            get
            {
                // Always null, so string methods called on it throw NullReferenceException.
                return null;
            }
            set { }
        }
        private string finalFilter;
        public string DefaultFilter
        {
            get
            {
                // Always null, whatever was assigned.
                return null;
            }
            set { }
        }
        private string finalFilterTemp;
        private string defaultFilter;
        private string[] col_text;
        private string[] col_name;
        private string[] col_default;
        private string[] col_Type;
        /// <summary>
        /// The columns argument is not kept, so GetColumnRT does not return it.
        /// </summary>
        public void setColumnRT(string[] columns)
        {
        }
        public string[] GetColumnRT()
        {
            // Always null, whatever setColumnRT received.
            return null;
        }
        string[] sortF;
        string[] sortL;
        private ArrayList columnRTL = new ArrayList();
        private Utilities.EnSetrr _ESetrr;
        [Description("عنوان گزارش جهت نمایش در خروجی word و Excel و ... ")]
        [Category("خواص دیتاگرید")]
        [DisplayName("خواص دیتاگرید")]
        [DefaultValue(typeof(string), "")]
        public Utilities.EnSetrr ESetrr
        {
            set { }
            get
            {
                // This is default(Utilities.EnSetrr), the enum value 0, whether or not the enum
                // names a member for 0.
                return default(Utilities.EnSetrr);
            }
        }
        private string Key;
        [Description("کلید برای انتخای سطرها")]
        [DefaultValue(typeof(string), "")]
        [Category("خواص دیتاگرید")]
        [DisplayName("کلید برای انتخای سطرها")]
        public string setKey
        {
            get
            {
                // Always null, whatever key was assigned.
                return null;
            }
            set { }
        }
        [DisplayName("سل استایل سطر های انتخابی")]
        [Category("خواص دیتاگرید")]
        [Description("")]
        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        public DataGridViewCellStyle selectCellStyle
        {
            get
            {
                // Always null, whatever style was assigned.
                return null;
            }
            set { }
        }
        DataGridViewCellStyle a_DefaultCellStyle;
        /// <summary>
        /// This DisplayName is the same text as R_DefaultCellStyle's, so the property grid shows
        /// both under one label.
        /// </summary>
        [DisplayName("سل استایل پيش فرض")]
        [Category("خواص دیتاگرید")]
        [Description("")]
        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        public DataGridViewCellStyle A_DefaultCellStyle
        {
            get
            {
                // Always null, whatever style was assigned.
                return null;
            }
            set { }
        }
        DataGridViewCellStyle r_DefaultCellStyle;
        [Category("خواص دیتاگرید")]
        [DisplayName("سل استایل پيش فرض")]
        [Description("")]
        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        public DataGridViewCellStyle R_DefaultCellStyle
        {
            get
            {
                // Always null, whatever style was assigned.
                return null;
            }
            set { }
        }
        DataGridViewCellStyle RTDefaultCellStyle;
        /// <summary>
        /// This display name and the one on CH_DefaultCellStyle are the same text. The property
        /// grid tells them apart only by their position in the list.
        /// </summary>
        [DisplayName(" سل استایل پيش فرض سطرها")]
        [Category("خواص دیتاگرید")]
        [Description("")]
        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        public DataGridViewCellStyle RT_DefaultCellStyle
        {
            get
            {
                // Always null, whatever style was assigned.
                return null;
            }
            set { }
        }
        DataGridViewCellStyle CHDefaultCellStyle;
        [Category("خواص دیتاگرید")]
        [DisplayName(" سل استایل پيش فرض سطرها")]
        [Description("")]
        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        public DataGridViewCellStyle CH_DefaultCellStyle
        {
            get
            {
                // Always null, whatever style was assigned.
                return null;
            }
            set { }
        }
        public long SelectedCount
        {
            get
            {
                // Always 0, whatever rows are selected.
                return 0;
            }
        }
        public long UnSelectedCount
        {
            get
            {
                // Always 0, whatever rows are selected.
                return 0;
            }
        }
        /// <summary>
        /// AsharNumber is 2 when omitted. The result is null for every cf and AsharNumber.
        /// </summary>
        public string GetColumnsFormat(Utilities.ColumnFormat cf, int AsharNumber = 2)
        {
            return null;
        }
        private bool _showExport;
        /// <summary>
        /// Like the Ctrl+Home entry, this DisplayName begins with a space, which puts it near the
        /// top of the sorted list.
        /// </summary>
        [DisplayName(" خروج به اکسل و.. نمایش داده شود")]
        [Description("")]
        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        [Category("خواص دیتاگرید")]
        public bool showExport
        {
            get
            {
                return true;
            }
            set { }
        }
        /// <summary>
        /// Starts true, the same value the getter below always returns.
        /// </summary>
        bool _PressEnterGoToNextRow = true;
        [Description("")]
        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        [DisplayName("با زدن کلید اینتر سطر بعد انتخاب شود")]
        [Category("خواص دیتاگرید")]
        public bool PressEnterGoToNextRow
        {
            get
            {
                // Always true, whatever was assigned.
                return true;
            }
            set { }
        }
        bool _DoEndHome;
        [DisplayName("به سطر اول و آخر برود Home , End با زدن کلید ")]
        [Category("خواص دیتاگرید")]
        [Description("")]
        [DefaultValue(typeof(DataGridViewCellStyle), "true")]
        public bool DoEndHome
        {
            get
            {
                // Always true, whatever was assigned.
                return true;
            }
            set { }
        }
        bool _DoCtrlDown = false;
        public bool DoCtrlDown
        {
            get
            {
                // Reads give true regardless of _DoCtrlDown and of any assignment.
                return true;
            }
            set { }
        }
        bool _DoCtrlUp = false;
        public bool DoCtrlUp
        {
            get
            {
                // Reads give true regardless of _DoCtrlUp and of any assignment.
                return true;
            }
            set { }
        }
        private Utilities.EnGridSummaryCall[] _DoListChang=null;
        [Description("")]
        [DefaultValue(typeof(DataGridViewCellStyle), "false")]
        [Category("خواص دیتاگرید")]
        [DisplayName("با فیلتر یا انتخاب کردن مقادیر پایین صفحه فیلتر شود")]
        public Utilities.EnGridSummaryCall[] DoListChang
        {
            get
            {
                // Always a null array, never an empty one.
                return null;
            }
            set { }
        }
        bool setOldFilter;
        [DisplayName("با تغییر مقادیر گرید فیلتر مجددأ اعمال گردد")]
        [DefaultValue(typeof(DataGridViewCellStyle), "true")]
        [Category("خواص دیتاگرید")]
        [Description("")]
        public bool SetOldFilter
        {
            get
            {
                // Always true, whatever was assigned.
                return true;
            }
            set { }
        }
        bool setOldSort;
        [DisplayName("با تغییر مقادیر گرید مرتب سازی مجددأ اعمال گردد")]
        [Category("خواص دیتاگرید")]
        [DefaultValue(typeof(DataGridViewCellStyle), "true")]
        [Description("")]
        public bool SetOldSort
        {
            get
            {
                // Always true, whatever was assigned.
                return true;
            }
            set { }
        }
        bool setOldSearch;
        [DisplayName("با تغییر مقادیر گرید جستجو مجددأ اعمال گردد")]
        [Category("خواص دیتاگرید")]
        [DefaultValue(typeof(DataGridViewCellStyle), "true")]
        [Description("")]
        public bool SetOldSearch
        {
            get
            {
                // Always true, whatever was assigned.
                return true;
            }
            set { }
        }
        bool doLastSelectedRows = false;
        [DisplayName("با تغییر دیتا سورس سطر های انتخابی مجددأ انتخاب شود")]
        [Category("خواص دیتاگرید")]
        [Description("با تغییر دیتا سورس سطر های انتخابی مجددأ انتخاب شود")]
        [DefaultValue(typeof(DataGridViewCellStyle), "false")]
        public bool DoLastSelectedRows
        {
            get
            {
                // Always true, whatever was assigned.
                return true;
            }
            set { }
        }
        bool _AutoSelect;
        /// <summary>
        /// AutoSelect and RunCtrlA carry identical Description and DisplayName texts, so the
        /// property grid shows two entries with the same label.
        /// </summary>
        [Description("سطر ها انتخاب شود  ctrl+Space با زدن کلید")]
        [DisplayName("سطر ها انتخاب شود  ctrl+Space با زدن کلید")]
        [Category("خواص دیتاگرید")]
        [DefaultValue(typeof(DataGridViewCellStyle), "true")]
        public bool AutoSelect
        {
            get
            {
                return true;
            }
            set { }
        }
        bool _RunCtrlA;
        [DefaultValue(typeof(DataGridViewCellStyle), "true")]
        [Description("سطر ها انتخاب شود  ctrl+Space با زدن کلید")]
        [Category("خواص دیتاگرید")]
        [DisplayName("سطر ها انتخاب شود  ctrl+Space با زدن کلید")]
        public bool RunCtrlA
        {
            get
            {
                // Always true, whatever was assigned.
                return true;
            }
            set { }
        }
        private DataBaseControlers.user _currentUser;
        private frmSortInGrid fSort;
        private string[] ListChangFields;
        private string[] ListChangFilter;
        private Utilities.EListChangMode[] ListChangModes;
        private Control[] ListChangControls;
        private Utilities.EnEmptyGrid[] EmptyGrid;
        private List<Utilities.ClsColumnProperties> ListColumnProperties;
        private bool setGridProperties;
        /// <summary>
        /// This DisplayName is the same text as the Category. The property has no setter, and reads
        /// always give null.
        /// </summary>
        [Description("کاربر فعال")]
        [Category("خواص دیتاگرید")]
        [DisplayName("خواص دیتاگرید")]
        public DataBaseControlers.user CurrentUser
        {
            get
            {
                return null;
            }
        }
        public bool DataSourseIsValid()
        {
            // Always true, for any data source or none.
            return true;
        }
        /// <summary>
        /// Does nothing, so selection state and SelectedCount stay as they were.
        /// </summary>
        public void ClearSelectedRows()
        {
        }
        public void ClearUnSelectedRows()
        {
        }
        /// <summary>
        /// goNext defaults to true, so a call with no argument takes the goNext path. Pass false
        /// explicitly to stay on the current row.
        /// </summary>
        internal bool selectRow(Boolean goNext = true)
        {
            // Returns true whether goNext is true or false.
            return true;
        }
        public void setSeclectRow(int CurrentRow)
        {
        }
        public void setSeclectRowWidthKey(DataTable dtSelected, string KeyField)
        {
        }
        /// <summary>
        /// A List&lt;int&gt; does not convert to List&lt;long&gt;, so each list type binds only to
        /// its own overload.
        /// </summary>
        public void setSeclectRowWidthKey(List<long> SelectedRows, string KeyField)
        {
        }
        public void setSeclectRowWidthKey(List<int> SelectedRows, string KeyField)
        {
        }
        public void SetCurentCellWidthKey(int KeyValue, string KeyField)
        {
        }
        public void setSeclectRowWidthKeyValue(object value)
        {
        }
        /// <summary>
        /// If only the four arrays are passed, ctl is null and both flags are false.
        /// </summary>
        public void AddSearchData(string[] pcol_text, string[] pcol_name, string[] pcol_default, string[] pcol_Type, Control ctl = null, bool pDoSearch = false, bool pDateYaer4Char = false)
        {
        }
        public void DoSearching()
        {
        }
        public void SearchF8()
        {
        }
        public void DoLastSearching(string Search, string SearchTitle)
        {
        }
        /// <summary>
        /// If only pSearchFields is passed, ctl is null and pDoFilter is false.
        /// </summary>
        public void AddFilterData(string[] pSearchFields, Control ctl = null, bool pDoFilter = false)
        {
        }
        public void DoFiltering()
        {
        }
        internal void SetFilter(string Expression)
        {
        }
        internal void DoRowFilter(string Filter)
        {
        }
        private void DoLastFiltering(string Filter, string FilterTitle)
        {
        }
        public void AddSortData(string[] psortF, string[] psortL, bool pDoSort = false)
        {
        }
        public void DoLastSorting(string LastSort)
        {
        }
        public void DoSorting()
        {
        }
        public void UnFocus()
        {
        }
        public int AddColor(Color c)
        {
            // Returns 0 for every color, so every added color gets the same id.
            return 0;
        }
        internal void AddToColorList(int ColorID, List<long> ListChecked)
        {
        }
        /// <summary>
        /// RemoveIsExist is true when omitted.
        /// </summary>
        public void AddToColorList(int ColorID, long ValueCurrentRow, bool RemoveIsExist = true)
        {
        }
        public bool ValueExistInColorList(int colorID, long Value)
        {
            // True for every colorID and value, including ones never added.
            return true;
        }
        public List<long> GetColorList(int colorID)
        {
            // Always null, never an empty list.
            return null;
        }
        public double GetExpValue(String Expr, int Source, Control ctl = null, String filter = "")
        {
            // ctl is null and filter is "" when omitted. The result is 0 for every expression.
            return 0;
        }
        public int GetRowIndex(string KeyValue)
        {
            // Always 0, whatever key is asked for.
            return 0;
        }
        public ArrayList GetRecords(string WhereExpression, int mode)
        {
            // Always null, whatever the expression or mode.
            return null;
        }
        public DataTable GetDTDataSource(bool withToTable = false)
        {
            // Always null, whether or not withToTable is set.
            return null;
        }
        public DataView GetDVDataSource(bool ReadDataFromRows = false)
        {
            // Always null, whether or not ReadDataFromRows is set.
            return null;
        }
        /// <summary>
        /// None of the six arrays is kept, so DoListChang and the ListChang fields are not changed
        /// by this call.
        /// </summary>
        public void AddToListChang(string[] Fields, string[] Filter, Utilities.EListChangMode[] Modes, Control[] Controls, Utilities.EnGridSummaryCall[] PDoListChang, Utilities.EnEmptyGrid[] pEmptyGrid)
        {

        }
        private void DoDVListChang(Utilities.EnGridSummaryCall CallAs)
        {
        }
        /// <summary>
        /// This is a public field starting null, so any caller can replace or clear it.
        /// </summary>
        public DataView dv;
        private void SetFlags(KeyEventArgs e)
        {
        }
        public void SetColumnProperties(Utilities.clsGridColumnProperties GridColumnProperties)
        {
        }
        private void SetColumnProperties()
        {
        }
        private Utilities.tType GetTypeSearch(string type)
        {
            return default(Utilities.tType);
        }
        private List<char> validChar = new List<char>();
        /// <summary>
        /// Because base.OnScroll is not called, handlers attached to the grid's Scroll event are
        /// not raised.
        /// </summary>
        protected override void OnScroll(ScrollEventArgs e)
        {
        }
        /// <summary>
        /// Because base.OnSelectionChanged is not called, SelectionChanged handlers are not raised.
        /// </summary>
        protected override void OnSelectionChanged(EventArgs e)
        {
        }
        /// <summary>
        /// Without base.OnCellPainting, CellPainting handlers are not raised. e.Handled stays
        /// false, so the grid still paints each cell itself.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
        }
        /// <summary>
        /// new TextFormatFlags() is the zero value of the flags enum, which is the same as
        /// TextFormatFlags.Default.
        /// </summary>
        private TextFormatFlags flag = new TextFormatFlags();
        private void SetDisplayIndex()
        {
        }
        private bool flagReSize = false;
        /// <summary>
        /// Because base.OnDataSourceChanged is not called, DataSourceChanged handlers are not
        /// raised.
        /// </summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
        }
        private void dv_ListChanged(object sender, ListChangedEventArgs e)
        {
        }
        private void Fennotro8DataGridView_SizeChanged(object sender, EventArgs e)
        {
        }
        private void Fennotro8DataGridView_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Because base.OnLeave is not called, Leave handlers are not raised.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
        }
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            // Returning true without calling the base method tells the grid every key was
            // processed, so its own handling of arrows, Tab, Enter, Home and End does not run.
            return true;
        }
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Returning true reports every dialog key as handled, so keys such as Tab and Enter do
            // not move focus or press a form's default button.
            return true;
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Every key-down message is reported handled at this first stage, so WinForms does not
            // pass it on to ProcessDialogKey or to the grid's key events.
            return true;
        }
        /// <summary>
        /// Because base.OnKeyPress is not called, KeyPress handlers are not raised.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Because base.OnEditingControlShowing is not called, EditingControlShowing handlers are
        /// not raised.
        /// </summary>
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
        }
        private void Control_TextChanged(object sender, EventArgs e)
        {
        }
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private bool InPriceEdit()
        {
            // Always true, whatever cell is being edited.
            return true;
        }
        private void Do3Zero()
        {
        }
        /// <summary>
        /// Because base.OnKeyDown is not called, KeyDown handlers are not raised.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
        }
        private System.ComponentModel.IContainer components;
        StatusStrip statusStrip1;
        ToolStripDropDownButton toolStripDropDownButton2;
        private GridStyle m_ZStyle;
        private ToolStripMenuItem MenuItemWord;
        private ToolStripMenuItem MenuItemExcel;
        private ToolStripDropDownButton toolStripDropDownButton1;
        /// <summary> Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
        }
        /// <summary> Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        /// <summary>
        /// None is 0, so it is what default(GridStyle) produces. That includes the value ZStyle's
        /// getter returns. Keep None at 0 if members are added or renumbered.
        /// </summary>
        public enum GridStyle
        {
            None = 0,
            /// <summary>
            /// ZStyle reads never give this value, because its getter always returns
            /// default(GridStyle).
            /// </summary>
            FennotroTheme = 1,
        }
    }
}
