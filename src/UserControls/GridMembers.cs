using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;

namespace Elsanex
{
    // Members of the program's grids that work on the grids' own fields: construction, styles, the
    // search (F8), the selection of rows by key (Ctrl+Space), the list-change call and the export.
    public partial class NewFennotro8DataGridView
    {
        public NewFennotro8DataGridView()
        {
            InitializeComponent();
            SetDefaultStyles();
            DataSourceChanged += WatchBoundSource;
        }

        /// <summary>
        /// Mono binds the rows again when the grid's window is made and, with EditOnEnter, opens the current
        /// cell for editing before the cell can hold its editing box (a NullReferenceException inside Mono);
        /// the first cell is then made current without opening it.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            try
            {
                base.OnHandleCreated(e);
                if (currentCellChangedBeforeHandle && CurrentCell != null)
                    base.OnCurrentCellChanged(EventArgs.Empty);
                currentCellChangedBeforeHandle = false;
            }
            catch (NullReferenceException)
            {
                DataGridViewEditMode mode = EditMode;
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                DataGridViewColumn first = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
                if (first != null && Rows.Count > 0)
                    CurrentCell = Rows[0].Cells[first.Index];
                EditMode = mode;
            }
        }

        private bool currentCellChangedBeforeHandle;

        /// <summary>
        /// Mono binds the rows of a grid that has no window yet without their values, and again, with them, when
        /// the window is made: the screen hears of the current cell once the window is made.
        /// </summary>
        protected override void OnCurrentCellChanged(EventArgs e)
        {
            if (IsHandleCreated)
                base.OnCurrentCellChanged(e);
            else
                currentCellChangedBeforeHandle = true;
        }

        /// <summary>
        /// Mono, clearing the rows of a grid whose current cell is open for editing (EditOnEnter), ends the edit
        /// after it has let go of the cell (a NullReferenceException inside Mono): the edit is ended first here.
        /// </summary>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            if (columnIndex < 0 && IsCurrentCellInEditMode)
                EndEdit(DataGridViewDataErrorContexts.LeaveControl);
            if (EditMode == DataGridViewEditMode.EditOnEnter && columnIndex >= 0)
            {
                // bound while its screen loads, Mono may open the cell before it can hold its editing box (a
                // NullReferenceException inside Mono): the cell is then made current without opening it
                try
                {
                    return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
                }
                catch (NullReferenceException)
                {
                    EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                    try
                    {
                        return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
                    }
                    finally
                    {
                        EditMode = DataGridViewEditMode.EditOnEnter;
                    }
                }
            }
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }

        /// <summary>The looks the grid starts with: cells, column and row headers and the selected rows.</summary>
        private void SetDefaultStyles()
        {
            if (a_DefaultCellStyle == null)
                a_DefaultCellStyle = new DataGridViewCellStyle { BackColor = Color.White, ForeColor = Color.Black, SelectionBackColor = Color.FromArgb(200, 221, 237), SelectionForeColor = Color.Black, Font = Font };
            if (r_DefaultCellStyle == null)
                r_DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter, BackColor = Color.FromArgb(62, 96, 145), ForeColor = Color.White, Font = Font, WrapMode = DataGridViewTriState.True };
            if (RTDefaultCellStyle == null)
                RTDefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter, BackColor = Color.WhiteSmoke, Font = Font };
            if (CHDefaultCellStyle == null)
                CHDefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter };
            if (m_selectCellStyle == null)
                m_selectCellStyle = new DataGridViewCellStyle();
            m_selectCellStyle.BackColor = Color.FromArgb(200, 221, 237);
            SelectSeceltionBackColor = m_selectCellStyle.BackColor;
            _DefaultBackColor = a_DefaultCellStyle.BackColor;
            if (_SelectedForColored.IsEmpty)
                _SelectedForColored = Color.Black;
            if (listRowSelected == null)
                listRowSelected = new ArrayList();
            // OnCellPainting draws a value in up to 14 points, its top offset by size * (row height - 3 * size)
            // / (row height - size): the text stays inside its row only in a row over three times that size.
            RowTemplate.Height = 44;
        }

        /// <summary>
        /// Takes the screen's use and user for the grid (the user's settings and the export title go by
        /// them) and puts the grid's looks on; SetDefault first sets the looks back to the defaults.
        /// </summary>
        public void GridSetStyles(EnSetrr? pESetrr, user pCurrentUser, bool SetDefault = true)
        {
            if (pESetrr.HasValue)
                _ESetrr = pESetrr.Value;
            if (pCurrentUser != null)
                _currentUser = pCurrentUser;
            if (SetDefault || a_DefaultCellStyle == null)
                SetDefaultStyles();
            EnableHeadersVisualStyles = false;
            a_DefaultCellStyle.Font = r_DefaultCellStyle.Font = RTDefaultCellStyle.Font = Font;
            DefaultCellStyle = a_DefaultCellStyle;
            ColumnHeadersDefaultCellStyle = r_DefaultCellStyle;
            RowHeadersDefaultCellStyle = RTDefaultCellStyle;
        }

        /// <summary>What the grid is given to search on: per column the text sought, the column, where the
        /// text may stand (anyplace, frontend, midfrontend) and the column's kind; ctl shows the search.</summary>
        public void AddSearchData(string[] pcol_text, string[] pcol_name, string[] pcol_default, string[] pcol_Type, Control ctl = null, bool pDoSearch = false, bool pDateYaer4Char = false)
        {
            col_text = pcol_text;
            col_name = pcol_name;
            col_default = pcol_default;
            col_Type = pcol_Type;
            if (ctl != null)
                m_lblSearch = ctl;
            if (pDoSearch)
                SearchF8();
        }

        /// <summary>Builds the search from the texts given per column, ANDed with the default filter, and shows the rows that match.</summary>
        public void SearchF8()
        {
            if (col_text == null)
                return;
            m_searchExpr = GridSearch.Build(col_text, col_name, col_default, col_Type, defaultFilter);
            DoSearching();
        }

        /// <summary>Shows again only the rows that the last search found.</summary>
        public void DoSearching()
        {
            // A row in edit would stay in the view whatever the filter: the edit ends first.
            EndEdit();
            if (DataSource != null && BindingContext != null)
                BindingContext[DataSource].EndCurrentEdit();
            GridSearch.Apply(DataSource, m_searchExpr);
            if (m_lblSearch != null)
                m_lblSearch.Text = string.IsNullOrEmpty(m_searchExpr) ? "<<بدون جستجو>>" : "جستجو بر فیلد ها : " + m_searchExpr;
        }

        /// <summary>Tells the screen that the grid's rows changed, so that it shows its sums anew.</summary>
        protected void DoDVListChang(EnGridSummaryCall CallAs)
        {
            OnListChanged?.Invoke(CallAs);
        }

        /// <summary>Selects the current row by its key (setKey, else its place) or takes it out of the
        /// selection, and moves on; true when the row is now selected.</summary>
        internal bool selectRow(bool goNext = true)
        {
            DataGridViewRow row = CurrentRow;
            if (row == null || row.IsNewRow || RowKey(row) == "")
                return true;
            bool selected = !IsSelectedRow(row.Index);
            SetRowSelected(row, selected);
            if (goNext && row.Index + 1 < Rows.Count && CurrentCell != null)
                CurrentCell = Rows[row.Index + 1].Cells[CurrentCell.ColumnIndex];
            return selected;
        }

        /// <summary>The key under which a row is selected: its setKey cell, else its place in the grid.</summary>
        private string RowKey(DataGridViewRow row)
        {
            return !string.IsNullOrEmpty(Key) && Columns.Contains(Key) ? Convert.ToString(row.Cells[Key].Value) : row.Index.ToString(CultureInfo.InvariantCulture);
        }

        private void SetRowSelected(DataGridViewRow row, bool selected)
        {
            if (listRowSelected == null)
                listRowSelected = new ArrayList();
            string key = RowKey(row);
            if (selected && !listRowSelected.Contains(key))
                listRowSelected.Add(key);
            else if (!selected)
                listRowSelected.Remove(key);
            row.DefaultCellStyle.BackColor = selected ? SelectSeceltionBackColor : BackColor;
            row.DefaultCellStyle.ForeColor = selected ? SelectedForColored : ForeColor;
            row.Selected = selected;
        }

        private System.Collections.Generic.IEnumerable<DataGridViewRow> DataRows()
        {
            return Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow);
        }

        /// <summary>Whether the row is among the rows selected by key.</summary>
        public bool IsSelectedRow(int RowIndex)
        {
            return listRowSelected != null && RowIndex >= 0 && RowIndex < Rows.Count && listRowSelected.Contains(RowKey(Rows[RowIndex]));
        }

        /// <summary>Selects every row.</summary>
        public void SelectAllRowMethod()
        {
            foreach (DataGridViewRow row in DataRows())
                SetRowSelected(row, true);
        }

        /// <summary>Selects the rows that were not selected and unselects the others.</summary>
        public void ReverseSelect()
        {
            foreach (DataGridViewRow row in DataRows())
                SetRowSelected(row, !IsSelectedRow(row.Index));
        }

        /// <summary>Selects every row (Browse screens' name).</summary>
        public void dgvSelectAll()
        {
            SelectAllRowMethod();
        }

        /// <summary>The indexes of the selected rows, in the grid's order; null when none is selected.</summary>
        public System.Collections.Generic.List<int> dgvIndexSelectMore()
        {
            var indexes = DataRows().Where(r => IsSelectedRow(r.Index)).Select(r => r.Index).ToList();
            return indexes.Count == 0 ? null : indexes;
        }

        /// <summary>How many rows are selected.</summary>
        public int dgvCountSelectCurrentRow()
        {
            return DataRows().Count(r => IsSelectedRow(r.Index));
        }

        /// <summary>The item of the first selected row, else of the current row; null when there is none of that type.</summary>
        public T GetFirstSelectedRecord<T>() where T : class
        {
            DataGridViewRow row = DataRows().FirstOrDefault(r => IsSelectedRow(r.Index)) ?? CurrentRow;
            return row == null ? null : row.DataBoundItem as T;
        }

        /// <summary>The sum of a column's values over the rows the grid shows (empty cells count 0).</summary>
        public object getSummaryValue(string ColumnName)
        {
            return GridSums.Sum(this, ColumnName);
        }

        /// <summary>The names of the columns whose settings ask for a sum.</summary>
        public System.Collections.Generic.List<string> ColumnsToBeSummedCollection
        {
            get { return ListColumnProperties.Where(p => p.SummaryCall == EnSummaryCall.Sum).Select(p => p.Name).ToList(); }
        }

        /// <summary>The highest display place of the grid's columns (0 when it has none).</summary>
        public int MaxColumnDisplayIndex
        {
            get { return Columns.Count == 0 ? 0 : Columns.Cast<DataGridViewColumn>().Max(c => c.DisplayIndex); }
        }

        private ColumnPropertiesCollection columnProperties;

        /// <summary>The settings of the grid's columns: adding one adds its column to the grid, removing takes it out.</summary>
        public ColumnPropertiesCollection ColumnProperties
        {
            get { return columnProperties ?? (columnProperties = new ColumnPropertiesCollection(this)); }
        }

        public class ColumnPropertiesCollection : System.Collections.ObjectModel.Collection<ClsColumnProperties>
        {
            private readonly NewFennotro8DataGridView grid;

            internal ColumnPropertiesCollection(NewFennotro8DataGridView grid) { this.grid = grid; }

            /// <summary>The same settings, under the name some screens add them to.</summary>
            public ColumnPropertiesCollection Columns => this;

            protected override void InsertItem(int index, ClsColumnProperties item)
            {
                base.InsertItem(index, item);
                grid.ListColumnProperties.Add(item);
                if (!grid.Columns.Contains(item.Column))
                    grid.Columns.Add(item.Column);
            }

            protected override void RemoveItem(int index)
            {
                Forget(this[index]);
                base.RemoveItem(index);
            }

            protected override void ClearItems()
            {
                foreach (ClsColumnProperties item in this)
                    Forget(item);
                base.ClearItems();
            }

            private void Forget(ClsColumnProperties item)
            {
                grid.ListColumnProperties.Remove(item);
                if (grid.Columns.Contains(item.Column))
                    grid.Columns.Remove(item.Column);
            }
        }

        public void MoveNext()
        {
            GoNext();
        }

        public void DoEnd()
        {
            GoEnd();
        }

        /// <summary>Takes every row out of the selection.</summary>
        public void DoUnSelectAll()
        {
            foreach (DataGridViewRow row in DataRows())
                SetRowSelected(row, false);
        }

        /// <summary>Selects the current row or takes it out of the selection (Ctrl+Space), and moves on.</summary>
        public void SelectRowMethod()
        {
            selectRow();
        }

        public void dgvSelectCurrentRow()
        {
            selectRow();
        }

        public void SelectedAll()
        {
            SelectAllRowMethod();
        }

        public void ChangeAllRowSelection()
        {
            SelectAllRowMethod();
        }

        public void SelectedReverse()
        {
            ReverseSelect();
        }

        public void ChangeReverseRowSelection()
        {
            ReverseSelect();
        }

        public void dgvSelectReverse()
        {
            ReverseSelect();
        }

        /// <summary>How many rows are selected.</summary>
        public int GetSelectedRowCount
        {
            get { return dgvCountSelectCurrentRow(); }
        }

        /// <summary>The keys (setKey) of the selected rows, as numbers.</summary>
        public System.Collections.Generic.List<long> SelectedRowsID
        {
            get
            {
                long id;
                return DataRows().Where(r => IsSelectedRow(r.Index)).Select(r => RowKey(r))
                    .Where(k => long.TryParse(k, NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                    .Select(k => long.Parse(k, CultureInfo.InvariantCulture)).ToList();
            }
        }

        /// <summary>The number of rows with data.</summary>
        public int dgvCountRow()
        {
            return RowsCount();
        }

        public void DoHome()
        {
            GoFirst();
        }

        public void HomeRow()
        {
            GoFirst();
        }

        public void EndRow()
        {
            GoEnd();
        }

        public void ListHome()
        {
            GoFirst();
        }

        public void ListEnd()
        {
            GoEnd();
        }

        public void dgvSelectFirstRow()
        {
            GoFirst();
        }

        public void dgvSelectLastRow()
        {
            GoEnd();
        }

        /// <summary>Moves to the first or the last row.</summary>
        public void gotoRecord(EnMove move)
        {
            if (move == EnMove.First)
                GoFirst();
            else
                GoEnd();
        }

        /// <summary>One text column per property name (caption = name), where the grid has none of that name.</summary>
        public void CreateColumnPropertyFromList(System.Collections.Generic.List<string> names)
        {
            AutoGenerateColumns = false;
            foreach (string name in names)
                if (!Columns.Contains(name))
                    CreateTextBoxColumn(name, 100);
        }

        /// <summary>Shows a column for each of the properties, captioned from the program's string resources.</summary>
        public void SetHeaderText(params string[] names)
        {
            foreach (string name in names)
            {
                DataGridViewColumn column = Columns.Contains(name) ? Columns[name] : CreateTextBoxColumn(name, 100);
                column.HeaderText = ClsMain.GetResourceStr(name);
            }
        }

        /// <summary>The columns the user may sort the rows on.</summary>
        public System.Collections.Generic.List<string> sortableColumns { get; } = new System.Collections.Generic.List<string>();

        /// <summary>The columns the user may filter the rows on.</summary>
        public System.Collections.Generic.List<string> filterableColumns { get; } = new System.Collections.Generic.List<string>();

        /// <summary>Notes a 0 or a point typed in a cell's editing box, which the price keys read.</summary>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumberEntered = e.KeyChar == '0';
            PointEntered = e.KeyChar == '.';
            BackEntered = false;
            DelEntered = false;
        }

        /// <summary>Writes the shown columns and rows to an Excel file (named after the title, in the temporary folder);
        /// the rows written (their bound items), none when the file can't be written.</summary>
        public System.Collections.Generic.List<object> ExportToExcel(string Title = "")
        {
            if (GridExport.ToExcel(this, GridExport.FileName(this, Title, ".xlsx")) == null)
                return new System.Collections.Generic.List<object>();
            return Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && r.Visible).Select(r => r.DataBoundItem).ToList();
        }

        /// <summary>Writes the shown columns and rows as a table to a Word file.</summary>
        public bool ExportToWord(string Title = "")
        {
            return GridExport.ToWord(this, GridExport.FileName(this, Title, ".docx")) != null;
        }

        /// <summary>The window where the user shows or hides the grid's columns.</summary>
        public void ShowGridViewSettingForm()
        {
            using (var selector = new DataGridViewColumnSelector(Columns))
                selector.ShowDialog(FindForm());
        }

        /// <summary>A column showing the property of that name under the header, shown or hidden.</summary>
        public DataGridViewColumn AddColumns(string name, string headerText, bool visible)
        {
            DataGridViewColumn column = AddColumns(name, headerText, string.Empty, true, false, 100);
            column.Visible = visible;
            return column;
        }

        /// <summary>A column showing the property of that name: header, display format, read-only or editable, frozen
        /// at the side or not, width. The CheckState column is the rows' tick box.</summary>
        public DataGridViewColumn AddColumns(string name, string headerText, string format, bool readOnly, bool frozen, int width)
        {
            AutoGenerateColumns = false;
            DataGridViewColumn column;
            if (name == "CheckState")
            {
                column = new DataGridViewCheckBoxColumn { Name = name, Width = width };
                Columns.Add(column);
                CellContentClick -= TickClicked;
                CellContentClick += TickClicked;
            }
            else
                column = CreateTextBoxColumn(name, width);
            column.HeaderText = headerText;
            column.DefaultCellStyle.Format = format;
            column.ReadOnly = readOnly;
            column.Frozen = frozen;
            return column;
        }

        /// <summary>A click on a row's tick box ticks its item (CheckState) or clears it; what the screen writes into the
        /// tick boxes only shows.</summary>
        private void TickClicked(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || Columns[e.ColumnIndex].Name != "CheckState")
                return;
            object item = Rows[e.RowIndex].DataBoundItem;
            var property = item?.GetType().GetProperty("CheckState");
            if (property == null)
                return;
            bool tick = (CheckState)property.GetValue(item, null) != CheckState.Checked;
            property.SetValue(item, tick ? CheckState.Checked : CheckState.Unchecked, null);
            EndEdit();
            Rows[e.RowIndex].Cells[e.ColumnIndex].Value = tick;
        }

        /// <summary>Makes current the row whose property of that name holds the item's value.</summary>
        public void SetRowFocus<T>(T item, string propertyName)
        {
            var property = typeof(T).GetProperty(propertyName);
            if (item == null || property == null)
                return;
            object value = property.GetValue(item, null);
            foreach (DataGridViewRow row in Rows)
                if (row.DataBoundItem is T bound && Equals(property.GetValue(bound, null), value))
                {
                    int column = FirstShownColumn();
                    if (column >= 0)
                        CurrentCell = row.Cells[column];
                    return;
                }
        }

        // The buttons of the grid's record navigator as the screens reach them (to hide them, or to keep the
        // search's state in the find button's text: "جستجو" while no search is on).
        public ToolStripButton NewToolStripButton { get; } = new ToolStripButton("افزودن");
        public ToolStripButton DeleteToolStripButton { get; } = new ToolStripButton("حذف");
        public ToolStripButton SaveToolStripButton { get; } = new ToolStripButton("ذخیره");
        public ToolStripButton FirstToolStripButton { get; } = new ToolStripButton("اولین");
        public ToolStripButton PreviousToolStripButton { get; } = new ToolStripButton("قبلی");
        public ToolStripButton NextToolStripButton { get; } = new ToolStripButton("بعدی");
        public ToolStripButton LastToolStripButton { get; } = new ToolStripButton("آخرین");
        public ToolStripButton FindToolStripButton { get; } = new ToolStripButton("جستجو");

        /// <summary>The number of rows the user has selected.</summary>
        public int SelectedRowsCount => SelectedRows.Count;

        /// <summary>The grid's usual settings for a list that is browsed: read only, no new row, right to left.</summary>
        public void SetGridPara()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RightToLeft = RightToLeft.Yes;
        }

        /// <summary>Shares the grid's width among its shown columns.</summary>
        public void AdaptColumnsToWidth()
        {
            foreach (DataGridViewColumn column in Columns)
                if (column.Visible)
                    column.MinimumWidth = Math.Max(column.MinimumWidth, 20);
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>Shows the current row's values, column by column, for the screen named.</summary>
        public void ShowColumnInfo(string formName)
        {
            if (CurrentRow == null)
                return;
            var lines = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex)
                .Select(c => c.HeaderText + ": " + Convert.ToString(CurrentRow.Cells[c.Index].FormattedValue));
            UCMessageBox.Show(string.Join(Environment.NewLine, lines), formName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Shows every row again: takes off the filter of the list the grid shows.</summary>
        public void RemoveFilter()
        {
            object list = DataSource is BindingSource b ? b.List : DataSource;
            if (list is IBindingListView view)
                view.RemoveFilter();
            else
                list?.GetType().GetMethod("RemoveFilter", Type.EmptyTypes)?.Invoke(list, null);
        }
        private BindingSource boundSource;

        /// <summary>
        /// Mono makes the columns of a grid bound to a binding source only when the grid's DataSource is set: when
        /// the source is given a list while the grid has no columns yet, the grid is bound to it anew (once the
        /// source has moved to its first row).
        /// </summary>
        private void WatchBoundSource(object sender, EventArgs e)
        {
            var source = DataSource as BindingSource;
            if (source == boundSource)
                return;
            if (boundSource != null)
                boundSource.DataSourceChanged -= BoundSourceChanged;
            boundSource = source;
            if (boundSource != null)
                boundSource.DataSourceChanged += BoundSourceChanged;
        }

        private void BoundSourceChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated)
            {
                bindPending = true;
                BeginInvoke(BindPendingNow);
            }
            else
                BindAnew();
        }

        // mgmt: scales' drawers: a screen that reads its columns (RootTable) right after binding its list gets them then
        private bool bindPending;

        /// <summary>Binds the rows again now where that waits for the message loop.</summary>
        public void BindPendingNow()
        {
            if (!bindPending)
                return;
            bindPending = false;
            BindAnew();
        }

        private void BindAnew()
        {
            var source = boundSource;
            if (IsDisposed || source == null || !AutoGenerateColumns && !Columns.Cast<DataGridViewColumn>().Any(c => c.DataPropertyName != ""))
                return;
            if (IsCurrentCellInEditMode)
                EndEdit(DataGridViewDataErrorContexts.LeaveControl);
            DataGridViewEditMode mode = EditMode;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            DataSource = null;
            DataSource = source;
            EditMode = mode;
        }

        /// <summary>The file the user's column layout of this grid is kept in.</summary>
        public string CustomizeDir { get; set; }

        /// <summary>The search the grid's search dialog runs.</summary>
        public clsSearch SearchObject { get; set; }

        private readonly System.Collections.Generic.Dictionary<string, string> givenTitles = new System.Collections.Generic.Dictionary<string, string>();
        private readonly System.Collections.Generic.Dictionary<string, bool> givenVisibility = new System.Collections.Generic.Dictionary<string, bool>();
        private readonly System.Collections.Generic.Dictionary<string, int> givenWidths = new System.Collections.Generic.Dictionary<string, int>();
        private readonly System.Collections.Generic.Dictionary<string, string> givenFormats = new System.Collections.Generic.Dictionary<string, string>();
        private bool givenSettingsWatched;

        /// <summary>The titles of the columns bound to these fields: the grid's columns; the others are hidden.</summary>
        public void SetGridColumnsTitle(System.Collections.Generic.List<Utilities.ClsColumnProperties> columns)
        {
            foreach (var column in columns)
                givenTitles[column.FieldName] = column.HeaderText;
            ApplyGivenSettings();
        }

        /// <summary>Shows or hides the column bound to the field.</summary>
        public void SetGridColumnVisibility(string fieldName, bool visible)
        {
            givenVisibility[fieldName] = visible;
            ApplyGivenSettings();
        }

        /// <summary>The widths of the columns bound to these fields, in the same order.</summary>
        public void SetGridColumnWidth(System.Collections.Generic.List<string> fieldNames, System.Collections.Generic.List<int> widths)
        {
            for (int i = 0; i < fieldNames.Count && i < widths.Count; i++)
                givenWidths[fieldNames[i]] = widths[i];
            ApplyGivenSettings();
        }

        /// <summary>The display formats of the columns named.</summary>
        public void SetGridColumnsFormat(System.Collections.Generic.List<xGridCoulmnFormat> formats)
        {
            foreach (var format in formats)
                givenFormats[format.ColName] = format.Format;
            ApplyGivenSettings();
        }

        /// <summary>Fits each column's width to its contents.</summary>
        public void BestFitColumns()
        {
            AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        /// <summary>The widths of the shown columns, in their display order.</summary>
        public System.Collections.Generic.List<int> GetWidthColumns()
        {
            return Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.Width).ToList();
        }

        private void ApplyGivenSettings()
        {
            if (!givenSettingsWatched)
            {
                givenSettingsWatched = true;
                ColumnAdded += (s, e) => ApplyGivenSettings(e.Column);
            }
            foreach (DataGridViewColumn column in Columns)
                ApplyGivenSettings(column);
        }

        private void ApplyGivenSettings(DataGridViewColumn column)
        {
            string field = string.IsNullOrEmpty(column.DataPropertyName) ? column.Name : column.DataPropertyName;
            string text;
            bool visible;
            int width;
            if (givenTitles.TryGetValue(field, out text))
                column.HeaderText = text;
            else if (givenTitles.Count > 0)
                column.Visible = false;
            if (givenVisibility.TryGetValue(field, out visible))
                column.Visible = visible;
            if (givenWidths.TryGetValue(field, out width))
                column.Width = width;
            if (givenFormats.TryGetValue(field, out text))
                column.DefaultCellStyle.Format = text;
        }

        /// <summary>Whether the user may edit the columns' cells (the grid's ReadOnly, the other way round).</summary>
        public bool ColumnReadOnly { get { return ReadOnly; } set { ReadOnly = value; } }

        /// <summary>The navigator bar that moves over the grid's rows, if the screen has one.</summary>
        public object DataNavigator { get; set; }

        /// <summary>The name of the property that keys the rows.</summary>
        public string PrimaryColumn { get; set; }

        /// <summary>The name of the property of a row that the grid hands back when a row is chosen.</summary>
        public string SelectMember { get; set; }

        // cost screens
        /// <summary>The title printed over the grid's rows.</summary>
        public string PreviewHeader { get; set; }

        /// <summary>Prints the shown columns of the grid's rows under PreviewHeader; preview shows them in a window first.</summary>
        public void DoPrint(PrintOrientation orientation, PageSize size, PageMargin margin, bool preview)
        {
            new ClsPrintGrid().PrintGridBand(this, Columns, Rows, 0, preview, 0, 0, 0, 0, ClsPrintGrid._path_Rpt_Footer, "", "",
                PreviewHeader ?? "", "", "", null, Font, System.Drawing.Printing.PaperKind.A4,
                orientation == PrintOrientation.Horizontal ? PageOrientation.Landscape : PageOrientation.Portrait, true, Rows.Count, 0, 0);
        }

        /// <summary>Whether the grid's columns with totals are defined, so the screen may show them.</summary>
        public bool FooterSumControlInited { get; private set; }

        /// <summary>The grid's columns from the settings (the columns held before taken out first where clear is
        /// given), in their order; columns with a total make the grid tell the screen when its rows are bound.</summary>
        public void NewColumnProperties(bool clear, params Utilities.ClsColumnProperties[] columns)
        {
            AutoGenerateColumns = false;
            if (clear)
                Columns.Clear();
            DataGridView grid = this;
            foreach (var column in columns)
                column.SetColumns(ref grid);
            if (columns.Any(c => c.SummaryCall != EnSummaryCall.None))
            {
                FooterSumControlInited = true;
                DoListChang = new[] { EnGridSummaryCall.GRIDVIEW };
            }
        }

        /// <summary>The column's title in the caption label and the total of its shown rows, in its format, in the value label.</summary>
        public void FooterSumControl(string columnName, Label caption, Label value, EnGridSummaryCall callAs)
        {
            DataGridViewColumn column = Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Name == columnName || c.DataPropertyName == columnName);
            if (column == null)
                return;
            caption.Text = column.HeaderText;
            value.Text = dgvSumcolumn<decimal>(columnName).ToString(string.IsNullOrEmpty(column.DefaultCellStyle.Format) ? "n0" : column.DefaultCellStyle.Format);
        }

        /// <summary>Prints the shown columns and rows under the caption (preview: in a window); true, as the grid prints them itself.</summary>
        public bool DoPrint(bool preview, string caption)
        {
            var columns = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var table = new DataTable(Name);
            foreach (var column in columns)
                table.Columns.Add(column.HeaderText == "" || table.Columns.Contains(column.HeaderText) ? column.Name : column.HeaderText);
            foreach (DataGridViewRow row in Rows)
                if (!row.IsNewRow && row.Visible)
                    table.Rows.Add(columns.Select(c => (object)Convert.ToString(row.Cells[c.Index].FormattedValue)).ToArray());
            var report = new Stubs.Reports.PlainReport { Title = caption };
            report.AddData(table.TableName, table);
            DataBaseControlers.Class.F_Cost.clsCnfPrintList.Show(report, preview);
            return true;
        }

        /// <summary>Sorts the rows on a column the user picks (the message is the sort's title).</summary>
        public void Sort(string message)
        {
            ShowSortForm(message);
        }

        /// <summary>Moves to the first row whose cell in the column picked holds the text; with no text, searches the current column.</summary>
        public void Search(ComboBox column, ComboBox operation, TextBox text, string message)
        {
            DataGridViewColumn searched = Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.HeaderText == column.Text || c.Name == column.Text);
            if (searched == null || string.IsNullOrEmpty(text.Text))
            {
                dgvSearchDialog();
                return;
            }
            foreach (DataGridViewRow row in Rows)
                if (!row.IsNewRow && Convert.ToString(row.Cells[searched.Index].FormattedValue).Contains(text.Text))
                {
                    CurrentCell = row.Cells[searched.Index];
                    return;
                }
        }

        /// <summary>Orders the rows on the column, rising, where the bound list can be ordered.</summary>
        public void do_Sort1(DataGridViewColumn column)
        {
            var list = (DataSource as BindingSource)?.List as System.ComponentModel.IBindingList ?? DataSource as System.ComponentModel.IBindingList;
            if (column != null && list != null && list.SupportsSorting)
                Sort(column, ListSortDirection.Ascending);
        }

        /// <summary>The items of the list whose shown cells contain the text; null when no text is given.</summary>
        public DataBaseControlers.Fennotro8BindingList<T> DoFilters1<T>(DataBaseControlers.Fennotro8BindingList<T> list, string text, UserControls.NewUCGroupPanel panel)
        {
            if (list == null || string.IsNullOrEmpty(text))
                return null;
            var properties = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && !string.IsNullOrEmpty(c.DataPropertyName))
                .Select(c => typeof(T).GetProperty(c.DataPropertyName)).Where(pr => pr != null).ToList();
            return new DataBaseControlers.Fennotro8BindingList<T>(list.Where(item =>
                properties.Any(pr => Convert.ToString(pr.GetValue(item, null)).Contains(text))).ToList());
        }

        /// <summary>The customer list the grid shows (the club screens' grid): its rows, columns and input box.</summary>
        public CustomerDataGridView CustomeDataGridView
        {
            get { return customeDataGridView; }
            set
            {
                customeDataGridView = value;
                if (value != null)
                    value.Grid = this;
            }
        }
        private CustomerDataGridView customeDataGridView;

        /// <summary>The item of the current row, null when there is none.</summary>
        public object GetCurrentValuedatagrid
        {
            get { return CurrentRow?.DataBoundItem; }
        }

        /// <summary>The grid's input box under its rows, where a number is typed.</summary>
        public TextBox txtInputGridView1
        {
            get
            {
                if (inputBox == null)
                {
                    inputBox = new TextBox { Name = "txtInputGridView1", RightToLeft = RightToLeft.No };
                    Controls.Add(inputBox);
                    inputBox.SetBounds(0, ClientSize.Height - inputBox.Height, ClientSize.Width, inputBox.Height);
                    inputBox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                }
                return inputBox;
            }
        }
        private TextBox inputBox;

        /// <summary>The colour of the bar under the rows (the input box).</summary>
        public Color StatusBarColor
        {
            get { return txtInputGridView1.BackColor; }
            set { txtInputGridView1.BackColor = value; }
        }

        /// <summary>The colour of the rows.</summary>
        public Color MiddelColor
        {
            get { return DefaultCellStyle.BackColor; }
            set { DefaultCellStyle.BackColor = value; }
        }

        /// <summary>The colour of the column headers.</summary>
        public Color HedarColor
        {
            get { return ColumnHeadersDefaultCellStyle.BackColor; }
            set
            {
                EnableHeadersVisualStyles = false;
                ColumnHeadersDefaultCellStyle.BackColor = value;
            }
        }

        /// <summary>How a customer grid shows its rows; set as the grid's CustomeDataGridView.</summary>
        public class CustomerDataGridView
        {
            internal NewFennotro8DataGridView Grid;
        }

        /// <summary>A customer grid that lists the customers with all their numbers; rows are added or edited only
        /// as its settings allow.</summary>
        public class CustomerDataGridViewAllAdd : CustomerDataGridView
        {
            public CustomerMobileAddGridViewDesignSize SizeUc { get; set; }
            public CustomerTelInfoItemGrid CustomerTelInfo { get; set; }
            public ListSetting fennotro8BindingListDel { get; } = new ListSetting();
            /// <summary>Whether new rows may be entered (and saved) in the grid.</summary>
            public bool enableSabtBtn { get; set; } = true;

            /// <summary>The customers shown: setting it binds the grid to them.</summary>
            public IList ListItemDataGrid
            {
                get { return Grid?.DataSource as IList; }
                set
                {
                    Grid.AutoGenerateColumns = true;
                    Grid.ReadOnly = !fennotro8BindingListDel.dgAvaliableEnable;
                    Grid.AllowUserToAddRows = enableSabtBtn && fennotro8BindingListDel.dgAvaliableEnable;
                    Grid.DataSource = value;
                    if (SizeUc == CustomerMobileAddGridViewDesignSize.SmallWidth)
                        foreach (DataGridViewColumn column in Grid.Columns)
                            column.Width = 90;
                }
            }

            /// <summary>Whether the rows of the list may be edited in the grid.</summary>
            public class ListSetting
            {
                public bool dgAvaliableEnable { get; set; } = true;
            }
        }
        /// <summary>The screen's own sums over the grid's rows, by column name (none until the screen adds them).</summary>
        public System.Collections.Generic.List<string> CustomeList { get; } = new System.Collections.Generic.List<string>();

        // ---- the column setup of the cost coding screen ----
        /// <summary>Whether Enter leaves the cell for the next one (the grid's own Enter does).</summary>
        public bool OnExitCellByEnter { get; set; }

        /// <summary>Builds the grid's columns from their properties (title from ZText where it has one); the grid keeps
        /// no search of its own, so its name and filter are not asked for.</summary>
        public void Initialize<T>(Utilities.ClsColumnProperties[] columns, string gridName, Func<string, string, FilterOperand, System.Linq.Expressions.Expression<Func<T, bool>>> filterMethod)
        {
            Columns.Clear();
            foreach (Utilities.ClsColumnProperties column in columns)
            {
                DataGridViewColumn gridColumn = column.Column;
                if (!string.IsNullOrEmpty(column.ZText))
                    gridColumn.HeaderText = column.ZText;
                Columns.Add(gridColumn);
            }
        }

        // ---- the cost lists' grid: columns by their properties, row moves, the filter and sort boxes ----
        /// <summary>Adds the column of the properties; the column added. A grid whose screen adds its columns shows
        /// those alone.</summary>
        public DataGridViewColumn Add(Utilities.ClsColumnProperties property)
        {
            AutoGenerateColumns = false;
            DataGridViewColumn column = property.Column;
            Columns.Add(column);
            return column;
        }

        /// <summary>Whether the screen shows the number of rows, the font of its total row, and the column picks.</summary>
        public bool RowCountShow { get; set; }
        public Font TotalFont { get; private set; }
        public void TotalRowFont(Font font) { TotalFont = font; }
        public bool SelectCol { get; set; }
        public string FilterRowSelectPropertyName { get; set; }

        public void MoveToFirstRow(Form screen) { GoFirst(); }
        public void MoveToLastRow(Form screen) { GoEnd(); }
        public void MoveToNextRow(Form screen) { GoNext(); }
        public void MoveToPrevRow(Form screen) { GoTo(CurrentRow == null ? 0 : CurrentRow.Index - 1); }

        /// <summary>Keeps the columns of those names in place while the rest scroll.</summary>
        public void FreezeAmin8Column(string[] names)
        {
            foreach (string name in names)
                if (Columns.Contains(name))
                    Columns[name].Frozen = true;
        }

        public void AutoResizeRow()
        {
            AutoResizeRows();
        }

        /// <summary>How the rows are sorted: by a click on a column's header, or by the column picked in the sort box.</summary>
        public Amin8DataGridView.EnSortOption SortOption { get; set; }
        public bool ActiveSortBox { get; set; }

        /// <summary>The filter box over the grid: its text, the column (property) it filters, how it compares.</summary>
        public TextBox GetActiveFilterBox
        {
            get
            {
                if (filterBox == null)
                {
                    filterBox = new TextBox { Visible = false, Dock = DockStyle.Top };
                    Controls.Add(filterBox);
                }
                return filterBox;
            }
        }
        private TextBox filterBox;

        /// <summary>The property of the current column (else of the first column) that the filter box filters.</summary>
        public Control GetActiveFilterGridViewColumNames
        {
            get
            {
                DataGridViewColumn column = CurrentCell != null ? Columns[CurrentCell.ColumnIndex] : Columns.Cast<DataGridViewColumn>().FirstOrDefault();
                filterColumn.Text = column == null ? "" : column.DataPropertyName;
                return filterColumn;
            }
        }
        private readonly Label filterColumn = new Label();

        public FilterOperand GetSelectedFilterOperation { get; set; } = FilterOperand.StringIndexOf;

        public bool ActiveFilterBox
        {
            get { return GetActiveFilterBox.Visible; }
            set { GetActiveFilterBox.Visible = value; }
        }

        // sales2: purchase/sale summary per goods: moving through the rows, closing the filter box, columns by kind
        /// <summary>Goes to the next shown cell of the row, else to the first cell of the next row; false at the grid's last cell.</summary>
        public bool GoNextCellAfterLastCell()
        {
            if (CurrentCell == null)
                return false;
            var shown = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            int at = shown.IndexOf(Columns[CurrentCell.ColumnIndex]);
            if (at + 1 < shown.Count)
                CurrentCell = Rows[CurrentCell.RowIndex].Cells[shown[at + 1].Index];
            else if (CurrentCell.RowIndex + 1 < Rows.Count && shown.Count > 0)
                CurrentCell = Rows[CurrentCell.RowIndex + 1].Cells[shown[0].Index];
            else
                return false;
            return true;
        }

        /// <summary>Hides the filter box and gives the grid the focus.</summary>
        public void CloseFilterBox()
        {
            ActiveFilterBox = false;
            Focus();
        }

        /// <summary>Goes to the last row, in the current column.</summary>
        public void LastDataGridViewIsEnd()
        {
            GoToRow(Rows.Count - 1);
        }

        /// <summary>Goes to the first row, in the current column.</summary>
        public void FirstDataGridViewIsHome()
        {
            GoToRow(0);
        }

        private void GoToRow(int index)
        {
            var column = CurrentCell != null ? Columns[CurrentCell.ColumnIndex] : Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
            if (index >= 0 && index < Rows.Count && column != null && column.Visible)
                CurrentCell = Rows[index].Cells[column.Index];
        }

        /// <summary>Adds a text column for the property; a number column (_NC) shows its values with thousands separators, right aligned (_AT).</summary>
        public DataGridViewTextBoxColumn CreateTextBoxColumn(string name, int width, UserControls.CreateReqParams options)
        {
            var column = new DataGridViewTextBoxColumn { Name = name, DataPropertyName = name, HeaderText = name, Width = width };
            if ((options & UserControls.CreateReqParams._NC) != 0)
                column.DefaultCellStyle.Format = "#,0.##";
            if ((options & UserControls.CreateReqParams._AT) != 0)
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            Columns.Add(column);
            return column;
        }

        // club2: the reminders' grid; the club members picker's grid
        /// <summary>Draws the grid again in its styles (its colours).</summary>
        public new void StyleChanged()
        {
            Invalidate();
        }

        /// <summary>The current column; with no current cell (no rows yet), the first column shown; null when none shows.</summary>
        public Janus.Windows.GridEX.GridEXColumn CurrentColumn
        {
            get
            {
                DataGridViewColumn first = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
                return CurrentCell != null ? RootTable.Columns[CurrentCell.ColumnIndex] : first == null ? null : RootTable.Columns[first.Index];
            }
        }

        /// <summary>The look of a list to pick from: read only, whole rows selected, no rows added or deleted by the user.</summary>
        public void SetStandardDataGridView()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>The settings of the column: its caption, shown or not, read only, frozen, searched, and its width
        /// (in characters); the column takes them.</summary>
        public Utilities.ClsColumnProperties AddColumnDef_Ex(DataGridViewColumn column, string headerText, bool visible, bool readOnly, bool frozen, bool search, int width)
        {
            var property = new Utilities.ClsColumnProperties(column.Name, headerText) { Visible = visible, ReadOnly = readOnly, Frozen = frozen, Search = search };
            column.HeaderText = headerText;
            column.Visible = visible;
            column.ReadOnly = readOnly;
            column.Frozen = frozen;
            column.Width = width * 10;
            return property;
        }

        /// <summary>Adds the column to the grid.</summary>
        public DataGridViewColumn AddColumn(DataGridViewColumn column)
        {
            if (!Columns.Contains(column))
                Columns.Add(column);
            return column;
        }
    }

    /// <summary>How a printed grid lies on the page, the page's size and its margins.</summary>
    public enum PrintOrientation { Vertical, Horizontal }
    public enum PageSize { A4, A5 }
    public enum PageMargin { Narrow, Normal, Wide }

    public partial class Fennotro8DataGridView
    {
        public Fennotro8DataGridView()
        {
            InitializeComponent();
            DataSourceChanged += WatchSource;
        }

        /// <summary>The column shown for the property: found by name or bound property, else added as a text column.</summary>
        private DataGridViewColumn ColumnFor(string name)
        {
            DataGridViewColumn column = Columns.Contains(name) ? Columns[name] : Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.DataPropertyName == name);
            return column ?? CreateTextBoxColumn(name, 100);
        }

        /// <summary>Gives the column of the property its caption and width.</summary>
        public void setColData(string name, string headerText, int width)
        {
            DataGridViewColumn column = ColumnFor(name);
            column.HeaderText = headerText;
            column.Width = Math.Max(width, 2);
        }

        /// <summary>Shows or hides the column of the property.</summary>
        public void setColVisible(string name, bool visible)
        {
            ColumnFor(name).Visible = visible;
        }

        /// <summary>The value of a row's cell as the type asked for; an empty cell gives the type's default.</summary>
        public T ReadCell<T>(int rowIndex, string columnName)
        {
            object value = Rows[rowIndex].Cells[columnName].Value;
            if (value == null || value is DBNull)
                return default(T);
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        // The colours the screen gives: per column caption, or per column caption and cell text ("caption:text").
        private readonly System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, Color>> foreColors = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, Color>>(), backColors = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, Color>>();

        /// <summary>Colours the text of the columns of those captions ("a,b"), or of the rows whose cell under the
        /// caption holds the text ("caption:text").</summary>
        public void DoColorFore(string captions, Color color)
        {
            foreColors.Add(new System.Collections.Generic.KeyValuePair<string, Color>(captions, color));
            Invalidate();
        }

        /// <summary>Colours the back of the columns or rows as DoColorFore chooses them.</summary>
        public void DoColorBack(string captions, Color color)
        {
            backColors.Add(new System.Collections.Generic.KeyValuePair<string, Color>(captions, color));
            Invalidate();
        }

        private static Color? ColorOf(DataGridView grid, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, Color>> rules, int row, int column)
        {
            Color? found = null;
            foreach (var rule in rules)
            {
                int colon = rule.Key.IndexOf(':');
                if (colon < 0)
                {
                    if (rule.Key.Split(',').Contains(grid.Columns[column].HeaderText))
                        found = rule.Value;
                    continue;
                }
                string caption = rule.Key.Substring(0, colon), text = rule.Key.Substring(colon + 1);
                var keyColumn = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.HeaderText == caption);
                if (keyColumn != null && Convert.ToString(grid.Rows[row].Cells[keyColumn.Index].Value) == text)
                    found = rule.Value;
            }
            return found;
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.CellStyle == null)
                return;
            Color? fore = ColorOf(this, foreColors, e.RowIndex, e.ColumnIndex), back = ColorOf(this, backColors, e.RowIndex, e.ColumnIndex);
            if (fore.HasValue)
                e.CellStyle.ForeColor = fore.Value;
            if (back.HasValue)
                e.CellStyle.BackColor = back.Value;
        }

        private BindingSource watchedSource;

        /// <summary>
        /// Mono takes a grid's cell values from the properties of its binding source's list as it was when the grid
        /// was bound: when the source is given another list, the grid is bound to it anew.
        /// </summary>
        private void WatchSource(object sender, EventArgs e)
        {
            var source = DataSource as BindingSource;
            if (source == watchedSource)
                return;
            if (watchedSource != null)
                watchedSource.DataSourceChanged -= WatchedSourceChanged;
            watchedSource = source;
            if (source != null)
                source.DataSourceChanged += WatchedSourceChanged;
        }

        private void WatchedSourceChanged(object sender, EventArgs e)
        {
            var source = watchedSource;
            if (IsDisposed || source == null)
                return;
            if (IsCurrentCellInEditMode)
                EndEdit(DataGridViewDataErrorContexts.LeaveControl);
            DataSource = null;
            DataSource = source;
        }

        /// <summary>Draws the grid again in its styles (its colours).</summary>
        public new void StyleChanged()
        {
            Invalidate();
        }

        /// <summary>Sorts the rows by the current column, ascending, or descending when they are already so sorted.</summary>
        public void SetSort()
        {
            if (CurrentCell == null)
                return;
            DataGridViewColumn column = Columns[CurrentCell.ColumnIndex];
            Sort(column, SortedColumn == column && SortOrder == SortOrder.Ascending
                ? System.ComponentModel.ListSortDirection.Descending : System.ComponentModel.ListSortDirection.Ascending);
        }

        /// <summary>Shows only the rows whose cell in the current column holds the current cell's text; again, all rows.</summary>
        public void SetFilter()
        {
            CurrencyManager manager = BindingContext != null && DataSource != null ? (CurrencyManager)BindingContext[DataSource, DataMember] : null;
            bool filtered = Rows.Cast<DataGridViewRow>().Any(r => !r.Visible);
            string text = CurrentCell == null ? null : Convert.ToString(CurrentCell.Value);
            int column = CurrentCell == null ? -1 : CurrentCell.ColumnIndex;
            CurrentCell = null;
            manager?.SuspendBinding();
            foreach (DataGridViewRow row in Rows)
                if (!row.IsNewRow)
                    row.Visible = filtered || column < 0 || Convert.ToString(row.Cells[column].Value) == text;
            manager?.ResumeBinding();
        }

        /// <summary>The cell the user is on.</summary>
        public DataGridViewCell ActiveCell
        {
            get { return CurrentCell; }
        }
    }

    public static partial class clsCommon
    {
        /// <summary>The program's look for a grid: right to left, the headers in the grid's own colours.</summary>
        public static void SetStyleDataGridView(DataGridView grid)
        {
            grid.RightToLeft = RightToLeft.Yes;
            grid.EnableHeadersVisualStyles = false;
        }

        // order payment: the three floating levels an account's code may carry, by their type
        public const int FloatLevel1 = 1, FloatLevel2 = 2, FloatLevel3 = 3;
    }
}

namespace UserControls
{
    /// <summary>The sums of a grid's columns over the rows it shows.</summary>
    public static class GridSums
    {
        /// <summary>The sum of the column's values (by column name or bound property); empty and non-numeric cells count 0.</summary>
        public static decimal Sum(DataGridView grid, string column)
        {
            DataGridViewColumn c = grid.Columns.Contains(column) ? grid.Columns[column]
                : grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.DataPropertyName == column);
            if (c == null)
                return 0;
            decimal sum = 0, value;
            foreach (DataGridViewRow row in grid.Rows)
            {
                object cell = row.IsNewRow ? null : row.Cells[c.Index].Value;
                if (cell == null || cell is DBNull)
                    continue;
                if (cell is IConvertible && decimal.TryParse(Convert.ToString(cell, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out value))
                    sum += value;
            }
            return sum;
        }
    }

    /// <summary>The row filter (DataView.RowFilter syntax) that the grids' search builds, and where it is applied.</summary>
    public static class GridSearch
    {
        /// <summary>
        /// One condition per column whose text is not empty: text columns match with LIKE ("frontend" at the
        /// start, else anywhere; words split by '*' match if any does), number columns by value, dates by their start.
        /// The conditions and the default filter are joined with AND.
        /// </summary>
        public static string Build(string[] texts, string[] names, string[] places, string[] types, string defaultFilter)
        {
            var parts = new System.Collections.Generic.List<string>();
            for (int i = 0; i < texts.Length; i++)
            {
                string text = texts[i];
                if (string.IsNullOrWhiteSpace(text) || names == null || i >= names.Length)
                    continue;
                string column = "[" + names[i] + "]";
                string type = types != null && i < types.Length && types[i] != null ? types[i].ToLowerInvariant() : "string";
                string place = places != null && i < places.Length && places[i] != null ? places[i].ToLowerInvariant() : "";
                decimal number;
                switch (type)
                {
                    case "int":
                    case "long":
                    case "byte":
                    case "numeric":
                    case "decimal":
                        if (decimal.TryParse(text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                            parts.Add(column + " = " + number.ToString(CultureInfo.InvariantCulture));
                        break;
                    case "date":
                        parts.Add("CONVERT(" + column + ", 'System.String') LIKE '" + Quote(text.Trim()) + "%'");
                        break;
                    case "string":
                        string start = place == "frontend" ? "" : "%";
                        var words = text.Split(new[] { '*' }, StringSplitOptions.RemoveEmptyEntries).Select(w => "(" + column + " LIKE '" + start + Quote(w.Trim()).Replace("%", "[%]") + "%')").ToArray();
                        if (words.Length > 0)
                            parts.Add(words.Length == 1 ? words[0] : "(" + string.Join(" OR ", words) + ")");
                        break;
                }
            }
            if (!string.IsNullOrWhiteSpace(defaultFilter))
                parts.Add("(" + defaultFilter + ")");
            return string.Join(" AND ", parts);
        }

        /// <summary>Shows only the rows of the grid's source that match the filter (all rows for an empty one).</summary>
        public static void Apply(object dataSource, string filter)
        {
            var view = dataSource as DataView ?? (dataSource as DataTable)?.DefaultView;
            if (view != null)
                view.RowFilter = filter ?? "";
            else if (dataSource is BindingSource binding && binding.SupportsFiltering)
                binding.Filter = filter;
        }

        private static string Quote(string text)
        {
            return text.Replace("'", "''").Replace("[", "[[]");
        }
    }

    /// <summary>Writes a grid's shown columns and rows to Excel or Word files, through the Office automation.</summary>
    public static class GridExport
    {
        public static string FileName(DataGridView grid, string title, string extension)
        {
            string name = string.IsNullOrWhiteSpace(title) ? grid.Name : title;
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return Path.Combine(Path.GetTempPath(), (name == "" ? "Grid" : name) + extension);
        }

        private static DataGridViewColumn[] Shown(DataGridView grid)
        {
            return grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToArray();
        }

        private static DataGridViewRow[] DataRows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToArray();
        }

        /// <summary>The header line, then one line per row with the cells as the grid shows them; the file's name, or null when it can't be written.</summary>
        public static string ToExcel(DataGridView grid, string fileName)
        {
            var columns = Shown(grid);
            var rows = DataRows(grid);
            var excel = new Excel.Application();
            try
            {
                Excel.Worksheet sheet = excel.Workbooks.Add().Worksheets[1];
                for (int c = 0; c < columns.Length; c++)
                {
                    sheet.Cells[1, c + 1] = columns[c].HeaderText;
                    for (int r = 0; r < rows.Length; r++)
                        sheet.Cells[r + 2, c + 1] = rows[r].Cells[columns[c].Index].FormattedValue;
                }
                sheet.Parent.SaveAs(fileName);
                return fileName;
            }
            catch (IOException)
            {
                return null;
            }
            finally
            {
                excel.Quit();
            }
        }

        /// <summary>A table with the header line and the rows, as the grid shows them; the file's name, or null when it can't be written.</summary>
        public static string ToWord(DataGridView grid, string fileName)
        {
            var columns = Shown(grid);
            var rows = DataRows(grid);
            var word = new Word.Application();
            try
            {
                Word.Document document = word.Documents.Add();
                Word.Table table = document.Tables.Add(document.Content, rows.Length + 1, Math.Max(columns.Length, 1));
                for (int c = 0; c < columns.Length; c++)
                {
                    table.Cell(1, c + 1).Range.Text = columns[c].HeaderText;
                    for (int r = 0; r < rows.Length; r++)
                        table.Cell(r + 2, c + 1).Range.Text = Convert.ToString(rows[r].Cells[columns[c].Index].FormattedValue);
                }
                document.SaveAs(fileName);
                return fileName;
            }
            catch (IOException)
            {
                return null;
            }
            finally
            {
                word.Quit();
            }
        }
    }
}
