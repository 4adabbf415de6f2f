using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// The settings of one grid column: its name, caption, bound property, width, format and flags.
    /// The screens fill it in several forms (constructors, initializers, setters under several names);
    /// the grid column is made from it on demand (<see cref="MakeColumn"/>) and follows later changes.
    /// </summary>
    public class ClsColumnProperties
    {
        /// <summary>Column names of the report grids that build their columns by name.</summary>
        public const string COL_CALACODE = "CalaCode", COL_CALAcODE = "CalaCode", COL_CALANAME = "CalaName",
            COL_PREDICTEDPRICE = "PredictedPrice", COL_REALPRICE = "RealPrice", COL__TRADIF = "Radif",
            COL_PERANDAZEH = "PerAndazeh", COL_TEDAD = "Tedad", COL_CALAGROUPNAME = "CalaGroupName",
            COL_CALATYPENAME = "CalaTypeName", COL_SHOBENAME = "ShobeName", COL_BRANCHCODE = "BranchCode",
            COL_MANTAGHEH = "MantagheCode", COL_HOGOGHCODE = "MaliCode", COL_HOGOGHNAME = "MaliName",
            COL_SERVICECOMMANDNAME = "ServiceCommandName", COL_SAMPLECOUNT = "SampleCount", COL_SAMPLECOMMENT = "SampleComment";

        private string _name = "", _headerText = "", _dataPropertyName = "", _format = "";
        private int _width = 100;
        private bool _readOnly, _visible = true;
        private DataGridViewColumn column;
        private DataGridViewCellStyle cellStyle;

        public ClsColumnProperties() { }

        public ClsColumnProperties(string name) { Name = name; DataPropertyName = name; }

        public ClsColumnProperties(bool visible) { Visible = visible; }

        /// <summary>A column of the property on the column's grid, with its alignment and style; hidden where access is denied.</summary>
        public ClsColumnProperties(DataBaseControlers.clsDynamicProperty property, DataBaseControlers.clsColumnProperty look) : this(property.PropertyName)
        {
            HeaderText = global::Elsanex.ClsMain.GetResourceStr(property.PropertyName);
            Visible = property.Protection != eProtectionLivel.Deny;
            ReadOnly = property.Protection == eProtectionLivel.Deny;
            Alignment = look.Alignment;
            if (look.CellStyle != null)
                DefaultCellStyle = look.CellStyle;
            // The column joins its grid once the grid has a window (a screen makes its columns in its constructor, and the
            // grid tells the screen of its rows as each column joins).
            if (look.Grid != null)
            {
                if (look.Grid.IsHandleCreated)
                    JoinGrid(look.Grid);
                else
                    look.Grid.HandleCreated += (s, e) => JoinGrid(look.Grid);
            }
        }

        private void JoinGrid(DataGridView grid)
        {
            grid.AutoGenerateColumns = false;
            if (grid.Columns.Contains(DataPropertyName) && grid.Columns[DataPropertyName] != column)
                grid.Columns.Remove(DataPropertyName);
            if (!grid.Columns.Contains(DataPropertyName))
                SetColumns(ref grid);
        }

        /// <summary>A list screen's column: shown or not, its caption, display format and input pattern, its width, how it
        /// is searched, its type, its input control and the grid it is for.</summary>
        public ClsColumnProperties(bool visible, string headerText, string format, string pattern, int minimum, int width, int maximum,
            ModOrFind modOrFind, string typeName, EnTextControl textControl, string defaultValue, string gridName) : this(visible)
        {
            HeaderText = headerText;
            Width = width;
        }

        public ClsColumnProperties(int index) { Index = index; }

        public ClsColumnProperties(string name, string headerText) : this(name) { HeaderText = headerText; }

        /// <summary>A column named after a property whose settings the screen keeps under one use (EnSetrr).</summary>
        public ClsColumnProperties(string name, EnSetrr setrr) : this(name) { Setrr = setrr; }

        /// <summary>A column of a given code length: the width fits that many digits.</summary>
        public ClsColumnProperties(string name, int codeLength) : this(name) { Width = AproxTextWidth(new string('0', Math.Max(codeLength, 1))); }

        public ClsColumnProperties(string name, int width, string headerText) : this(name) { Width = width; HeaderText = headerText; }

        /// <summary>The settings as a table, one row a column: name, caption, width, visible.</summary>
        public static System.Data.DataTable ColumnsPropertiesAsDataRow(ClsColumnProperties[] columns)
        {
            var table = new System.Data.DataTable();
            table.Columns.Add("Name");
            table.Columns.Add("HeaderText");
            table.Columns.Add("Width", typeof(int));
            table.Columns.Add("Visible", typeof(bool));
            foreach (var c in columns)
                table.Rows.Add(c.Name, c.HeaderText, c.Width, c.Visible);
            return table;
        }

        public ClsColumnProperties(string name, string headerText, int width) : this(name, headerText) { Width = width; }

        public ClsColumnProperties(string name, string headerText, string toolTipText) : this(name, headerText) { ToolTipText = toolTipText; }

        /// <summary>A column named after a property, read-only or not, titled with the property's caption (string resources).</summary>
        public ClsColumnProperties(string name, bool readOnly) : this(name, global::Elsanex.ClsMain.GetResourceStr(name)) { ReadOnly = readOnly; }

        /// <summary>An existing grid column bound to a property of the row type.</summary>
        public ClsColumnProperties(DataGridViewColumn column, PropertyInfo property)
        {
            Property = property;
            if (column != null)
            {
                _name = column.Name; _headerText = column.HeaderText; _dataPropertyName = column.DataPropertyName;
                _width = column.Width; _readOnly = column.ReadOnly; _visible = column.Visible;
            }
            if (property != null && string.IsNullOrEmpty(_dataPropertyName)) _dataPropertyName = property.Name;
            this.column = column;
        }

        public ClsColumnProperties(DataGridViewColumn column) : this(column, null) { }

        public ClsColumnProperties(string name, string headerText, bool readOnly, object textSource, object valueSource)
            : this(name, headerText)
        {
            ReadOnly = readOnly; CellTextDataSource = textSource; CellValueDataSource = valueSource;
        }

        /// <summary>(name, width, bound property, caption, cell alignment, display order).</summary>
        public ClsColumnProperties(string name, int width, string dataPropertyName, string headerText, DataGridViewContentAlignment align, int displayIndex)
            : this(name, width, headerText)
        {
            DataPropertyName = dataPropertyName; Alignment = align; DisplayIndex = displayIndex;
        }

        /// <summary>(name, caption, bound property, width, read only, hidden).</summary>
        public ClsColumnProperties(string name, string headerText, string dataPropertyName, int width, bool readOnly, bool invisible)
            : this(name, headerText, width)
        {
            DataPropertyName = dataPropertyName; ReadOnly = readOnly; Visible = !invisible;
        }

        /// <summary>(name, bound property, width, read only, cell alignment, the form's controls, caption key): the column
        /// joins the first grid among the controls, captioned in the program's language; the grid then shows the columns set so.</summary>
        public ClsColumnProperties(string name, string dataPropertyName, int width, bool readOnly, DataGridViewContentAlignment align,
            Control.ControlCollection controls, string title) : this(name, Language.language_String(title), width)
        {
            DataPropertyName = dataPropertyName; ReadOnly = readOnly; Alignment = align;
            var grid = FindGrid(controls);
            if (grid != null) { var g = grid; g.AutoGenerateColumns = false; SetColumns(ref g); }
        }

        private static DataGridView FindGrid(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if (c is DataGridView g) return g;
                var inner = FindGrid(c.Controls);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>(name, data type, format, width, visibility, display order, caption, footer summary, group summary).</summary>
        public ClsColumnProperties(string name, Type dataType, string format, int width, EnVisibility visibility, int displayIndex,
            string headerText, EnSummaryCall summary, EnSummaryCall groupSummary) : this(name)
        {
            DataType = dataType; Format = format; Width = width; Visible = visibility == EnVisibility.Visible;
            DisplayIndex = displayIndex; HeaderText = headerText; SummaryCall = summary; GroupSummaryCall = groupSummary;
        }

        /// <summary>(name, caption, width, text alignment, data type, cell alignment, read only, total, -, -).</summary>
        public ClsColumnProperties(string name, string headerText, int width, object textAlign, EnDataType dataType, DataGridViewContentAlignment align,
            bool readOnly, EnTotalType totalType, object textSource, object valueSource) : this(name, headerText, width)
        {
            Align = textAlign; EnDataType = dataType; Alignment = align; ReadOnly = readOnly; TotalType = totalType;
            CellTextDataSource = textSource; CellValueDataSource = valueSource;
        }

        /// <summary>(caption, name, bound property, visible, read only, sortable, resizable, frozen-able, filterable, copyable,
        /// format, cell alignment, cell style, width).</summary>
        public ClsColumnProperties(string headerText, string name, string dataPropertyName, bool visible, bool readOnly, bool sortable,
            bool resizable, bool allowFilter, bool allowSort, bool allowCopy, string format, DataGridViewContentAlignment align,
            DataGridViewCellStyle cellStyle, int width) : this(name, headerText, width)
        {
            DataPropertyName = dataPropertyName; Visible = visible; ReadOnly = readOnly; Sortable = sortable;
            AllowCopy = allowCopy; Format = format; Alignment = align; if (cellStyle != null) DefaultCellStyle = cellStyle;
        }

        /// <summary>(visibility, position, kind, width unit) of the fish-tally grids.</summary>
        public ClsColumnProperties(AttColumn visibility, AttColumn position, AttColumn kind, AttColumn widthUnit)
        {
            Visible = visibility != AttColumn.cNotVisble; Position = (int)position; Attributes = new[] { visibility, position, kind, widthUnit };
        }

        /// <summary>The settings the grid reads but the user can't change: kind, edit rights and a value range shown as 1/0.</summary>
        public class NonChangingParameters
        {
            private readonly ClsColumnProperties owner;

            internal NonChangingParameters(ClsColumnProperties owner) { this.owner = owner; }

            public string ColumnName => owner.Name;
            public int IndexColumn => owner.Index;
            public Elsanex.ColumnType ColumnType { get; set; }
            public bool Changable { get; set; } = true;
            public bool ListColumnBetween { get; set; }
            public decimal StartRange { get; set; }
            public decimal EndRange { get; set; }
        }

        private NonChangingParameters nonChangParameters;

        public NonChangingParameters NonChangParameters => nonChangParameters ?? (nonChangParameters = new NonChangingParameters(this));

        // ---- one setting under the names the screens give it ----
        public string Name { get => _name; set { _name = value ?? ""; if (column != null) column.Name = _name; } }
        public string name { get => Name; set => Name = value; }
        public string ColName { get => Name; set => Name = value; }
        /// <summary>The column's name, and its bound property where none is named (as the constructor by name does).</summary>
        public string ColumnName { get => Name; set { Name = value; if (string.IsNullOrEmpty(DataPropertyName)) DataPropertyName = value; } }

        public string HeaderText { get => _headerText; set { _headerText = value ?? ""; if (column != null) column.HeaderText = _headerText; } }
        public string ColHeaderText { get => HeaderText; set => HeaderText = value; }
        public string ColumnHeaderText { get => HeaderText; set => HeaderText = value; }
        public string ColumnHeader { get => HeaderText; set => HeaderText = value; }
        public string Caption { get => HeaderText; set => HeaderText = value; }
        public string caption { get => HeaderText; set => HeaderText = value; }
        public string ColTitle { get => HeaderText; set => HeaderText = value; }
        public string ColCaption { get => HeaderText; set => HeaderText = value; }

        public string DataPropertyName { get => _dataPropertyName; set { _dataPropertyName = value ?? ""; if (column != null) column.DataPropertyName = _dataPropertyName; } }
        public string ColDataPropertyName { get => DataPropertyName; set => DataPropertyName = value; }
        public string ColumnPropertyName { get => DataPropertyName; set => DataPropertyName = value; }
        public string ColumnDataPropertyName { get => DataPropertyName; set => DataPropertyName = value; }
        public string ColumnMappingName { get => DataPropertyName; set => DataPropertyName = value; }
        public string BindField { get => DataPropertyName; set => DataPropertyName = value; }
        public string PropertyName { get => DataPropertyName; set => DataPropertyName = value; }
        public string propertyName { get => DataPropertyName; set => DataPropertyName = value; }
        public string PropName { get => DataPropertyName; set => DataPropertyName = value; }
        public string FieldName { get => DataPropertyName; set => DataPropertyName = value; }
        public string ColFieldName { get => DataPropertyName; set => DataPropertyName = value; }
        public string DataField { get => DataPropertyName; set => DataPropertyName = value; }
        public string ContentColumn { get => DataPropertyName; set => DataPropertyName = value; }
        public string BoundColumn { get => DataPropertyName; set => DataPropertyName = value; }

        public int Width { get => _width; set { _width = value; if (column != null) column.Width = Math.Max(value, column.MinimumWidth); } }
        public int width { get => Width; set => Width = value; }
        public int ColWidth { get => Width; set => Width = value; }
        public int ColumnWidth { get => Width; set => Width = value; }
        public int CellWidth { get => Width; set => Width = value; }
        public int SaveWidth { get => Width; set => Width = value; }

        public bool ReadOnly { get => _readOnly; set { _readOnly = value; if (column != null) column.ReadOnly = value; } }
        public bool ColReadOnly { get => ReadOnly; set => ReadOnly = value; }
        public bool IsReadOnly { get => ReadOnly; set => ReadOnly = value; }
        public bool Protected { get => ReadOnly; set => ReadOnly = value; }

        public bool Visible { get => _visible; set { _visible = value; if (column != null) column.Visible = value; } }
        public bool visible { get => Visible; set => Visible = value; }
        public bool ColVisible { get => Visible; set => Visible = value; }
        public bool ColumnVisible { get => Visible; set => Visible = value; }
        public bool Visible_fld { get => Visible; set => Visible = value; }
        public bool Invisible { get => !Visible; set => Visible = !value; }

        public string ToolTipText { get; set; } = "";
        public string ColumnTooltip { get => ToolTipText; set => ToolTipText = value; }

        /// <summary>Display format of the cells ("#,0", "N3", ...).</summary>
        public string Format { get => _format; set { _format = value ?? ""; if (column != null) column.DefaultCellStyle.Format = _format; } }
        public string FormatString { get => Format; set => Format = value; }
        public string DefaultCellStyle_Format { get => Format; set => Format = value; }

        /// <summary>Thousands separators in the cells: sets or clears the "#,0" format.</summary>
        public bool ThousandsSeperator_FLD { get => Format.Contains(","); set { if (value) Format = "#,0"; else if (Format == "#,0") Format = ""; } }

        public DataGridViewContentAlignment Alignment { get; set; } = DataGridViewContentAlignment.MiddleRight;

        private int _index = -1;

        /// <summary>The column's place in its grid once it is in one, else the place set for it.</summary>
        public int Index { get => column?.DataGridView != null ? column.Index : _index; set => _index = value; }
        public int index { get => Index; set => Index = value; }
        public int DisplayIndex { get; set; } = -1;
        public int ColOrder { get => DisplayIndex; set => DisplayIndex = value; }
        public int ColNumber { get => DisplayIndex; set => DisplayIndex = value; }
        public int Position { get; set; }
        public int Height { get; set; }

        public Type DataType { get; set; }
        public Type ColumnDataTable { get => DataType; set => DataType = value; }
        public EnDataType EnDataType { get; set; }
        public PropertyInfo Property { get; set; }
        public EnSetrr Setrr { get; set; }
        public AttColumn[] Attributes { get; private set; }

        public object CellTextDataSource { get; set; }
        public object CellValueDataSource { get; set; }
        public string AliasHeadMember { get; set; }
        public EnTypeColumnDataGrid TypeColumnDataGrid { get; set; }
        public EnDataGridViewColumnKind UInterfaceType { get; set; }
        public EnSummaryCall SummaryCall { get; set; }
        public EnSummaryCall GroupSummaryCall { get; set; }
        public EnGridSummaryCall GridSummaryCall { get; set; }
        public EnTotalType TotalType { get; set; }
        private EnAccess cadEnAccess;
        /// <summary>The column's access; Writable makes it editable, Readonly read-only.</summary>
        public EnAccess CadEnAccess { get => cadEnAccess; set { cadEnAccess = value; if (value == EnAccess.Writable || value == EnAccess.Readonly) ReadOnly = value == EnAccess.Readonly; } }
        public EnEditType EnEditType { get; set; }
        public FilterOperand FilterOperand { get; set; }
        public string FilterMember { get; set; }
        public string FilterColumn { get; set; }
        public bool FilterOpned { get; set; }
        public string SortMember { get; set; }
        public string SortType { get; set; }
        public string CriteriaOperator { get; set; }
        public string CriteriaText { get; set; }
        public string FooterValue { get; set; }
        public string SummaryText { get; set; }
        public string ZText { get; set; }
        public bool Sortable { get; set; } = true;
        public bool AllowCopy { get; set; } = true;
        public bool EditVisible { get; set; } = true;
        public bool VisibleChangeAble { get; set; } = true;
        public bool VisibleFromBuilder { get; set; } = true;
        public bool VisiblePopupFilter { get; set; }
        public bool VisiblePopupSort { get; set; }
        public bool VisibleRightPanel { get; set; }
        public bool IsPrimary { get; set; }
        public bool AutoIncrement { get; set; }
        public bool Frozen { get; set; }
        public bool ColEnable { get => !ReadOnly; set => ReadOnly = !value; }
        public bool ColHeaderEnable { get; set; } = true;
        public object DefaultValue { get; set; }
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public Color ColBackColor { get; set; } = Color.Empty;
        public Color ColTextColor { get; set; } = Color.Empty;

        /// <summary>Other settings whose type the caller owns (grid-library enums and the like).</summary>
        public object ColumnType { get; set; }
        public object ColumnType_Enum { get; set; }
        public object Align { get; set; }
        public object AllowEdit { get; set; }
        public object GridSummaryCalculate { get; set; }
        public object EnLanguage { get; set; }
        public object SummaryFunc { get; set; }
        public object FormatType { get; set; }
        public object SpecialType { get; set; }
        public object ColGridLines { get; set; }
        public object ColRenderStringFormat { get; set; }
        public object formatStyle { get; set; }
        public object filterMethod { get; set; }
        /// <summary>The grid the column belongs to: given a grid, the column joins its columns.</summary>
        public object GridHandles
        {
            get { return gridHandles; }
            set
            {
                gridHandles = value;
                if (value is DataGridView grid && !grid.Columns.Contains(Column))
                    grid.Columns.Add(Column);
            }
        }
        private object gridHandles;

        /// <summary>Whether the user may show or hide the column in the column chooser.</summary>
        public bool EnabledInChooser { get; set; } = true;

        public bool ColumnCriteria { get; set; }
        public bool Ex { get; set; }
        public bool AutoComplete { get; set; }
        public bool SummaryUseMathFunction { get; set; }
        public bool convertToString { get; set; }
        public bool sumOnColumn { get; set; }
        public bool ColumnDynamicWidth { get; set; }
        public bool IsIncludeSpecialColumn { get; set; }
        public bool isShowInConstColumns { get; set; }
        public bool EndOfGroupColumn { get; set; }
        public decimal Sum { get; set; }
        public decimal Average { get; set; }
        public int Min { get; set; }
        public int Max { get; set; }
        public string comboType { get; set; }
        public string NameColumnStartTime { get; set; }
        public string NameColumnEndTime { get; set; }

        /// <summary>The control (the screen's tool bar) the column's commands belong to.</summary>
        public Control OwnerControl { get; private set; }

        public void SetControl(Control control) => OwnerControl = control;

        public DataTable dtProperties { get; set; } = new DataTable();

        public DataGridViewCellStyle DefaultCellStyle
        {
            get => column != null ? column.DefaultCellStyle : cellStyle ?? (cellStyle = new DataGridViewCellStyle());
            set { cellStyle = value; if (column != null && value != null) column.DefaultCellStyle = value; }
        }
        public DataGridViewCellStyle CellsStyle => DefaultCellStyle;

        /// <summary>The grid column of these settings, made on first use.</summary>
        public DataGridViewColumn Column { get => column ?? MakeColumn(); set => column = value; }
        public DataGridViewColumn OceanColumn => Column;
        public DataGridViewColumn PropDataGridViewColumn => Column;
        public DataGridViewColumn GridViewColumn => Column;

        /// <summary>Makes (once) the grid column: a check box column for bool data, else a text box column.</summary>
        public DataGridViewColumn MakeColumn()
        {
            if (column != null) return column;
            var t = DataType ?? Property?.PropertyType;
            if (t != null) t = Nullable.GetUnderlyingType(t) ?? t;
            column = t == typeof(bool) ? new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
            ApplyTo(column);
            return column;
        }

        public DataGridViewColumn GetColProperty() => MakeColumn();

        /// <summary>Binds these settings to the given column and, where a grid is given, adds the column to it.</summary>
        public void Initialize(string name, string headerText, DataGridViewColumn newColumn, DataGridView grid, Control owner, Control groupPanel)
        {
            Name = name; DataPropertyName = name; HeaderText = headerText;
            column = newColumn;
            ApplyTo(column);
            if (grid != null && !grid.Columns.Contains(column)) grid.Columns.Add(column);
        }

        /// <summary>Adds the column to the grid.</summary>
        public void SetColumns(ref DataGridView grid)
        {
            // a column of the same name that the grid holds already (a designer's button column) is taken as this one's
            if (column == null && grid != null && !string.IsNullOrEmpty(_name) && grid.Columns.Contains(_name))
            {
                column = grid.Columns[_name];
                ApplyTo(column);
                return;
            }
            var c = MakeColumn();
            if (grid != null && !grid.Columns.Contains(c)) grid.Columns.Add(c);
        }

        /// <summary>(width, read only, hidden, frozen).</summary>
        public void SetProperties(int width, bool readOnly, bool invisible, bool frozen)
        {
            Width = width; ReadOnly = readOnly; Visible = !invisible; Frozen = frozen;
            if (column != null) column.Frozen = frozen;
        }

        /// <summary>(width, fill): the column takes the given width, and widens by the room left in its page.</summary>
        public void PropApearance(int width, int roomLeft)
        {
            Width = width + Math.Max(roomLeft, 0);
        }

        /// <summary>Numeric cells: the width fits <paramref name="digits"/> digits with thousands separators,
        /// shown with separators and aligned as given.</summary>
        /// <returns>A copy of the settings as they now stand (its own cell style, no grid column yet), so that one
        /// column's settings may give several column styles.</returns>
        public ClsColumnProperties SetColumnPropertyNumeric(int digits, int precision, ContentAlignment align)
        {
            Width = AproxTextWidth(new string('0', digits + digits / 3));
            Format = "#,0";
            Alignment = (DataGridViewContentAlignment)(int)align;
            DefaultCellStyle.Alignment = Alignment;
            var copy = (ClsColumnProperties)MemberwiseClone();
            copy.column = null;
            copy.cellStyle = new DataGridViewCellStyle(DefaultCellStyle);
            return copy;
        }

        public EnColumnId Id { get; private set; }

        public ClsColumnProperties SetId(EnColumnId id) { Id = id; return this; }

        /// <summary>Widens the column to fit the text of a cell.</summary>
        public void AproxWidth(string text)
        {
            int w = AproxTextWidth(text);
            if (w > Width) Width = w;
        }

        /// <summary>Writes the bound property of <paramref name="item"/> into this column's cell of row <paramref name="row"/>.</summary>
        public void SetValuePropertyAtCell(object item, int row)
        {
            var c = Column;
            if (item == null || c.DataGridView == null || row < 0 || row >= c.DataGridView.Rows.Count) return;
            var p = Property ?? item.GetType().GetProperty(DataPropertyName);
            if (p != null) c.DataGridView.Rows[row].Cells[c.Index].Value = p.GetValue(item, null);
        }

        private static int AproxTextWidth(string text) =>
            TextRenderer.MeasureText(text ?? "", SystemFonts.DefaultFont).Width + 12;

        private void ApplyTo(DataGridViewColumn c)
        {
            c.Name = _name; c.HeaderText = _headerText; c.DataPropertyName = _dataPropertyName;
            c.Width = Math.Max(_width, c.MinimumWidth); c.ReadOnly = _readOnly; c.Visible = _visible; c.ToolTipText = ToolTipText;
            if (cellStyle != null) c.DefaultCellStyle = cellStyle;
            if (!string.IsNullOrEmpty(_format)) c.DefaultCellStyle.Format = _format;
            c.DefaultCellStyle.Alignment = Alignment;
            if (ColBackColor != Color.Empty) c.DefaultCellStyle.BackColor = ColBackColor;
            if (ColTextColor != Color.Empty) c.DefaultCellStyle.ForeColor = ColTextColor;
            if (Frozen) c.Frozen = true;
            if (DisplayIndex >= 0 && c.DataGridView != null && DisplayIndex < c.DataGridView.Columns.Count) c.DisplayIndex = DisplayIndex;
            if (SpecialType is SpecialTypes && (SpecialTypes)SpecialType == SpecialTypes.ReadOnly) c.ReadOnly = true;
            if (FormatType is FormatStyle) c.DefaultCellStyle.Format = (FormatStyle)FormatType == FormatStyle.CurrencyFormat ? "#,0" : "0";
        }

        /// <summary>The settings of a list of columns as the rows of a table (name, caption, property, width, visible).</summary>
        public static DataTable ColumnsPropertiesAsDataRow(IEnumerable<ClsColumnProperties> columns)
        {
            var t = new DataTable("Columns");
            t.Columns.Add("Name"); t.Columns.Add("HeaderText"); t.Columns.Add("DataPropertyName");
            t.Columns.Add("Width", typeof(int)); t.Columns.Add("Visible", typeof(bool));
            foreach (var c in columns) t.Rows.Add(c.Name, c.HeaderText, c.DataPropertyName, c.Width, c.Visible);
            return t;
        }

        /// <summary>The editor the column's filter box uses (text, number spinner, list).</summary>
        public object FilterEditType { get; set; }

        /// <summary>The grid whose columns a screen is defining (see the grid's CleanColumns), or null.</summary>
        public static DataGridView DefiningGrid { get; set; }

        private EnType colType;

        /// <summary>The kind of the column's data; given while a grid's columns are defined, it makes the column
        /// there (named after its bound property when it has no name of its own).</summary>
        public EnType ColType
        {
            get { return colType; }
            set
            {
                colType = value;
                if (DefiningGrid == null) return;
                if (string.IsNullOrEmpty(Name)) Name = DataPropertyName;
                var grid = DefiningGrid;
                SetColumns(ref grid);
            }
        }

        /// <summary>The type of the column's values.</summary>
        public Type ValueType { get => DataType; set => DataType = value; }

        /// <summary>The text the column's rows are filtered by (with FilterOperand); empty: no filter.</summary>
        public string FilterString { get; set; }

        /// <summary>The column's filter text, as the grid's filter data names it.</summary>
        public string Value1 { get => FilterString; set => FilterString = value; }

        /// <summary>The grid column made from these settings, so a screen can add the settings to a grid's columns.</summary>
        public static implicit operator DataGridViewColumn(ClsColumnProperties properties)
        {
            return properties.Column;
        }

        /// <summary>
        /// A column of the grid bound to the property of that name and type, whose title and width come from the
        /// screen's saved column configuration in that language (a new one when none is saved).
        /// </summary>
        public ClsColumnProperties(string name, string culture, Type dataType, DataGridView grid,
            List<ClsColumnConfig> columns, Dictionary<string, Type> properties, HashSet<string> views) : this(name)
        {
            DataType = dataType;
            configGrid = grid;
            ColumnConfig = columns.FirstOrDefault(c => c.ColumnName == name && c.Culture == culture) ?? new ClsColumnConfig(name, culture, columns);
            properties[name] = dataType;
            Form form = grid?.FindForm();
            if (form != null)
                views.Add(form.GetType().FullName);
        }

        private readonly DataGridView configGrid;

        /// <summary>The saved title and width of the column.</summary>
        public ClsColumnConfig ColumnConfig { get; }

        /// <summary>Adds the column to its grid, after the columns already there.</summary>
        public void Add()
        {
            var grid = configGrid;
            SetColumns(ref grid);
        }
        /// <summary>The style of the column's cells (format, alignment), as the column shows them.</summary>
        public DataGridViewCellStyle CadStyle => DefaultCellStyle;

        // cost screens
        /// <summary>(kind of showing, width, least width, hidden, resizable, frozen): a read-only kind makes the cells read only.</summary>
        public void SetProperties(Elsanex.FormGeneral.GridShowType showType, int width, int minimumWidth, bool invisible, bool resizable, bool frozen)
        {
            SetProperties(width, showType == Elsanex.FormGeneral.GridShowType.ReadOnly, invisible, frozen);
            if (column != null)
            {
                column.MinimumWidth = Math.Max(Math.Min(minimumWidth, width), 2);
                column.Resizable = resizable ? DataGridViewTriState.True : DataGridViewTriState.False;
            }
        }

        private readonly List<object> items = new List<object>();

        /// <summary>The choices of a combo box column (of its grid column where it is one).</summary>
        public System.Collections.IList Items
        {
            get { return (System.Collections.IList)(column as DataGridViewComboBoxColumn)?.Items ?? items; }
        }

        /// <summary>A column as the program's column titles name it: its field and title, shown or hidden.</summary>
        public ClsColumnProperties(DataBaseControlers.ColumnTitleProperty title, bool visible) : this(title.FieldName, title.Title)
        {
            Visible = visible;
        }

        /// <summary>The alignment of the column's text, as the screens that spell it so give it.</summary>
        public enDataGridViewContentAlignment TextAling
        {
            get { return (enDataGridViewContentAlignment)(int)Alignment; }
            set { Alignment = (DataGridViewContentAlignment)(int)value; }
        }

        /// <summary>Widens the column to fit a cell's value (a number, say) as text.</summary>
        public void AproxWidth(object value)
        {
            AproxWidth(Convert.ToString(value));
        }

        /// <summary>A column titled headerText over the field name, width wide, read-only when its group's style starts so.</summary>
        public ClsColumnProperties(string headerText, string name, int width, StyleGrid style) : this(name, headerText, width)
        {
            ReadOnly = style.ReadOnly;
        }

        /// <summary>(default value, caption, field name, read-only, width, shown, frozen, decimals, alignment, and a
        /// last flag the picker passes as false): a column over the field, its numbers with that many decimals.</summary>
        public ClsColumnProperties(eDefault defaultValue, string headerText, string name, bool readOnly, int width, bool visible, bool frozen,
            int decimals, EnAlignment align, bool summed) : this(name, headerText, width)
        {
            ReadOnly = readOnly; Visible = visible; Frozen = frozen;
            if (decimals > 0) Format = "N" + decimals;
            if (align == EnAlignment.Center) Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>The list the column's values are picked from (a code column's codes and titles).</summary>
        public DataValue ValueProperty { get; set; }

        /// <summary>The fore color of the column's cells while they are disabled.</summary>
        public Color ForeDisable { get; set; }

        /// <summary>A table of values: the value and display columns, and the level the values are of.</summary>
        public class DataValue
        {
            public DataValue(DataTable table, string valueMember, string displayMember, int level)
            {
                Table = table; ValueMember = valueMember; DisplayMember = displayMember; Level = level;
            }

            public DataTable Table { get; private set; }
            public string ValueMember { get; private set; }
            public string DisplayMember { get; private set; }
            public int Level { get; private set; }
        }
        // accounting: debtor/creditor lists
        /// <summary>(shown, width): a column of no field, as a printed list leaves a place empty.</summary>
        public ClsColumnProperties(bool visible, int width) : this(visible) { Width = width; }

        // loss/waste, catch, shortage/excess report
        /// <summary>Adds the column to the grid.</summary>
        public void SetColumns(ref Elsanex.NewAmin8DataGridView grid)
        {
            DataGridView g = grid;
            SetColumns(ref g);
        }
        // club2: the reminders' and the CRM parameters' columns
        /// <summary>Whether the screen's search looks in the column.</summary>
        public bool Search { get; set; }

        /// <summary>(name, caption, width, shown): the column of the property of that name.</summary>
        public ClsColumnProperties(string name, string headerText, int width, bool visible) : this(name, headerText, width) { Visible = visible; }

        /// <summary>Adds the column of the property name to the grid with its header, width and alignment, at its place
        /// (ordinal, from 1), hidden when asked; the group caption, cell style and field type are the grid's own.</summary>
        public DataGridViewColumn AddColumn(DataGridView grid, string groupCaption, string name, string headerText, int width,
            Infragistics.Win.UltraWinGrid.HAlign align, Infragistics.Win.UltraWinGrid.UltraGridColumn.UltraGridColumnStyle style,
            int ordinal, DataBaseControlers.viewCRMParameter.EnTypeFeild type, bool hidden)
        {
            Name = name; DataPropertyName = name; HeaderText = headerText; Width = width; Visible = !hidden;
            Alignment = align == Infragistics.Win.UltraWinGrid.HAlign.Center ? DataGridViewContentAlignment.MiddleCenter
                : align == Infragistics.Win.UltraWinGrid.HAlign.Left ? DataGridViewContentAlignment.MiddleLeft : DataGridViewContentAlignment.MiddleRight;
            grid.AutoGenerateColumns = false;
            SetColumns(ref grid);
            var added = grid.Columns[name];
            added.DisplayIndex = Math.Min(Math.Max(ordinal - 1, 0), grid.Columns.Count - 1);
            return added;
        }

        // goods movement without warehouse: the name a search of the column goes by
        /// <summary>The property of the rows the column shows, as a search names it.</summary>
        public string Alias
        {
            get { return string.IsNullOrEmpty(DataPropertyName) ? Name : DataPropertyName; }
        }

        // sales2: currency price list: the column goes to the grid at that width (a grid whose screen adds its columns shows those alone)
        public void Add_to_DataGridView_Column(DataGridView grid, int width)
        {
            grid.AutoGenerateColumns = false;
            Width = width;
            SetColumns(ref grid);
        }

        // customers of a visitor: a column of the list's property, of its kind, width and place
        public ClsColumnProperties(System.Collections.IEnumerable source, string name, string headerText, GridviewColumnType_Str type, int width = 100, int displayIndex = -1)
            : this(name, headerText)
        {
            Width = width;
            DisplayIndex = displayIndex;
            ColumnType = type;
            Format = type == GridviewColumnType_Str.DgvIntegerColumn ? "#,0" : type == GridviewColumnType_Str.DgvDecimalColumn3 ? "#,0.###" : Format;
        }

        // marketers' visiting schedules
        /// <summary>The column's Persian title.</summary>
        public string txtPersianTitle { get => HeaderText; set => HeaderText = value; }

        // cost: a summed column given the rows and the value of a row it sums
        /// <summary>(name, caption, width, text alignment, data type, cell alignment, read only, total, rows, a row's value).</summary>
        public ClsColumnProperties(string name, string headerText, int width, object textAlign, EnDataType dataType, DataGridViewContentAlignment align,
            bool readOnly, EnTotalType totalType, System.Collections.IEnumerable rows, Func<dynamic, object> value)
            : this(name, headerText, width, textAlign, dataType, align, readOnly, totalType, rows, (object)value)
        {
        }

        /// <summary>The column's name (the field it shows), as a designer names it.</summary>
        public string Value { get => Name; set => Name = value; }

        // SMS templates: hidden columns, check box columns and the grid column of the settings
        public bool ColumnHidden
        {
            get { return !Visible; }
            set { Visible = !value; }
        }

        public global::Utilities.ColType CellType
        {
            get { return DataType == typeof(bool) ? global::Utilities.ColType.CheckBox : global::Utilities.ColType.TextBox; }
            set { DataType = value == global::Utilities.ColType.CheckBox ? typeof(bool) : DataType == typeof(bool) ? null : DataType; }
        }

        public DataGridViewColumn SetGridColumnProperty()
        {
            return Column;
        }

        // archive and SMS lists: a column made from its settings
        public ClsColumnProperties(ColumnProperties properties) : this(properties.Name, properties.HeaderText, properties.Width)
        {
            ReadOnly = properties.ReadOnly;
            Column.HeaderCell.Style.Alignment = properties.HeaderAlignment;
            Column.DefaultCellStyle.Alignment = properties.CellAlignment;
            Column.AutoSizeMode = properties.AutoSizeMode;
        }

        // import errors: a text column with its caption, field, input mask, longest input and width
        public ClsColumnProperties(string headerText, string name, bool isKey, DataBaseControlers.Utilities.ValidationMethod validation,
            DataBaseControlers.Utilities.CellContentType content, string mask, int maxInputLength, int width, bool option1, bool option2)
            : this(name, headerText, width)
        {
            var text = Column as DataGridViewTextBoxColumn;
            if (text != null && maxInputLength > 0)
                text.MaxInputLength = maxInputLength;
            if (content == DataBaseControlers.Utilities.CellContentType.Numeric)
                Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }

        public ClsColumnProperties(string headerText, string name, bool isKey, DataBaseControlers.Utilities.ValidationMethod validation,
            DataBaseControlers.Utilities.CellContentType content, string mask, int maxInputLength, int width, bool option1, bool option2,
            bool option3, string format, bool option4, bool option5, bool option6, bool option7)
            : this(headerText, name, isKey, validation, content, mask, maxInputLength, width, option1, option2)
        {
            Format = format;
        }

        // web shop groups, stone areas: the settings in the chained form, each giving back the same settings
        /// <summary>What the column's footer counts or sums.</summary>
        public EnAggregateFunc AggregateFunc { get; set; }
        public ClsColumnProperties _setVisible() { Visible = true; return this; }
        public ClsColumnProperties _setWidth(int width) { Width = width; return this; }
        public ClsColumnProperties setReadOnly() { ReadOnly = true; return this; }
        public ClsColumnProperties setAggregateFunc(EnAggregateFunc function) { AggregateFunc = function; return this; }

        // credit standing of accounts: a screen's column joined to its list's column
        /// <summary>Binds this column to the list's property, shown and editable as given.</summary>
        public void Join(ClsColumnProperties listColumn, Func<object, bool> shown, bool readOnly)
        {
            DataPropertyName = listColumn.DataPropertyName;
            Visible = shown(listColumn);
            ReadOnly = readOnly;
        }

        // customers of a marketer, agents' report: the rows chosen in the column's grid
        /// <summary>Whether the grid's current row is chosen; setting it chooses the row or drops it.</summary>
        public bool Checked
        {
            get { return column?.DataGridView?.CurrentRow != null && column.DataGridView.CurrentRow.Selected; }
            set { if (column?.DataGridView?.CurrentRow != null) column.DataGridView.CurrentRow.Selected = value; }
        }

        /// <summary>Chooses the first count rows of the grid (every row of a list of that count).</summary>
        public void CheckAll(int count)
        {
            var grid = column?.DataGridView;
            for (int i = 0; grid != null && i < count && i < grid.Rows.Count; i++)
                grid.Rows[i].Selected = true;
        }

        /// <summary>Turns the choice of the first count rows round.</summary>
        public void ReverseCheckAll(int count)
        {
            var grid = column?.DataGridView;
            for (int i = 0; grid != null && i < count && i < grid.Rows.Count; i++)
                grid.Rows[i].Selected = !grid.Rows[i].Selected;
        }

        // goods attributes, fish food coefficients: the settings under the names their grids give them (the grid's Init
        // applies the header style, size mode and fill weight)
        public string Header { get => HeaderText; set => HeaderText = value; }
        public bool InVisible { get => !Visible; set => Visible = !value; }
        public Type PropertyType { get => DataType; set => DataType = value; }
        public DataGridViewCellStyle HeaderStyle { get; set; }
        public DataGridViewAutoSizeColumnMode AutoSizeMode { get; set; } = DataGridViewAutoSizeColumnMode.NotSet;
        public float FillWeight { get; set; } = 100;
        /// <summary>Whether a click on the column's cells acts on the row.</summary>
        public bool Click { get; set; }
        /// <summary>Whether the column is left out of the user's column chooser.</summary>
        public bool nVisible { get; set; }

        // imports: the colours of the column's cells (back, fore, and the second back colour of a shaded cell)
        public ColumnCellStyles CellStyles { get; } = new ColumnCellStyles();

        public class ColumnCellStyles
        {
            public CellColors Style { get; } = new CellColors();
        }

        public class CellColors
        {
            public Color BackColor { get; set; } = Color.White;
            public Color ForeColor { get; set; } = Color.Black;
            public Color BackColor2 { get; set; } = Color.White;
        }
        // phone book import: a column of the grid's list named TTc and the property, its cell's look, and the column made
        /// <summary>(grid, property, -, -, width, -, caption): the column over the property; the grid makes it (fetchAll).</summary>
        public ClsColumnProperties(DataGridView grid, string propertyName, int kind, int align, int width, int maximumWidth, string headerText)
            : this("TTc" + propertyName, headerText, width)
        {
            DataPropertyName = propertyName;
        }

        /// <summary>The cell the column's cells are made after (their colours when selected).</summary>
        public DataGridViewCell ColumnDataGridViewCell
        {
            get { return Column.CellTemplate; }
            set { Column.CellTemplate = value; }
        }

        public DataGridViewTextBoxColumn DataGridViewTextBoxColumn
        {
            get { return Column as DataGridViewTextBoxColumn; }
        }

        /// <summary>(caption, wrapping, width, alignment, read only, sort mode, visible, frozen).</summary>
        public ClsColumnProperties(string headerText, AmiWrtCol wrap, int width, DataGridViewContentAlignment align, bool readOnly,
            DataGridViewColumnSortMode sortMode, bool visible, bool frozen)
        {
            HeaderText = headerText; Width = width; Alignment = align; ReadOnly = readOnly; Visible = visible; Frozen = frozen;
        }

        // shareholders' list: (hashtag, name, caption, kind of data); the hashtag is what the search shows it by
        public ClsColumnProperties(string hashTag, string name, string headerText, EnDataType dataType) : this(name, headerText)
        {
            HashTag = hashTag;
            EnDataType = dataType;
        }

        public string HashTag { get; set; }

        // stone serial stock: the list's columns made by kind, each of the property of its name, captioned by the string
        // resource of the name where no caption is given, in the display format of its style (formatStyle)
        /// <summary>A text column, read-only as the flag says.</summary>
        public DataGridViewColumn DGVTextBoxColumn(bool readOnly)
        {
            return ListColumn(new DataGridViewTextBoxColumn(), readOnly);
        }

        /// <summary>A read-only text column (whatever the flag).</summary>
        public DataGridViewColumn DGVTextBoxColumn_ReadOnly(bool readOnly)
        {
            return DGVTextBoxColumn(true);
        }

        /// <summary>A button column, shown where the settings let it show among the list's columns.</summary>
        public DataGridViewColumn DataGridViewButtonColumn()
        {
            var button = (DataGridViewButtonColumn)ListColumn(new DataGridViewButtonColumn(), true);
            button.Visible = Visible && isShowInConstColumns;
            return button;
        }

        /// <summary>A column that shows a code by the title of the list its kind names (comboType "GroupList": the goods
        /// groups), read-only as the flag says.</summary>
        public DataGridViewColumn DataGridViewComboBoxColumnSearch(bool readOnly)
        {
            var combo = (DataGridViewComboBoxColumn)ListColumn(new DataGridViewComboBoxColumn { CellTemplate = new TitleCell() }, readOnly);
            var titles = new DataTable();
            titles.Columns.Add("Code", typeof(int));
            titles.Columns.Add("Title", typeof(string));
            titles.Rows.Add(0, "");
            if (comboType == "GroupList")
                using (var db = new DataBaseControlers.LinqDataBaseDataContext())
                    foreach (var group in db.GorouheKalas.OrderBy(g => g.idGorouheKala).ToList())
                        titles.Rows.Add(group.idGorouheKala, group.NameGorouheKala);
            combo.DataSource = titles;
            combo.ValueMember = "Code";
            combo.DisplayMember = "Title";
            combo.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            return combo;
        }

        /// <summary>A combo cell that shows the title of its code from its column's list (as Mono's cell does not).</summary>
        private class TitleCell : DataGridViewComboBoxCell
        {
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter,
                DataGridViewDataErrorContexts context)
            {
                var titles = (OwningColumn as DataGridViewComboBoxColumn)?.DataSource as DataTable;
                var row = titles == null || value == null ? null : titles.Rows.Cast<DataRow>().FirstOrDefault(r => Equals(r["Code"], value));
                return row != null ? row["Title"] : base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }
        }

        private DataGridViewColumn ListColumn(DataGridViewColumn made, bool readOnly)
        {
            if (string.IsNullOrEmpty(DataPropertyName))
                DataPropertyName = Name;
            if (string.IsNullOrEmpty(HeaderText) && !string.IsNullOrEmpty(Name))
                HeaderText = global::Elsanex.ClsMain.GetResourceStr(Name);
            if (formatStyle is string)
                Format = (string)formatStyle;
            ReadOnly = readOnly;
            column = made;
            ApplyTo(column);
            return column;
        }

        // tax invoices list (govtax): a column of an output (Excel) by its name and caption
        public ClsColumnProperties(EnPrintDevice device, string name, string headerText) : this(name, headerText)
        {
            PrintDevice = device;
        }

        public EnPrintDevice PrintDevice { get; set; }
    }

    /// <summary>The settings of a grid column: its property, title, width, alignments, and whether it may be edited.</summary>
    public class ColumnProperties
    {
        public ColumnProperties(string name, string headerText, int width,
            DataGridViewContentAlignment headerAlignment = DataGridViewContentAlignment.MiddleCenter,
            DataGridViewContentAlignment cellAlignment = DataGridViewContentAlignment.MiddleCenter,
            bool readOnly = true, DataGridViewAutoSizeColumnMode autoSizeMode = DataGridViewAutoSizeColumnMode.None, bool passtoconvert = false)
        {
            Name = name;
            HeaderText = headerText;
            Width = width;
            HeaderAlignment = headerAlignment;
            CellAlignment = cellAlignment;
            ReadOnly = readOnly;
            AutoSizeMode = autoSizeMode;
        }

        public string Name { get; }
        public string HeaderText { get; }
        public int Width { get; }
        public DataGridViewContentAlignment HeaderAlignment { get; }
        public DataGridViewContentAlignment CellAlignment { get; }
        public bool ReadOnly { get; }
        public DataGridViewAutoSizeColumnMode AutoSizeMode { get; }
    }

    /// <summary>The kind of a grid column: what it shows and how.</summary>
    public enum enColumnType { TextColumn, NumericColumn, CurrencyColumn, PersianDateColumn, TimeColumn }

    /// <summary>What a grid column's cells are.</summary>
    public enum ColType { TextBox, CheckBox }

    /// <summary>What a column's footer shows of its rows.</summary>
    public enum EnAggregateFunc { None, Count }
}
