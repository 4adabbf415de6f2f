// Plain stand-in for Janus Systems' GridEX parts: the table, columns, rows, cells, selected items and
// format styles of a GridEX. Each is a view onto the DataGridView that stands in for the grid, so
// what the screens set on a column or row shows in the grid at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class GridEXTable
    {
        public GridEXTable(DataGridView grid)
        {
            Columns = new GridEXColumnCollection(grid);
        }

        public string Key { get; set; }
        public GridEXColumnCollection Columns { get; }
        public GridEXGroupCollection Groups { get; } = new GridEXGroupCollection();
        public GridEXPrintInfo PrintInfo { get; } = new GridEXPrintInfo();
    }

    /// <summary>The grouping of a table; the stand-in shows rows ungrouped.</summary>
    public class GridEXGroupCollection : List<GridEXColumn> { }

    /// <summary>Print settings of a table (kept for the print code that reads them).</summary>
    public class GridEXPrintInfo
    {
        public string PageHeaderLeft { get; set; }
        public string PageHeaderCenter { get; set; }
        public string PageHeaderRight { get; set; }
        public TriState PrintHeader { get; set; }
        public TriState IRepeatColumnHeaders { get; set; }
        public TriState RepeatGroupsHeaders { get; set; }
        public RowCount PrintRowCount { get; set; }
    }

    /// <summary>The grid's columns, as GridEX columns over the DataGridView's own.</summary>
    public class GridEXColumnCollection : IEnumerable<GridEXColumn>
    {
        private static readonly ConditionalWeakTable<DataGridViewColumn, GridEXColumn> wrappers =
            new ConditionalWeakTable<DataGridViewColumn, GridEXColumn>();
        private readonly DataGridView grid;

        internal GridEXColumnCollection(DataGridView grid) { this.grid = grid; }

        internal GridEXColumn Wrap(DataGridViewColumn c) => c == null ? null : wrappers.GetValue(c, k => new GridEXColumn(k));

        public int Count => grid.Columns.Count;

        public GridEXColumn this[int index] => Wrap(grid.Columns[index]);

        /// <summary>The column whose key (name) or data member is key, or null.</summary>
        public GridEXColumn this[string key] =>
            Wrap(grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Name == key)
                 ?? grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.DataPropertyName == key)
                 ?? grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => string.Equals(c.Name, key, StringComparison.OrdinalIgnoreCase)));

        public GridEXColumn Add(GridEXColumn column)
        {
            grid.Columns.Add(column.Column);
            return column;
        }

        public GridEXColumn Add(string key, ColumnType type)
        {
            DataGridViewColumn c = type == ColumnType.CheckBox ? new DataGridViewCheckBoxColumn()
                : type == ColumnType.Picture ? new DataGridViewImageColumn() : new DataGridViewTextBoxColumn();
            c.Name = key;
            c.HeaderText = key;
            var col = Wrap(c);
            col.ColumnType = type;
            return Add(col);
        }

        public bool Contains(string key) => this[key] != null;
        public bool Contains(GridEXColumn column) => column != null && column.Column.DataGridView == grid;
        public void Remove(GridEXColumn column) { if (Contains(column)) grid.Columns.Remove(column.Column); }
        public void Clear() => grid.Columns.Clear();

        public IEnumerator<GridEXColumn> GetEnumerator() =>
            grid.Columns.Cast<DataGridViewColumn>().Select(Wrap).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A GridEX column: its settings go to the DataGridView column it stands for.</summary>
    public class GridEXColumn
    {
        private EditType editType;
        private TextAlignment textAlignment;

        public GridEXColumn() : this(new DataGridViewTextBoxColumn()) { }

        internal GridEXColumn(DataGridViewColumn column)
        {
            Column = column;
            FormatStyle = new GridEXFormatStyle(column.DefaultCellStyle);
        }

        /// <summary>The DataGridView column this one stands for.</summary>
        public DataGridViewColumn Column { get; }

        // A grid that is also a DataGridView compares its current column with its own columns.
        public static bool operator ==(GridEXColumn a, DataGridViewColumn b) => a?.Column == b;
        public static bool operator !=(GridEXColumn a, DataGridViewColumn b) => !(a == b);
        public override bool Equals(object obj) => ReferenceEquals(this, obj);
        public override int GetHashCode() => Column.GetHashCode();

        public string Key
        {
            get => string.IsNullOrEmpty(Column.Name) ? Column.DataPropertyName : Column.Name;
            set => Column.Name = value;
        }

        public string Caption { get => Column.HeaderText; set => Column.HeaderText = value; }

        /// <summary>The column's place among the grid's columns.</summary>
        public int Index => Column.Index;


        public string DataMember
        {
            get => Column.DataPropertyName;
            set
            {
                Column.DataPropertyName = value;
                if (string.IsNullOrEmpty(Column.Name)) Column.Name = value;
            }
        }

        public int Width { get => Column.Width; set => Column.Width = value; }
        public int MinWidth { get => Column.MinimumWidth; set => Column.MinimumWidth = Math.Max(2, value); }
        public bool Visible { get => Column.Visible; set => Column.Visible = value; }
        public bool ReadOnly { get => Column.ReadOnly; set => Column.ReadOnly = value; }
        public string FormatString { get => Column.DefaultCellStyle.Format; set => Column.DefaultCellStyle.Format = value; }
        public Color BackColor { get => Column.DefaultCellStyle.BackColor; set => Column.DefaultCellStyle.BackColor = value; }

        /// <summary>Display position among the columns.</summary>
        public int Position
        {
            get => Column.DisplayIndex;
            set { if (Column.DataGridView != null) Column.DisplayIndex = Math.Min(value, Column.DataGridView.Columns.Count - 1); }
        }

        public TextAlignment TextAlignment
        {
            get => textAlignment;
            set { textAlignment = value; FormatStyle.TextAlignment = value; }
        }

        public EditType EditType
        {
            get => editType;
            set { editType = value; Column.ReadOnly = value == EditType.NoEdit; }
        }

        public ColumnAutoSizeMode AutoSizeMode
        {
            get => Column.AutoSizeMode == DataGridViewAutoSizeColumnMode.DisplayedCells ? ColumnAutoSizeMode.DisplayedDataAndHeader : ColumnAutoSizeMode.None;
            set => Column.AutoSizeMode = value == ColumnAutoSizeMode.None ? DataGridViewAutoSizeColumnMode.NotSet : DataGridViewAutoSizeColumnMode.DisplayedCells;
        }

        /// <summary>Sort order of the grid by this column; setting it sorts the grid.</summary>
        public SortOrder SortOrder
        {
            get
            {
                var g = Column.DataGridView;
                if (g == null || g.SortedColumn != Column) return SortOrder.None;
                return g.SortOrder == System.Windows.Forms.SortOrder.Descending ? SortOrder.Descending : SortOrder.Ascending;
            }
            set
            {
                var g = Column.DataGridView;
                if (g == null || value == SortOrder.None) return;
                g.Sort(Column, value == SortOrder.Descending
                    ? System.ComponentModel.ListSortDirection.Descending : System.ComponentModel.ListSortDirection.Ascending);
            }
        }

        public GridEXFormatStyle FormatStyle { get; }
        public GridEXFormatStyle CellStyle => FormatStyle;
        /// <summary>
        /// Setting ColumnType after creation does not change the kind of DataGridView column,
        /// unlike Janus, where it changes how the cells show. Only Add(key, type) chooses between a
        /// check box, image or text column.
        /// </summary>
        public ColumnType ColumnType { get; set; }
        /// <summary>
        /// AggregateFunction, IsTotalRowColumn and TotalRowText are only stored. No total row is
        /// drawn here, unlike Janus, where a total row shows these aggregates; GridEX.GetTotal
        /// computes a total only when called.
        /// </summary>
        public AggregateFunction AggregateFunction { get; set; }
        public bool IsTotalRowColumn { get; set; }
        public string TotalRowText { get; set; }
        public GridEXFormatStyle TotalRowFormatStyle { get; } = new GridEXFormatStyle();
        /// <summary>
        /// This comparer is stored but never used, because DataGridView sorting compares the cells
        /// itself. Janus sorts the column with the comparer set here.
        /// </summary>
        public IComparer SortComparator { get; set; }
        public FilterEditType FilterEditType { get; set; }
        public bool ShowDropDown { get; set; }
        public bool SortIndicatorVisible { get; set; }
        public bool Selectable { get; set; } = true;
    }

    /// <summary>Format style of a grid part; where it stands for a DataGridView cell style, its
    /// colours and alignment go there.</summary>
    public class GridEXFormatStyle
    {
        private readonly DataGridViewCellStyle target;
        private Color backColor, foreColor;
        private TextAlignment textAlignment;

        public GridEXFormatStyle() { }
        public GridEXFormatStyle(DataGridViewCellStyle target) { this.target = target; }

        /// <summary>The kind of the cells ("Checkbox", ...) and the object that draws them, kept for the code that reads them.</summary>
        public string CellType { get; set; }
        public object CellRenderer { get; set; }

        public Color BackColor { get => backColor; set { backColor = value; if (target != null) target.BackColor = value; } }
        public Color ForeColor { get => foreColor; set { foreColor = value; if (target != null) target.ForeColor = value; } }

        public TextAlignment TextAlignment
        {
            get => textAlignment;
            set
            {
                textAlignment = value;
                if (target != null)
                    target.Alignment = value == TextAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                        : value == TextAlignment.Far ? DataGridViewContentAlignment.MiddleRight
                        : value == TextAlignment.Near ? DataGridViewContentAlignment.MiddleLeft : DataGridViewContentAlignment.NotSet;
            }
        }

        /// <summary>The same as TextAlignment.</summary>
        public TextAlignment Alignment { get => TextAlignment; set => TextAlignment = value; }

        public Font Font
        {
            get => font;
            set { font = value; if (target != null) target.Font = value; }
        }
        private Font font;

        /// <summary>
        /// FontBold is not passed to the target cell style, so the text never turns bold, unlike
        /// Janus.
        /// </summary>
        public TriState FontBold { get; set; }

        /// <summary>Back to no settings of its own.</summary>
        public void Reset()
        {
            BackColor = Color.Empty;
            ForeColor = Color.Empty;
            TextAlignment = TextAlignment.Empty;
            Font = null;
            FontBold = TriState.Empty;
        }
    }

    /// <summary>A named style (colours) that a combo of row styles offers.</summary>
    public class Style : GridEXFormatStyle
    {
        public Style(string key) { Key = key; }
        public string Key { get; set; }
        public override string ToString() => Key;
    }

    /// <summary>A grid row, over the DataGridView row it stands for.</summary>
    public class GridEXRow
    {
        private readonly GridEX grid;

        internal GridEXRow(GridEX grid, DataGridViewRow row)
        {
            this.grid = grid;
            Row = row;
        }

        internal DataGridViewRow Row { get; }

        /// <summary>The row of any DataGridView, as a grid row (screens whose grid is a plain DataGridView walk its rows so).</summary>
        public static explicit operator GridEXRow(DataGridViewRow row) => row == null ? null : new GridEXRow(row.DataGridView as GridEX, row);

        public int RowIndex => Row.Index;
        public int Position => Row.Index;
        public object DataRow => Row.DataBoundItem;
        public int Height => Row.Height;
        /// <summary>
        /// Rows are never grouped here, so this is always false and RowType is always Record. A
        /// Janus grid also yields group-header rows.
        /// </summary>
        public bool IsRowGroup => false;
        public RowType RowType => RowType.Record;
        public GridEXCellCollection Cells => new GridEXCellCollection(grid, Row);
        public GridEXFormatStyle RowStyle => new GridEXFormatStyle(Row.DefaultCellStyle);

        public bool Selected { get => Row.Selected; set => Row.Selected = value; }
        // In a grid that is no GridEX, a checked row is a selected one.
        public bool IsChecked
        {
            get => grid != null ? grid.IsChecked(Row) : Row.Selected;
            set { if (grid != null) grid.SetChecked(Row, value); else Row.Selected = value; }
        }

        public override bool Equals(object obj) => obj is GridEXRow r && r.Row == Row;
        public override int GetHashCode() => Row.GetHashCode();
    }

    public class GridEXCellCollection : IEnumerable<GridEXCell>
    {
        private readonly GridEX grid;
        private readonly DataGridViewRow row;

        internal GridEXCellCollection(GridEX grid, DataGridViewRow row) { this.grid = grid; this.row = row; }

        public int Count => row.Cells.Count;
        public GridEXCell this[int index] => new GridEXCell(grid, row.Cells[index]);

        public GridEXCell this[string key]
        {
            get
            {
                var col = grid != null ? grid.RootTable.Columns[key]?.Column
                    : row.DataGridView?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Name == key || c.DataPropertyName == key);
                if (col == null) throw new ArgumentException("No column " + key, nameof(key));
                return new GridEXCell(grid, row.Cells[col.Index]);
            }
        }

        public IEnumerator<GridEXCell> GetEnumerator() =>
            row.Cells.Cast<DataGridViewCell>().Select(c => new GridEXCell(grid, c)).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridEXCell
    {
        private readonly GridEX grid;
        private readonly DataGridViewCell cell;

        internal GridEXCell(GridEX grid, DataGridViewCell cell) { this.grid = grid; this.cell = cell; }

        public object Value { get => cell.Value; set => cell.Value = value; }
        public string Text => Convert.ToString(cell.FormattedValue);
        public GridEXColumn Column => grid.RootTable.Columns.Wrap(cell.OwningColumn);

        /// <summary>True when it is the current cell; setting it makes it current.</summary>
        public bool Selected
        {
            get => grid.CurrentCell == cell;
            set { if (value && cell.Visible) grid.CurrentCell = cell; }
        }
    }

    /// <summary>The selected rows of a grid, in grid order.</summary>
    public class GridEXSelectedItemCollection : IEnumerable<GridEXSelectedItem>
    {
        private readonly GridEX grid;

        internal GridEXSelectedItemCollection(GridEX grid) { this.grid = grid; }

        private List<DataGridViewRow> Rows() =>
            (((DataGridView)grid).SelectionMode == DataGridViewSelectionMode.FullRowSelect ? grid.SelectedRows.Cast<DataGridViewRow>()
                : grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.OwningRow))
                .Where(r => r != null && !r.IsNewRow).Distinct().OrderBy(r => r.Index).ToList();

        public int Count => Rows().Count;
        public GridEXSelectedItem this[int index] => new GridEXSelectedItem(new GridEXRow(grid, Rows()[index]));

        public void Clear() => grid.ClearSelection();
        public void Add(GridEXRow row) { if (row != null) row.Selected = true; }
        public void Remove(GridEXRow row) { if (row != null) row.Selected = false; }
        public bool Contains(GridEXRow row) => row != null && Rows().Contains(row.Row);

        public IEnumerator<GridEXSelectedItem> GetEnumerator() =>
            Rows().Select(r => new GridEXSelectedItem(new GridEXRow(grid, r))).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridEXSelectedItem
    {
        private readonly GridEXRow row;

        internal GridEXSelectedItem(GridEXRow row) { this.row = row; }

        public GridEXRow GetRow() => row;
        public int Position => row.Position;
        public RowType RowType => RowType.Record;
    }
}
