// Plain stand-in for Janus Systems' GridEX grid (Janus.Windows.GridEX.GridEX): a DataGridView that
// shows, selects and edits the rows it is bound to, with the GridEX members the screens call
// (RootTable and its columns, GetRow/GetRows, SelectedItems, checked rows, Move*, RowDoubleClick).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);
    public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);

    public class RowActionEventArgs : EventArgs
    {
        public RowActionEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; }
    }

    public class ColumnActionEventArgs : EventArgs
    {
        public ColumnActionEventArgs(GridEXColumn column) { Column = column; }
        public GridEXColumn Column { get; }
    }

    /// <summary>
    /// The Janus grid is its own control, but this one is a DataGridView, so every DataGridView
    /// member is reachable too. DataGridView defaults, such as the new-row line and visible row
    /// headers, hold until AllowAddNew or RowHeaders is set.
    /// </summary>
    public class GridEX : DataGridView
    {
        private readonly HashSet<object> checkedRows = new HashSet<object>();
        private InheritableBoolean allowEdit, allowAddNew, allowDelete, columnHeaders, rowHeaders;

        public GridEX()
        {
            RootTable = new GridEXTable(this);
            SelectedItems = new GridEXSelectedItemCollection(this);
            base.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridEXTable RootTable { get; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridEXSelectedItemCollection SelectedItems { get; }

        public event RowActionEventHandler RowDoubleClick;

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (e.RowIndex >= 0 && e.RowIndex < Rows.Count)
                RowDoubleClick?.Invoke(this, new RowActionEventArgs(new GridEXRow(this, Rows[e.RowIndex])));
        }

        // ---- rows ----

        /// <summary>The current row, or null when the grid has none.</summary>
        public GridEXRow GetRow() => CurrentRow == null ? null : new GridEXRow(this, CurrentRow);

        public GridEXRow GetRow(int position) =>
            position >= 0 && position < Rows.Count ? new GridEXRow(this, Rows[position]) : null;

        public GridEXRow[] GetRows() =>
            Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => new GridEXRow(this, r)).ToArray();

        /// <summary>
        /// No check box is drawn, unlike a Janus grid with a selector column. Rows count as checked
        /// only after GridEXRow.IsChecked is set to true. The mark is kept by bound item (or by row
        /// object when unbound), so it follows that item through sorting.
        /// </summary>
        public List<GridEXRow> GetCheckedRows() => GetRows().Where(r => r.IsChecked).ToList();

        internal bool IsChecked(DataGridViewRow row) => checkedRows.Contains(RowKey(row));

        internal void SetChecked(DataGridViewRow row, bool value)
        {
            if (value) checkedRows.Add(RowKey(row)); else checkedRows.Remove(RowKey(row));
            // A checked row is shown tinted, so the check is visible.
            row.DefaultCellStyle.BackColor = value ? System.Drawing.Color.LightSteelBlue : System.Drawing.Color.Empty;
        }

        private static object RowKey(DataGridViewRow row) => row.DataBoundItem ?? row;

        /// <summary>Position of the current row; setting it moves there.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Row
        {
            get => CurrentCell?.RowIndex ?? -1;
            set => MoveTo(value);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CurrentColumnIndex
        {
            get => CurrentCell?.ColumnIndex ?? -1;
            set
            {
                int row = CurrentCell?.RowIndex ?? (Rows.Count > 0 ? 0 : -1);
                if (row >= 0 && value >= 0 && value < Columns.Count && Columns[value].Visible)
                    CurrentCell = Rows[row].Cells[value];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridEXColumn CurrentColumn => CurrentCell == null ? null : RootTable.Columns.Wrap(Columns[CurrentCell.ColumnIndex]);

        public bool MoveTo(int position)
        {
            if (position < 0 || position >= Rows.Count) return false;
            var cell = Rows[position].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
            if (cell == null) return false;
            CurrentCell = cell;
            return true;
        }

        public bool MoveFirst() => MoveTo(0);
        public bool MoveLast() => MoveTo(Rows.Count - (AllowUserToAddRows ? 2 : 1));
        public bool MoveNext() => MoveTo(Row + 1);
        public bool MovePrevious() => MoveTo(Row - 1);

        /// <summary>Position of the first row from startRow on whose cell in column equals value
        /// (compared as text), or -1.</summary>
        public int FindValue(GridEXColumn column, int startRow, object value)
        {
            if (column?.Column.DataGridView != this) return -1;
            string text = Convert.ToString(value);
            for (int i = Math.Max(0, startRow); i < Rows.Count; i++)
                if (Convert.ToString(Rows[i].Cells[column.Column.Index].Value) == text) return i;
            return -1;
        }

        /// <summary>Value in the current row of the column with this key, or null.</summary>
        public object GetValue(string key)
        {
            var col = RootTable.Columns[key];
            return CurrentRow == null || col == null ? null : CurrentRow.Cells[col.Column.Index].Value;
        }

        /// <summary>The aggregate of the column's values over the rows (blank and non-numeric cells left out).</summary>
        public decimal GetTotal(GridEXColumn column, AggregateFunction function)
        {
            if (column?.Column.DataGridView != this) return 0;
            var values = new List<decimal>();
            foreach (DataGridViewRow r in Rows)
            {
                if (r.IsNewRow) continue;
                object v = r.Cells[column.Column.Index].Value;
                if (v == null || v is DBNull) continue;
                try { values.Add(Convert.ToDecimal(v)); } catch (FormatException) { } catch (InvalidCastException) { }
            }
            if (function == AggregateFunction.Count) return values.Count;
            if (values.Count == 0 || function == AggregateFunction.None) return 0;
            switch (function)
            {
                case AggregateFunction.Min: return values.Min();
                case AggregateFunction.Max: return values.Max();
                case AggregateFunction.Average: return values.Average();
                default: return values.Sum();
            }
        }

        /// <summary>Builds the columns anew from the bound data.</summary>
        public GridEX RetrieveStructure()
        {
            object source = DataSource;
            Columns.Clear();
            AutoGenerateColumns = true;
            if (source != null)
            {
                DataSource = null;
                DataSource = source;
            }
            return this;
        }

        /// <summary>Binds the grid to the list dataMember of dataSource.</summary>
        public void SetDataBinding(object dataSource, string dataMember)
        {
            DataMember = dataMember ?? "";
            DataSource = dataSource;
        }

        /// <summary>Reads the bound data again.</summary>
        public void Refetch()
        {
            if (DataSource is BindingSource bs) bs.ResetBindings(false);
            else if (DataSource != null && BindingContext?[DataSource, DataMember] is CurrencyManager cm) cm.Refresh();
            Invalidate();
        }

        /// <summary>Commits the edit in progress to the bound data.</summary>
        public void UpdateData()
        {
            EndEdit();
            if (DataSource != null && BindingContext?[DataSource, DataMember] is CurrencyManager cm) cm.EndCurrentEdit();
        }

        // ---- behaviour switches ----

        public InheritableBoolean AllowEdit
        {
            get => allowEdit;
            set { allowEdit = value; ReadOnly = value == InheritableBoolean.False; }
        }

        public InheritableBoolean AllowAddNew
        {
            get => allowAddNew;
            set { allowAddNew = value; AllowUserToAddRows = value == InheritableBoolean.True; }
        }

        public InheritableBoolean AllowDelete
        {
            get => allowDelete;
            set { allowDelete = value; AllowUserToDeleteRows = value != InheritableBoolean.False; }
        }

        public InheritableBoolean ColumnHeaders
        {
            get => columnHeaders;
            set { columnHeaders = value; ColumnHeadersVisible = value != InheritableBoolean.False; }
        }

        public InheritableBoolean RowHeaders
        {
            get => rowHeaders;
            set { rowHeaders = value; RowHeadersVisible = value == InheritableBoolean.True; }
        }

        public new BorderStyle BorderStyle
        {
            get => base.BorderStyle;
            set => base.BorderStyle = value;
        }

        public new SelectionMode SelectionMode
        {
            get => base.SelectionMode == DataGridViewSelectionMode.FullRowSelect
                ? (MultiSelect ? SelectionMode.MultipleSelection : SelectionMode.SingleSelection) : base.SelectionMode;
            set { base.SelectionMode = value; if (value.Multiple.HasValue) MultiSelect = value.Multiple.Value; }
        }

        public ColumnAutoSizeMode ColumnAutoSizeMode
        {
            get => AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.DisplayedCells ? ColumnAutoSizeMode.DisplayedCellsAndHeader : ColumnAutoSizeMode.None;
            set => AutoSizeColumnsMode = value == ColumnAutoSizeMode.None ? DataGridViewAutoSizeColumnsMode.None : DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }

        public bool AutomaticSort
        {
            get => Columns.Cast<DataGridViewColumn>().All(c => c.SortMode != DataGridViewColumnSortMode.NotSortable);
            set
            {
                foreach (DataGridViewColumn c in Columns)
                    c.SortMode = value ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>Sorts by the column (the stand-in does not group).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridEXColumn GroupByColumn
        {
            get => groupByColumn;
            set
            {
                groupByColumn = value;
                if (value?.Column.DataGridView == this && DataSource != null) Sort(value.Column, System.ComponentModel.ListSortDirection.Ascending);
            }
        }
        private GridEXColumn groupByColumn;

        // Styling only.
        public InheritableBoolean TotalRow { get; set; }
        public bool GroupByBoxVisible { get; set; }
        public ChooserState ChooserState { get; set; }
        public GridlinesStyle GridlinesStyle { get; set; }
        public NewRowStyle NewRowStyle { get; set; }
        public ThemedArea ThemedAreas { get; set; }
        public TabKeyBehavior TabKeyBehavior { get; set; }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridEXFormatStyle AlternatingRowFormatStyle => alternatingRowFormatStyle ?? (alternatingRowFormatStyle = new GridEXFormatStyle(AlternatingRowsDefaultCellStyle));
        private GridEXFormatStyle alternatingRowFormatStyle;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridEXFormatStyle TotalRowFormatStyle { get; } = new GridEXFormatStyle();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridEXFormatStyle HeaderFormatStyle { get; } = new GridEXFormatStyle();
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridEXFormatStyle ColumnHeaderFormatStyle => columnHeaderFormatStyle ?? (columnHeaderFormatStyle = new GridEXFormatStyle(ColumnHeadersDefaultCellStyle));
        private GridEXFormatStyle columnHeaderFormatStyle;

    }
}
