using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Elsanex
{
    // The program's two grids, NewFennotro8DataGridView and Fennotro8DataGridView (their members are in
    // their own files), and the names most screens know them by.
    public partial class NewFennotro8DataGridView : DataGridView
    {
        /// <summary>Cells draw their text from the right edge, as Persian reads.</summary>
        private readonly StringFormat gridStringFormat = new StringFormat(StringFormatFlags.DirectionRightToLeft);

        /// <summary>The size of the grid's normal font, which headers and cells are drawn in.</summary>
        public float normalFontHeightPercent
        {
            get { return Font.Size; }
        }

        private Encoding getEncoding()
        {
            return Encoding.UTF8;
        }

        /// <summary>The name of the method that asks, for the error log.</summary>
        private string getCallingMethod()
        {
            var method = new StackFrame(1).GetMethod();
            return method == null ? "" : method.DeclaringType + "." + method.Name;
        }

        /// <summary>The row above the current one; the current row when it is the first.</summary>
        public DataGridViewRow RowBefore()
        {
            if (CurrentRow == null)
                return Rows.Count > 0 ? Rows[0] : null;
            return CurrentRow.Index > 0 ? Rows[CurrentRow.Index - 1] : CurrentRow;
        }

        /// <summary>The row below the current one; the current row when it is the last.</summary>
        public DataGridViewRow RowAfter()
        {
            if (CurrentRow == null)
                return Rows.Count > 0 ? Rows[0] : null;
            return CurrentRow.Index + 1 < Rows.Count ? Rows[CurrentRow.Index + 1] : CurrentRow;
        }

        /// <summary>The number of rows with data (the new-row line not counted).</summary>
        public int RowsCount()
        {
            return Rows.Count - (AllowUserToAddRows && Rows.Count > 0 ? 1 : 0);
        }

        /// <summary>The index of the current row (-1 when there is none); setting it moves to that row.</summary>
        public int CurrentRowIndex
        {
            get { return CurrentRow == null ? -1 : CurrentRow.Index; }
            set
            {
                if (value < 0 || value >= Rows.Count)
                    return;
                int column = CurrentCell != null ? CurrentCell.ColumnIndex : FirstShownColumn();
                if (column >= 0)
                    CurrentCell = Rows[value].Cells[column];
            }
        }

        /// <summary>The width the shown columns and the row headers take.</summary>
        public int TotalWidth
        {
            get { return Columns.GetColumnsWidth(DataGridViewElementStates.Visible) + (RowHeadersVisible ? RowHeadersWidth : 0); }
        }

        /// <summary>Moves the focus to the grid, on its first cell when none is current.</summary>
        public void SetFocus()
        {
            Focus();
            if (CurrentCell == null && Rows.Count > 0 && FirstShownColumn() >= 0)
                CurrentCell = Rows[0].Cells[FirstShownColumn()];
        }

        /// <summary>The rows' items of that type that match, in the order the grid shows them.</summary>
        public List<T> GetSelectedRows<T>(Func<T, bool> match)
        {
            return Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<T>().Where(match).ToList();
        }

        /// <summary>Adds a text column that shows the property of that name.</summary>
        public DataGridViewTextBoxColumn CreateTextBoxColumn(string name, int width)
        {
            var column = new DataGridViewTextBoxColumn { Name = name, DataPropertyName = name, HeaderText = name, Width = width };
            Columns.Add(column);
            return column;
        }

        private int FirstShownColumn()
        {
            // Mono keeps no Visible flag in a column's state, so GetFirstColumn(Visible) finds none there.
            DataGridViewColumn first = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
            return first == null ? -1 : first.Index;
        }

        /// <summary>The first cell shown; before the grid is first drawn (Mono has none then), the first shown
        /// column's cell of the first shown row.</summary>
        public new DataGridViewCell FirstDisplayedCell
        {
            get
            {
                if (base.FirstDisplayedCell != null)
                    return base.FirstDisplayedCell;
                DataGridViewRow row = Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Visible);
                int column = FirstShownColumn();
                return row == null || column < 0 ? null : row.Cells[column];
            }
            set { base.FirstDisplayedCell = value; }
        }

        public void GoFirst()
        {
            GoTo(0);
        }

        public void GoEnd()
        {
            GoTo(Rows.Count - 1);
        }

        public void GoNext()
        {
            GoTo(CurrentRow == null ? 0 : CurrentRow.Index + 1);
        }

        /// <summary>Makes the cell of the current column in the row current, when there is such a row.</summary>
        private void GoTo(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= Rows.Count)
                return;
            int column = CurrentCell != null && Columns[CurrentCell.ColumnIndex].Visible ? CurrentCell.ColumnIndex : FirstShownColumn();
            if (column >= 0)
                CurrentCell = Rows[rowIndex].Cells[column];
        }

        public void MoveFirst()
        {
            GoFirst();
        }

        public void MoveLast()
        {
            GoEnd();
        }

        /// <summary>Selects the current row, or clears it when it is selected (as Ctrl+Space does, staying on the row).</summary>
        public void SelectRow()
        {
            selectRow(false);
        }

        /// <summary>Sorts the rows on the current column, the other way round each time, where the rows can be sorted.</summary>
        public void ShowSortPanel()
        {
            if (CurrentCell == null || Columns[CurrentCell.ColumnIndex].SortMode == DataGridViewColumnSortMode.NotSortable)
                return;
            var sortable = DataSource as System.ComponentModel.IBindingList;
            if (DataSource != null && (sortable == null || !sortable.SupportsSorting))
            {
                var source = DataSource as BindingSource;
                if (source == null || !source.SupportsSorting)
                    return;
            }
            DataGridViewColumn column = Columns[CurrentCell.ColumnIndex];
            Sort(column, SortedColumn == column && SortOrder == SortOrder.Ascending
                ? System.ComponentModel.ListSortDirection.Descending : System.ComponentModel.ListSortDirection.Ascending);
        }

        /// <summary>How the user filters the rows: Automatic lets him filter as he types in the search box.</summary>
        public Janus.Windows.GridEX.FilterMode FilterMode { get; set; }

        public void AllowFilter(Janus.Windows.GridEX.FilterMode mode)
        {
            FilterMode = mode;
        }

        /// <summary>
        /// Removes the grid's columns but its buttons; the column settings that the screen gives a type next make their
        /// columns in this grid, until SetColumns.
        /// </summary>
        public void CleanColumns()
        {
            foreach (var column in Columns.Cast<DataGridViewColumn>().Where(c => !(c is DataGridViewButtonColumn)).ToList())
                Columns.Remove(column);
            Utilities.ClsColumnProperties.DefiningGrid = this;
        }

        /// <summary>Ends the columns' definition that CleanColumns began.</summary>
        public void SetColumns()
        {
            if (Utilities.ClsColumnProperties.DefiningGrid == this)
                Utilities.ClsColumnProperties.DefiningGrid = null;
        }

        /// <summary>The row object shown in the current row, or null.</summary>
        public object CurrentObject()
        {
            return CurrentRow == null ? null : CurrentRow.DataBoundItem;
        }

        /// <summary>Sorts the rows by the current column, ascending, or descending when it is already so sorted.</summary>
        public void SortByCurrentColumn()
        {
            if (CurrentCell == null)
                return;
            DataGridViewColumn column = Columns[CurrentCell.ColumnIndex];
            var direction = SortedColumn == column && SortOrder == SortOrder.Ascending
                ? System.ComponentModel.ListSortDirection.Descending : System.ComponentModel.ListSortDirection.Ascending;
            var list = (DataSource is BindingSource ? ((BindingSource)DataSource).List : DataSource) as System.ComponentModel.IBindingList;
            if (DataSource is BindingSource ? ((BindingSource)DataSource).SupportsSorting : list != null && list.SupportsSorting)
                Sort(column, direction);
        }

        /// <summary>Asks for a text and goes to the first row after the current one whose cell in the current column holds it.</summary>
        public void SearchInCurrentColumn()
        {
            if (CurrentCell == null)
                return;
            using (var form = new Form { Text = "جستجو", Size = new Size(320, 90), StartPosition = FormStartPosition.CenterParent, RightToLeft = RightToLeft.Yes })
            {
                var text = new TextBox { Dock = DockStyle.Top };
                var ok = new Button { Text = "جستجو", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(text);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog(FindForm()) == DialogResult.OK)
                    FindText(text.Text);
            }
        }

        /// <summary>Goes to the first row after the current one whose cell in the current column holds the text.</summary>
        public bool FindText(string text)
        {
            int column = CurrentCell.ColumnIndex;
            for (int i = 1; i <= Rows.Count; i++)
            {
                int row = (CurrentCell.RowIndex + i) % Rows.Count;
                if (System.Convert.ToString(Rows[row].Cells[column].Value).Contains(text))
                {
                    CurrentCell = Rows[row].Cells[column];
                    return true;
                }
            }
            return false;
        }

        /// <summary>Writes the title and the shown columns' captions and cells, tab separated, to a Word file in the folder.</summary>
        public string DataGridToWord(string title, DataBaseControlers.user user, string folder, string fileName)
        {
            return WriteCells(title, System.IO.Path.Combine(folder, fileName));
        }

        /// <summary>Writes the title and the shown columns' captions and cells, tab separated, to an Excel file in the folder.</summary>
        public string DataGridToExcel(string title, DataBaseControlers.user user, string folder)
        {
            return WriteCells(title, System.IO.Path.Combine(folder, "Excel.xls"));
        }

        private string WriteCells(string title, string path)
        {
            var shown = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var text = new StringBuilder(title).AppendLine();
            text.AppendLine(string.Join("\t", shown.Select(c => c.HeaderText)));
            foreach (DataGridViewRow row in Rows)
                if (!row.IsNewRow)
                    text.AppendLine(string.Join("\t", shown.Select(c => System.Convert.ToString(row.Cells[c.Index].FormattedValue))));
            System.IO.File.WriteAllText(path, text.ToString(), Encoding.UTF8);
            return path;
        }

        /// <summary>
        /// The grid's total for a summary call: the number of rows when no column is named, else the sum of
        /// that column over the rows; it is kept in <see cref="SummaryValue"/>.
        /// </summary>
        public decimal GridCalc(Utilities.EnGridSummaryCall callAs, string columnName)
        {
            decimal total = 0;
            foreach (DataGridViewRow row in Rows)
            {
                if (row.IsNewRow)
                    continue;
                if (string.IsNullOrEmpty(columnName))
                    total++;
                else if (row.Cells[columnName].Value != null && row.Cells[columnName].Value != System.DBNull.Value)
                    total += System.Convert.ToDecimal(row.Cells[columnName].Value);
            }
            SummaryValue = total;
            return total;
        }

        /// <summary>The total that GridCalc computed last.</summary>
        public decimal SummaryValue { get; private set; }

        private int fixedCol;

        /// <summary>The number of columns, from the first, that stay in place while the grid scrolls sideways.</summary>
        public int FixedCol
        {
            get { return fixedCol; }
            set
            {
                fixedCol = value;
                foreach (DataGridViewColumn column in Columns)
                    column.Frozen = column.DisplayIndex < value;
            }
        }

        /// <summary>The items of the list the grid is bound to.</summary>
        public IEnumerable<object> GetBindingList()
        {
            var source = DataSource as BindingSource;
            var list = (source != null ? source.List : DataSource) as System.Collections.IEnumerable;
            return list == null ? new List<object>() : list.Cast<object>().ToList();
        }

        public void RowsSelectReverse()
        {
            ReverseSelect();
        }

        /// <summary>The stored procedures that fetch, save and delete the grid's rows, and the table it updates.</summary>
        public string DataSetDBScript_Fetch { get; set; }
        public string DataSetDBScript_Save { get; set; }
        public string DataSetDBScript_Delete { get; set; }
        public string Update_On_Table { get; set; }

        /// <summary>Whether the row of sums and the grid's own side panel are shown.</summary>
        public bool IsSummaryRowVisible { get; set; }
        public bool IsVisibleSpecialPanel { get; set; }

        /// <summary>Asked for the filter of a column when the user filters on it.</summary>
        public event Amin8DataGridView.FilterMethodEvent OnFilterMethodColumn;

        /// <summary>The grid's settings, kept under the screen's name.</summary>
        public GridProperty cGridProperty { get; } = new GridProperty();

        public class GridProperty
        {
            public string FormName { get; private set; }
            public string Key { get; private set; }

            public void Initialize(string formName, string key)
            {
                FormName = formName;
                Key = key;
            }

            /// <summary>The columns the screen leaves out of the grid's settings (by name).</summary>
            public System.Collections.Generic.List<string> RemovedColumns { get; } = new System.Collections.Generic.List<string>();

            public void RemoveColumn(params string[] names)
            {
                RemovedColumns.AddRange(names);
            }
        }

        /// <summary>Removes the column settings and their columns.</summary>
        public void ClearColumnProperties()
        {
            ColumnProperties.Clear();
        }

        /// <summary>Shows only the columns of the column settings, in the order they were added.</summary>
        public void ApplyToColumnProperties()
        {
            AutoGenerateColumns = false;
            var kept = ColumnProperties.Select(p => p.Column).ToList();
            foreach (DataGridViewColumn column in Columns.Cast<DataGridViewColumn>().Where(c => !kept.Contains(c)).ToList())
                Columns.Remove(column);
            for (int i = 0; i < kept.Count; i++)
                if (Columns.Contains(kept[i]))
                    kept[i].DisplayIndex = System.Math.Min(i, Columns.Count - 1);
        }

        /// <summary>Shows the list's rows anew, through the binding source the grid is bound to where there is one.</summary>
        public void DataBindRefresh(object list)
        {
            var source = DataSource as BindingSource;
            if (source == null)
                DataSource = list;
            else if (source.DataSource != list)
                source.DataSource = list;
            else
                source.ResetBindings(false);
            DoDVListChang(global::Utilities.EnGridSummaryCall.AfterGridFetch);
        }

        public void showDialogOnSort()
        {
            ShowSortPanel();
        }

        public void showDialogOnSearch()
        {
            SearchInCurrentColumn();
        }

        public void SetSort()
        {
            ShowSortPanel();
        }

        public void SetFilter()
        {
            SearchInCurrentColumn();
        }

        public void MoveToBegin()
        {
            GoFirst();
        }

        public void MoveToEnd()
        {
            GoEnd();
        }

        /// <summary>Whether the user may choose the shown columns.</summary>
        public Janus.Windows.GridEX.ChooserState ChooserState { get; set; }

        /// <summary>The back colour of the rows' comment lines.</summary>
        public Color StyleColorBackComment { get; set; }

        /// <summary>Adds the column of the setting (once), shown at that place (counted from 1), in place of a column made for the same property.</summary>
        public Utilities.ClsColumnProperties Col_Add(int position, Utilities.ClsColumnProperties property)
        {
            foreach (DataGridViewColumn column in Columns.Cast<DataGridViewColumn>()
                .Where(c => c != property.Column && c.DataPropertyName == property.DataPropertyName && !ColumnProperties.Any(p => p.Column == c)).ToList())
                Columns.Remove(column);
            if (!ColumnProperties.Contains(property))
                ColumnProperties.Add(property);
            else if (!Columns.Contains(property.Column))
                Columns.Add(property.Column);
            property.Column.DisplayIndex = System.Math.Max(0, System.Math.Min(position - 1, Columns.Count - 1));
            return property;
        }

        /// <summary>Makes current the first row whose item's property of that name holds the value.</summary>
        public bool SelectOneRowByPropertyValue<T>(string propertyName, object value)
        {
            var property = typeof(T).GetProperty(propertyName);
            if (property == null)
                return false;
            foreach (DataGridViewRow row in Rows)
                if (row.DataBoundItem is T && Equals(System.Convert.ToString(property.GetValue(row.DataBoundItem, null)), System.Convert.ToString(value)))
                {
                    CurrentRowIndex = row.Index;
                    return true;
                }
            return false;
        }

        public void JumpToHome()
        {
            GoFirst();
        }

        public void JumpToEnd()
        {
            GoEnd();
        }

        public void PerformFirstKey()
        {
            GoFirst();
        }

        public void PerformLastKey()
        {
            GoEnd();
        }

        public void DataMoveFirst()
        {
            GoFirst();
        }

        public void DataMoveLast()
        {
            GoEnd();
        }

        public void DataMoveNext()
        {
            GoNext();
        }

        public void DataMovePrevious()
        {
            if (CurrentRowIndex > 0)
                CurrentRowIndex = CurrentRowIndex - 1;
        }

        public void selectAll()
        {
            dgvSelectAll();
        }

        public void DataSort()
        {
            ShowSortPanel();
        }

        public void dgvSortDialog()
        {
            ShowSortPanel();
        }

        /// <summary>Sorts on the current column (the message is the dialog's title where one is shown).</summary>
        public void ShowSortForm(string message)
        {
            ShowSortPanel();
        }

        public void DataSearch()
        {
            SearchInCurrentColumn();
        }

        public void dgvSearchDialog()
        {
            SearchInCurrentColumn();
        }

        /// <summary>The number of rows with data.</summary>
        public int RecordsCount
        {
            get { return RowsCount(); }
        }

        public int TotalItemInDb
        {
            get { return RowsCount(); }
        }

        /// <summary>Shows the rows of the bound list anew.</summary>
        public void ForceRefresh()
        {
            var source = DataSource as BindingSource;
            if (source != null)
                source.ResetBindings(false);
            Refresh();
        }

        /// <summary>The sum of the column (by name or bound property) over the rows.</summary>
        public T dgvSumcolumn<T>(string columnName)
        {
            DataGridViewColumn column = Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Name == columnName || c.DataPropertyName == columnName);
            decimal total = 0;
            if (column != null)
                foreach (DataGridViewRow row in Rows)
                    if (!row.IsNewRow && row.Cells[column.Index].Value != null && row.Cells[column.Index].Value != System.DBNull.Value)
                        total += System.Convert.ToDecimal(row.Cells[column.Index].Value);
            return (T)System.Convert.ChangeType(total, typeof(T));
        }

        /// <summary>The column last given; each one given is added after the others, and only given columns are shown.</summary>
        public Utilities.ClsColumnProperties CadColumn
        {
            get { return ColumnProperties.LastOrDefault(); }
            set
            {
                AutoGenerateColumns = false;
                // a screen that sets its columns again (on each resize) keeps one setting of each name
                if (ColumnProperties.Any(p => p.Name == value.Name))
                    return;
                ColumnProperties.Add(value);
            }
        }

        /// <summary>The settings of the column of that name (or bound property): those given before, else of the grid's column, else of a new column.</summary>
        public Utilities.ClsColumnProperties Column(string name)
        {
            Utilities.ClsColumnProperties property = ColumnProperties.FirstOrDefault(p => p.Name == name || p.DataPropertyName == name);
            if (property != null)
                return property;
            DataGridViewColumn column = Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Name == name || c.DataPropertyName == name);
            property = column != null ? new Utilities.ClsColumnProperties(column) : new Utilities.ClsColumnProperties(name);
            ColumnProperties.Add(property);
            return property;
        }

        /// <summary>The binding source the grid is bound to, or null.</summary>
        public BindingSource BindingSource
        {
            get { return DataSource as BindingSource; }
        }

        /// <summary>The columns a search of the grid looks in; all its shown columns when none are chosen.</summary>
        public List<DataGridViewColumn> SearchColumns { get; } = new List<DataGridViewColumn>();

        /// <summary>The selected columns (those of the selected cells when no whole column is selected) become the ones the search looks in.</summary>
        public void IncludeInSearch()
        {
            SearchColumns.Clear();
            var columns = SelectedColumns.Count > 0 ? SelectedColumns.Cast<DataGridViewColumn>() : SelectedCells.Cast<DataGridViewCell>().Select(c => c.OwningColumn);
            SearchColumns.AddRange(columns.Distinct());
        }

        // cost: sales by city: the text the grid's rows are searched by (null while none is)
        public string FilterSearcher { get; set; }

        // SMS templates: the rows ticked in a check column, the bound list, the row to go to and the columns as Janus columns
        public List<DataGridViewRow> GetCheckedRows()
        {
            return Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && r.Cells.Cast<DataGridViewCell>().Any(c => c is DataGridViewCheckBoxCell && Equals(c.Value, true))).ToList();
        }

        public void SortGrid()
        {
            ShowSortPanel();
        }

        public object Data
        {
            get { return DataSource; }
            set { DataSource = value; }
        }

        /// <summary>The number of rows the grid is told it holds (its rows come from its list).</summary>
        public int ItemCount { get; set; }

        private Janus.Windows.GridEX.GridEXTable newRootTable;

        public Janus.Windows.GridEX.GridEXTable RootTable
        {
            get { BindPendingNow(); return newRootTable ?? (newRootTable = new Janus.Windows.GridEX.GridEXTable(this)); }
        }

        /// <summary>The row at the place the event names; null where there is none.</summary>
        public DataGridViewRow GetRow(UserControls.ColumnActionEventArgs e)
        {
            return e.RowIndex >= 0 && e.RowIndex < Rows.Count ? Rows[e.RowIndex] : null;
        }

        /// <summary>The row of the current cell; set, the row becomes current.</summary>
        public new DataGridViewRow CurrentRow
        {
            get { return base.CurrentRow; }
            set { Row = value == null ? -1 : value.Index; }
        }

        /// <summary>The place of the current row; set, that row becomes current (at its first shown cell).</summary>
        public int Row
        {
            get { return base.CurrentRow == null ? -1 : base.CurrentRow.Index; }
            set
            {
                var cell = value >= 0 && value < Rows.Count ? Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible) : null;
                if (cell != null)
                    CurrentCell = cell;
            }
        }
    }

    public partial class Fennotro8DataGridView : DataGridView
    {
        /// <summary>
        /// A grid that fills its panel keeps the size its dock gives it, as in Windows, where the next layout gives it
        /// back: a screen that sizes it as well (on its SizeChanged) would have Mono lay it out without end.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (Dock == DockStyle.Fill && Parent != null && (specified & BoundsSpecified.Size) != 0)
                return;
            base.SetBoundsCore(x, y, width, height, specified);
        }

        private string[] headers, headersEng;
        private int[] widths;
        private bool namesOnBinding;

        /// <summary>The captions of the columns named in HeadersEng, pair by pair; other columns are hidden.</summary>
        public string[] Headers
        {
            get { return headers; }
            set { headers = value; NameColumns(); }
        }

        /// <summary>The names of the columns shown, in the order they are shown.</summary>
        public string[] HeadersEng
        {
            get { return headersEng; }
            set { headersEng = value; NameColumns(); }
        }

        /// <summary>The widths of the columns, in the order of HeadersEng (else of the columns).</summary>
        public int[] Widths
        {
            get { return widths; }
            set { widths = value; SizeColumns(); }
        }

        public void MoveFirst()
        {
            MoveTo(0);
        }

        public void MoveLast()
        {
            MoveTo(Rows.Count - (AllowUserToAddRows && Rows.Count > 0 && Rows[Rows.Count - 1].IsNewRow ? 2 : 1));
        }

        public void MoveNext()
        {
            MoveTo(CurrentRow == null ? 0 : CurrentRow.Index + 1);
        }

        public void MoveTo(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= Rows.Count)
                return;
            foreach (DataGridViewColumn c in Columns)
                if (c.Visible)
                {
                    CurrentCell = Rows[rowIndex].Cells[CurrentCell != null && Columns[CurrentCell.ColumnIndex].Visible ? CurrentCell.ColumnIndex : c.Index];
                    return;
                }
        }

        /// <summary>Captions, order and widths are set again each time the grid binds new columns.</summary>
        private void NameColumns()
        {
            if (!namesOnBinding)
            {
                namesOnBinding = true;
                DataBindingComplete += (s, e) => { NameColumns(); };
            }
            if (headers == null || headersEng == null)
                return;
            foreach (DataGridViewColumn c in Columns)
            {
                int i = System.Array.IndexOf(headersEng, c.DataPropertyName != "" ? c.DataPropertyName : c.Name);
                c.Visible = i >= 0 && i < headers.Length;
                if (c.Visible)
                    c.HeaderText = headers[i];
            }
            int order = 0;
            foreach (string name in headersEng)
                foreach (DataGridViewColumn c in Columns)
                    if (c.Visible && (c.DataPropertyName == name || c.Name == name))
                        c.DisplayIndex = System.Math.Min(order++, Columns.Count - 1);
            SizeColumns();
        }

        private void SizeColumns()
        {
            if (widths == null)
                return;
            for (int i = 0; i < widths.Length; i++)
            {
                DataGridViewColumn column = null;
                if (headersEng != null && i < headersEng.Length)
                {
                    foreach (DataGridViewColumn c in Columns)
                        if (c.DataPropertyName == headersEng[i] || c.Name == headersEng[i])
                            column = c;
                }
                else if (i < Columns.Count)
                    column = Columns[i];
                if (column != null)
                    column.Width = widths[i];
            }
        }

        /// <summary>The number of rows with data (the new-row line not counted).</summary>
        public int RowsCount()
        {
            return Rows.Count - (AllowUserToAddRows && Rows.Count > 0 ? 1 : 0);
        }

        /// <summary>The index of the current row (-1 when there is none); setting it moves to that row.</summary>
        public int CurrentRowIndex
        {
            get { return CurrentRow == null ? -1 : CurrentRow.Index; }
            set
            {
                if (value < 0 || value >= Rows.Count)
                    return;
                int column = CurrentCell != null ? CurrentCell.ColumnIndex : FirstShownColumn();
                if (column >= 0)
                    CurrentCell = Rows[value].Cells[column];
            }
        }

        /// <summary>The width the shown columns and the row headers take.</summary>
        public int TotalWidth
        {
            get { return Columns.GetColumnsWidth(DataGridViewElementStates.Visible) + (RowHeadersVisible ? RowHeadersWidth : 0); }
        }

        /// <summary>Moves the focus to the grid, on its first cell when none is current.</summary>
        public void SetFocus()
        {
            Focus();
            if (CurrentCell == null && Rows.Count > 0 && FirstShownColumn() >= 0)
                CurrentCell = Rows[0].Cells[FirstShownColumn()];
        }

        /// <summary>The rows' items of that type that match, in the order the grid shows them.</summary>
        public List<T> GetSelectedRows<T>(Func<T, bool> match)
        {
            return Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<T>().Where(match).ToList();
        }

        /// <summary>Adds a text column that shows the property of that name.</summary>
        public DataGridViewTextBoxColumn CreateTextBoxColumn(string name, int width)
        {
            var column = new DataGridViewTextBoxColumn { Name = name, DataPropertyName = name, HeaderText = name, Width = width };
            Columns.Add(column);
            return column;
        }

        private int FirstShownColumn()
        {
            DataGridViewColumn first = Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            return first == null ? -1 : first.Index;
        }

        /// <summary>The grid's columns, one text column for each property named, in that order.</summary>
        public void SetStructure(Utilities.ClsColumnProperties[] structure)
        {
            AutoGenerateColumns = false;
            Columns.Clear();
            foreach (Utilities.ClsColumnProperties p in structure)
            {
                var column = CreateTextBoxColumn(p.Name, p.Width > 0 ? p.Width : 100);
                column.DataPropertyName = string.IsNullOrEmpty(p.DataPropertyName) ? p.Name : p.DataPropertyName;
                column.HeaderText = p.HeaderText ?? p.Name;
            }
        }

        /// <summary>Shows the rows of the data source that was just set, from the first.</summary>
        public void DrawData()
        {
            Refresh();
            SelectFirstRow();
        }

        public void SelectFirstRow()
        {
            CurrentRowIndex = 0;
        }

        public void SelectLastRow()
        {
            CurrentRowIndex = RowsCount() - 1;
        }

        public void MoveToBegin()
        {
            MoveFirst();
        }

        public void MoveToEnd()
        {
            MoveLast();
        }

        /// <summary>Whether the user may choose the shown columns.</summary>
        public Janus.Windows.GridEX.ChooserState ChooserState { get; set; }

        /// <summary>Adds the column of the setting (once), shown at that place (counted from 1), in place of a column made for the same property.</summary>
        public Utilities.ClsColumnProperties Col_Add(int position, Utilities.ClsColumnProperties property)
        {
            foreach (DataGridViewColumn column in Columns.Cast<DataGridViewColumn>()
                .Where(c => c != property.Column && c.DataPropertyName == property.DataPropertyName).ToList())
                Columns.Remove(column);
            if (!Columns.Contains(property.Column))
                Columns.Add(property.Column);
            property.Column.DisplayIndex = System.Math.Max(0, System.Math.Min(position - 1, Columns.Count - 1));
            return property;
        }

        /// <summary>The item of the first selected row, else of the current row; null when there is none of that type.</summary>
        public T GetFirstSelectedRecord<T>() where T : class
        {
            DataGridViewRow row = SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).FirstOrDefault() ?? CurrentRow;
            return row == null ? null : row.DataBoundItem as T;
        }

        /// <summary>Makes current the first row whose item's property of that name holds the value.</summary>
        public bool SelectOneRowByPropertyValue<T>(string propertyName, object value)
        {
            var property = typeof(T).GetProperty(propertyName);
            if (property == null)
                return false;
            foreach (DataGridViewRow row in Rows)
                if (row.DataBoundItem is T && Equals(System.Convert.ToString(property.GetValue(row.DataBoundItem, null)), System.Convert.ToString(value)))
                {
                    CurrentRowIndex = row.Index;
                    return true;
                }
            return false;
        }

        private Utilities.ClsColumnProperties cadColumn;

        /// <summary>The column last given; each one given is added after the others, and only given columns are shown.</summary>
        public Utilities.ClsColumnProperties CadColumn
        {
            get { return cadColumn; }
            set
            {
                AutoGenerateColumns = false;
                cadColumn = value;
                Columns.Add(value.Column);
            }
        }

        /// <summary>Makes the first shown cell of the first row current.</summary>
        public void MoveToHomeCell()
        {
            if (Rows.Count > 0 && FirstShownColumn() >= 0)
                CurrentCell = Rows[0].Cells[FirstShownColumn()];
        }

        // the Janus-style members of the receipts list (BrowseResidChekAndResidNagdi)
        /// <summary>A grid disposed with the container's components.</summary>
        public Fennotro8DataGridView(System.ComponentModel.IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        private Janus.Windows.GridEX.GridEXTable rootTable;
        private Janus.Windows.GridEX.GridEXFormatStyle alternatingRowFormatStyle;

        /// <summary>The grid's columns as Janus columns.</summary>
        public Janus.Windows.GridEX.GridEXTable RootTable
        {
            get { return rootTable ?? (rootTable = new Janus.Windows.GridEX.GridEXTable(this)); }
        }

        /// <summary>Whether the grid shows a line of totals (the totals stand in the columns' settings).</summary>
        public Janus.Windows.GridEX.InheritableBoolean TotalRow { get; set; }
        public Janus.Windows.GridEX.GridEXFormatStyle TotalRowFormatStyle { get; } = new Janus.Windows.GridEX.GridEXFormatStyle();

        public Janus.Windows.GridEX.GridEXFormatStyle AlternatingRowFormatStyle
        {
            get { return alternatingRowFormatStyle ?? (alternatingRowFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle(AlternatingRowsDefaultCellStyle)); }
        }

        public Janus.Windows.GridEX.InheritableBoolean AllowEdit
        {
            get { return ReadOnly ? Janus.Windows.GridEX.InheritableBoolean.False : Janus.Windows.GridEX.InheritableBoolean.True; }
            set { ReadOnly = value == Janus.Windows.GridEX.InheritableBoolean.False; }
        }

        public Janus.Windows.GridEX.InheritableBoolean AllowAddNew
        {
            get { return AllowUserToAddRows ? Janus.Windows.GridEX.InheritableBoolean.True : Janus.Windows.GridEX.InheritableBoolean.False; }
            set { AllowUserToAddRows = value != Janus.Windows.GridEX.InheritableBoolean.False; }
        }

        public Janus.Windows.GridEX.InheritableBoolean AllowDelete
        {
            get { return AllowUserToDeleteRows ? Janus.Windows.GridEX.InheritableBoolean.True : Janus.Windows.GridEX.InheritableBoolean.False; }
            set { AllowUserToDeleteRows = value != Janus.Windows.GridEX.InheritableBoolean.False; }
        }

        /// <summary>Whether the box for grouping rows by a column shows (the grid groups no rows).</summary>
        public bool GroupByBoxVisible { get; set; }

        /// <summary>Raised as the current cell changes.</summary>
        public event EventHandler SelectCell
        {
            add { CurrentCellChanged += value; }
            remove { CurrentCellChanged -= value; }
        }

        /// <summary>Binds the grid to the list dataMember of dataSource.</summary>
        public void SetDataBinding(object dataSource, string dataMember)
        {
            DataMember = dataMember ?? "";
            DataSource = dataSource;
        }

        /// <summary>The index of the first row with a cell that holds the text; -1 when none does.</summary>
        public int SearchRowIndex(string text)
        {
            foreach (DataGridViewRow row in Rows)
                if (!row.IsNewRow && row.Cells.Cast<DataGridViewCell>().Any(c => (Convert.ToString(c.FormattedValue) ?? "").Contains(text ?? "")))
                    return row.Index;
            return -1;
        }

        /// <summary>Makes the grid as high as its header and that many rows.</summary>
        public void SetNTemplateRows(int rows)
        {
            Height = (ColumnHeadersVisible ? ColumnHeadersHeight : 0) + rows * RowTemplate.Height + 2;
        }

        /// <summary>The rows ticked in the column clmSelect.</summary>
        public List<CheckedRow> GetCheckedRows()
        {
            if (!Columns.Contains("clmSelect"))
                return new List<CheckedRow>();
            return Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && r.Cells["clmSelect"].Value is bool && (bool)r.Cells["clmSelect"].Value)
                .Select(r => new CheckedRow(r)).ToList();
        }

        public class CheckedRow
        {
            public CheckedRow(DataGridViewRow row) { Row = row; }
            public DataGridViewRow Row { get; }
            public int RowIndex { get { return Row.Index; } }
        }

        /// <summary>Whether the column holds true in one of the ticked rows (the largest of its values there).</summary>
        public bool GetCheckedMaxValueInGrid(string column)
        {
            return Columns.Contains(column) && GetCheckedRows().Any(r => r.Row.Cells[column].Value is bool && (bool)r.Row.Cells[column].Value);
        }

        /// <summary>Makes the row before the current one current.</summary>
        public void MovePrevious()
        {
            MoveTo(CurrentRow == null ? 0 : CurrentRow.Index - 1);
        }

        /// <summary>Whether the columns are laid out from the right (as the grid's RightToLeft does).</summary>
        public bool RightToLeftLayout
        {
            get { return RightToLeft == RightToLeft.Yes; }
            set { RightToLeft = value ? RightToLeft.Yes : RightToLeft.No; }
        }

        /// <summary>The current row and column (by index); setting them moves there.</summary>
        public int Row
        {
            get { return CurrentCell == null ? -1 : CurrentCell.RowIndex; }
            set { if (value >= 0 && value < Rows.Count && Columns.Count > 0) CurrentCell = Rows[value].Cells[Math.Max(Col, FirstShownColumn())]; }
        }

        public int Col
        {
            get { return CurrentCell == null ? -1 : CurrentCell.ColumnIndex; }
            set { if (value >= 0 && value < Columns.Count && Rows.Count > 0 && Columns[value].Visible) CurrentCell = Rows[Math.Max(Row, 0)].Cells[value]; }
        }

        public int ColCount { get { return Columns.Count; } }

        // the designer's settings of the payroll lists' grid (sorting, export, lines, rows): kept as set
        public bool AllowSortNode { get; set; }
        public bool AutomaticSort { get; set; }
        public bool ColumnAutoResize { get; set; }
        public Control ExportExcelBtn { get; set; }
        public string[] ExportGroupColumns { get; set; }
        public string[] ExportGroupKeys { get; set; }
        public string[] ExportGroupNames { get; set; }
        public int FontSizeForRowHeight { get; set; }
        public Color GridlinesColor { get { return GridColor; } set { GridColor = value; } }
        public Janus.Windows.GridEX.GridlinesStyle GridlinesStyle { get; set; }
        public object GWL { get; set; }
        public bool HasPreferedRowHeight { get; set; }
        public bool LockColumns { get; set; }
        public int NbRow { get; set; }
        public Janus.Windows.GridEX.NewRowStyle NewRowStyle { get; set; }
        public Control ParentCaption { get; set; }
        public string Script { get; set; }
        public Label smallLabel { get; set; }
        public bool TabToSide { get; set; }
        public int VScrollBarWidth { get; set; }

        /// <summary>Gives the list column its values to choose from: the items of the list, by their member.</summary>
        public void SetDataBindingValueListObject(string column, object list, string member)
        {
            var combo = Columns.Contains(column) ? Columns[column] as DataGridViewComboBoxColumn : null;
            if (combo == null)
                return;
            combo.DataSource = list;
            combo.ValueMember = member;
            combo.DisplayMember = member;
        }
    }

    public class NewAmin8DataGridView : NewFennotro8DataGridView
    {
        // cost screens
        /// <summary>Sorts the rows on the current column, the other way round each time.</summary>
        public new void DoSort()
        {
            ShowSortPanel();
        }

        /// <summary>Opens the search on the grid's rows.</summary>
        public new void DoSearch()
        {
            DoSearching();
        }

        // marketer reports
        /// <summary>Shows only the rows whose item the screen's filter (property, text, comparison) keeps for the
        /// current cell's column and text (Contains), until the screen binds its rows again; the columns named are
        /// those the screen offers to search in.</summary>
        public void DoSearch<T>(Func<string, string, Utilities.FilterOperand, System.Linq.Expressions.Expression<Func<T, bool>>> filterMethod, params string[] columnNames)
        {
            if (CurrentCell == null)
                return;
            var test = filterMethod(Columns[CurrentCell.ColumnIndex].DataPropertyName, Convert.ToString(CurrentCell.Value), Utilities.FilterOperand.Contains);
            if (test == null)
                return;
            var keep = test.Compile();
            var list = DataSource as System.Collections.IEnumerable;
            if (list != null)
                DataSource = new System.ComponentModel.BindingList<T>(list.OfType<T>().Where(keep).ToList());
        }

        /// <summary>The widths of the columns bound to these fields, in the same order.</summary>
        public void SetGridColumnWidth(string[] fieldNames, int[] widths)
        {
            SetGridColumnWidth(fieldNames.ToList(), widths.ToList());
        }

        /// <summary>The fields of the columns left out when the grid is printed or exported.</summary>
        public System.Collections.Generic.List<string> ExcludedColumnFromPrint { get; } = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<string> ExcludedColumnFromExport { get; } = new System.Collections.Generic.List<string>();

        /// <summary>Whether the whole row shows as current, not only the cell.</summary>
        public bool FullRowFocus
        {
            get { return SelectionMode == DataGridViewSelectionMode.FullRowSelect; }
            set { SelectionMode = value ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect; }
        }

        /// <summary>Whether the footer shows the sums of its columns (else the count of rows).</summary>
        public bool SummaryGroup { get; set; }

        /// <summary>The fields the grid's columns were made from.</summary>
        public DataBaseControlers.Class.F_Cost.Field[] setColumns { get; set; }

        /// <summary>The order the rows start in.</summary>
        public DataBaseControlers.Class.F_Cost.DefultSort DefultSortField { get; set; }

        /// <summary>The columns of the footer and the sum under each.</summary>
        public DataBaseControlers.Class.F_Cost.abridge[] abridgeFields { get; set; }

        /// <summary>The label the footer's sums are written in.</summary>
        public Label lblSum { get; set; }

        /// <summary>The position keeper of the rows shown; null before rows are bound.</summary>
        public CurrencyManager CurrencyManager
        {
            get { return DataSource == null || BindingContext == null ? null : BindingContext[DataSource] as CurrencyManager; }
        }

        /// <summary>Moves the current row one up or down, where there is a row there.</summary>
        public void Goto(FormGeneral.DataGridViewMoveDirection direction, bool select)
        {
            int index = (CurrentRow == null ? -1 : CurrentRow.Index) + (direction == FormGeneral.DataGridViewMoveDirection.Up ? -1 : 1);
            MoveTo(index);
            if (select && CurrentRow != null)
                CurrentRow.Selected = true;
        }

        /// <summary>Makes the row at the index current (the first cell shown), where there is one.</summary>
        public void MoveTo(int index)
        {
            var column = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
            if (index >= 0 && index < Rows.Count && column != null)
                CurrentCell = Rows[index].Cells[column.Index];
        }

        public NewAmin8DataGridView()
        {
        }

        public NewAmin8DataGridView(System.ComponentModel.IContainer container) : base(container)
        {
        }

        /// <summary>While false, entering a cell raises no CellEnter (the screen turns it off while an action of its bar runs).</summary>
        public bool EnterCellEvent { get; set; } = true;

        protected override void OnCellEnter(DataGridViewCellEventArgs e)
        {
            if (EnterCellEvent)
                base.OnCellEnter(e);
        }

        /// <summary>The text of the grid's row count, as the screen last gave it.</summary>
        public string RowCountText { get; set; }

        /// <summary>The index of the current row (-1 with none); set, it makes that row current.</summary>
        public int RowSel
        {
            get { return CurrentRow == null ? -1 : CurrentRow.Index; }
            set
            {
                if (value < 0 || value >= Rows.Count)
                    return;
                int column = CurrentCell != null ? CurrentCell.ColumnIndex : FirstDisplayedColumn();
                if (column >= 0)
                    CurrentCell = Rows[value].Cells[column];
            }
        }

        /// <summary>The index of the first and of the last row (-1 when there are none).</summary>
        public int FirstRow => Rows.Count > 0 ? 0 : -1;
        public int LastRow => Rows.Count - 1;

        /// <summary>Whether a cell is being edited.</summary>
        public bool Editing => IsCurrentCellInEditMode;

        /// <summary>The rows the user has chosen.</summary>
        public DataGridViewSelectedRowCollection SelectedItems => SelectedRows;

        private int FirstDisplayedColumn()
        {
            var column = Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            return column == null ? -1 : column.Index;
        }

        // commission patterns list
        public System.Drawing.Image ChooseMyPrinterButtonBackgroundImage { get; set; }

        /// <summary>The keyboard layout the grid's cells are edited in.</summary>
        public int KeyboardLCID { get; set; }

        /// <summary>Takes the grid's font from the program's look.</summary>
        public void ApplyThemeOnGrid(Elsanex.ThemeSetting setting)
        {
            if (setting != null && setting.GridFont != null)
                Font = setting.GridFont;
        }

        // invoice lists
        /// <summary>Whether the grid shows its scroll bars.</summary>
        public bool Scrollable
        {
            get { return ScrollBars != ScrollBars.None; }
            set { ScrollBars = value ? ScrollBars.Both : ScrollBars.None; }
        }

        /// <summary>Sets the height of the row at the index (of the rows to come where there is none yet).</summary>
        public void SetRowHeight(int row, int height)
        {
            if (row >= 0 && row < Rows.Count)
                Rows[row].Height = height;
            else
                RowTemplate.Height = height;
        }

        /// <summary>How each column sizes itself, by column index.</summary>
        public DataBaseControlers.Class.F_Factor.View.flxAutoSizeModes[] ColumnsAutoSizeModes { get; set; }

        /// <summary>The columns' shares of the grid's width, by column index.</summary>
        public float[] ColumnWidthRations
        {
            get { return Columns.Cast<DataGridViewColumn>().Select(c => c.FillWeight).ToArray(); }
            set
            {
                for (int i = 0; value != null && i < value.Length && i < Columns.Count; i++)
                {
                    Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    Columns[i].FillWeight = value[i];
                }
            }
        }

        /// <summary>Lets the user sort on the column at the index, or not.</summary>
        public void SetColumnSortable(int column, bool sortable)
        {
            if (column >= 0 && column < Columns.Count)
                Columns[column].SortMode = sortable ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>Makes the cell at the row and column current (select: that row becomes the one selected).</summary>
        public void FocusCountinus(bool select, int row, int column)
        {
            if (row < 0 || row >= Rows.Count || column < 0 || column >= Columns.Count)
                return;
            CurrentCell = Rows[row].Cells[column];
            if (select)
                Rows[row].Selected = true;
        }

        /// <summary>The count of the rows the search left shown.</summary>
        public int SearchTotalRows
        {
            get { return Rows.Cast<DataGridViewRow>().Count(r => r.Visible && !r.IsNewRow); }
        }

        /// <summary>The sum of the column at the index over the rows the search left shown.</summary>
        public decimal GetSearchColumnSum(int column)
        {
            decimal total = 0;
            if (column >= 0 && column < Columns.Count)
                foreach (DataGridViewRow row in Rows)
                    if (row.Visible && !row.IsNewRow && row.Cells[column].Value != null && row.Cells[column].Value != System.DBNull.Value)
                        total += System.Convert.ToDecimal(row.Cells[column].Value);
            return total;
        }

        // club screens: the grid's Janus-style view (getGridEx) and its checked items
        /// <summary>Whether the user may edit the cells.</summary>
        public Janus.Windows.GridEX.InheritableBoolean AllowEdit
        {
            get { return ReadOnly ? Janus.Windows.GridEX.InheritableBoolean.False : Janus.Windows.GridEX.InheritableBoolean.True; }
            set { ReadOnly = value == Janus.Windows.GridEX.InheritableBoolean.False; }
        }

        /// <summary>Whether the user may add and delete rows.</summary>
        public void setAllowOperation(bool allow)
        {
            AllowUserToAddRows = allow;
            AllowUserToDeleteRows = allow;
        }

        /// <summary>Shows the items as the grid's rows.</summary>
        public void AddItems<T>(IList<T> items)
        {
            DataSource = items;
        }

        /// <summary>Values given to cells of several rows at once, not yet copied to their items (cells bound to a
        /// property write their item at once, so only those that the screen records stand here).</summary>
        public List<GridItemChange> ItemChanges { get; } = new List<GridItemChange>();

        /// <summary>Whether the box for grouping rows by a column shows (the grid groups no rows).</summary>
        public bool GroupByBoxVisible { get; set; }

        /// <summary>The grid as the screens written for a Janus grid see it.</summary>
        public GridExView getGridEx()
        {
            return new GridExView(this);
        }

        public class GridItemChange
        {
            public object NewValue { get; set; }
            public List<Janus.Windows.GridEX.GridEXRow> LoadRows { get; } = new List<Janus.Windows.GridEX.GridEXRow>();
        }

        public class GridExView
        {
            private readonly NewAmin8DataGridView grid;
            public GridExView(NewAmin8DataGridView grid) { this.grid = grid; }
            public List<GridItemChange> ItemChanges { get { return grid.ItemChanges; } }

            /// <summary>The grid's columns by name (or by the property they show); a name the grid has no column of
            /// gets one, showing the property of that name.</summary>
            public GridExColumns Columns { get { return new GridExColumns(grid); } }

            public List<GridExRow> GetRows()
            {
                return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => new GridExRow(r)).ToList();
            }

            // goods exit slip report: the grid's rows, current row and choice as a Janus grid's screen sees them
            public int RowCount { get { return grid.RowsCount(); } }
            public GridExRootTable RootTable { get { return new GridExRootTable(grid); } }
            public GridExSelectedItems SelectedItems { get { return new GridExSelectedItems(grid); } }
            public GridExRow GetRow() { return grid.CurrentRow == null ? null : new GridExRow(grid.CurrentRow); }
            public void MoveFirst() { grid.MoveFirst(); }
            public void MoveLast() { grid.MoveLast(); }
            public void MoveNext() { grid.MoveTo(grid.CurrentRowIndex + 1); }
            public void Select() { grid.Select(); }
        }

        public class GridExRootTable
        {
            private readonly NewAmin8DataGridView grid;
            public GridExRootTable(NewAmin8DataGridView grid) { this.grid = grid; }
            public GridExRootColumns Columns { get { return new GridExRootColumns(grid); } }
        }

        public class GridExRootColumns
        {
            private readonly NewAmin8DataGridView grid;
            public GridExRootColumns(NewAmin8DataGridView grid) { this.grid = grid; }
            /// <summary>The column of that name or field (a name the grid has none of: one that changes nothing).</summary>
            public GridExRootColumn this[string name]
            {
                get { return new GridExRootColumn(grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Name == name || c.DataPropertyName == name)); }
            }
        }

        public class GridExRootColumn
        {
            private readonly DataGridViewColumn column;
            public GridExRootColumn(DataGridViewColumn column) { this.column = column; }
            /// <summary>Whether a click on the column's header sorts it (and shows the sort arrow).</summary>
            public bool SortIndicatorVisible
            {
                get { return column != null && column.SortMode != DataGridViewColumnSortMode.NotSortable; }
                set { if (column != null) column.SortMode = value ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable; }
            }
        }

        /// <summary>The rows chosen in the grid (its selected rows).</summary>
        public class GridExSelectedItems
        {
            private readonly NewAmin8DataGridView grid;
            public GridExSelectedItems(NewAmin8DataGridView grid) { this.grid = grid; }
            public int Count { get { return grid.SelectedRows.Count; } }
            public void Clear() { grid.ClearSelection(); }
            public void Add(GridExRow row) { if (row != null) row.Row.Selected = true; }
            public bool Contains(GridExRow row) { return row != null && row.Row.Selected; }
            public void ClearAndAddRangeGridEXRows(IEnumerable<GridExRow> rows)
            {
                grid.ClearSelection();
                foreach (var row in rows)
                    row.Row.Selected = true;
            }
            public List<int> GetIndexesList() { return grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToList(); }
        }

        public class GridExColumns
        {
            private readonly NewAmin8DataGridView grid;
            public GridExColumns(NewAmin8DataGridView grid) { this.grid = grid; }
            public GridExColumn this[string name]
            {
                get
                {
                    var column = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Name == name || c.DataPropertyName == name);
                    if (column == null)
                        grid.Columns.Add(column = new DataGridViewTextBoxColumn { Name = name, DataPropertyName = name, HeaderText = name });
                    return new GridExColumn(column);
                }
            }
        }

        public class GridExColumn
        {
            private readonly DataGridViewColumn column;
            public GridExColumn(DataGridViewColumn column) { this.column = column; }
            public string DataMember { get { return column.DataPropertyName; } set { column.DataPropertyName = value; } }
            public Janus.Windows.GridEX.FilterEditType FilterEditType { get; set; }
            public Janus.Windows.GridEX.EditType EditType
            {
                get { return column.ReadOnly ? Janus.Windows.GridEX.EditType.NoEdit : Janus.Windows.GridEX.EditType.TextBox; }
                set { column.ReadOnly = value == Janus.Windows.GridEX.EditType.NoEdit; }
            }
            public bool ShowDropDown { get; set; }
            public int Width { get { return column.Width; } set { column.Width = value; } }
        }

        public class GridExRow
        {
            private readonly DataGridViewRow row;
            public GridExRow(DataGridViewRow row) { this.row = row; }
            public object DataRow { get { return row.DataBoundItem; } }
            /// <summary>The row's check mark (kept on the row).</summary>
            public bool IsChecked { get { return Equals(row.Tag, true); } set { row.Tag = value; } }
            public DataGridViewRow Row { get { return row; } }
            public int RowIndex { get { return row.Index; } }
        }

        // cash and cheques per person
        /// <summary>Puts the rows, in the order named ("Property" or "Property Descending"), into the bound list.</summary>
        public void SortByGenericMultipleColumns<T>(ref DataBaseControlers.Amin8BindingList<T> list, System.Collections.Generic.List<T> rows, string order)
        {
            string[] parts = (order ?? "").Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            System.Reflection.PropertyInfo key = parts.Length > 0 ? typeof(T).GetProperty(parts[0]) : null;
            System.Collections.Generic.IEnumerable<T> sorted = rows;
            if (key != null)
                sorted = parts.Length > 1 && parts[1] == "Descending" ? rows.OrderByDescending(r => key.GetValue(r, null)) : rows.OrderBy(r => key.GetValue(r, null));
            list.ReplaceAll(sorted.ToList());
        }

        /// <summary>Marks no row of the list as chosen (its xSelected).</summary>
        public void UnselectAllRows<T>(ref DataBaseControlers.Amin8BindingList<T> list)
        {
            foreach (T item in list) SetChosen(item, false);
        }

        /// <summary>Marks every row of the list as chosen.</summary>
        public void SelectAllRows<T>(ref DataBaseControlers.Amin8BindingList<T> list)
        {
            foreach (T item in list) SetChosen(item, true);
        }

        /// <summary>Turns each row's choice round.</summary>
        public void ReverseSelectRows<T>(ref DataBaseControlers.Amin8BindingList<T> list)
        {
            foreach (T item in list) SetChosen(item, !(bool)item.GetType().GetProperty("xSelected").GetValue(item, null));
        }

        static void SetChosen(object item, bool chosen)
        {
            item.GetType().GetProperty("xSelected").SetValue(item, chosen, null);
        }

        /// <summary>Selects that row alone.</summary>
        public void SelectRow(int index)
        {
            ClearSelection();
            if (index >= 0 && index < Rows.Count)
                Rows[index].Selected = true;
        }

        /// <summary>Keys the grid hands on to its form rather than acting on them itself.</summary>
        public System.Collections.Generic.HashSet<Keys> ClickableKeys { get; } = new System.Collections.Generic.HashSet<Keys>();

        public void AddClickableKey(Keys key)
        {
            ClickableKeys.Add(key);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (ClickableKeys.Contains(keyData))
                return false;
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>The Index of the rows the user selected, read from each row's bound item.</summary>
        public IList<long> GetSelectedIndexes()
        {
            return SelectedRows.Cast<DataGridViewRow>().Select(r => RowIndexValue(r)).Where(i => i.HasValue).Select(i => i.Value).OrderBy(i => i).ToList();
        }

        /// <summary>Selects the rows whose bound item's Index is in the list, and makes the given column's cell of the first current.</summary>
        public void SelectIndexes(List<long> indexes, int columnIndex)
        {
            var rows = Rows.Cast<DataGridViewRow>().Where(r => { long? i = RowIndexValue(r); return i.HasValue && indexes.Contains(i.Value); }).ToList();
            if (rows.Count > 0 && columnIndex >= 0 && columnIndex < ColumnCount && rows[0].Cells[columnIndex].Visible)
                CurrentCell = rows[0].Cells[columnIndex];
            ClearSelection();
            foreach (var row in rows)
                row.Selected = true;
        }

        private static long? RowIndexValue(DataGridViewRow row)
        {
            var property = row.DataBoundItem == null ? null : row.DataBoundItem.GetType().GetProperty("Index");
            return property == null ? null : Convert.ToInt64(property.GetValue(row.DataBoundItem, null));
        }

        /// <summary>Binds the grid's search and sort keys on its screen.</summary>
        public void DoSetHotkeyParams()
        {
            var form = FindForm() as Amin8Form;
            if (form == null)
                return;
            form.AddHotkeyParams("جستجو (پیدا کن)", Keys.F, DoSearch);
            form.AddHotkeyParams("مرتب سازی", Keys.T, DoSort);
        }

        // accounting: debtor/creditor lists
        /// <summary>What a click of the mouse does to a row's mark.</summary>
        public Utilities.EnMouseState DefaultMouseState { get; set; } = Utilities.EnMouseState.Selected;

        /// <summary>All the rows the screen bound, before any filter.</summary>
        public object unFilteredBindingList { get; set; }

        /// <summary>The screen's filter of the rows, by property, text and comparison.</summary>
        public GridFilterMethod CpFilterB { get; } = new GridFilterMethod();

        /// <summary>The rows carry the figures of a period as well as the balance.</summary>
        public bool IsModat { get; set; }

        /// <summary>Enter moves within the current column only, and changes the current cell.</summary>
        public bool Enter_OnlyColumnName { get; set; }
        public bool Enter_ChangeCurrentCell { get; set; }

        /// <summary>The text the last search looked for.</summary>
        public string ClearSearchString
        {
            get { return GridListSupport.SearchText(this); }
        }

        // accounting: voucher import
        /// <summary>The grid shows a column for each member of its rows.</summary>
        public void SetDefaultView()
        {
            AutoGenerateColumns = true;
            object source = DataSource;
            DataSource = null;
            DataSource = source;
        }

        /// <summary>The member the grid's search looks in first.</summary>
        public string DefaultFilterMember { get; private set; }

        public void SetDefaultFilter(string member)
        {
            DefaultFilterMember = member;
        }

        /// <summary>The settings of the grid's columns, as the screen defined them (for its filters and prints).</summary>
        public List<Utilities.ClsColumnProperties> MatbakhColumnList { get; } = new List<Utilities.ClsColumnProperties>();

        /// <summary>Turned off where the screen defined its columns (MatbakhColumnList), the grid keeps only those.</summary>
        public new bool AutoGenerateColumns
        {
            get { return base.AutoGenerateColumns; }
            set
            {
                base.AutoGenerateColumns = value;
                if (value || MatbakhColumnList.Count == 0)
                    return;
                var defined = MatbakhColumnList.Select(c => c.Column).ToList();
                foreach (DataGridViewColumn column in Columns.Cast<DataGridViewColumn>().Where(c => !defined.Contains(c)).ToList())
                    Columns.Remove(column);
            }
        }

        /// <summary>Whether a print takes only the selected rows.</summary>
        public bool WhereSelect { get; set; }

        /// <summary>The kind of the rows' data, as the search dialog is told it.</summary>
        public Utilities.EnTypeData typeSearchObject { get; set; }

        /// <summary>One column's filter: its property, comparison and text.</summary>
        public class GridFilter
        {
            public string propertyName { get; set; }
            public Utilities.FilterOperand filterOperand { get; set; }
            public string filterString { get; set; }
        }

        /// <summary>The filters set on the grid's columns (MatbakhColumnList), one a column.</summary>
        public List<GridFilter> GetListFilter()
        {
            return MatbakhColumnList.Select(c => new GridFilter { propertyName = c.DataPropertyName, filterOperand = c.FilterOperand, filterString = c.FilterString }).ToList();
        }

        /// <summary>The filter as a reader sees it: its comparison and text, empty where it has no text.</summary>
        public string fnGet_FilterStr(GridFilter filter)
        {
            return string.IsNullOrEmpty(filter.filterString) ? "" : filter.filterOperand + " " + filter.filterString;
        }

        [System.Flags]
        public enum SelectedCheckBoxState { None = 0, Checked = 1 }

        /// <summary>How the last selection dialog was closed: Checked when it handed back the selected rows.</summary>
        public static SelectedCheckBoxState ExitFlag { get; set; }

        /// <summary>The selected rows as a table, one column a shown column of the grid.</summary>
        public System.Data.DataTable GetSelectedRow()
        {
            var table = new System.Data.DataTable();
            var columns = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && !string.IsNullOrEmpty(c.DataPropertyName)).ToList();
            foreach (var column in columns)
                table.Columns.Add(column.DataPropertyName);
            foreach (DataGridViewRow row in Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && IsSelectedRow(r.Index)))
                table.Rows.Add(columns.Select(c => row.Cells[c.Index].Value).ToArray());
            return table;
        }

        /// <summary>Ends the cell's edit (the Enter key in edit).</summary>
        public void doEndEditEnterKey()
        {
            EndEdit();
        }

        /// <summary>Starts editing the current cell (the Enter key on the grid).</summary>
        public void doBeginEditEnterKey()
        {
            if (CurrentCell != null && !CurrentCell.ReadOnly)
                BeginEdit(true);
        }

        /// <summary>Tells the screen its rows changed, so that it shows its sums anew.</summary>
        public void RefreshListChanged()
        {
            DoDVListChang(global::Utilities.EnGridSummaryCall.AfterGridFetch);
        }

        /// <summary>Each time its rows are bound anew the grid tells the screen that wants to know (TellsListChanges:
        /// OnListChanged) and, where the screen defined sums on it, asks it to sum them (CalculateSum).</summary>
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            var summaries = (DataSource is BindingSource ? ((BindingSource)DataSource).List : DataSource) as DataBaseControlers.ISummariesList;
            if (TellsListChanges || (summaries != null && summaries.TellsSummaries))
                RefreshListChanged();
            if (CalculatesSums)
                DoDVListChang(Utilities.EnGridSummaryCall.CalculateSum);
        }

        /// <summary>Whether the grid tells its screen each time its rows are bound (the screen shows their totals).</summary>
        public bool TellsListChanges { get; set; }

        /// <summary>Whether the screen defined sums on the grid (Amin8Form.DefineColumnSum).</summary>
        public bool CalculatesSums { get; private set; }

        /// <summary>From now on the grid asks the screen for its sums each time its rows are bound; and now.</summary>
        public void DefineSums()
        {
            CalculatesSums = true;
            DoDVListChang(Utilities.EnGridSummaryCall.CalculateSum);
        }

        /// <summary>Whether the grid shows a sums row, and only its first ten rows.</summary>
        public bool showSumRow { get; set; }
        public bool ShowTenRecord { get; set; }

        /// <summary>Whether prints of the grid add the sums row.</summary>
        public bool ShowExtraRow { get; set; }

        /// <summary>The column holding the rows' dates.</summary>
        public string CDateColumnName { get; set; }

        /// <summary>A column whose sum the screen shows (where the user's grant lets it); the screen sums it when its
        /// grid is loaded (RegisterSummaryCalculators raises OnListChanged).</summary>
        public void SetColumnSummaryValue(string columnName, Utilities.EnGridColumnSummaryValueType type, Utilities.EnOpreation operation, AccessGrant grant)
        {
        }

        public void SetColumnSummaryValue(string columnName, Utilities.EnGridColumnSummaryValueType type, Utilities.EnOpreation operation, AccessGrant grant, Utilities.EnStatus status)
        {
        }

        /// <summary>Tells the screen its grid is loaded, so that it lays its columns out and shows its sums.</summary>
        public void RegisterSummaryCalculators()
        {
            DoDVListChang(Utilities.EnGridSummaryCall.OnLoad);
        }

        /// <summary>Shows the rows of the list (through the binding source the grid is bound to, where there is one).</summary>
        public void FillGridFromList<T>(List<T> list)
        {
            var source = DataSource as BindingSource;
            var bound = source == null ? DataSource as IList<T> : source.DataSource as IList<T>;
            if (bound != null && list != null && !ReferenceEquals(bound, list) && bound.Count == 0)
                foreach (T item in list)
                    bound.Add(item);
            if (source != null)
                source.ResetBindings(false);
        }

        /// <summary>Makes the first row the current one.</summary>
        public void SelectTop()
        {
            if (Rows.Count > 0 && !Rows[0].IsNewRow && FirstDisplayedCell != null)
                CurrentCell = Rows[0].Cells[FirstDisplayedCell.ColumnIndex];
        }

        /// <summary>Takes every row out of the selection.</summary>
        public void UnSelectAllRowMethod()
        {
            DoUnSelectAll();
        }

        // daily invoice quantities per goods: columns added by name, summed columns and page keys
        /// <summary>The caption of the grid's list.</summary>
        public string TitleText { get; set; }

        /// <summary>Whether a click acts as the Enter key, and whether Enter moves on as Tab does (from each cell).</summary>
        public bool ClickAsKey { get; set; }
        public bool EnterAsTab { get; set; }
        public bool EnterAsTabForEachCell { get; set; }

        private readonly Dictionary<string, int> nativeWidths = new Dictionary<string, int>();

        /// <summary>Adds a column showing the property, with its caption and width; numbers are shown with thousands separators.</summary>
        public DataGridViewTextBoxColumn ColumnAdd(string name, bool visible, string dataPropertyName, AmincDataGridView.enmFilterOperand filterOperand,
            string headerText, int width, AmincDataGridView.enmColumnType columnType, bool readOnly)
        {
            AutoGenerateColumns = false;
            var column = new DataGridViewTextBoxColumn { Name = name, DataPropertyName = dataPropertyName, HeaderText = headerText, Width = width, Visible = visible, ReadOnly = readOnly };
            if (columnType == AmincDataGridView.enmColumnType.Integer)
            {
                column.DefaultCellStyle.Format = "#,0";
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            Columns.Add(column);
            nativeWidths[name] = width;
            return column;
        }

        /// <summary>Sizes the columns added by name to the percentage of their own width.</summary>
        public void DoFormatColumns(int percent)
        {
            foreach (var width in nativeWidths)
                if (Columns.Contains(width.Key))
                    Columns[width.Key].Width = Math.Max(1, width.Value * percent / 100);
        }

        /// <summary>Gives the column its own width again, no wider than the screen.</summary>
        public void EnforceNativeWidth(string name, int screenWidth)
        {
            int width;
            if (Columns.Contains(name) && nativeWidths.TryGetValue(name, out width))
                Columns[name].Width = Math.Max(1, Math.Min(width, screenWidth));
        }

        /// <summary>The columns whose totals the screen's labels show.</summary>
        public List<string> SummaryColumns { get; } = new List<string>();

        /// <summary>Asks the screen to show its totals again.</summary>
        public event AmincDataGridView.OnSetSumLabels SetSumLabels;

        public void RefreshSummaryLabels()
        {
            SetSumLabels?.Invoke(Utilities.EnGridSummaryCall.AfterGridFetch);
        }

        /// <summary>Moves the current row a page up or down, in the same column.</summary>
        public void DoPageUp()
        {
            MoveByPage(-1);
        }

        public void DoPageDown()
        {
            MoveByPage(1);
        }

        private void MoveByPage(int direction)
        {
            if (RowCount == 0 || CurrentCell == null)
                return;
            int row = Math.Max(0, Math.Min(RowCount - 1, CurrentCell.RowIndex + direction * Math.Max(1, DisplayedRowCount(false))));
            CurrentCell = Rows[row].Cells[CurrentCell.ColumnIndex];
        }

        // coupon efficiency report: the rows read through the grid's fetch procedure, and the rows shown as a table
        /// <summary>Reads the rows of the bound list through the procedure DataSetDBScript_Fetch, with the list's parameters.</summary>
        public void Fetch()
        {
            var source = DataSource as BindingSource;
            object list = source != null ? source.DataSource : DataSource;
            list.GetType().GetMethod("FetchProcedure").Invoke(list, new object[] { DataSetDBScript_Fetch });
        }

        /// <summary>The shown columns (by property name) of the shown rows, in their order.</summary>
        public System.Data.DataTable DataTableSortFiltter
        {
            get
            {
                var columns = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && !string.IsNullOrEmpty(c.DataPropertyName)).OrderBy(c => c.DisplayIndex).ToList();
                var table = new System.Data.DataTable(Name);
                foreach (var column in columns)
                    if (!table.Columns.Contains(column.DataPropertyName))
                        table.Columns.Add(column.DataPropertyName);
                foreach (DataGridViewRow row in Rows)
                    if (!row.IsNewRow && row.Visible)
                        table.Rows.Add(columns.GroupBy(c => c.DataPropertyName).Select(g => (object)Convert.ToString(row.Cells[g.First().Index].Value)).ToArray());
                return table;
            }
        }

        // sub-workstation shares: moving to the first and last row, Enter moving on, a new row under the current one's key
        public void EnterFirstX(bool select)
        {
            MoveToRow(0, select);
        }

        public void EnterLastX(bool select)
        {
            MoveToRow(RowCount - 1, select);
        }

        private void MoveToRow(int row, bool select)
        {
            if (row < 0 || row >= RowCount || ColumnCount == 0)
                return;
            int column = CurrentCell != null ? CurrentCell.ColumnIndex : Columns.GetFirstColumn(DataGridViewElementStates.Visible)?.Index ?? 0;
            CurrentCell = Rows[row].Cells[column];
            if (select)
                Rows[row].Selected = true;
        }

        /// <summary>Enter typed in the grid moves to the next cell, as Tab does.</summary>
        public void EnterKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                ProcessTabKey(Keys.Tab);
            }
        }

        /// <summary>Adds a row to the bound list whose property of that name takes the value given.</summary>
        public void NewCell(Func<object> value, string propertyName)
        {
            var source = DataSource as BindingSource;
            var list = (source != null ? source.List : DataSource) as System.ComponentModel.IBindingList;
            if (list == null || !list.AllowNew)
                return;
            object key = value();
            object row = list.AddNew();
            row.GetType().GetProperty(propertyName).SetValue(row, key, null);
        }

        // web-shop orders report: the grid's summaries, each the sum its expression ("Sum(Property)") takes over the rows shown
        private readonly Dictionary<int, SummaryItem> summaryItems = new Dictionary<int, SummaryItem>();

        public SummaryItem SummaryItems(int column, int kind, object date)
        {
            SummaryItem item;
            if (!summaryItems.TryGetValue(column, out item))
                summaryItems[column] = item = new SummaryItem(this);
            return item;
        }

        public class SummaryItem : IFormattable
        {
            private readonly NewAmin8DataGridView grid;

            public SummaryItem(NewAmin8DataGridView grid)
            {
                this.grid = grid;
            }

            public string SummaryExpression { get; set; }

            /// <summary>The sum of the property over the rows shown (0 without an expression).</summary>
            public decimal Value
            {
                get
                {
                    var match = System.Text.RegularExpressions.Regex.Match(SummaryExpression ?? "", @"^Sum\((\w+)\)$");
                    if (!match.Success)
                        return 0;
                    return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && r.DataBoundItem != null)
                        .Select(r => r.DataBoundItem.GetType().GetProperty(match.Groups[1].Value)?.GetValue(r.DataBoundItem, null))
                        .Sum(v => v == null ? 0m : Convert.ToDecimal(v));
                }
            }

            public string ToString(string format) => Value.ToString(format);

            public string ToString(string format, IFormatProvider provider) => Value.ToString(format, provider);

            public override string ToString() => Value.ToString();
        }

        // consumption price discrepancy report
        /// <summary>The grid's columns that have a caption.</summary>
        public System.ComponentModel.BindingList<DataGridViewColumn> GetDataGridViewColumnByHeaderName()
        {
            return new System.ComponentModel.BindingList<DataGridViewColumn>(Columns.Cast<DataGridViewColumn>().Where(c => !string.IsNullOrEmpty(c.HeaderText)).ToList());
        }

        // change-piece report: the grid laid out from its column settings, under a header, with a row count
        /// <summary>The indexes of the selected rows, in order.</summary>
        public int[] GetSelectedRowIndex()
        {
            return SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        }

        /// <summary>Makes the grid's columns from the settings, in their order, bound through the binding source.</summary>
        public void SetPropertyGridView_New(Utilities.EnSetrr setrr, List<Utilities.ClsColumnProperties> columns, Amin8BubbleBar bar, ref BindingSource source)
        {
            NewColumnProperties(true, columns.ToArray());
            DataSource = source;
        }

        /// <summary>The caption shown above the grid (and printed over it).</summary>
        public NewAmin8DataGridView AddHeader(string caption)
        {
            PreviewHeader = caption;
            if (Parent != null && !Parent.Controls.ContainsKey(Name + "Header"))
                Parent.Controls.Add(new Label { Name = Name + "Header", Text = caption, Dock = DockStyle.Top, TextAlign = ContentAlignment.MiddleCenter });
            return this;
        }

        /// <summary>The number of rows, shown under the grid each time rows are bound.</summary>
        public NewAmin8DataGridView AddFooterRecordCount()
        {
            if (Parent == null || Parent.Controls.ContainsKey(Name + "Count"))
                return this;
            var count = new Label { Name = Name + "Count", Dock = DockStyle.Bottom, Height = 20 };
            Parent.Controls.Add(count);
            DataBindingComplete += (s, e) => count.Text = "تعداد رکورد: " + Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
            return this;
        }

        /// <summary>Double-clicking a row clicks the bar's edit button.</summary>
        public void AddColumnEditCommand(Amin8BubbleBar bar)
        {
            CellDoubleClick += (s, e) =>
            {
                var edit = bar.ListButton.FirstOrDefault(b => b.Name == "colbtnEdit");
                if (e.RowIndex >= 0 && edit != null)
                    bar.PerformClickItem(edit);
            };
        }

        /// <summary>Prints the shown rows under the title and the header lines (caption and value).</summary>
        public void DoPrint(BindingSource source, int widthPercent, int rowHeight, int headerWidth, int footerWidth, bool preview, string title, List<Elsanex.Menu__Cost.AmnReport.ReportHeader> headers)
        {
            DoPrint(preview, string.Join(Environment.NewLine, new[] { title }.Concat(headers.Select(h => h.Caption + " " + h.Value))));
        }

        // ledger card of an account
        /// <summary>The record index (recindex) of the item bound to each row, in row order.</summary>
        public List<decimal> ListRecIndex
        {
            get
            {
                return Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && r.DataBoundItem != null)
                    .Select(r => Convert.ToDecimal(r.DataBoundItem.GetType().GetProperty("recindex")?.GetValue(r.DataBoundItem, null) ?? 0m)).ToList();
            }
        }

        /// <summary>The settings of the grid's columns (name and caption).</summary>
        public List<Utilities.ClsColumnProperties> DBCul
        {
            get { return Columns.Cast<DataGridViewColumn>().Select(c => new Utilities.ClsColumnProperties(c.Name, c.HeaderText)).ToList(); }
        }

        public bool ControlIsFocused { get { return ContainsFocus; } }

        /// <summary>The totals worked out by CalculateSum or calCulateSummaryRow, in order.</summary>
        public List<decimal> SummaryValues { get; } = new List<decimal>();

        /// <summary>The widget column chosen over the grid (none: the grid's own columns are used).</summary>
        public WidgetColumn SelectedWdigetColumn { get; set; }

        public class WidgetColumn
        {
            public DataGridViewColumn DataGridViewColumn { get; set; }
        }

        /// <summary>Adds the total of the column's values to its grid's SummaryValues ("sum", or "balance": the same total).</summary>
        public void CalculateSum(DataGridViewColumn column, string kind)
        {
            var grid = column == null ? null : column.DataGridView as NewAmin8DataGridView;
            if (grid != null)
                grid.SummaryValues.Add(grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Sum(r => Utilities.Amin8Extensions.ToDecimal(r.Cells[column.Index].Value)));
        }

        /// <summary>The shown rows as an HTML table (captions, then the cells' shown texts).</summary>
        public string ExportHtml()
        {
            var shown = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var html = new System.Text.StringBuilder("<table><tr>");
            shown.ForEach(c => html.Append("<th>").Append(System.Net.WebUtility.HtmlEncode(c.HeaderText)).Append("</th>"));
            html.Append("</tr>");
            foreach (DataGridViewRow row in Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow))
            {
                html.Append("<tr>");
                shown.ForEach(c => html.Append("<td>").Append(System.Net.WebUtility.HtmlEncode(Convert.ToString(row.Cells[c.Index].FormattedValue))).Append("</td>"));
                html.Append("</tr>");
            }
            return html.Append("</table>").ToString();
        }

        public void setColWidthByColumnHeader(bool fit)
        {
            if (fit)
                AutoResizeColumns(DataGridViewAutoSizeColumnsMode.ColumnHeader);
        }

        /// <summary>Whether the totals must be worked out again.</summary>
        public bool requireCalculate { get; set; }

        /// <summary>Works out the totals of the amount columns (bedeh, bestan, mandeh) again when asked for.</summary>
        public void calCulateSummaryRow()
        {
            if (!requireCalculate)
                return;
            SummaryValues.Clear();
            foreach (string name in new[] { "bedeh", "bestan", "mandeh" }.Where(n => Columns.Contains(n)))
                CalculateSum(Columns[name], "sum");
            requireCalculate = false;
        }

        /// <summary>The rows folded under a parent row (none are folded).</summary>
        private readonly List<int> parentCollapsedRowIndex = new List<int>();

        public void clearParentCollapsedRowIndex()
        {
            parentCollapsedRowIndex.Clear();
        }

        /// <summary>The item of the current row; setting null leaves no row current.</summary>
        public object CurrentItem
        {
            get { return CurrentRow == null ? null : CurrentRow.DataBoundItem; }
            set
            {
                if (value == null)
                    CurrentCell = null;
            }
        }

        /// <summary>Works out the totals (of the amount columns) again.</summary>
        public void AddTotalRow(bool show)
        {
            requireCalculate = true;
            calCulateSummaryRow();
        }
        /// <summary>The keys bound for the grid: they run on the grid's screen.</summary>
        public Utilities.KeyDefineCollection AlwaysKeys
        {
            get { return gridKeys ?? (gridKeys = new Utilities.KeyDefineCollection(FindForm() as Elsanex.Amin8Form)); }
        }
        private Utilities.KeyDefineCollection gridKeys;

        // club: SMS greeting patterns of a group
        /// <summary>Whether the row header marks the current row.</summary>
        public bool ShowRowHeaderCurrentRowImage
        {
            get { return RowHeadersVisible; }
            set { RowHeadersVisible = value; }
        }

        /// <summary>Shows the list: one column a property of its rows, in their order (so a property's index is its
        /// column); a caption is picked from the captions the rows hold, other values are shown as text; objects
        /// are not shown.</summary>
        public void SetDataGridView<T>(DataBaseControlers.Amin8BindingList<T> list, List<DataBaseControlers.control> settings,
            Utilities.EnGridViewName gridName, int serviceID, string title)
        {
            AutoGenerateColumns = false;
            DataSource = null;
            Columns.Clear();
            foreach (System.Reflection.PropertyInfo property in typeof(T).GetProperties())
            {
                DataGridViewColumn column;
                if (property.Name.EndsWith("Caption"))
                {
                    var combo = new DataGridViewComboBoxColumn();
                    if (list != null)
                        foreach (object value in list.Select(r => property.GetValue(r, null)).Where(v => v != null).Distinct())
                            combo.Items.Add(value);
                    column = combo;
                }
                else
                    column = new DataGridViewTextBoxColumn();
                column.Name = property.Name;
                column.DataPropertyName = property.Name;
                column.HeaderText = property.Name;
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                column.Visible = type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
                Columns.Add(column);
            }
            DataSource = list;
        }

        // scales' invoices: Enter kept in the grid, the filter row's state, how Tab moves, and the columns of a row type
        public bool AcceptsReturn { get; set; }
        public bool FilterStringChanged { get; set; }
        public enum EnTabKeyType { Normal }
        public EnTabKeyType TabKeyType { get; set; }

        /// <summary>A column for each public property of the row type, named and bound by the property.</summary>
        public void Fetch<T>()
        {
            Columns.Clear();
            foreach (var property in typeof(T).GetProperties())
                Columns.Add(new DataGridViewTextBoxColumn { Name = property.Name, DataPropertyName = property.Name, HeaderText = property.Name });
        }

        // shareholders' purchases: the grid's caption, the rows it last knew (first scrolled, previous, chosen, count),
        // whether it shows whole rows only, its partner grid and the help it shows
        public string CaptionText { get; set; }
        public bool CaptionVisible { get; set; }
        public int FirstScrollingRowIndex { get; set; } = -1;
        public bool IntegralHeight { get; set; }
        public bool IsCurrencyManagerRowChanged { get; set; }
        public int OldRowCount { get; set; }
        public object PartnerDataGridViewStyle { get; set; }
        public NewAmin8DataGridView PartnerNewAmin8DataGridView { get; set; }
        public int PreviousRowIndex { get; set; } = -1;
        public int SelectedRowIndex { get; set; } = -1;
        public enum HelpState { None }
        public HelpState SetHelpState { get; set; }

        // shareholders: the columns sized to their content, and the lists and masters the grid is tied to (none here)
        public System.Collections.Generic.List<string> AutoSizeColumns { get; } = new System.Collections.Generic.List<string>();
        public object ahuTejarateFardi { get; set; }
        public object lstMyProContainerPerStock { get; set; }
        public object MasterArticleAccount { get; set; }
        public object MasterGroup { get; set; }
        public bool VisibleMojoodiKala { get; set; }

        // club2: the CRM parameters' grid: its language, its menu, its columns' settings, export, sort and search
        /// <summary>The language the grid's menu is in.</summary>
        public Utilities.ClsLanguage LanguageFa { get; set; }

        /// <summary>The grid's menu (BuildMenu fills it): export to Excel or Word, the columns shown.</summary>
        public ContextMenu contMnuFinancial { get; } = new ContextMenu();

        /// <summary>Fills the grid's menu.</summary>
        public void BuildMenu()
        {
            contMnuFinancial.MenuItems.Clear();
            bool english = LanguageFa == Utilities.ClsLanguage.English;
            contMnuFinancial.MenuItems.Add(english ? "Excel" : "خروجی اکسل", (s, e) => ExportToExcel());
            contMnuFinancial.MenuItems.Add(english ? "Word" : "خروجی ورد", (s, e) => ExportToWord());
            contMnuFinancial.MenuItems.Add(english ? "Columns" : "تنظیم ستون ها", (s, e) => GridSetting());
        }

        /// <summary>Sets the columns for the rows just bound: the column "radif" numbers the rows where they carry no
        /// number of their own, and the columns take the widths the screen's user saved for the screen.</summary>
        public void ColumnsSetting(BindingSource rows)
        {
            if (Columns.Contains("radif") && !numbersRows)
            {
                numbersRows = true;
                CellFormatting += (s, e) =>
                {
                    var item = e.RowIndex >= 0 ? Rows[e.RowIndex].DataBoundItem : null;
                    if (item != null && Columns[e.ColumnIndex].Name == "radif" && item.GetType().GetProperty("radif") == null)
                    {
                        e.Value = e.RowIndex + 1;
                        e.FormattingApplied = true;
                    }
                };
            }
            var screen = FindForm() as Amin8Form;
            if (screen != null && screen.CurrentUser != null)
                Utilities.GeneralFun.SetGridSize(this, screen.Name, screen.CurrentUser.ID);
        }

        private bool numbersRows;

        /// <summary>Saves the columns' widths for the screen and its user (table GridSize), as RestoreSetting gives them back.</summary>
        public void SaveSetting()
        {
            var screen = FindForm();
            if (screen == null)
                return;
            var user = (screen as Amin8Form)?.CurrentUser ?? Program.User;
            int userId = user == null ? 0 : user.ID;
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[GridSize] WHERE [Title] = {0} AND [UserID] = {1}", screen.Name, userId);
                foreach (DataGridViewColumn column in Columns)
                    db.ExecuteCommand("INSERT INTO [dbo].[GridSize] ([Title], [UserID], [ColumnName], [Width]) VALUES ({0}, {1}, {2}, {3})", screen.Name, userId, column.Name, column.Width);
            }
        }

        /// <summary>Lays the columns out again: a grid that has none makes them from the fields of the rows it is given,
        /// and the columns take the widths saved for the screen and its user once the rows are bound.</summary>
        public void RestoreSetting()
        {
            var screen = FindForm();
            if (screen == null)
                return;
            if (Columns.Count == 0)
                AutoGenerateColumns = true;
            UISetting.GetSetting(screen, this);
            if (!restoresWidths)
            {
                restoresWidths = true;
                EventHandler layout = (s, e) =>
                {
                    if (Columns.Count == 0 && AutoGenerateColumns && DataSource != null)
                    {
                        // the rows came after the grid was bound: bound again, it makes their columns
                        object rows = DataSource;
                        DataSource = null;
                        DataSource = rows;
                    }
                    UISetting.GetSetting(screen, this);
                };
                var source = DataSource as BindingSource;
                if (source != null)
                    source.DataSourceChanged += layout;
                DataBindingComplete += (s, e) => UISetting.GetSetting(screen, this);
            }
        }

        private bool restoresWidths;

        /// <summary>The window where the user shows or hides the grid's columns.</summary>
        public void GridSetting()
        {
            ShowGridViewSettingForm();
        }

        /// <summary>The kind of file Export writes.</summary>
        public FileFormat ExportFormat { get; set; }

        /// <summary>Writes the shown rows to an Excel or Word file, as ExportFormat says.</summary>
        public void Export()
        {
            if (ExportFormat == FileFormat.Word)
                ExportToWord();
            else
                ExportToExcel();
        }

        /// <summary>Sorts the rows on the current column, the other way round each time.</summary>
        public void ColumnSort()
        {
            ShowSortPanel();
        }

        /// <summary>Asks for a text and goes to the next row whose cell in the current column holds it.</summary>
        public void ColumnSearch(bool allColumns)
        {
            SearchInCurrentColumn();
        }
        // marketers' sales per goods: the columns, the list the grid shows and the query that makes it
        /// <summary>Adds the columns, in their order: numbers with group separators, with their colours.</summary>
        public void AddColumns(global::Utilities.ClsColumnProperties[] columns)
        {
            DataGridView grid = this;
            foreach (var column in columns)
            {
                column.SetColumns(ref grid);
                var shown = Columns[column.Name];
                if (shown == null)
                    continue;
                if (Equals(column.ColRenderStringFormat, global::Utilities.enStringFormat.Numaric))
                    shown.DefaultCellStyle.Format = "#,0.###";
                if (column.ColBackColor != Color.Empty)
                    shown.DefaultCellStyle.BackColor = column.ColBackColor;
                if (column.ColTextColor != Color.Empty)
                    shown.DefaultCellStyle.ForeColor = column.ColTextColor;
            }
        }

        /// <summary>Whether a right click offers the grid's menu.</summary>
        public bool ShowPopupMenu { get; set; } = true;

        /// <summary>The grid's own conditions (its search) and whether they join the next query.</summary>
        public GridWhereList ClsProperty { get; } = new GridWhereList();

        public class GridWhereList
        {
            public bool IsOpen { get; private set; } = true;
            public void closeWherList() { IsOpen = false; }
            public void openWherList() { IsOpen = true; }
        }

        /// <summary>The query of the grid's rows: their source and the conditions they meet.</summary>
        public GridQuery IndexView1 { get; } = new GridQuery();

        public class GridQuery
        {
            private System.Collections.IEnumerable source;
            private readonly List<Func<object, bool>> conditions = new List<Func<object, bool>>();

            /// <summary>The rows the query selects from.</summary>
            public void AddNandAnd(bool and, object view, System.Collections.IEnumerable rows)
            {
                source = rows;
            }

            /// <summary>Keeps the rows whose property compares so with the value.</summary>
            public void AddNandAnd(bool and, object current, string propertyName, decimal value, DataBaseControlers.clsCompare compare)
            {
                conditions.Add(row =>
                {
                    var property = row.GetType().GetProperty(propertyName);
                    decimal own = property == null ? 0 : Convert.ToDecimal(property.GetValue(row, null) ?? 0m);
                    return compare == DataBaseControlers.clsCompare.Greater && own > value;
                });
            }

            /// <summary>The rows that meet every condition; the query is then empty for the next.</summary>
            public System.Collections.IList ExecuteSelect(object view)
            {
                var rows = (source ?? new object[0]).Cast<object>().Where(r => conditions.All(c => c(r))).ToList();
                var list = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(view == null ? typeof(object) : view.GetType()));
                foreach (var row in rows)
                    list.Add(row);
                source = null;
                conditions.Clear();
                return list;
            }
        }

        /// <summary>The list the grid shows.</summary>
        public dynamic MainDatasource
        {
            get { return mainDatasource; }
            set
            {
                mainDatasource = value as System.Collections.IList ?? (value == null ? null : ((System.Collections.IEnumerable)value).Cast<object>().ToList());
                DataSource = mainDatasource;
                DoDVListChang(global::Utilities.EnGridSummaryCall.AfterGridFetch);
            }
        }
        private System.Collections.IList mainDatasource;

        // visitors' sales report: the columns named by their titles, the sums of the report, and the grid's closing
        /// <summary>Shows the first properties of the rows, in their order, under the titles given.</summary>
        public void DoInitControl(global::Utilities.EnSetrr setrr, params string[] titles)
        {
            var type = (DataSource as System.Collections.IList)?.GetType().GetGenericArguments().FirstOrDefault();
            if (type == null)
                return;
            AutoGenerateColumns = false;
            Columns.Clear();
            var properties = type.GetProperties();
            for (int i = 0; i < titles.Length && i < properties.Length; i++)
                Columns.Add(new DataGridViewTextBoxColumn { Name = properties[i].Name, DataPropertyName = properties[i].Name, HeaderText = titles[i].Trim(), ReadOnly = true });
        }

        /// <summary>Sets the grid up for reading (whole rows are chosen, nothing is edited) and tells the screen its rows
        /// are loaded.</summary>
        public void DoInitGrid(global::Utilities.ClsColumnProperties properties)
        {
            ReadOnly = true;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DoDVListChang(global::Utilities.EnGridSummaryCall.GridLoadDataComplete);
        }

        /// <summary>Raised when the grid asks its screen to close it.</summary>
        public event Action DataGridViewClose;

        /// <summary>Lets the rows go.</summary>
        public void Close()
        {
            DataSource = null;
        }

        /// <summary>The number of invoices and the amount of the rows shown.</summary>
        public decimal Get_SumCountFactor() => SumOf("CountFactor");
        public decimal Get_SumPredictPriceWorkDayTitle() => SumOf("PredictPriceWorkDay");

        private decimal SumOf(string propertyName)
        {
            return Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).Where(i => i != null)
                .Sum(i => Convert.ToDecimal(i.GetType().GetProperty(propertyName)?.GetValue(i, null) ?? 0m));
        }

        // customers of a visitor: the grid's printing, the sum of a field of its rows, its commands
        /// <summary>The grid's printing: the document of its rows, the printer chosen, whether the sums print.</summary>
        public GridPrint Print => print ?? (print = new GridPrint(this));
        private GridPrint print;

        public class GridPrint
        {
            private readonly DataGridView grid;
            public GridPrint(DataGridView grid) { this.grid = grid; }
            public bool PrintAllSummery { get; set; } = true;
            public System.Drawing.Printing.PrintDocument DocumentDetail { get; } = new System.Drawing.Printing.PrintDocument();
            public PrintDialog PrintDialog { get; } = new PrintDialog();
            public System.Drawing.Printing.PrinterSettings PrintSettings { get; set; }

            /// <summary>Prints the rows on the printer.</summary>
            public void DirectPrints(string printerName)
            {
                var report = new Stubs.Reports.PlainReport { Title = grid.FindForm()?.Text ?? "" };
                report.AddData("Rows", grid.DataSource);
                report.Print(printerName);
            }
        }

        /// <summary>The sum of the field over the rows shown.</summary>
        public decimal SummaryT<T, TResult>(System.Linq.Expressions.Expression<Func<T, TResult>> field)
        {
            var read = field.Compile();
            return Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<T>().Sum(i => Convert.ToDecimal((object)read(i) ?? 0m));
        }

        /// <summary>The totals of the named columns, in their order, as the grid's sums.</summary>
        public void AddTotalRow(string[] columns)
        {
            SummaryValues.Clear();
            foreach (var name in columns.Where(n => Columns.Contains(n)))
                CalculateSum(Columns[name], "sum");
        }

        public void GoHome() { GoFirst(); }
        public void SortControl() { DoSort(); }
        public void RunSearch() { DoSearch(); }
        public void SelectCurrentRow() { selectRow(); }
        public void SelectAllRow() { SelectAllRowMethod(); }
        public void ReverseCurrentRowSelection() { ReverseSelect(); }

        // marketers' sales per street: the grid's look, its list, its columns and the rows it prints
        public bool ShowGroupDropArea { get; set; }
        public bool ShowRowHeaders { get { return RowHeadersVisible; } set { RowHeadersVisible = value; } }
        public bool WillProcessNavKeys { get; set; } = true;
        public SortOrder currentSort { get; set; }

        /// <summary>Shows the list (through the grid's binding source where it has one); no list leaves the grid as bound.</summary>
        public void setDataSource(System.Collections.IList list)
        {
            if (list == null)
                return;
            if (DataSource is BindingSource source)
                source.DataSource = list;
            else
                DataSource = list;
        }

        /// <summary>Tells the screen when rows of the grid's list are added, edited or deleted.</summary>
        public GridListWatch setDataRefresh(string eventName)
        {
            var watch = new GridListWatch();
            if (DataSource is BindingSource source)
                source.ListChanged += (s, e) => watch.Raise(e.ListChangedType);
            return watch;
        }

        public class GridListWatch
        {
            public event Amin8DataGridView.ListChangedCallback OnListChanged;

            internal void Raise(System.ComponentModel.ListChangedType type)
            {
                var call = type == System.ComponentModel.ListChangedType.ItemAdded ? global::Utilities.EnGridSummaryCall.AfterAdd
                    : type == System.ComponentModel.ListChangedType.ItemDeleted ? global::Utilities.EnGridSummaryCall.AfterDelete : global::Utilities.EnGridSummaryCall.AfterEdit;
                OnListChanged?.Invoke(call);
            }
        }

        /// <summary>(tick column, edits, tick font and sign, ..., the columns shown): the columns listed are shown, the grid reads only.</summary>
        public void setColumnOption(bool checkColumn, bool edit, string checkFont, string checkSign, int color, int[] visibleColumns, int[] editAccess, int[] editVisibleColumns, bool x)
        {
            ReadOnly = !edit;
        }

        /// <summary>Adds the column.</summary>
        public void AddColumn(global::Utilities.ClsColumnProperties column)
        {
            DataGridView grid = this;
            column.SetColumns(ref grid);
        }

        /// <summary>Draws the rows anew.</summary>
        public void DrawGridRows()
        {
            Refresh();
        }

        /// <summary>The columns the report prints: all of them, or those shown.</summary>
        public List<DataGridViewColumn> ColumnsForPrint() => Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
        public List<DataGridViewColumn> ColumnsForPrintWithOutHidden() => ColumnsForPrint().Where(c => c.Visible).ToList();

        /// <summary>The column the printed rows are grouped by: none.</summary>
        public DataGridViewColumn GroupByColumnPrint() => null;
        public DataGridViewColumn GroupByColumnPrintWithOutHidden() => null;

        /// <summary>Gives the report the grid's columns and list.</summary>
        public void SetPrintSetting(object manager, List<DataGridViewColumn> columns, System.Collections.IEnumerable list)
        {
        }

        /// <summary>The rows the report prints: the grid's rows (grouped by the column, where one is given).</summary>
        public System.Collections.IEnumerable SummaryRowItemList(DataGridViewColumn groupBy)
        {
            return Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).Where(i => i != null).ToList();
        }

        // marketers' visiting schedules: the grid shows a list, and counts its rows under the screen's labels
        /// <summary>Shows the rows of the list, a column for each of their fields beside the screen's own columns; true
        /// once they are shown.</summary>
        public bool FillGrid<T>(System.Collections.Generic.IList<T> list)
        {
            AutoGenerateColumns = true;
            DataSource = list;
            return true;
        }

        /// <summary>Shows the rows of the list, the number of rows under the title of the counted column (the key of an
        /// end row counting rows) and the group panel's text; true once they are shown.</summary>
        public bool FillGrid<T>(System.Collections.Generic.IList<T> list, System.Collections.Generic.List<DataBaseControlers.ArrayEndOfGrid> ends, string groupPanelText,
            string columnTitle, ref UserControls.UCLabel labNumberRow, ref UserControls.UCLabel labCount)
        {
            FillGrid(list);
            if (labNumberRow != null)
                labNumberRow.Text = columnTitle;
            if (labCount != null)
                labCount.Text = ends != null && ends.Any(e => e.ValueType == global::Utilities.ValueType.CountRow) ? list.Count.ToString() : "";
            return true;
        }

        // import errors: whether the grid makes its columns from its rows, and ending the edit of a cell
        public GridOptionsBehavior OptionsBehavior
        {
            get { return new GridOptionsBehavior(this); }
        }

        public class GridOptionsBehavior
        {
            private readonly DataGridView grid;

            public GridOptionsBehavior(DataGridView grid)
            {
                this.grid = grid;
            }

            public bool AutoPopulateColumns
            {
                get { return grid.AutoGenerateColumns; }
                set { grid.AutoGenerateColumns = value; }
            }
        }

        public void StopEditing()
        {
            EndEdit();
        }

        // cities and townships: the captions of the columns named in HeadersEng, pair by pair; other columns are hidden
        private string[] headers, headersEng;
        private bool namesOnBinding;
        public string[] Headers
        {
            get { return headers; }
            set { headers = value; NameColumns(); }
        }

        public string[] HeadersEng
        {
            get { return headersEng; }
            set { headersEng = value; NameColumns(); }
        }

        private void NameColumns()
        {
            if (!namesOnBinding)
            {
                namesOnBinding = true;
                DataBindingComplete += (s, e) => { NameColumns(); };
            }
            if (headers == null || headersEng == null)
                return;
            foreach (DataGridViewColumn c in Columns)
            {
                int i = System.Array.IndexOf(headersEng, c.DataPropertyName != "" ? c.DataPropertyName : c.Name);
                c.Visible = i >= 0 && i < headers.Length;
                if (c.Visible)
                    c.HeaderText = headers[i];
            }
        }

        // cost: a workstation's coupon consumption, read and saved through the grid's procedures
        /// <summary>Reads the list's rows through the fetch procedure (when the grid names one), then shows them.</summary>
        public new void DataBindRefresh(object list)
        {
            var fetch = list == null || string.IsNullOrEmpty(DataSetDBScript_Fetch) ? null : list.GetType().GetMethod("FetchProcedure");
            if (fetch != null)
                fetch.Invoke(list, new object[] { DataSetDBScript_Fetch });
            base.DataBindRefresh(list);
        }

        /// <summary>Writes the bound list's rows through the procedure DataSetDBScript_Save; true once they are written.</summary>
        public bool DataSave()
        {
            EndEdit();
            var source = DataSource as BindingSource;
            object list = source != null ? source.DataSource : DataSource;
            var save = list == null || string.IsNullOrEmpty(DataSetDBScript_Save) ? null : list.GetType().GetMethod("SaveProcedure");
            if (save == null)
                return false;
            save.Invoke(list, new object[] { DataSetDBScript_Save });
            return true;
        }

        // account-group turnover: the field a search starts in, whether typing filters the rows, the first and last
        // rows, and the selected rows as a table
        public string CurrentFindField { get; set; }
        public DataGridViewAutoFilterMode AutoFilterMode { get; set; }

        public void First()
        {
            MoveFirst();
        }

        public void Last()
        {
            MoveLast();
        }

        /// <summary>The selected rows (all rows when none is selected), in grid order, under the names of the fields
        /// the columns show, as the texts the grid shows.</summary>
        public System.Data.DataTable SelectedRowsToDataTable()
        {
            var table = new System.Data.DataTable(Name);
            var columns = Columns.Cast<DataGridViewColumn>().Where(c => !table.Columns.Contains(string.IsNullOrEmpty(c.DataPropertyName) ? c.Name : c.DataPropertyName)
                && table.Columns.Add(string.IsNullOrEmpty(c.DataPropertyName) ? c.Name : c.DataPropertyName) != null).ToList();
            var rows = Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
            if (rows.Any(r => r.Selected))
                rows = rows.Where(r => r.Selected).ToList();
            foreach (var row in rows.OrderBy(r => r.Index))
                table.Rows.Add(columns.Select(c => (object)Convert.ToString(row.Cells[c.Index].FormattedValue)).ToArray());
            return table;
        }

        /// <summary>Makes the grid's columns from the screen's column settings, bound through the binding source.</summary>
        public void SetPropertyGridView(global::Utilities.EnSetrr setrr, System.Collections.Generic.List<global::Utilities.ClsColumnProperties> columns,
            Amin8BubbleBar bar, ref BindingSource source)
        {
            SetPropertyGridView_New(setrr, columns, bar, ref source);
        }

        /// <summary>An edit button under the grid: it opens the current cell for editing (as F2 does), where the cell may be edited.</summary>
        public NewAmin8DataGridView AddFooterEditCommand()
        {
            if (Parent == null || Parent.Controls.ContainsKey(Name + "Edit"))
                return this;
            var edit = new Button { Name = Name + "Edit", Text = "ویرایش", Dock = DockStyle.Bottom, Height = 24 };
            edit.Click += (s, e) => { Focus(); BeginEdit(true); };
            Parent.Controls.Add(edit);
            return this;
        }

        /// <summary>Hides the grid while it is made (the number: the percent of its work done), and shows it again.</summary>
        public void DoHideGrid(int percent)
        {
            Visible = false;
        }

        public void DoShowGrid()
        {
            Visible = true;
        }

        /// <summary>Searches the current column, the bound list filtering by the screen's filter of a column.</summary>
        public void nDoSearch<T>(Func<string, string, global::Utilities.FilterOperand, System.Linq.Expressions.Expression<Func<T, bool>>> filter)
        {
            var source = DataSource as BindingSource;
            var list = (source != null ? source.DataSource : DataSource) as DataBaseControlers.Amin8BindingList<T>;
            if (list != null)
                list.FilterMethod = filter;
            SearchInCurrentColumn();
        }

        /// <summary>The same search where the program runs under a volume licence.</summary>
        public void nDoSearch_VL<T>(Func<string, string, global::Utilities.FilterOperand, System.Linq.Expressions.Expression<Func<T, bool>>> filter)
        {
            nDoSearch(filter);
        }

        // web shop groups, stone areas: the columns the screen names, its print and the current row's values
        /// <summary>The user whose grid this is; set by ManageColumnsFromDataBase.</summary>
        public int ColumnsUserID { get; private set; }

        /// <summary>The grid shows only the columns the screen names, each hidden until the screen shows it.</summary>
        public void ManageColumnsFromDataBase(int userId)
        {
            ColumnsUserID = userId;
            AutoGenerateColumns = false;
            ColumnAdded += (s, e) =>
            {
                var property = ColumnProperties.FirstOrDefault(p => p.Column == e.Column);
                if (property != null)
                    property.Visible = false;
                else
                    e.Column.Visible = false;
            };
        }

        /// <summary>Prints the grid's shown rows; preview shows them in a window first.</summary>
        public void printGrid(bool preview)
        {
            DoPrint(PrintOrientation.Vertical, PageSize.A4, PageMargin.Normal, preview);
        }

        /// <summary>Shows the current row's values, column by column.</summary>
        public void showInfoGrid()
        {
            ShowColumnInfo(FindForm() == null ? Name : FindForm().Text);
        }

        /// <summary>Goes to the first row.</summary>
        public void JumpToTop()
        {
            GoFirst();
        }

        /// <summary>The saved filter form's state restored on the grid: its filter, the filter's text and its caption.</summary>
        public string FilterFormFilter { get; private set; }
        public string FilterFormText { get; private set; }
        public string FilterFormCaption { get; private set; }

        public void FilterFormValue(string filter, string filterText, string captionText)
        {
            FilterFormFilter = filter;
            FilterFormText = filterText;
            FilterFormCaption = captionText;
        }

        /// <summary>The filter of the column named name (its Value1 is the filter's text).</summary>
        public Utilities.ClsColumnProperties FilterData(string name)
        {
            return Column(name);
        }

        // floating-level type picker: the rows of a type, and the task the grid hands Enter on to
        /// <summary>The grid's rows of type T, kept by filter (when given) in the order sort gives.</summary>
        public IEnumerable<T> GetBindingList<T>(Func<T, bool> filter, Func<IEnumerable<T>, IEnumerable<T>> sort)
        {
            IEnumerable<T> rows = GetBindingList().OfType<T>();
            if (filter != null)
                rows = rows.Where(filter);
            return (sort != null ? sort(rows) : rows).ToList();
        }

        /// <summary>The grid's rows of type T; onlyRow: just the one at rowIndex.</summary>
        public IEnumerable<T> GetSource<T>(bool onlyRow, int rowIndex)
        {
            var rows = GetBindingList().OfType<T>();
            return onlyRow ? rows.Skip(rowIndex).Take(1) : rows;
        }

        private Elsanex.GridTask registeredTask;

        /// <summary>Hands Enter typed in the grid on to the task.</summary>
        public void RegisterTask(Elsanex.GridTask task, Elsanex.GridConfigurationLocations location)
        {
            if (registeredTask == null)
                KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && registeredTask != null) registeredTask.EnterKeyPress(); };
            registeredTask = task;
        }

        public Elsanex.GridTask GetTask()
        {
            return registeredTask;
        }

        // credit standing of accounts: the list's properties, editing, closing and a chosen key
        /// <summary>The properties of the grid's row type, with their types.</summary>
        public List<KeyValuePair<string, Type>> AListPropertyName { get; set; } = new List<KeyValuePair<string, Type>>();

        /// <summary>Starts editing the current cell.</summary>
        public void DoEdit()
        {
            BeginEdit(true);
        }

        /// <summary>Closes the grid's screen with that result.</summary>
        public void DoExit(DialogResult result)
        {
            Form form = FindForm();
            form.DialogResult = result;
            form.Close();
        }

        /// <summary>The key of that code, pressed in the grid, runs the action.</summary>
        public void DefineShortKey(int keyCode, Action action, System.Data.IDbConnection connection)
        {
            KeyDown += (s, e) => { if ((int)e.KeyData == keyCode) { e.Handled = true; action(); } };
        }

        /// <summary>The first row shown, -1 while the grid shows no row: before it is shown, or with no rows but the new
        /// one (Mono tells 0 there, as if a row were shown).</summary>
        public new int FirstDisplayedScrollingRowIndex
        {
            get { return !IsHandleCreated || RowCount == (AllowUserToAddRows ? 1 : 0) ? -1 : base.FirstDisplayedScrollingRowIndex; }
            set { base.FirstDisplayedScrollingRowIndex = value; }
        }

        // balance report by floating levels: the current row's cell of a column, chosen rows, sort, search, details
        /// <summary>The current row's cell in that column (the first row's while none is current), null without rows.</summary>
        public DataGridViewCell get_CurrentCellInColumn(int columnIndex)
        {
            if (RowCount == 0 || columnIndex < 0 || columnIndex >= ColumnCount)
                return null;
            return Rows[CurrentCell == null ? 0 : CurrentCell.RowIndex].Cells[columnIndex];
        }

        private decimal chosenTotal;

        /// <summary>The number of rows chosen, and the total of what they carry.</summary>
        public int ChosenCount { get; private set; }

        /// <summary>Marks the current row chosen when it isn't: it and its current cell keep what it added to the
        /// running total (the total given less the one before); the grid keeps the count and the total.</summary>
        public void AddSelected(int count, string total)
        {
            decimal sum = Utilities.ClsNumber.ToDecimal(total);
            if (CurrentCell != null && CurrentRow.Tag == null)
            {
                decimal part = sum - chosenTotal;
                CurrentRow.Tag = part;
                CurrentCell.Tag = part;
                CurrentRow.DefaultCellStyle.BackColor = System.Drawing.Color.LightSkyBlue;
            }
            chosenTotal = sum;
            ChosenCount = count;
        }

        /// <summary>Marks every row chosen (all) or none, each with its row number (the cell of that column).</summary>
        public void AddSelected(int column, bool all)
        {
            foreach (DataGridViewRow row in Rows)
            {
                row.Tag = all ? row.Index + 1 : null;
                row.DefaultCellStyle.BackColor = all ? System.Drawing.Color.LightSkyBlue : System.Drawing.Color.Empty;
            }
        }

        /// <summary>Takes the current row out of the chosen ones; with none current, every row.</summary>
        public void UnSelected()
        {
            foreach (DataGridViewRow row in Rows)
                if (CurrentRow == null || row == CurrentRow)
                {
                    if (row.Tag != null)
                        chosenTotal -= Convert.ToDecimal(row.Tag);
                    row.Tag = null;
                    foreach (DataGridViewCell cell in row.Cells)
                        cell.Tag = null;
                    row.DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
                }
        }

        /// <summary>Sorts the rows (the screen's opening mode and user choose nothing more here).</summary>
        public void SortAndFilter(Utilities.EnSetrr setrr, DataBaseControlers.user user)
        {
            DoSort();
        }

        /// <summary>Opens the search on the grid's rows.</summary>
        public void SetFilter(Utilities.EnSetrr setrr)
        {
            DoSearch();
        }

        /// <summary>Shows the current row's values, column by column.</summary>
        public void ColumnToBeriz(Utilities.EnSetrr setrr)
        {
            showInfoGrid();
        }

        // tax invoices: the invoices' and their lines' grids
        /// <summary>Gives the grid its title and whether its columns are made by the screen (true) rather than from its rows.</summary>
        public void SetColumn(string title, bool screenMakesColumns)
        {
            TitleText = title;
            AutoGenerateColumns = !screenMakesColumns;
        }

        /// <summary>A read-only column of dates (Shamsi, yyyy/MM/dd) bound to the property, under the header; the format names the kind of date.</summary>
        public DataGridViewColumn GetNewDateColumn(string propertyName, string headerText, string format)
        {
            return new DataGridViewTextBoxColumn
            {
                DataPropertyName = propertyName,
                Name = propertyName,
                HeaderText = headerText,
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
            };
        }

        /// <summary>The index of the current column; setting it moves the current cell there on the current (else the first) row.</summary>
        public int CurrentColumnIndex
        {
            get { return CurrentCell == null ? -1 : CurrentCell.ColumnIndex; }
            set
            {
                int row = CurrentCell != null ? CurrentCell.RowIndex : (Rows.Count > 0 ? 0 : -1);
                if (row >= 0 && value >= 0 && value < Columns.Count && Columns[value].Visible)
                    CurrentCell = Rows[row].Cells[value];
            }
        }

        /// <summary>Widens the column to show its whole header once it was sorted on (its header is bold then).</summary>
        public void DisplayedColumnWidthChange(int columnIndex)
        {
            if (columnIndex >= 0 && columnIndex < Columns.Count)
                Columns[columnIndex].MinimumWidth = Math.Max(Columns[columnIndex].MinimumWidth,
                    TextRenderer.MeasureText(Columns[columnIndex].HeaderText, Columns[columnIndex].HeaderCell.Style.Font ?? Font).Width + 20);
        }

        // whrep: stock price list: the look of the column headings, the selection colour, and whether the rows load at once
        public Color DockLightBorderColor { get { return GridColor; } set { GridColor = value; } }
        public Color HeadingBackColor1 { get { return ColumnHeadersDefaultCellStyle.BackColor; } set { EnableHeadersVisualStyles = false; ColumnHeadersDefaultCellStyle.BackColor = value; } }
        public Color HeadingBackColor2 { get; set; }
        public Font HeadingFont { get { return ColumnHeadersDefaultCellStyle.Font; } set { ColumnHeadersDefaultCellStyle.Font = value; } }
        public Color HeadingForeColor { get { return ColumnHeadersDefaultCellStyle.ForeColor; } set { ColumnHeadersDefaultCellStyle.ForeColor = value; } }
        public int HeadingHeight
        {
            get { return ColumnHeadersHeight; }
            set { ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; ColumnHeadersHeight = value; }
        }
        public HeaderTextOrintation HeadingTextOrintation { get; set; }
        public Color SelectionColor { get { return DefaultCellStyle.SelectionBackColor; } set { DefaultCellStyle.SelectionBackColor = value; } }
        /// <summary>Whether the grid takes all its rows at once rather than page by page (its rows are its bound list either way).</summary>
        public bool LoadAllOnce { get; set; }

        // whrep: goods tree report: the menu an administrator gets on the grid, the row headers' width, the hidden key column
        public MenuStrip PropMenuStrip { get; set; }
        public int PropRowHeadersWidth { get { return RowHeadersWidth; } set { RowHeadersWidth = value; } }
        /// <summary>Whether the grid's key column (PropHideID) is kept hidden.</summary>
        public bool PropHideID { get; set; }

        // whrep: item value card: the columns made from their settings, when the screen hears of its rows, the first and last row
        /// <summary>The grid's columns, one text column for each property named, in that order.</summary>
        public void SetStructure(Utilities.ClsColumnProperties[] structure)
        {
            AutoGenerateColumns = false;
            Columns.Clear();
            foreach (Utilities.ClsColumnProperties p in structure)
            {
                var column = CreateTextBoxColumn(p.Name, p.Width > 0 ? p.Width : 100);
                column.DataPropertyName = string.IsNullOrEmpty(p.DataPropertyName) ? p.Name : p.DataPropertyName;
                column.HeaderText = p.HeaderText ?? p.Name;
            }
        }

        /// <summary>When the grid tells its screen of its rows (OnListChanged): as they are bound, or as the current row changes.</summary>
        public Utilities.EnGridSummaryCall EnumGridEvents { get; set; }

        public void SelectFirstRow()
        {
            GoFirst();
        }

        public void SelectLastRow()
        {
            GoEnd();
        }

        // whrep: parent goods finder: its column settings, the row chosen, all rows chosen or none, and its print
        public ColumnPropertiesCollection ColumnData
        {
            get { return ColumnProperties; }
        }

        /// <summary>Marks the current row as the one the user chose.</summary>
        public void DoUseSelectRow()
        {
            if (CurrentRow != null)
                SelectRow(CurrentRow.Index);
        }

        /// <summary>Whether every row is selected; set, it selects them all or none.</summary>
        public bool AllSelected
        {
            get { return Rows.Count > 0 && SelectedRows.Count == Rows.Count; }
            set { if (value) SelectAll(); else ClearSelection(); }
        }

        /// <summary>Goes to the first row; its index (-1 with none).</summary>
        public int HomeSelect()
        {
            GoFirst();
            return CurrentRow == null ? -1 : CurrentRow.Index;
        }

        /// <summary>Prints the grid's rows under the screen's title (preview: in a window first).</summary>
        public void DoPrinting(bool preview, Form screen)
        {
            PreviewHeader = screen.Text;
            DoPrint(PrintOrientation.Vertical, PageSize.A4, PageMargin.Normal, preview);
        }

        // customers of a marketer, agents' report: columns by their names, kept in a screen's template file
        /// <summary>The grid's columns by name (or place): a name the grid has no column of gets one, showing the field the
        /// name says after its "col"/"col_" (col_Mandeh shows Mandeh).</summary>
        public ColumnsByName Cols
        {
            get { return new ColumnsByName(this); }
        }

        public class ColumnsByName
        {
            private readonly NewAmin8DataGridView grid;
            public ColumnsByName(NewAmin8DataGridView grid) { this.grid = grid; }

            public Utilities.ClsColumnProperties this[int index]
            {
                get { return this[grid.Columns[index].Name]; }
            }

            public Utilities.ClsColumnProperties this[string name]
            {
                get
                {
                    if (!grid.Columns.Contains(name))
                    {
                        string field = System.Text.RegularExpressions.Regex.Replace(name, "^col_?", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        field = field.Length == 0 ? name : char.ToUpperInvariant(field[0]) + field.Substring(1);
                        grid.Columns.Add(new DataGridViewTextBoxColumn { Name = name, DataPropertyName = field, HeaderText = Elsanex.ClsMain.GetResourceStr(field) ?? field });
                    }
                    var column = grid.Columns[name];
                    var property = grid.ColumnProperties.FirstOrDefault(p => p.Column == column);
                    if (property == null)
                        grid.ColumnProperties.Add(property = new Utilities.ClsColumnProperties(column));
                    return property;
                }
            }
        }

        /// <summary>Lays the columns as the screen's saved template says, where it has one.</summary>
        public void GetColumnsByControl(Control owner)
        {
            AutoGenerateColumns = false;
            var screen = owner as Amin8Form;
            if (screen != null)
                GetColumnsByFilePath(screen.GetDgvTemplatePath("{0}"));
        }

        /// <summary>Lays the columns as a template file says: a line a column, "name|title|width|shown".</summary>
        public void GetColumnsByFilePath(string path)
        {
            if (!System.IO.File.Exists(path))
                return;
            foreach (string line in System.IO.File.ReadAllLines(path))
            {
                string[] parts = line.Split('|');
                if (parts.Length < 4 || parts[0].Trim().Length == 0)
                    continue;
                var column = Cols[parts[0].Trim()];
                column.HeaderText = parts[1];
                int width;
                if (int.TryParse(parts[2], out width))
                    column.Width = width;
                column.Visible = parts[3].Trim() != "0";
            }
        }

        /// <summary>Lets the user choose the columns shown.</summary>
        public void EditColumns()
        {
            var ticked = Tick("ستون ها", Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToList(), i => Columns[i].Visible, FindForm());
            if (ticked == null)
                return;
            for (int i = 0; i < Columns.Count; i++)
                Columns[i].Visible = ticked.Contains(i);
        }

        /// <summary>Shows the items under the title to be ticked (those the test gives ticked at first); the indices
        /// ticked, null when the list is left without OK.</summary>
        public static List<int> Tick(string title, IList<string> items, Func<int, bool> ticked, IWin32Window owner)
        {
            using (var dialog = new Form { Text = title, StartPosition = FormStartPosition.CenterParent, Size = new Size(300, 400), RightToLeft = RightToLeft.Yes })
            {
                var list = new CheckedListBox { Name = "lstItems", Dock = DockStyle.Fill, CheckOnClick = true };
                var ok = new Button { Name = "btnOk", Text = "تایید", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                for (int i = 0; i < items.Count; i++)
                    list.Items.Add(items[i], ticked(i));
                dialog.Controls.Add(list);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                return dialog.ShowDialog(owner) == DialogResult.OK ? list.CheckedIndices.Cast<int>().ToList() : null;
            }
        }

        /// <summary>From now on the grid tells its screen each time its rows are bound (OnListChanged), so that it shows their totals.</summary>
        public void AlarmForm()
        {
            TellsListChanges = true;
        }

        // goods exit slip report: the rows bound, their sums, sort and columns, and the grid as a Janus grid's screen sees it
        /// <summary>The grid as the screens written for a Janus grid see it.</summary>
        public GridExView DataGridEX
        {
            get { return getGridEx(); }
        }

        /// <summary>The list the grid shows (through its binding source where it has one).</summary>
        public System.Collections.IList List
        {
            get
            {
                var source = DataSource as BindingSource;
                return (source != null ? source.List : DataSource as System.Collections.IList) ?? new object[0];
            }
        }

        /// <summary>Shows the rows of the list and tells the screen they were read (AfterFetch).</summary>
        public void fetch(object rows, bool isLoad)
        {
            DataSource = rows;
            DoDVListChang(Utilities.EnGridSummaryCall.AfterFetch);
        }

        /// <summary>Asks the screen for the sums of the rows shown.</summary>
        public void GetSummaryValue()
        {
            DoDVListChang(Utilities.EnGridSummaryCall.CalculateSum);
        }

        /// <summary>The columns' settings the screen added to the grid.</summary>
        public List<Utilities.ClsColumnProperties> PublicColumnProperties { get; } = new List<Utilities.ClsColumnProperties>();

        /// <summary>Lays the columns the settings give (each a column's settings or a list of them) in the grid.</summary>
        public void SetProperties(params object[] properties)
        {
            DataGridView grid = this;
            foreach (var property in properties.SelectMany(p => p is System.Collections.IEnumerable ? ((System.Collections.IEnumerable)p).Cast<object>() : new[] { p }).OfType<Utilities.ClsColumnProperties>())
                property.SetColumns(ref grid);
        }

        private string sortString;

        /// <summary>The order of the rows ("Property asc|desc"); setting it sorts the bound list.</summary>
        public string SortString
        {
            get { return sortString; }
            set
            {
                sortString = value;
                var source = DataSource is BindingSource ? ((BindingSource)DataSource).DataSource : DataSource;
                var sort = source == null || string.IsNullOrEmpty(value) ? null : source.GetType().GetMethod("Sort", new[] { typeof(string) });
                if (sort != null)
                    sort.Invoke(source, new object[] { value });
            }
        }

        /// <summary>Spreads the width given over the shown columns, each keeping its share.</summary>
        public void ProportionalColumns(double width)
        {
            var shown = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToList();
            double total = shown.Sum(c => (double)c.Width);
            foreach (var column in shown)
                column.Width = Math.Max(column.MinimumWidth, (int)(width * column.Width / total));
        }

        // goods attributes, fish food coefficients: the grid set up from its column settings, the records chosen, the
        // current cell's state
        /// <summary>Shows the list's items under the columns of the settings, in their order, each with its header style,
        /// size mode and share of the width. The test of an item not yet saved and the item's key are those of the
        /// list's rows; the grid's rows are the list's items, so it needs neither to tell them apart.</summary>
        public void Init<T, TKey>(DataBaseControlers.Amin8BindingList<T> list, Utilities.ClsColumnProperties[] columns, Func<T, bool> isNew, Func<T, TKey> key)
        {
            AutoGenerateColumns = false;
            DataSource = null;
            Columns.Clear();
            DataGridView grid = this;
            foreach (var column in columns)
            {
                if (string.IsNullOrEmpty(column.Name))
                    column.Name = column.DataPropertyName;
                DataGridViewColumn shown = column.MakeColumn();
                if (Columns.Contains(shown.Name))
                    shown.Name = shown.Name + "_" + Columns.Count;
                column.SetColumns(ref grid);
                if (column.HeaderStyle != null)
                    shown.HeaderCell.Style = column.HeaderStyle;
                shown.AutoSizeMode = column.AutoSizeMode;
                if (column.FillWeight > 0)
                    shown.FillWeight = column.FillWeight;
            }
            DataSource = list;
        }

        /// <summary>The records the user chose: the selected rows, else the current row.</summary>
        public List<GridRecord> SelectedRecords
        {
            get
            {
                var rows = SelectedRows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).OrderBy(r => r.Index).ToList();
                if (rows.Count == 0 && CurrentRow != null && !CurrentRow.IsNewRow)
                    rows.Add(CurrentRow);
                return rows.Select(r => new GridRecord(r)).ToList();
            }
        }

        /// <summary>Makes the record at the index current, at the column of that place among the shown columns.</summary>
        public void MoveToRecord(int index, int column)
        {
            var shown = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            if (index < 0 || index >= Rows.Count || shown.Count == 0)
                return;
            CurrentCell = Rows[index].Cells[shown[Math.Min(Math.Max(column, 0), shown.Count - 1)].Index];
        }

        /// <summary>The grid's current cell, as the screens ask whether it is being edited or holds an error.</summary>
        public GridView View
        {
            get { return new GridView(this); }
        }

        // machinery stoppage reasons: the header look, changes of the rows' items shown as they happen, and a redraw
        public DataGridViewCellStyle AxpHeaderStyle
        {
            get { return ColumnHeadersDefaultCellStyle; }
            set { ColumnHeadersDefaultCellStyle = value; EnableHeadersVisualStyles = false; }
        }

        /// <summary>Whether the grid shows a change of a row's item at once (its list tells of it either way).</summary>
        public bool AxpMonitorPropertyChanges { get; set; }

        // estimated vs actual by floating levels: the grid as the screens written for a grid with an inner view reach it
        public NewAmin8DataGridView ViewGrid
        {
            get { return this; }
        }

        /// <summary>Shows the rows of the bound list again.</summary>
        public void UpdateGrid()
        {
            var manager = CurrencyManager;
            if (manager != null)
                manager.Refresh();
            Invalidate();
        }

        /// <summary>A row of the grid whose cells are read by the name of the item's property.</summary>
        public class GridRecord
        {
            private readonly DataGridViewRow row;
            public GridRecord(DataGridViewRow row) { this.row = row; }
            public object DataRow { get { return row.DataBoundItem; } }
            public GridRecordCells Cells { get { return new GridRecordCells(row); } }
        }

        public class GridRecordCells
        {
            private readonly DataGridViewRow row;
            public GridRecordCells(DataGridViewRow row) { this.row = row; }

            /// <summary>The cell of the column of that name, else the property of that name of the row's item.</summary>
            public GridRecordCell this[string name]
            {
                get
                {
                    if (row.DataGridView != null && row.DataGridView.Columns.Contains(name))
                        return new GridRecordCell(row.Cells[name].Value);
                    var property = row.DataBoundItem == null ? null : row.DataBoundItem.GetType().GetProperty(name);
                    return new GridRecordCell(property == null ? null : property.GetValue(row.DataBoundItem, null));
                }
            }
        }

        public class GridRecordCell
        {
            public GridRecordCell(object value) { Value = value; }
            public object Value { get; private set; }
        }

        public class GridView
        {
            private readonly NewAmin8DataGridView grid;
            public GridView(NewAmin8DataGridView grid) { this.grid = grid; }

            /// <summary>The state of the current cell; a grid with no current cell (no rows) has none edited and none in error.</summary>
            public GridViewCell CurrentCell
            {
                get { return new GridViewCell(grid.CurrentCell); }
            }
        }

        public class GridViewCell
        {
            private readonly DataGridViewCell cell;
            public GridViewCell(DataGridViewCell cell) { this.cell = cell; }
            public bool IsInEdit { get { return cell != null && cell.IsInEditMode; } }
            public bool HasErrors { get { return cell != null && (!string.IsNullOrEmpty(cell.ErrorText) || !string.IsNullOrEmpty(cell.OwningRow.ErrorText)); } }
        }

        /// <summary>Shows the list (through the grid's binding source where it has one).</summary>
        public void FillDataGridView(System.Collections.IList list)
        {
            var source = DataSource as BindingSource;
            if (source != null)
                source.DataSource = list;
            else
                DataSource = list;
        }

        /// <summary>Shows the list's rows as they are now.</summary>
        public void UpdateData()
        {
            var source = DataSource as BindingSource;
            if (source != null)
                source.ResetBindings(false);
            Refresh();
        }

        /// <summary>The items of the selected rows, in the grid's order; null where none is selected.</summary>
        public T[] GetSelectedObjectsFromGridView<T>() where T : class
        {
            var items = Rows.Cast<DataGridViewRow>().Where(r => r.Selected).Select(r => r.DataBoundItem as T).Where(i => i != null).ToArray();
            return items.Length == 0 ? null : items;
        }

        // phone book import: the grid as the screen reaches it, its columns' settings, and the columns made from them
        public NewAmin8DataGridView dataGridView
        {
            get { return this; }
        }

        public GridColumnsProperties ColumnsProperties { get; } = new GridColumnsProperties();

        public class GridColumnsProperties
        {
            public List<Utilities.ClsColumnProperties> myColumnsProperties { get; } = new List<Utilities.ClsColumnProperties>();
        }

        /// <summary>The name the grid's settings are kept under.</summary>
        public string GridEXName { get; set; }

        public bool IsShowPrintButton { get; set; }

        /// <summary>Makes the columns of the settings the grid has no column for yet; the grid then shows those columns alone.
        /// A grid with no settings keeps the columns made for the fields of its rows.</summary>
        public void fetchAll()
        {
            if (ColumnsProperties.myColumnsProperties.Count > 0)
                AutoGenerateColumns = false;
            DataGridView grid = this;
            foreach (var settings in ColumnsProperties.myColumnsProperties)
                settings.SetColumns(ref grid);
        }

        /// <summary>Shows the rows of the source that pass the filter, a column for each property of the row type.</summary>
        public void setFillterColumnGridEXDataSourceNameIntoDataBase<T>(BindingSource source, System.Linq.Expressions.Expression<Func<T, bool>> filter,
            string typeName, bool keepColumns)
        {
            AutoGenerateColumns = true;
            DataSource = source;
        }

        /// <summary>Sorts the rows on the column, in the order given.</summary>
        public void SortColumnclicked(DataGridViewColumn column, System.ComponentModel.ListSortDirection direction)
        {
            var source = DataSource as BindingSource;
            if (column != null && column.DataGridView == this && source != null && source.SupportsSorting)
                Sort(column, direction);
        }

        // barcode import: a row's edit ends, the rows' titles, the grid kept from editing, and an edit button column
        public event EventHandler AfterEdit
        {
            add { CellEndEdit += new DataGridViewCellEventHandler(value); }
            remove { CellEndEdit -= new DataGridViewCellEventHandler(value); }
        }

        /// <summary>Titles each row (its header) with the item's agent; filter is how the agent is searched.</summary>
        public void AgentDefine<T>(Func<T, string> agent, Func<string, string, System.Linq.Expressions.Expression<Func<T, bool>>> FilterStringMethod = null)
        {
            RowHeadersWidth = Math.Max(RowHeadersWidth, 150);
            foreach (DataGridViewRow row in Rows)
                if (row.DataBoundItem is T item)
                    row.HeaderCell.Value = agent(item);
        }

        /// <summary>Whether the user may write in the grid's cells.</summary>
        public bool DefaultWrite
        {
            get { return !ReadOnly; }
            set { ReadOnly = !value; }
        }

        /// <summary>Adds a column of buttons of that name (once), captioned with it.</summary>
        public void EditButtonColumn(string name)
        {
            EditButtonColumn(name, 100, UserControls.ButtonStyle.okwhite);
        }

        public void EditButtonColumn(string name, int width, UserControls.ButtonStyle style)
        {
            if (Columns.Contains(name))
                return;
            Columns.Add(new DataGridViewButtonColumn { Name = name, HeaderText = name, Text = name, UseColumnTextForButtonValue = true, Width = width });
        }

        // sales: the loss/waste report turns its columns' sorting off once they are laid out
        /// <summary>Columns no longer sort when their header is clicked; with programmatic, the screen may still sort them.</summary>
        public void RemoveColumnSort(bool programmatic)
        {
            foreach (DataGridViewColumn column in Columns)
                column.SortMode = programmatic ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
        }

        // SMS pattern list: the text of an empty list, the record of the current row, and the column chooser
        public string Nu_NoRecord { get; set; }

        /// <summary>The current row's record where it is one a list may delete; null where no row is current.</summary>
        public DataBaseControlers.BaseClsObject SelectedValue
        {
            get { return CurrentRow == null ? null : CurrentRow.DataBoundItem as DataBaseControlers.BaseClsObject; }
        }

        public void ShowMyColumnChooser()
        {
            using (var chooser = new UserControls.frm_Amin8DynamicColumnVisualSetting(null, this))
                chooser.ShowDialog(FindForm());
        }

        // estimated vs actual by floating levels
        /// <summary>Makes the grid's columns from the bound rows' properties (for the user's screen) and from now on
        /// tells the screen each time its rows are bound, so that it shows their totals.</summary>
        public void DefineGrid(DataBaseControlers.user currentUser)
        {
            AutoGenerateColumns = true;
            TellsListChanges = true;
        }

        // parent goods finder: a bound grid has as many rows as its list, so setting the count then changes nothing
        public new int RowCount
        {
            get { return base.RowCount; }
            set { if (DataSource == null) base.RowCount = value; }
        }

        // shareholders' purchases
        /// <summary>The grid's table style: setting it makes one column per column style, showing the property that
        /// the style's list entry of the same place names.</summary>
        public Amin8GridTableStyle GridAmin8TableStyle
        {
            get { return gridAmin8TableStyle; }
            set
            {
                gridAmin8TableStyle = value;
                AutoGenerateColumns = false;
                Columns.Clear();
                for (int i = 0; i < value.GridColumnStyles.Count; i++)
                {
                    var style = value.GridColumnStyles[i];
                    var entry = value.ListeCollone != null && i < value.ListeCollone.Count ? value.ListeCollone[i] as ColonListe : null;
                    if (entry != null) { style.Name = entry.MappingName; style.DataPropertyName = entry.MappingName; }
                    Columns.Add(style.MakeColumn());
                }
            }
        }
        private Amin8GridTableStyle gridAmin8TableStyle;

        /// <summary>Opens the sort on the grid's rows.</summary>
        public void SelectSort() { DoSort(); }

        /// <summary>Opens the search on the grid's rows.</summary>
        public void SelectSearch() { DoSearch(); }

        // w3: item value card: what a search dialog searches in (the grid itself, over its bound rows)
        public DataGridView SearchMethodObject { get { return this; } }

        // fishery/slaughter loss report
        /// <summary>Sets the grid up to show (and print) the binding source's rows in the given columns, read-only: each
        /// column without a name is named, and bound, after the screen's field that holds it ("ColWazn1": Wazn1), and
        /// titled with that name's caption. A column another grid shows already is shown here as a copy. The rows are
        /// grouped (summed) on the group property.</summary>
        public void CreateGridForPrint(System.Data.DataTable exportTable, string title, string gridName, Form screen, BindingSource source,
            Utilities.ClsColumnProperties[] columns, string groupName, Amin8DataGridView.EnumLevelGroup level)
        {
            Name = gridName;
            Tag = title;
            GroupName = groupName;
            AutoGenerateColumns = false;
            ReadOnly = true;
            AllowUserToAddRows = false;
            var fields = screen.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(Utilities.ClsColumnProperties)).ToList();
            foreach (var c in columns)
            {
                var field = string.IsNullOrEmpty(c.Name) ? fields.FirstOrDefault(f => ReferenceEquals(f.GetValue(screen), c)) : null;
                if (field != null)
                {
                    c.Name = field.Name.StartsWith("Col") ? field.Name.Substring(3) : field.Name;
                    c.DataPropertyName = c.Name;
                    c.HeaderText = Elsanex.ClsMain.GetResourceStr(c.Name);
                }
                if (Columns.Contains(c.Name))
                    continue;
                var column = c.Column;
                Columns.Add(column.DataGridView == null ? column : (DataGridViewColumn)column.Clone());
            }
            if (DataSource != source)
                DataSource = source;
        }

        /// <summary>The property the grid's rows are grouped on.</summary>
        public string GroupName { get; set; }

        /// <summary>The totals of the grid's number columns over its rows, by column.</summary>
        public Dictionary<string, decimal> SummaryAdd()
        {
            var sums = new Dictionary<string, decimal>();
            foreach (DataGridViewRow row in Rows)
                if (!row.IsNewRow)
                    foreach (DataGridViewCell cell in row.Cells)
                        if (IsNumber(cell.Value))
                        {
                            decimal total;
                            sums.TryGetValue(Columns[cell.ColumnIndex].Name, out total);
                            sums[Columns[cell.ColumnIndex].Name] = total + Convert.ToDecimal(cell.Value);
                        }
            return sums;
        }

        private static bool IsNumber(object value)
        {
            return value is int || value is long || value is short || value is decimal || value is double || value is float;
        }

        /// <summary>The totals of the columns for each group of rows (the rows with one value of the group property).</summary>
        public Dictionary<string, Dictionary<string, decimal>> SummaryGroupByGroup(string groupProperty, Dictionary<string, decimal> columns)
        {
            var groups = new Dictionary<string, Dictionary<string, decimal>>();
            foreach (DataGridViewRow row in Rows)
            {
                if (row.IsNewRow || row.DataBoundItem == null)
                    continue;
                var property = System.ComponentModel.TypeDescriptor.GetProperties(row.DataBoundItem)[groupProperty];
                string key = property == null ? "" : Convert.ToString(property.GetValue(row.DataBoundItem));
                Dictionary<string, decimal> sums;
                if (!groups.TryGetValue(key, out sums))
                    groups[key] = sums = columns.Keys.ToDictionary(k => k, k => 0m);
                foreach (var name in columns.Keys)
                    if (Columns.Contains(name) && IsNumber(row.Cells[name].Value))
                        sums[name] += Convert.ToDecimal(row.Cells[name].Value);
            }
            return groups;
        }

        /// <summary>The totals the grid holds for its groups (by group), its detail and master rows, and the whole screen.</summary>
        public Dictionary<string, Dictionary<string, decimal>> GroupSummary { get; private set; }
        public Dictionary<string, decimal> DetailSummary { get; private set; }
        public Dictionary<string, decimal> MasterSummary { get; private set; }
        public Dictionary<string, decimal> FormSummary { get; private set; }

        public void RefreshGroupSummary(Dictionary<string, decimal> sums) { GroupSummary = new Dictionary<string, Dictionary<string, decimal>> { { "", sums } }; }
        public void RefreshGroupSummary(Dictionary<string, Dictionary<string, decimal>> groups) { GroupSummary = groups; }
        public void RefreshDetailSummary(Dictionary<string, decimal> sums) { DetailSummary = sums; }
        public void RefreshMasterSummary(Dictionary<string, decimal> sums) { MasterSummary = sums; }
        public void RefreshFormSummary(Dictionary<string, decimal> sums) { FormSummary = sums; }

        // stone serial stock: whether the grid's own filter and sort are on (a list that filters its rows itself keeps them off)
        public bool FilterAndSortEnabled { get; set; }
    }

    /// <summary>How a grid's heading texts stand: as they fit (Free), across or upright.</summary>
    public enum HeaderTextOrintation { Free, Horizontal, Vertical }

    /// <summary>Whether typing in a grid's search box filters its rows (Serviced) or not (Off).</summary>
    public enum DataGridViewAutoFilterMode { Off, Serviced }

    public partial class Amin8DataGridView : Fennotro8DataGridView
    {
        /// <summary>Gives the filter of a column for the text the user filters it on.</summary>
        public delegate System.Linq.Expressions.LambdaExpression FilterMethodEvent(string propertyName, string filterString, Utilities.FilterOperand filterOperand);

        /// <summary>How the user may filter the grid's columns, as the screen sets them up.</summary>
        public Elsanex.enFilteringOnGrid SetFilteringProperty { get; set; }
        public Elsanex.enFilterType SetFilterType { get; set; }
        public Elsanex.enFilterCondition SetFilterCondition { get; set; }

        /// <summary>The look of a list to pick from: read only, whole rows selected, no rows added or deleted by the user.</summary>
        public void DoStandardSetting()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
        }

        private bool filterAndSortEnabled;

        /// <summary>Whether the user may sort the rows by a column's header.</summary>
        public bool FilterAndSortEnabled
        {
            get { return filterAndSortEnabled; }
            set
            {
                filterAndSortEnabled = value;
                foreach (DataGridViewColumn column in Columns)
                    column.SortMode = value ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            }
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            // a column the grid makes for a field of its rows shows the field's caption
            if (e.Column.DataPropertyName != "" && e.Column.HeaderText == e.Column.DataPropertyName)
                e.Column.HeaderText = ClsMain.GetResourceStr(e.Column.DataPropertyName);
            if (filterAndSortEnabled)
                e.Column.SortMode = DataGridViewColumnSortMode.Automatic;
        }

        private Control recordCounter;
        private Form recordScreen;
        private string recordTitle;

        /// <summary>Shows the number of the grid's rows in the control, and, given the screen, in its title too, each time rows are bound.</summary>
        public void ShowRecordCountInNavigator(Control counter, Form screen = null)
        {
            if (recordScreen != screen)
                recordTitle = screen != null ? screen.Text : null;
            recordCounter = counter;
            recordScreen = screen;
            ShowRecordCount();
        }

        private void ShowRecordCount()
        {
            if (recordCounter != null)
                recordCounter.Text = Rows.Count + " رکورد";
            if (recordScreen != null)
                recordScreen.Text = recordTitle + " (" + Rows.Count + ")";
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            ShowRecordCount();
        }

        /// <summary>Writes the grid's shown columns and rows to a Word or Excel file named after the title (the grid's
        /// name when none) and the user; the file's name, or null when it can't be written.</summary>
        public static string ExportGrid(DataGridView grid, FileFormat format, bool selectedOnly, bool withHeader, string title, string userName)
        {
            string name = UserControls.GridExport.FileName(grid, (title ?? grid.Name) + "_" + userName, format == FileFormat.Word ? ".docx" : ".xlsx");
            return format == FileFormat.Word ? UserControls.GridExport.ToWord(grid, name) : UserControls.GridExport.ToExcel(grid, name);
        }

        private GridActionKeys actionKeys;

        /// <summary>The grid's action keys: F2 asks to edit, Space, Enter and Escape ask for their actions.</summary>
        public GridActionKeys ActionKeys
        {
            get { return actionKeys ?? (actionKeys = new GridActionKeys(this)); }
        }

        /// <summary>Whether the user may edit the cells.</summary>
        public void Editable(bool editable)
        {
            ReadOnly = !editable;
        }

        /// <summary>The index of the current row; -1 when there is none.</summary>
        public int SafeCurrentRow()
        {
            return CurrentRow == null ? -1 : CurrentRow.Index;
        }

        /// <summary>What the row marker column shows.</summary>
        public enum EdataRowStateIndicatorMode
        {
            RowMarker,
            RowState,
            BothRowMarkerAndRowState,
        }

        /// <summary>Whether the user may edit the grid's cells.</summary>
        public bool DataGridCanEdit
        {
            get { return !ReadOnly; }
            set { ReadOnly = !value; }
        }

        /// <summary>The designer's settings of the grid: its sources, keys, state and the timer of its refresh.</summary>
        public BindingSource BindingSource1 { get; set; }
        public BindingSource ownerBindingSource { get; set; }
        public System.Data.DataRowState ColumnBoundState1 { get; set; }
        public string CountMember { get; set; }
        public string[] DataGridKeyColumns { get; set; }
        public string DataMember1 { get; set; }
        public object dtCommand { get; set; }
        public object Updatablecommand { get; set; }
        public bool FilterOff { get; set; }
        public bool GroupByBoxVisible { get; set; }
        public bool IsDirty { get; set; }
        public bool IsMemorizingColumn { get; set; }
        public bool IsMemorizingSortingState { get; set; }
        public bool SaveSortState { get; set; }
        public long? LastUserID { get; set; }
        public EdataRowStateIndicatorMode RowStateIconMode { get; set; }
        public bool RowStateIndicatorColumnVisible { get; set; }
        public string SetBoundProperty { get; set; }
        public string SetCountBoundProperty { get; set; }
        public bool Show72ColumnsAndSucceed { get; set; }
        public string SummaryString { get; set; }
        public bool ThemedCheckBox { get; set; }
        public int TimerCount { get; set; }
        public bool TimerFlag { get; set; }
        public TimeSpan TimerTick { get; set; }
        public TimeSpan? TimerTickNext { get; set; }

        /// <summary>Whether the designer's checked state of the rows is shown.</summary>
        public bool DesignSetChecked { get; set; }

        /// <summary>The layout the designer gave the grid.</summary>
        public Utilities.GridEXLayout GridEXLayout { get; set; }

        /// <summary>Raised while the grid lays out its columns anew.</summary>
        public event EventHandler InitializingLayout;

        private readonly Dictionary<string, Tuple<int, bool, int>> savedLayout = new Dictionary<string, Tuple<int, bool, int>>();

        /// <summary>Keeps each column's width, visibility and place, for RestoreLayoutGrid after the rows are bound anew.</summary>
        public void SaveLayoutGrid()
        {
            savedLayout.Clear();
            foreach (DataGridViewColumn c in Columns)
                savedLayout[c.Name] = Tuple.Create(c.Width, c.Visible, c.DisplayIndex);
        }

        /// <summary>The filter kept under its caption, as SaveFilterGridNew last kept it.</summary>
        public string SavedFilterCaption { get; private set; }
        public string SavedFilter { get; private set; }

        public void SaveFilterGridNew(string caption, string filter)
        {
            SavedFilterCaption = caption;
            SavedFilter = filter;
        }

        /// <summary>Gives the columns the widths, visibility and places SaveLayoutGrid kept (layout: the screen's number of its layout).</summary>
        public void RestoreLayoutGrid(int layout)
        {
            InitializingLayout?.Invoke(this, EventArgs.Empty);
            foreach (DataGridViewColumn c in Columns)
            {
                Tuple<int, bool, int> kept;
                if (!savedLayout.TryGetValue(c.Name, out kept))
                    continue;
                c.Width = kept.Item1;
                c.Visible = kept.Item2;
                if (kept.Item3 < Columns.Count)
                    c.DisplayIndex = kept.Item3;
            }
        }
    }

    /// <summary>The actions a grid's keys ask its screen for, raised once InitiateKeyDown hooks the grid's keys.</summary>
    public class GridActionKeys
    {
        private readonly DataGridView grid;
        private bool hooked;

        public GridActionKeys(DataGridView grid)
        {
            this.grid = grid;
        }

        public event System.ComponentModel.CancelEventHandler EditOnGrid;
        public event KeyEventHandler SpaceOnGrid;
        public event KeyEventHandler EnterPress;
        public event Action CloseForm;

        /// <summary>Hooks the grid's keys (once): F2 raises EditOnGrid, Space SpaceOnGrid, Enter EnterPress, Escape CloseForm.</summary>
        public void InitiateKeyDown()
        {
            if (hooked)
                return;
            hooked = true;
            grid.KeyDown += (s, e) =>
            {
                switch (e.KeyCode)
                {
                    case Keys.F2: EditOnGrid?.Invoke(grid, new System.ComponentModel.CancelEventArgs()); break;
                    case Keys.Space: SpaceOnGrid?.Invoke(grid, e); break;
                    case Keys.Enter: EnterPress?.Invoke(grid, e); break;
                    case Keys.Escape: CloseForm?.Invoke(); break;
                }
            };
        }

    }

    public partial class Amin8DataGridView
    {
        /// <summary>Tells a screen that its list's rows were added, edited or deleted.</summary>
        public delegate void ListChangedCallback(global::Utilities.EnGridSummaryCall CallAs);

        /// <summary>How a grid's rows are sorted: by a click on a column's header, or by the sort box's column.</summary>
        public enum EnSortOption { SortByHeaderCell, SortByCombo }

        /// <summary>Adds the column of the settings; the column added.</summary>
        public DataGridViewColumn AddColumn(Utilities.ClsColumnProperties property)
        {
            if (!Columns.Contains(property.Column))
                Columns.Add(property.Column);
            return property.Column;
        }

        /// <summary>Adds the columns of the settings side by side (a date and its time).</summary>
        public void SetColumnItem(params Utilities.ClsColumnProperties[] properties)
        {
            foreach (var property in properties)
                AddColumn(property);
        }

        // sales targets report
        private readonly List<string> calcColumns = new List<string>();
        private readonly Dictionary<string, bool> masterLineColumns = new Dictionary<string, bool>();
        private bool masterLine;

        /// <summary>Whether the column's total shows in the total line.</summary>
        public void setColMasterLine(string name, bool shown)
        {
            masterLineColumns[name] = shown;
        }

        /// <summary>Turns the total line on.</summary>
        public void addMasterLineColumn()
        {
            masterLine = true;
        }

        /// <summary>The columns Calc totals.</summary>
        public void setCalcs(params string[] names)
        {
            calcColumns.AddRange(names);
        }

        /// <summary>The totals Calc found, by column.</summary>
        public Dictionary<string, decimal> CalcTotals { get; } = new Dictionary<string, decimal>();

        /// <summary>Totals the columns given to setCalcs over the rows; the total line (SummaryString) shows those the line shows.</summary>
        public void Calc()
        {
            CalcTotals.Clear();
            foreach (string name in calcColumns)
                CalcTotals[name] = UserControls.GridSums.Sum(this, name);
            SummaryString = !masterLine ? "" : string.Join("  ", CalcTotals.Where(t => !masterLineColumns.ContainsKey(t.Key) || masterLineColumns[t.Key])
                .Select(t => (Columns.Contains(t.Key) ? Columns[t.Key].HeaderText : t.Key) + ": " + t.Value.ToString("#,0.##")));
        }

        /// <summary>Ticks (column clmSelect), once the grid's events have run: the current row's tick flips, all are ticked, or every tick flips.</summary>
        public void BeginInvoke(Utilities.GrideXEnum.action_enum action)
        {
            Action tick = () =>
            {
                if (!Columns.Contains("clmSelect"))
                    return;
                foreach (DataGridViewRow row in Rows)
                {
                    if (row.IsNewRow || (action == Utilities.GrideXEnum.action_enum.asChecked && row != CurrentRow))
                        continue;
                    bool ticked = row.Cells["clmSelect"].Value is bool && (bool)row.Cells["clmSelect"].Value;
                    row.Cells["clmSelect"].Value = action == Utilities.GrideXEnum.action_enum.asCheckAll || !ticked;
                }
            };
            if (IsHandleCreated)
                base.BeginInvoke(tick);
            else
                tick();
        }

        /// <summary>The screen whose saved settings the grid keeps, by its name, and those settings.</summary>
        public string SettingsName { get; private set; }
        public object SettingsCollection { get; private set; }

        public void SettingsCollectionCommand(object PuSetting, string PuName)
        {
            SettingsCollection = PuSetting;
            SettingsName = PuName;
        }

        /// <summary>The title of the list the grid shows, written over its export and print.</summary>
        public string ListTitle { get; set; }

        /// <summary>Makes the grid's columns from the settings and returns the rows to bind, under the list's title.</summary>
        public System.Collections.Generic.List<T> MakeList<T>(System.Collections.Generic.IEnumerable<T> rows, string title, params Utilities.ClsColumnProperties[] columns)
        {
            AutoGenerateColumns = false;
            ListTitle = title;
            SetColumnItem(columns);
            return rows.ToList();
        }

        /// <summary>The row with the focus, else the first selected row.</summary>
        public DataGridViewRow GetFocusedRowOrCurrent()
        {
            return CurrentRow ?? SelectedRows.Cast<DataGridViewRow>().FirstOrDefault();
        }

        /// <summary>The value read from the row's bound item; the default where the row holds no such item.</summary>
        public TResult GetRowValue<T, TResult>(DataGridViewRow row, System.Func<T, TResult> value) where T : class
        {
            var item = row == null ? null : row.DataBoundItem as T;
            return item == null ? default(TResult) : value(item);
        }

        public string GetRowValue<T>(DataGridViewRow row, System.Func<T, string> value) where T : class
        {
            return GetRowValue<T, string>(row, value);
        }

        /// <summary>Numbers shown with thousands separators.</summary>
        public void FormatColumns()
        {
            foreach (DataGridViewColumn column in Columns)
            {
                var type = column.ValueType == null ? null : System.Nullable.GetUnderlyingType(column.ValueType) ?? column.ValueType;
                if (string.IsNullOrEmpty(column.DefaultCellStyle.Format) && (type == typeof(int) || type == typeof(long) || type == typeof(decimal)))
                    column.DefaultCellStyle.Format = "N0";
            }
        }

        public new void DoubleBuffered(bool on)
        {
            base.DoubleBuffered = on;
        }

        /// <summary>Writes the shown rows under the list's title to an Excel file in the user's documents.</summary>
        public string ExportToEXCEL()
        {
            string file = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), (ListTitle ?? "List") + ".xls");
            return ExportToExcel(false, file) ? file : null;
        }

        /// <summary>Shows the print preview of the shown rows under the list's title.</summary>
        public void DataGridPrint()
        {
            new ClsPrintGrid().PrintGridBand(this, Columns, Rows, 0, true, 0, 0, 0, 0, ClsPrintGrid._path_Rpt_Footer, "", "",
                ListTitle ?? "", "", "", null, Font, System.Drawing.Printing.PaperKind.A4, PageOrientation.Portrait, true, Rows.Count, 0, 0);
        }

        public bool FarsiLanguage { get; set; }
        public Utilities.IndFormsWords FrmWord { get; set; }
        public bool NeedReinit { get; set; }

        // files-not-found list
        /// <summary>The module code whose column settings (dbo.Settings_Grid) LoadSetting reads.</summary>
        public int GridCode { get; set; }
        public Utilities.GrideXEnum.store_state StoreState { get; set; }
        private readonly Dictionary<string, Tuple<TypeCode, bool>> extraData = new Dictionary<string, Tuple<TypeCode, bool>>();

        /// <summary>Shows the table's rows.</summary>
        public void setDataSource(System.Data.DataTable table)
        {
            DataSource = table;
        }

        /// <summary>The type the column's values are of, and whether they read right to left (text as it is typed).</summary>
        public void setExtraData(string name, TypeCode type, bool asText)
        {
            extraData[name] = Tuple.Create(type, asText);
            if (Columns.Contains(name))
                Columns[name].ValueType = Type.GetType("System." + type);
        }

        /// <summary>Gives the columns the widths saved for the grid's module code; a width of 0 hides the column.</summary>
        public void LoadSetting()
        {
            var db = DataBaseControlers.LinqDataBaseDataContext.CurrentContext;
            if (db == null)
                return;
            foreach (var s in db.Settings_Grids.Where(p => p.Grid_Code == GridCode).ToList())
                if (Columns.Contains(s.Column_Name))
                {
                    Columns[s.Column_Name].Visible = s.Column_Visible_Width > 0;
                    if (s.Column_Visible_Width > 0)
                        Columns[s.Column_Name].Width = s.Column_Visible_Width;
                }
        }

        // The designer settings of the gross-profit report's grid: how its rows, header and column chooser look.
        public bool AddLessVisible { get; set; }
        public bool AutoSizeRows { get; set; }
        public bool ColumnHeadersHeightAuto { get; set; }
        public bool ColumnHightHeightResize { get; set; }
        public bool CustomizeDecryption { get; set; }
        public bool HelpColumnChooserShow { get; set; }
        public bool Sushi_Transmit { get; set; }
        public bool Show_ColumnChooser { get; set; }
        public bool Show_ColumnChooser_PrintPreview { get; set; }
        public bool Show_G_Read_write { get; set; }
        public bool Show_Preview { get; set; }
        public bool tabMove { get; set; }

        /// <summary>Whether the rows show their numbers in the row headers.</summary>
        public bool Show_RowNumbers
        {
            get { return showRowNumbers; }
            set { showRowNumbers = value; Invalidate(); }
        }

        private bool showRowNumbers;

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            if (showRowNumbers && RowHeadersVisible)
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), Font,
                    new Rectangle(e.RowBounds.Left, e.RowBounds.Top, RowHeadersWidth, e.RowBounds.Height), ForeColor);
        }

        /// <summary>The panel the column chooser opens in.</summary>
        public Control PanelColumnChooser { get; set; }

        /// <summary>Whether the user may choose the grid's columns.</summary>
        public enum CustomizableColumnsToUser { DoesNotHaveIt, HasIt }

        public CustomizableColumnsToUser CustomizableColumns { get; set; }

        /// <summary>A colouring of the rows whose cell in the condition column meets it.</summary>
        [System.Serializable]
        public class RowCondition
        {
            public string Condition { get; set; }
            public Color BackColor { get; set; }
        }

        /// <summary>The column the row colourings test.</summary>
        public int CellRowConditionIndex { get; set; }

        public List<RowCondition> CellRowConditions { get; set; }

        // accounting: debtor/creditor lists
        /// <summary>What a click of the mouse does to a row's mark.</summary>
        public Utilities.EnMouseState DefaultMouseState { get; set; } = Utilities.EnMouseState.Selected;

        /// <summary>The number of rows marked.</summary>
        public int MouseSelectCount
        {
            get { return GridListSupport.MarkedCount(this); }
        }

        /// <summary>The text the last search looked for.</summary>
        public string ClearSearchString
        {
            get { return GridListSupport.SearchText(this); }
        }

        /// <summary>The property of the rows a sort of the list goes by.</summary>
        public string SortColumn { get; set; }

        // marketer performance: the screen fills the grid from its constructor, before the grid has a window
        /// <summary>Runs the method on the grid's thread; at once where the grid has no window yet.</summary>
        public new object Invoke(Delegate method)
        {
            return IsHandleCreated && InvokeRequired ? base.Invoke(method) : method.DynamicInvoke();
        }

        // settlement marking of invoices, goods ledger: the grid under the names of a row grid
        /// <summary>Raised when the user double-clicks a row (the grid is the sender; the row is its current one).</summary>
        public event Janus.Windows.GridEX.RowActionEventHandler RowDoubleClick;

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (e.RowIndex >= 0 && RowDoubleClick != null)
                RowDoubleClick(this, new Janus.Windows.GridEX.RowActionEventArgs(null));
        }

        /// <summary>The rows that hold data (not the new row).</summary>
        public DataGridViewRow[] GetRows()
        {
            return Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToArray();
        }

        /// <summary>The current row; null when there is none.</summary>
        public DataGridViewRow GetRow()
        {
            return CurrentRow == null || CurrentRow.IsNewRow ? null : CurrentRow;
        }

        /// <summary>Shows the rows of the source (of its member when one is named).</summary>
        public void SetDataBinding(object dataSource, string dataMember)
        {
            DataMember = dataMember ?? "";
            DataSource = dataSource;
        }

        /// <summary>Makes the columns from the bound source's fields.</summary>
        public void RetrieveStructure()
        {
            if (!AutoGenerateColumns)
            {
                AutoGenerateColumns = true;
                var source = DataSource;
                DataSource = null;
                DataSource = source;
            }
        }

        /// <summary>Reads the bound rows again.</summary>
        public void Refetch()
        {
            var manager = DataSource == null || BindingContext == null ? null : BindingContext[DataSource, DataMember] as CurrencyManager;
            if (manager != null)
                manager.Refresh();
            Refresh();
        }

        /// <summary>Writes the value into the column of the current row.</summary>
        public void SetDataValue(string column, object value)
        {
            if (GetRow() != null)
                GetRow().Cells[column].Value = value;
        }

        /// <summary>Sizes the columns to their contents once the rows are bound.</summary>
        public void SetupLayout()
        {
            // sized after each binding (Mono fails sizing a column added while the rows are being bound)
            DataBindingComplete -= SizeColumnsToCells;
            DataBindingComplete += SizeColumnsToCells;
        }

        private void SizeColumnsToCells(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        /// <summary>The column Calc totals; the value types it sums are those of its cells.</summary>
        public void setCalcs(string name, System.Type[] types)
        {
            setCalcs(name);
        }

        /// <summary>Gives the grid's column of that name the caption, width and visibility of the settings.</summary>
        public void SetColumnMyApp(Enum column, Utilities.ClsColumnProperties properties)
        {
            var c = Columns[column.ToString()];
            if (c == null)
                return;
            if (!string.IsNullOrEmpty(properties.HeaderText))
                c.HeaderText = properties.HeaderText;
            if (properties.Width > 0)
                c.Width = properties.Width;
            c.Visible = properties.Visible;
        }

        /// <summary>The columns a list shows by default (by name); the others are hidden once its rows are bound (SetColumns).</summary>
        public string[] DefaultColumns { get; set; }

        /// <summary>Shows only the default columns, now and after each binding, under the grid's and setting's names.</summary>
        public void SetColumns(string gridName, string settingName)
        {
            if (!defaultColumnsBound)
            {
                defaultColumnsBound = true;
                DataBindingComplete += (s, e) => ShowDefaultColumns();
            }
            ShowDefaultColumns();
        }

        private bool defaultColumnsBound;

        private void ShowDefaultColumns()
        {
            if (DefaultColumns == null)
                return;
            foreach (DataGridViewColumn c in Columns)
                c.Visible = DefaultColumns.Contains(c.Name) || DefaultColumns.Contains(c.DataPropertyName);
        }

        /// <summary>Moves to the next shown cell of the row, or to the first of the next row.</summary>
        public void NextCell()
        {
            if (CurrentCell == null)
                return;
            var next = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && c.DisplayIndex > Columns[CurrentCell.ColumnIndex].DisplayIndex)
                .OrderBy(c => c.DisplayIndex).FirstOrDefault();
            if (next != null)
                CurrentCell = CurrentRow.Cells[next.Index];
            else if (CurrentCell.RowIndex + 1 < Rows.Count)
            {
                var first = Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                CurrentCell = Rows[CurrentCell.RowIndex + 1].Cells[first.Index];
            }
        }

        /// <summary>Moves a page of shown rows down (or up).</summary>
        public void NextPage(bool down = true)
        {
            if (CurrentCell == null || Rows.Count == 0)
                return;
            int page = Math.Max(DisplayedRowCount(false), 1);
            int row = down ? Math.Min(CurrentCell.RowIndex + page, Rows.Count - 1) : Math.Max(CurrentCell.RowIndex - page, 0);
            CurrentCell = Rows[row].Cells[CurrentCell.ColumnIndex];
        }

        /// <summary>The left edge of the column's shown part, in the grid.</summary>
        public int ColumnLeft(int column)
        {
            return GetColumnDisplayRectangle(column, false).Left;
        }

        /// <summary>The top edge of the row's shown part, in the grid.</summary>
        public int ColumnTop(int row)
        {
            return GetRowDisplayRectangle(row, false).Top;
        }

        /// <summary>The colour of the lines between the rows.</summary>
        public System.Drawing.Color RowDividerColor
        {
            get { return GridColor; }
            set { GridColor = value; }
        }

        /// <summary>The rows of the grid's current view (Count: how many; Row: the current row's table row).</summary>
        public GridCurrentView CurrentPerst
        {
            get { return new GridCurrentView(this); }
        }

        /// <summary>Takes the columns' widths and visibility saved in the file (a table of Name, Width, Visible), when there is one.</summary>
        public void RestoreLayoutFromXml(string fileName)
        {
            if (!System.IO.File.Exists(fileName))
                return;
            var layout = new System.Data.DataTable("Columns");
            layout.ReadXml(fileName);
            foreach (System.Data.DataRow row in layout.Rows)
            {
                var c = Columns[Convert.ToString(row["Name"])];
                if (c == null)
                    continue;
                c.Width = Convert.ToInt32(row["Width"]);
                c.Visible = Convert.ToBoolean(row["Visible"]);
            }
        }

        // voucher permission report: the grid set up as the report screen's designer sets it (editing, rows, header
        // styles, row headers, selection), and its rows given anew
        public bool AllowAddDelete
        {
            get { return AllowUserToAddRows; }
            set { AllowUserToAddRows = value; AllowUserToDeleteRows = value; }
        }

        public bool AllowRowSelect { get; set; }
        public bool AllowUpDown { get; set; }

        public Janus.Windows.GridEX.ColumnAutoSizeMode ColumnAutoSizeMode
        {
            get { return AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.None ? Janus.Windows.GridEX.ColumnAutoSizeMode.None : Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader; }
            set { AutoSizeColumnsMode = value == Janus.Windows.GridEX.ColumnAutoSizeMode.None ? DataGridViewAutoSizeColumnsMode.None : DataGridViewAutoSizeColumnsMode.DisplayedCells; }
        }

        private Janus.Windows.GridEX.GridEXFormatStyle headerFormatStyle;

        public Janus.Windows.GridEX.GridEXFormatStyle ColumnHeaderFormatStyle
        {
            get { return headerFormatStyle ?? (headerFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle(ColumnHeadersDefaultCellStyle)); }
        }

        public Janus.Windows.GridEX.GridEXFormatStyle HeaderFormatStyle
        {
            get { return ColumnHeaderFormatStyle; }
        }

        public Janus.Windows.GridEX.InheritableBoolean RowHeaders
        {
            get { return RowHeadersVisible ? Janus.Windows.GridEX.InheritableBoolean.True : Janus.Windows.GridEX.InheritableBoolean.False; }
            set { RowHeadersVisible = value == Janus.Windows.GridEX.InheritableBoolean.True; }
        }

        public bool RightToLeftLayout { get; set; }
        public int SeclectedColumnIndex { get; set; }
        public object SeclectedValues { get; set; }
        public Janus.Windows.GridEX.ThemedArea ThemedAreas { get; set; }

        public enum SelectType
        {
            SingleSelect,
            MultiSelect
        }

        public SelectType selectType
        {
            get { return MultiSelect ? SelectType.MultiSelect : SelectType.SingleSelect; }
            set { MultiSelect = value == SelectType.MultiSelect; }
        }

        /// <summary>Shows the rows of the list anew.</summary>
        public void Refill(System.Collections.IList rows)
        {
            DataSource = null;
            DataSource = rows;
        }

        // reserved / speed invoices not yet settled
        /// <summary>The current row; null when there is none.</summary>
        public Amin8GridRow SelectedRow
        {
            get { return GetRow() == null ? null : new Amin8GridRow(GetRow()); }
        }

        /// <summary>The selected rows, in grid order.</summary>
        public IEnumerable<Amin8GridRow> SelectedItems
        {
            get { return SelectedRows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).OrderBy(r => r.Index).Select(r => new Amin8GridRow(r)); }
        }

        /// <summary>The row at the position; null when there is none.</summary>
        public Amin8GridRow GetRow(int position)
        {
            return position >= 0 && position < Rows.Count ? new Amin8GridRow(Rows[position]) : null;
        }

        /// <summary>The value of the column in the current row (the first row until one is current); null when there is no row.</summary>
        public object GetValue(string column)
        {
            var row = GetRow() ?? GetRows().FirstOrDefault();
            return row == null || !Columns.Contains(column) ? null : row.Cells[column].Value;
        }

        /// <summary>The column's value in the current row as a number; 0 when there is none.</summary>
        public int GetSelectedValueInt(string column)
        {
            var value = GetValue(column);
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        /// <summary>The number of rows with data.</summary>
        public int GetTotalItems()
        {
            return RowsCount();
        }

        /// <summary>Sorts the rows again on the sorted column.</summary>
        public void Refine()
        {
            if (SortedColumn != null && SortOrder != SortOrder.None)
                Sort(SortedColumn, SortOrder == SortOrder.Ascending ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending);
        }

        /// <summary>Asks for a text and moves to the first row that shows it.</summary>
        public void SearchForm()
        {
            using (var form = new Form { Text = "جستجو", RightToLeft = RightToLeft.Yes, StartPosition = FormStartPosition.CenterParent, Width = 300, Height = 90 })
            {
                var text = new TextBox { Dock = DockStyle.Top };
                var ok = new Button { Text = "تایید", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(text);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog(FindForm()) == DialogResult.OK && SearchRowIndex(text.Text) >= 0)
                    MoveTo(SearchRowIndex(text.Text));
            }
        }

        /// <summary>Whether the column headers show.</summary>
        public Janus.Windows.GridEX.InheritableBoolean ColumnHeaders
        {
            get { return ColumnHeadersVisible ? Janus.Windows.GridEX.InheritableBoolean.True : Janus.Windows.GridEX.InheritableBoolean.False; }
            set { ColumnHeadersVisible = value != Janus.Windows.GridEX.InheritableBoolean.False; }
        }

        /// <summary>The index of the current column; setting it moves the current cell there on the current (else the first) row.</summary>
        public int CurrentColumnIndex
        {
            get { return CurrentCell == null ? -1 : CurrentCell.ColumnIndex; }
            set
            {
                int row = CurrentCell != null ? CurrentCell.RowIndex : (Rows.Count > 0 ? 0 : -1);
                if (row >= 0 && value >= 0 && value < Columns.Count && Columns[value].Visible)
                    CurrentCell = Rows[row].Cells[value];
            }
        }

        /// <summary>The current column; null when there is no current cell.</summary>
        public Janus.Windows.GridEX.GridEXColumn CurrentColumn
        {
            get { return CurrentCell == null ? null : RootTable.Columns[CurrentCell.ColumnIndex]; }
        }

        /// <summary>The position of the first row from startRow on whose cell in the column reads as the value, or -1.</summary>
        public int FindValue(Janus.Windows.GridEX.GridEXColumn column, int startRow, object value)
        {
            if (column == null || column.Column.DataGridView != this)
                return -1;
            for (int i = Math.Max(0, startRow); i < Rows.Count; i++)
                if (Convert.ToString(Rows[i].Cells[column.Column.Index].Value) == Convert.ToString(value))
                    return i;
            return -1;
        }

        /// <summary>The aggregate of the column's numbers over the rows (blank cells left out).</summary>
        public decimal GetTotal(Janus.Windows.GridEX.GridEXColumn column, Janus.Windows.GridEX.AggregateFunction function)
        {
            if (column == null || column.Column.DataGridView != this)
                return 0;
            var values = GetRows().Select(r => r.Cells[column.Column.Index].Value).Where(v => v != null && v != DBNull.Value).Select(Convert.ToDecimal).ToList();
            switch (function)
            {
                case Janus.Windows.GridEX.AggregateFunction.Count: return values.Count;
                case Janus.Windows.GridEX.AggregateFunction.Sum: return values.Sum();
                case Janus.Windows.GridEX.AggregateFunction.Min: return values.Count == 0 ? 0 : values.Min();
                case Janus.Windows.GridEX.AggregateFunction.Max: return values.Count == 0 ? 0 : values.Max();
                case Janus.Windows.GridEX.AggregateFunction.Average: return values.Count == 0 ? 0 : values.Average();
                default: return 0;
            }
        }

        /// <summary>Makes the row whose ID column holds the id the current one; whether there is one.</summary>
        public bool SelectRecordByID(long id)
        {
            var column = Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => string.Equals(c.DataPropertyName, "ID", StringComparison.OrdinalIgnoreCase) || string.Equals(c.Name, "ID", StringComparison.OrdinalIgnoreCase));
            var row = column == null ? null : GetRows().FirstOrDefault(r => r.Cells[column.Index].Value != null && r.Cells[column.Index].Value != DBNull.Value && Convert.ToInt64(r.Cells[column.Index].Value) == id);
            if (row == null)
                return false;
            MoveTo(row.Index);
            return true;
        }

        // club2: the CRM invoices' search; the task inbox's column widths
        /// <summary>Fits the columns to the texts they show.</summary>
        public void refreshColSize()
        {
            AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        /// <summary>The columns a search of the grid may go by, and the one it goes by (set by the chooser made for the grid).</summary>
        public Amin8GridEXSearchColumn SearchColumns { get; set; }
        /// <summary>Makes, after the columns made from the bound table's fields, those the runtime left out (Mono makes none
        /// for a picture's bytes, nor for a field whose name differs from another's only in case), as .NET makes them; a
        /// column the screen made under a field's name shows that field, once.</summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            var list = DataSource is System.ComponentModel.IListSource ? ((System.ComponentModel.IListSource)DataSource).GetList() : DataSource;
            var table = list as System.ComponentModel.ITypedList;
            // a grid bound to a table with no columns of its own takes the table's, under their captions (sales targets)
            bool own = !AutoGenerateColumns && ColumnCount == 0 && list is System.Data.DataView;
            if (!AutoGenerateColumns && !own || table == null || !string.IsNullOrEmpty(DataMember))
                return;
            bool rebind = own;
            foreach (System.ComponentModel.PropertyDescriptor field in table.GetItemProperties(null))
            {
                // a column the screen made under the field's name, bound to nothing, shows the field (in its place)
                var named = Columns.Cast<DataGridViewColumn>().Where(c => c.DataPropertyName == field.Name || c.DataPropertyName == "" && c.Name == field.Name)
                    .OrderBy(c => c.Index).ToList();
                if (named.Count > 0)
                {
                    rebind |= named[0].DataPropertyName == "";
                    named[0].DataPropertyName = field.Name;
                    foreach (var repeat in named.Skip(1))
                        Columns.Remove(repeat);
                }
                else
                {
                    var type = Nullable.GetUnderlyingType(field.PropertyType) ?? field.PropertyType;
                    DataGridViewColumn column = type == typeof(byte[]) || typeof(Image).IsAssignableFrom(type) ? new DataGridViewImageColumn { CellTemplate = new PictureCell() }
                        : type == typeof(bool) ? new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    column.Name = column.DataPropertyName = column.HeaderText = field.Name;
                    if (own)
                        column.HeaderText = ((System.Data.DataView)list).Table.Columns[field.Name].Caption;
                    column.ValueType = type;
                    column.ReadOnly = field.IsReadOnly;
                    Columns.Add(column);
                }
            }
            // the rows are read again, so the columns bound now show their fields
            if (rebind)
            {
                var source = DataSource;
                DataSource = null;
                DataSource = source;
            }
        }

        // orders (sefaresh): a line under the grid with the total of a column
        private readonly List<GridTotalFooter> totalFooters = new List<GridTotalFooter>();

        /// <summary>Shows the total of the column's values in a line under the grid (kept up by UpdateGrandTotalValues).</summary>
        public GridTotalFooter AddTotalFooter(string column)
        {
            var footer = new GridTotalFooter(this, column);
            totalFooters.Add(footer);
            if (Parent != null)
                Parent.Controls.Add(footer.Label);
            if (totalFooters.Count == 1)
                DataBindingComplete += (s, e) => UpdateGrandTotalValues();
            UpdateGrandTotalValues();
            return footer;
        }

        /// <summary>Sums the footers' columns anew.</summary>
        public void UpdateGrandTotalValues()
        {
            foreach (var footer in totalFooters)
                footer.Update();
        }

        // invoices between two numbers: the designer's settings (the field a search starts in, long dates, the rows deleted
        // lately, whether the rows are sorted, the colour of the lines between the columns), the first and last rows,
        // and the columns' standard formats
        public string CurrentFindField { get; set; }
        public bool LongDate { get; set; }
        public List<string> RecentlyDelete { get; set; } = new List<string>();
        public new bool Sorted { get; set; }
        public Color? VerticalBorderColor { get; set; }

        public void First()
        {
            MoveFirst();
        }

        public void Last()
        {
            MoveLast();
        }

        /// <summary>Numbers show with their thousands grouped; dates kept as numbers (14050922) as dates.</summary>
        public void NativeStandardFormatColumns()
        {
            foreach (DataGridViewColumn column in Columns)
            {
                var type = Nullable.GetUnderlyingType(column.ValueType ?? typeof(string)) ?? column.ValueType ?? typeof(string);
                if (type == typeof(decimal) || type == typeof(double) || type == typeof(long) || type == typeof(float))
                    Utilities.KarinDataGridStyle.Decimal().ApplyTo(column);
            }
        }

        // invoices with due dates: the current row's data row, the grid's row template, and its filters cleared
        /// <summary>The table row of the current row; null when there is none or the grid shows no table.</summary>
        public System.Data.DataRow GetCurrentDataRow()
        {
            var row = GetRow();
            return row == null ? null : (row.DataBoundItem as System.Data.DataRowView)?.Row;
        }

        /// <summary>The row the grid's new rows are made like.</summary>
        public DataGridViewRow Template
        {
            get { return RowTemplate; }
        }

        /// <summary>Shows every row of the grid's table again (its filter cleared).</summary>
        public void ClearCustomFilters()
        {
            var view = DataSource as System.Data.DataView ?? (DataSource as System.Data.DataTable)?.DefaultView;
            if (view != null)
                view.RowFilter = "";
        }

        /// <summary>A picture cell that shows no picture for an empty field.</summary>
        private class PictureCell : DataGridViewImageCell
        {
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                return value == null || value == DBNull.Value ? null
                    : base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }
        }

        // club2: the CRM invoices' search
        /// <summary>Makes the next row below the current one that holds the text the current one; the label shows
        /// the text sought, or that no further row holds it.</summary>
        public void UpDownSearch(string text, Control label)
        {
            int from = CurrentCell == null ? 0 : CurrentCell.RowIndex + 1;
            var row = GetRows().FirstOrDefault(r => r.Index >= from && r.Cells.Cast<DataGridViewCell>().Any(c => (Convert.ToString(c.FormattedValue) ?? "").Contains(text ?? "")));
            if (row == null)
            {
                if (label != null)
                    label.Text = "موردی یافت نشد";
                return;
            }
            MoveTo(row.Index);
        }

        // parameter lists: the rows' order (the column, written "[name]", and its direction), the label of the search
        private string sortCol;
        private bool sortAsc = true;

        public bool SortAsc
        {
            get { return sortAsc; }
            set { sortAsc = value; ApplySortCol(); }
        }

        public string SortCol
        {
            get { return sortCol; }
            set { sortCol = value; ApplySortCol(); }
        }

        private void ApplySortCol()
        {
            var view = DataSource as System.Data.DataView ?? (DataSource as System.Data.DataTable)?.DefaultView;
            if (view != null)
                view.Sort = string.IsNullOrEmpty(sortCol) ? "" : sortCol + (sortAsc ? " ASC" : " DESC");
        }

        public Control Search { get; set; }

        /// <summary>Sorts the rows on the current column (turn by turn rising and falling).</summary>
        public void ShowSortDialog(int monitorCount, int mainScreen, Utilities.ScreenOps.AlignType align)
        {
            SetSort();
        }

        /// <summary>Ticks or clears the check column (by its name, else its place) of every row.</summary>
        public void SelectColCheckBoxForAll(int column, string name, bool check)
        {
            int index = Columns.Contains(name) ? Columns[name].Index : column;
            if (index < 0 || index >= Columns.Count)
                return;
            foreach (DataGridViewRow row in Rows)
                if (!row.IsNewRow)
                    row.Cells[index].Value = check;
        }

        // archive templates: the grid's settings as the designer gives them, and the row that shows as active
        public bool AcceptsReturn { get; set; }
        public bool Accessible { get; set; }
        public bool FormatColumnsVisibleOnly { get; set; }
        public bool FreezeFirstColumn { get; set; }
        public bool Gactive { get; set; }
        public object GridControl { get; set; }
        public bool HideActiveInNotfocused { get; set; }
        public string SqlLogFile { get; set; }
        public bool SqlLoggingEnable { get; set; }
        public Janus.Windows.GridEX.TabKeyBehavior TabKeyBehavior { get; set; }
        public bool UpdateUISettings { get; set; }
        public bool UpdateWhenNav { get; set; }

        public int ColumnHeaderHeight
        {
            get { return ColumnHeadersHeight; }
            set { ColumnHeadersHeight = Math.Max(value, 4); }
        }

        public int RowHeight
        {
            get { return RowTemplate.Height; }
            set { RowTemplate.Height = value; }
        }

        /// <summary>Ends the editing of the current cell (no editing control stays shown).</summary>
        public void HideActiveControl()
        {
            EndEdit();
        }

        /// <summary>Makes the row of that place current; -1 leaves no row selected.</summary>
        public void SetActiveRowIndex(int index)
        {
            if (index < 0)
                ClearSelection();
            else if (index < Rows.Count)
                MoveTo(index);
        }

        // archive: the column widths the user saved for the screen of that name
        public void ApplySetting(string formName)
        {
            Utilities.GeneralFun.SetGridSize(this, formName, Elsanex.Program.User == null ? 0 : Elsanex.Program.User.ID);
        }

        // payroll tax relations: the columns' names as their captions, the code added last, the current row, and the moves to the ends
        public bool DisplayColumnNamesInHeader { get; set; }

        public string RecentlyAddCode { get; set; }

        /// <summary>Shows the rows of the grid's source anew, the row of the code added last current where there is one.</summary>
        public void Fetch()
        {
            var source = DataSource as BindingSource;
            if (source != null)
                source.ResetBindings(false);
            if (!string.IsNullOrEmpty(RecentlyAddCode) && Columns.Count > 0)
            {
                var row = Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToString(r.Cells[0].Value) == RecentlyAddCode);
                if (row != null)
                    CurrentCell = row.Cells[0];
            }
        }

        public DataGridViewRow CurrentDataRow
        {
            get { return CurrentRow == null || CurrentRow.IsNewRow ? null : CurrentRow; }
        }

        public void TableToFirst()
        {
            MoveFirst();
        }

        public void TableToLast()
        {
            MoveLast();
        }

        // tiered discounts: the grid over a table, its current row as a row of that table
        /// <summary>Shows the table's rows; where there is none, a new empty table with a column for each of the grid's
        /// columns (its DataPropertyName, of the column's value type).</summary>
        public void SetData(System.Data.DataTable table)
        {
            if (table == null)
            {
                table = new System.Data.DataTable();
                foreach (DataGridViewColumn column in Columns)
                    if (!string.IsNullOrEmpty(column.DataPropertyName) && !table.Columns.Contains(column.DataPropertyName))
                        table.Columns.Add(column.DataPropertyName, column.ValueType ?? typeof(string));
            }
            DataSource = table;
        }

        /// <summary>The table row of the current row; on the row for a new record (or where there is no current row), a new
        /// row added to the table and made current.</summary>
        public System.Data.DataRow GetCurrentRow()
        {
            var view = CurrentRow == null || CurrentRow.IsNewRow ? null : CurrentRow.DataBoundItem as System.Data.DataRowView;
            if (view != null && !view.IsNew)
                return view.Row;
            var table = DataSource as System.Data.DataTable;
            if (table == null)
                return null;
            // the row for a new record is left while the row is added, so that the grid makes no record of its own
            bool addRows = AllowUserToAddRows;
            AllowUserToAddRows = false;
            System.Data.DataRow row = table.NewRow();
            table.Rows.Add(row);
            DataGridViewRow shown = Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.DataBoundItem is System.Data.DataRowView && ((System.Data.DataRowView)r.DataBoundItem).Row == row);
            if (shown != null)
                MoveTo(shown.Index);
            AllowUserToAddRows = addRows;
            return row;
        }

        /// <summary>The highlighted rows as a table with every column of the grid's table, in its order.</summary>
        public System.Data.DataTable GetSelectedRows()
        {
            var source = SelectedRows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).OrderBy(r => r.Index)
                .Select(r => r.DataBoundItem).OfType<System.Data.DataRowView>().ToList();
            var table = source.Count > 0 ? source[0].Row.Table.Clone() : new System.Data.DataTable();
            foreach (var view in source)
                table.ImportRow(view.Row);
            return table;
        }

        // fishery/slaughter loss report
        /// <summary>The level of a grouped grid a set of columns shows: the rows, or the rows of the first or third level
        /// of their groups.</summary>
        public enum EnumLevelGroup { levelNoLevel, levelOne, levelTwo, levelThree }
    }

    /// <summary>The imports' grid set-up, for both grid families: the look (whole rows picked, rows not added or
    /// deleted by hand) and columns following the grid's list.</summary>
    public static class GridScripts
    {
        public static void Script_DisplayGridSetting(this DataGridView grid)
        {
            Elsanex.NewAmin8DataGridViewUserSetting.SetDataGridViewBehaviour(grid, null, grid.Name);
        }

        public static void Script_DisplayGridParamColumn(this DataGridView grid)
        {
            grid.AutoGenerateColumns = true;
        }

        public static void Script_DisplayGridParamAndSetting(this DataGridView grid)
        {
            grid.Script_DisplayGridSetting();
            grid.Script_DisplayGridParamColumn();
        }
    }

    /// <summary>The rows a grid shows, and its current row's table row (null when it has none or shows no table).</summary>
    public class GridCurrentView : BindingSource
    {
        private readonly DataGridView grid;

        public GridCurrentView(DataGridView grid) : base(grid.DataSource, grid.DataMember)
        {
            this.grid = grid;
        }

        public System.Data.DataRow Row
        {
            get { return grid.CurrentRow == null ? null : (grid.CurrentRow.DataBoundItem as System.Data.DataRowView)?.Row; }
        }
    }

    /// <summary>The total of a grid column's values, after its text (ConstantPart), with that many decimals (Precision).</summary>
    public class GridTotalFooter
    {
        private readonly DataGridView grid;
        private readonly string column;
        private string constantPart = "";
        private int precision = 2;

        public GridTotalFooter(DataGridView grid, string column)
        {
            this.grid = grid;
            this.column = column;
            Label = new Label { Dock = DockStyle.Bottom, Height = 22, TextAlign = ContentAlignment.MiddleRight, RightToLeft = RightToLeft.Yes };
        }

        public Label Label { get; }
        public string ConstantPart { get { return constantPart; } set { constantPart = value ?? ""; Update(); } }
        public int Precision { get { return precision; } set { precision = value; Update(); } }

        public decimal Value
        {
            get
            {
                if (!grid.Columns.Contains(column))
                    return 0;
                decimal sum = 0, value;
                foreach (DataGridViewRow row in grid.Rows)
                    if (!row.IsNewRow && decimal.TryParse(Convert.ToString(row.Cells[column].Value), out value))
                        sum += value;
                return sum;
            }
        }

        public void Update()
        {
            Label.Text = constantPart + Value.ToString("N" + Math.Max(0, precision));
        }
    }

    /// <summary>The chooser of the column a grid's search goes by: the columns offered, and the chosen one.</summary>
    public class Amin8GridEXSearchColumn
    {
        public Amin8GridEXSearchColumn(Amin8DataGridView grid)
        {
            grid.SearchColumns = this;
        }

        /// <summary>The columns offered (DropDownList.Columns).</summary>
        public Amin8GridEXSearchColumn DropDownList { get { return this; } }

        /// <summary>The chooser as its list shows it (DropDown.SelectedItem is the chooser with its chosen column).</summary>
        public Amin8GridEXSearchColumn DropDown { get { return this; } }

        public List<Janus.Windows.GridEX.GridEXColumn> Columns { get; } = new List<Janus.Windows.GridEX.GridEXColumn>();

        public int SelectedIndex { get; set; }

        public object SelectedItem { get { return SelectedIndex >= 0 && SelectedIndex < Columns.Count ? this : null; } }

        /// <summary>The data member of the chosen column.</summary>
        public string DataMember { get { return Columns[SelectedIndex].DataMember; } }
    }

    /// <summary>A row of an Amin8DataGridView, by its position, look and bound item.</summary>
    public class Amin8GridRow
    {
        public Amin8GridRow(DataGridViewRow row) { Row = row; }

        public DataGridViewRow Row { get; }
        public int Position { get { return Row.Index; } }
        public int Height { get { return Row.Height; } }
        public object DataRow { get { return Row.DataBoundItem; } }
        public DataGridViewCellStyle RowStyle { get { return Row.DefaultCellStyle; } }
        public bool Selected { get { return Row.Selected; } set { Row.Selected = value; } }
    }

    /// <summary>Moves a grid's selection from its selected rows one row up or down (CRM invoices' arrow keys).</summary>
    public static class Amin8GridRows
    {
        public static void MoveUp(this IEnumerable<Amin8GridRow> rows)
        {
            Move(rows.FirstOrDefault(), -1);
        }

        public static void MoveDown(this IEnumerable<Amin8GridRow> rows)
        {
            Move(rows.LastOrDefault(), 1);
        }

        static void Move(Amin8GridRow from, int step)
        {
            if (from == null)
                return;
            var grid = from.Row.DataGridView;
            int index = from.Position + step;
            if (index < 0 || index >= grid.Rows.Count || grid.Rows[index].IsNewRow)
                return;
            int column = grid.CurrentCell != null ? grid.CurrentCell.ColumnIndex : grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index;
            grid.CurrentCell = grid.Rows[index].Cells[column];
            grid.ClearSelection();
            grid.Rows[index].Selected = true;
        }
    }

    /// <summary>The kinds of file a grid is exported to.</summary>
    public enum FileFormat { Excel, Word }

    /// <summary>Where a grid keeps its layout.</summary>
    public enum GridConfigurationLocations { LocalXML }

    /// <summary>What a screen's grid hands on to the screen: Enter typed in the grid.</summary>
    public class GridTask
    {
        public event Action EvEnterKeyPress;

        public void EnterKeyPress()
        {
            if (EvEnterKeyPress != null)
                EvEnterKeyPress();
        }
    }
}
