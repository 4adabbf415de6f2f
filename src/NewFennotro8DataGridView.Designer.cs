namespace Elsanex
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DataBaseControlers;
    using UserControls;
    using Utilities;

    partial class NewFennotro8DataGridView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_selectCellStyle = new System.Windows.Forms.DataGridViewCellStyle();

            this.statusStrip1 = new System.Windows.Forms.StatusStrip ();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.MenuItemWord = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSetting = new System.Windows.Forms.ToolStripMenuItem();

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            //
            // statusStrip1
            //
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 459);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(728, 24);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "";
            this.statusStrip1.RightToLeft = RightToLeft.Yes;
            //
            // toolStripDropDownButton1
            //
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemWord,
            this.MenuItemExcel,
            this.MenuItemSetting});

            this.toolStripDropDownButton1.Image = global::Elsanex.Properties.Resources.Export;
            this.toolStripDropDownButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButton1.Text = "";
            this.toolStripDropDownButton1.ForeColor = Color.White;
            this.toolStripDropDownButton1.BackColor = Color.Transparent;

            this.MenuItemExcel.Image = Elsanex.Properties.Resources.Excel;
            this.MenuItemExcel.Name = "MenuItemExcel";
            this.MenuItemExcel.Size = new System.Drawing.Size(144, 22);
            this.MenuItemExcel.ForeColor = Color.White;
            this.MenuItemExcel.BackColor = Color.Transparent;
            this.MenuItemExcel.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.MenuItemExcel.Text = "Excel";
            this.MenuItemExcel.Click += new System.EventHandler(this.MenuItemExcel_Click);

            this.MenuItemWord.Image = Elsanex.Properties.Resources.Word;
            this.MenuItemWord.Name = "MenuItemWord";
            this.MenuItemWord.Size = new System.Drawing.Size(144, 22);
            this.MenuItemWord.ForeColor = Color.White;
            this.MenuItemWord.BackColor = Color.Transparent;
            this.MenuItemWord.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.MenuItemWord.Text = "Word";
            this.MenuItemWord.Click += new System.EventHandler(this.MenuItemWord_Click);

            this.MenuItemSetting.Image = Elsanex.Properties.Resources.Setting;
            this.MenuItemSetting.Name = "MenuItemSetting";
            this.MenuItemSetting.Size = new System.Drawing.Size(144, 22);
            this.MenuItemSetting.ForeColor = Color.White;
            this.MenuItemSetting.BackColor = Color.Transparent;
            this.MenuItemSetting.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.MenuItemSetting.Text = "مرتب سازی فیلدها";
            this.MenuItemSetting.Click += new System.EventHandler(this.MenuItemSetting_Click);

            this.Controls.Add(this.statusStrip1);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #region Events
        public event ListChanged OnListChanged;
        #endregion

        #region SortInGrid Prop
        private List<clsSortInGrid> _listSortInGrid;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<clsSortInGrid> ListSortInGrid
        {
            get { return _listSortInGrid; }
            set { _listSortInGrid = value; }
        }
        #endregion
        #region SelectedForColored
        private int ColorsCount = 0;
        private List<Color> ColorList;
        private Dictionary<int, List<decimal>> SelectedColorList;
        private Color _DefaultBackColor;
        private Color SelectSeceltionBackColor;
        private Color _SelectedForColored;
        public Color SelectedForColored
        {
            get { return _SelectedForColored; }
            set { _SelectedForColored = value; }
        }
        private ArrayList RowSelected;
        public ArrayList ListRowSelected
        {
            get { return listRowSelected; }
        }
        private ArrayList listRowSelected;
        public ArrayList ListRowUnSelected
        {
            get { return listRowUnSelected; }
        }
        private ArrayList listRowUnSelected;
        #endregion
        #region Key Properies

        private GridStyle m_ZStyle = GridStyle.FennotroTheme;

        private bool m_DoCtrlHomeKey = true;
        [DisplayName(" Ctrl+Home")]
        [Description("کار کردن کلید Ctrl+Home")]
        [DefaultValue(typeof(bool), "")]
        [Category("خواص دیتاگرید")]
        public bool DoCtrlHomeKey
        {
            get { return m_DoCtrlHomeKey; }
            set { m_DoCtrlHomeKey = value; }
        }

        private bool m_DoCtrlEndKey = true;
        [DisplayName(" Ctrl+End")]
        [Description("کار کردن کلید Ctrl+End")]
        [DefaultValue(typeof(bool), "")]
        [Category("خواص دیتاگرید")]
        public bool DoCtrlEndKey
        {
            get { return m_DoCtrlEndKey; }
            set { m_DoCtrlEndKey = value; }
        }

        private bool _DoCtrlDown = true;
        public bool DoCtrlDown
        {
            get { return _DoCtrlDown; }
            set { _DoCtrlDown = value; }
        }
        
        private bool _DoCtrlUp = true;
        public bool DoCtrlUp
        {
            get { return _DoCtrlUp; }
            set { _DoCtrlUp = value; }
        }

        private bool m_SetLeave = true;

        [DisplayName("خارج شدن از حالت انتخاب")]
        [Description("خارج شدن از حالت انتخاب در لیو")]
        [DefaultValue(typeof(bool), "")]
        [Category("خواص دیتاگرید")]
        public bool DoLeave
        {
            get { return m_SetLeave; }
            set { this.m_SetLeave = value; }
        }
        private bool m_SetEnter = true;

        [DisplayName("انتخاب در ورود")]
        [Description("انتخاب در ورود")]
        [DefaultValue(typeof(bool), "")]
        [Category("خواص دیتاگرید")]
        public bool DoEnter
        {
            get { return m_SetEnter; }
            set { m_SetEnter = value; }
        }
        private bool m_SetFilter = true;

        [DisplayName("اعمال فیلتر")]
        [Description("اعمال فیلتر با فشردن کلیدها")]
        [DefaultValue(typeof(bool), "")]
        [Category("خواص دیتاگرید")]
        public bool DoFilter
        {
            get { return m_SetFilter; }
            set { m_SetFilter = value; }
        }
        private bool m_SetSearch = true;

        [DisplayName("اعمال فیلتر")]
        [Description("اعمال جستجو با فشردن کلیدF8")]
        [DefaultValue(typeof(bool), "")]
        [Category("خواص دیتاگرید")]
        public bool DoSearch
        {
            get { return m_SetSearch; }
            set { m_SetSearch = value; }
        }
        private bool m_SetSort = true;

        [DisplayName("اعمال مرتب سازي")]
        [Description("اعمال مرتب سازي با فشردن کلیدTab")]
        [DefaultValue(typeof(bool), "")]
        [Category("خواص دیتاگرید")]
        public bool DoSort
        {
            get { return m_SetSort; }
            set { m_SetSort = value; }
        }
        [System.ComponentModel.DefaultValue(typeof(string[]), "")]
        [System.ComponentModel.Category("خواص دیتاگرید")]
        [System.ComponentModel.Description("لیست فیلدهایی که فیلتر بر روی آنها اعمال می شود")]
        private string[] m_FilterFields;
        public string[] FilterFields
        {
            get { return m_FilterFields; }
            set { m_FilterFields = value; }
        }
        private System.Windows.Forms.Control m_lblSearch = null;
        [DisplayName("کنترل حاوی متن فیلتر")]
        [DefaultValue(typeof(System.Windows.Forms.Control), null)]
        [Description("کنترلی که متن فیلتر را نمایش می دهد")]
        [Category("خواص دیتاگرید")]
        public System.Windows.Forms.Control lblSearch
        {
            get { return this.m_lblSearch; }
            set { this.m_lblSearch = value; }
        }
        private string m_searchExpr = "";

        [DisplayName("عبارت فیلتر")]
        [DefaultValue(typeof(System.Windows.Forms.Control), null)]
        [Description("عبارت فیلتر")]
        [Category("خواص دیتاگرید")]
        public string searchExpr
        {
            get { return this.m_searchExpr; }
            set { this.m_searchExpr = value; }
        }
        #endregion
        private string finalFilter = "";
        private string finalFilterTemp = "";
        private string defaultFilter = "";
        public string DefaultFilter
        {
            get { return this.defaultFilter; }
            set { this.defaultFilter = value; }
        }
        //این آرایه یک متغییر محلی می باشد که پر می شود تا عنوان ستون هائی که فیلتر بر روی آنها عملی می شود مشخص شود و با عنوان در نظر گرفته شود ن با نام واقعی
        private string[] col_text;
        private string[] col_name;
        private string[] col_default;
        private string[] col_Type;

        private string[] sortF;
        private string[] sortL;

        ArrayList columnRTL = new ArrayList();
        public void setColumnRT(string[] columns)
        {
            columnRTL.Clear();
            foreach (string col in columns)
            {
                columnRTL.Add(col);
            }

            for (int i = 0; i < this.ColumnCount; i++)
            {
                this.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                for (int j = 0; j < columnRTL.Count; j++)
                {
                    if (this.Columns[i].Name == columnRTL[j].ToString())
                    {
                        this.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        break;
                    }
                }

            }
        }
        public string[] GetColumnRT()
        {
            return (string[])columnRTL.ToArray(typeof(string));
        }
        private EnSetrr _ESetrr;

        [DefaultValue(typeof(string), "")]
        [Category("خواص دیتاگرید")]
        [Description("عنوان گزارش جهت نمایش در خروجی word و Excel و ... ")]
        [DisplayName("خواص دیتاگرید")]
        public EnSetrr ESetrr
        {
            get { return _ESetrr; }
            set { _ESetrr = value; }
        }
        private user _currentUser;

        [Description("کاربر فعال")]
        [Category("خواص دیتاگرید")]
        [DisplayName("خواص دیتاگرید")]
        public user CurrentUser
        {
            get { return _currentUser; }
            set { _currentUser = value; }
        }

        private bool HotKeyEnter;
        private bool NumberEntered;
        private bool PointEntered;
        private bool DelEntered;
        private bool BackEntered;
        private string Key;

        [DefaultValue(typeof(string), "")]
        [Category("خواص دیتاگرید")]
        [Description("کلید برای انتخای سطرها")]
        [DisplayName("کلید برای انتخای سطرها")]
        public string setKey { get { return this.Key; } set { this.Key = value; } }
        private bool Setting_SetColumnWith = false;
        private bool Setting_FillModeColumn = false;
        private DataGridViewCellStyle m_selectCellStyle;

        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        [Description("")]
        [Category("خواص دیتاگرید")]
        [DisplayName("سل استایل سطر های انتخابی")]
        public DataGridViewCellStyle selectCellStyle
        {
            get { return m_selectCellStyle; }
            set { m_selectCellStyle = value; }
        }
        private DataGridViewCellStyle a_DefaultCellStyle;

        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        [Description("")]
        [Category("خواص دیتاگرید")]
        [DisplayName("سل استایل پيش فرض")]
        public DataGridViewCellStyle A_DefaultCellStyle
        {
            get { return a_DefaultCellStyle; }
            set { a_DefaultCellStyle = value; }
        }
        private DataGridViewCellStyle r_DefaultCellStyle;

        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        [Description("")]
        [Category("خواص دیتاگرید")]
        [DisplayName("سل استایل پيش فرض")]
        public DataGridViewCellStyle R_DefaultCellStyle
        {
            get { return r_DefaultCellStyle; }
            set { r_DefaultCellStyle = value; }
        }
        private DataGridViewCellStyle RTDefaultCellStyle;

        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        [Description("")]
        [Category("خواص دیتاگرید")]
        [DisplayName(" سل استایل پيش فرض سطرها")]
        public DataGridViewCellStyle RT_DefaultCellStyle
        {
            get { return RTDefaultCellStyle; }
            set { RTDefaultCellStyle = value; }
        }
        private DataGridViewCellStyle CHDefaultCellStyle;

        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        [Description("")]
        [Category("خواص دیتاگرید")]
        [DisplayName(" سل استایل پيش فرض سطرها")]
        public DataGridViewCellStyle CH_DefaultCellStyle
        {
            get { return CHDefaultCellStyle; }
            set { CHDefaultCellStyle = value; }
        }
        private bool _showExport;

        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        [Description("")]
        [Category("خواص دیتاگرید")]
        [DisplayName(" خروج به اکسل و.. نمایش داده شود")]
        public bool showExport
        {
            get { return _showExport; }
            set { _showExport = value; }
        }

        private bool _PressEnterGoToNextRow = true;
        [DefaultValue(typeof(DataGridViewCellStyle), "")]
        [Description("")]
        [Category("خواص دیتاگرید")]
        [DisplayName("با زدن کلید اینتر سطر بعد انتخاب شود")]
        public bool PressEnterGoToNextRow
        {
            get { return _PressEnterGoToNextRow; }
            set { _PressEnterGoToNextRow = value; }
        }

        private bool _DoEndHome = true;
        [DefaultValue(typeof(DataGridViewCellStyle), "true")]
        [Description("")]
        [Category("خواص دیتاگرید")]
        [DisplayName("به سطر اول و آخر برود Home , End با زدن کلید ")]
        public bool DoEndHome
        {
            get { return _DoEndHome; }
            set { _DoEndHome = value; }
        }
        private EnGridSummaryCall[] _DoListChang;
        [DefaultValue(typeof(DataGridViewCellStyle), "false")]
        [Description("")]
        [Category("خواص دیتاگرید")]
        [DisplayName("با فیلتر یا انتخاب کردن مقادیر پایین صفحه فیلتر شود")]
        public EnGridSummaryCall[] DoListChang
        {
            get { return _DoListChang; }
            set { _DoListChang = value; }
        }
        private bool setOldFilter = true;
        [DefaultValue(typeof(DataGridViewCellStyle), "true")]
        [Description("")]
        [Category("خواص دیتاگرید")]
        [DisplayName("با تغییر مقادیر گرید فیلتر مجددأ اعمال گردد")]
        public bool SetOldFilter
        {
            get { return setOldFilter; }
            set { setOldFilter = value; }
        }
        private bool setOldSort = true;
        [DefaultValue(typeof(DataGridViewCellStyle), "true")]
        [Description("")]
        [Category("خواص دیتاگرید")]
        [DisplayName("با تغییر مقادیر گرید مرتب سازی مجددأ اعمال گردد")]
        public bool SetOldSort
        {
            get { return setOldSort; }
            set { setOldSort = value; }
        }
        private bool setOldSearch = true;
        [DefaultValue(typeof(DataGridViewCellStyle), "true")]
        [Description("")]
        [Category("خواص دیتاگرید")]
        [DisplayName("با تغییر مقادیر گرید جستجو مجددأ اعمال گردد")]
        public bool SetOldSearch
        {
            get { return setOldSearch; }
            set { setOldSearch = value; }
        }
        private bool doLastSelectedRows;
        [DefaultValue(typeof(DataGridViewCellStyle), "false")]
        [Description("با تغییر دیتا سورس سطر های انتخابی مجددأ انتخاب شود")]
        [Category("خواص دیتاگرید")]
        [DisplayName("با تغییر دیتا سورس سطر های انتخابی مجددأ انتخاب شود")]
        public bool DoLastSelectedRows
        {
            get { return doLastSelectedRows; }
            set { doLastSelectedRows = value; }
        }
        private bool _AutoSelect = true;

        [DefaultValue(typeof(DataGridViewCellStyle), "true")]
        [Description("سطر ها انتخاب شود  ctrl+Space با زدن کلید")]
        [Category("خواص دیتاگرید")]
        [DisplayName("سطر ها انتخاب شود  ctrl+Space با زدن کلید")]
        public bool AutoSelect
        {
            get { return _AutoSelect; }
            set { this._AutoSelect = value; }
        }
        private bool _RunCtrlA= true;

        [DefaultValue(typeof(DataGridViewCellStyle), "true")]
        [Description("سطر ها انتخاب شود  ctrl+Space با زدن کلید")]
        [Category("خواص دیتاگرید")]
        [DisplayName("سطر ها انتخاب شود  ctrl+Space با زدن کلید")]
        public bool RunCtrlA
        {
            get { return _RunCtrlA; }
            set { this._RunCtrlA = value; }
        }
        private short _InFormUniqueID = 0;
        [DefaultValue(typeof(DataGridViewCellStyle), "false")]
        [Category("خواص دیتاگرید")]
        [Description("شناسه منحصر به فرد برای شناسایی در فرم هایی که چند جدول دارند")]
        [DisplayName("شناسه منحصر به فرد برای شناسایی در فرم هایی که چند جدول دارند")]
        public short InFormUniqueID
        {
            get { return _InFormUniqueID; }
            set { _InFormUniqueID = value; }
        }
        #region Fields

        private frmSortInGrid fSort;
        private string[] ListChangFields;
        private string[] ListChangFilter;
        private EListChangMode[] ListChangModes;
        private Control[] ListChangControls;
        private EnEmptyGrid[] EmptyGrid;

        private bool DoChang = false;

        private Dictionary<string, Dictionary<int, ListCombo>> dicCombo = new Dictionary<string, Dictionary<int, ListCombo>>();
        private List<ClsColumnProperties> ListColumnProperties = new List<ClsColumnProperties>();
        private bool setGridProperties = false;
        private DataGridViewContentAlignment _ColumnHeadersTextAlignment;
        #endregion

        #region EmptyGrid
        private TextFormatFlags flag = TextFormatFlags.WordBreak | TextFormatFlags.RightToLeft;
        private bool flagReSize;
        #endregion

        private List<char> validChar = new List<char>();

        #region MenuStrip

        private StatusStrip statusStrip1;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem MenuItemWord;
        private ToolStripMenuItem MenuItemExcel;
        private ToolStripMenuItem MenuItemSetting;

        #endregion
    }
}
