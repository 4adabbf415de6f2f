using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;

namespace DataBaseControlers
{
    /// <summary>
    /// The list that the screens bind to their grids: a BindingList that remembers a current position, filters
    /// (keeping the rows it hides) and sorts by a property, turning the order round when the same property is
    /// sorted twice.
    /// </summary>
    public class Amin8BindingList<T> : BindingList<T>, global::Utilities.IBindingList, ISummariesList, IBindingListView, ISupportInitialize
    {
        private List<T> allItems;
        private string sortedBy;
        private bool sortedDescending;

        public Amin8BindingList() { }

        public Amin8BindingList(IEnumerable<T> items)
        {
            AddRange(items);
        }

        public Amin8BindingList(IContainer container) { }

        /// <summary>The rows of T that the database holds, when T is one of its tables or views.</summary>
        public Amin8BindingList(LinqDataBaseDataContext db)
        {
            Database = db;
            if (db != null && typeof(T).GetCustomAttributes(typeof(System.Data.Linq.Mapping.TableAttribute), true).Length > 0)
                AddRange(db.GetTable(typeof(T)).Cast<T>());
        }

        /// <summary>The rows, whether the screen has read them already, and the object that owns the list.</summary>
        public Amin8BindingList(IEnumerable<T> items, bool loaded, object owner) : this(items)
        {
            Owner = owner;
        }

        /// <summary>The rows, whether new rows may be added, the change the screen reports, whether the list raises
        /// its change events, and the owner.</summary>
        public Amin8BindingList(IEnumerable<T> items, bool allowNew, ListChangedType changeType, bool raiseEvents, object owner) : this(items)
        {
            AllowNew = allowNew;
            RaiseListChangedEvents = raiseEvents;
            Owner = owner;
        }

        public LinqDataBaseDataContext Database { get; set; }
        public object Owner { get; set; }

        /// <summary>The index of the current row.</summary>
        public int Position { get; set; }

        public T Current
        {
            get { return Position >= 0 && Position < Count ? this[Position] : default(T); }
        }

        public T SelectedItem
        {
            get { return Current; }
        }

        public string ClassName
        {
            get { return typeof(T).Name; }
        }

        /// <summary>The number of rows, the hidden ones of a filter included.</summary>
        public int preDefinedCount
        {
            get { return allItems != null ? allItems.Count : Count; }
        }

        /// <summary>The number of rows the filter lets through.</summary>
        public int CountOfFilteredItem
        {
            get { return Count; }
        }

        /// <summary>The filter that stays on beside the one the user gives.</summary>
        public Expression<Func<T, bool>> DefaultViewFilter { get; set; }

        /// <summary>The order the rows come in when the user hasn't sorted them.</summary>
        public Func<IEnumerable<T>, IEnumerable<T>> DefaultViewSorter { get; set; }

        public void AddRange(IEnumerable<T> items)
        {
            if (items == null)
                return;
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            foreach (T item in items)
            {
                Add(item);
            }
            RaiseListChangedEvents = raise;
            ResetBindings();
        }

        /// <summary>The 1-based number of the row at this position, as the navigator shows it.</summary>
        public int showCurrentItemIndex(int position)
        {
            return Count == 0 ? 0 : position + 1;
        }

        /// <summary>Makes the filter for a column, a text and an operand (the screen's own filterMethod).</summary>
        public Func<string, string, global::Utilities.FilterOperand, Expression<Func<T, bool>>> filterMethod { get; set; }

        /// <summary>Setting it filters the rows by it.</summary>
        public Expression<Func<T, bool>> SimpleFilter
        {
            get { return simpleFilter; }
            set { simpleFilter = value; Filter(value); }
        }
        private Expression<Func<T, bool>> simpleFilter;

        /// <summary>Setting it filters the rows by it.</summary>
        public Expression<Func<T, bool>> FilterExpression
        {
            get { return simpleFilter; }
            set { SimpleFilter = value; }
        }

        /// <summary>Shows the rows whose property matches the text by the operand, through filterMethod; without
        /// one, the rows whose property contains the text.</summary>
        public void Find(string propertyName, string pattern, global::Utilities.FilterOperand operand)
        {
            if (string.IsNullOrEmpty(propertyName) || string.IsNullOrEmpty(pattern))
            {
                Filter(null);
                return;
            }
            if (filterMethod != null)
            {
                Filter(filterMethod(propertyName, pattern, operand));
                return;
            }
            PropertyInfo property = typeof(T).GetProperty(propertyName);
            if (property != null)
                Filter(row => (Convert.ToString(property.GetValue(row, null)) ?? "").Contains(pattern));
        }

        /// <summary>Shows only the rows that match (and the default filter); null shows every row again.</summary>
        public void Filter(Expression<Func<T, bool>> predicate)
        {
            lastFilter = predicate;
            var filtering = new FilteringEventArgs();
            BeforeFiltering?.Invoke(this, filtering);
            if (filtering.FilterAction == OperationType.ReloadAndFilter && refreshRequested != null)
                allItems = refreshRequested(this, EventArgs.Empty).ToList();
            if (allItems == null)
                allItems = this.ToList();
            IEnumerable<T> rows = allItems;
            if (DefaultViewFilter != null)
                rows = rows.Where(DefaultViewFilter.Compile());
            if (predicate != null)
                rows = rows.Where(predicate.Compile());
            if (DefaultViewSorter != null)
                rows = DefaultViewSorter(rows);
            Reload(rows.ToList());
        }

        public void RemoveFilter()
        {
            if (allItems == null)
                return;
            List<T> rows = allItems;
            allItems = null;
            Reload(rows);
        }

        /// <summary>
        /// Sorts the rows by the property; sorting by the same property again reverses the order. The row given
        /// stays the current one.
        /// </summary>
        public void Sort<TKey>(Expression<Func<T, TKey>> key, T current)
        {
            string name = MemberName(key);
            sortedDescending = name == sortedBy && !sortedDescending;
            sortedBy = name;
            Func<T, TKey> f = key.Compile();
            List<T> rows = sortedDescending ? this.OrderByDescending(f).ToList() : this.OrderBy(f).ToList();
            Reload(rows);
            int i = current == null ? -1 : IndexOf(current);
            Position = i >= 0 ? i : 0;
        }

        /// <summary>The index of the property among T's properties, which is its column in a grid that makes its
        /// own columns.</summary>
        public int getPropertyIndex<TProperty>(Expression<Func<T, TProperty>> property)
        {
            string name = MemberName(property);
            return Array.FindIndex(typeof(T).GetProperties(), p => p.Name == name);
        }

        /// <summary>Takes the current row from the binding source that shows this list.</summary>
        public void SelectCur(BindingSource source)
        {
            if (source != null)
                Position = source.Position;
        }

        /// <summary>Puts these rows in place of all the rows, dropping any filter.</summary>
        public void ReplaceAll(IEnumerable<T> items)
        {
            Reload(items == null ? new List<T>() : items.ToList());
            allItems = null;
        }

        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;
        private bool isSorted;

        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool IsSortedCore { get { return isSorted; } }
        protected override PropertyDescriptor SortPropertyCore { get { return sortProperty; } }
        protected override ListSortDirection SortDirectionCore { get { return sortDirection; } }

        /// <summary>Sorts by a column, as a grid asks when its header is clicked; rows with equal values keep their order.</summary>
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            IComparer<object> comparer = Comparer<object>.Create((x, y) => Comparer.Default.Compare(x == DBNull.Value ? null : x, y == DBNull.Value ? null : y));
            List<T> rows = direction == ListSortDirection.Ascending
                ? this.OrderBy(x => prop.GetValue(x), comparer).ToList()
                : this.OrderByDescending(x => prop.GetValue(x), comparer).ToList();
            sortProperty = prop;
            sortDirection = direction;
            isSorted = true;
            Reload(rows);
        }

        protected override void RemoveSortCore()
        {
            isSorted = false;
            sortProperty = null;
        }

        /// <summary>Puts the distinct values into the combo box cell's items.</summary>
        public void AddColectionToDataGridViewCombobox<TItem>(IEnumerable values, DataGridViewComboBoxCell cell)
        {
            foreach (object value in values.Cast<object>().Where(v => v != null).Distinct())
                if (!cell.Items.Contains(value))
                    cell.Items.Add(value);
        }

        /// <summary>Commits the row being added.</summary>
        public void EndEdit()
        {
            if (Count > 0)
                EndNew(Count - 1);
        }

        public void ReplaceCurrent(T item)
        {
            if (Position >= 0 && Position < Count)
                this[Position] = item;
        }

        /// <summary>A copy of the row with the same property values.</summary>
        public T CloneRow(T row)
        {
            return (T)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(row, null);
        }

        /// <summary>A new list of copies of the rows.</summary>
        public Amin8BindingList<T> DeepCopy()
        {
            return new Amin8BindingList<T>(this.Select(CloneRow).ToList());
        }

        public void ListChangedAnonymous(ListChangedType type, int index)
        {
            base.OnListChanged(new ListChangedEventArgs(type, index));
        }

        /// <summary>A row added while a filter is on stays when the filter is removed.</summary>
        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (allItems != null)
                allItems.Add(item);
        }

        protected override void RemoveItem(int index)
        {
            if (allItems != null)
                allItems.Remove(this[index]);
            base.RemoveItem(index);
        }

        /// <summary>Clearing the list drops the rows a filter hides too.</summary>
        protected override void ClearItems()
        {
            if (!reloading)
                allItems = null;
            base.ClearItems();
        }

        private bool reloading;

        private void Reload(List<T> rows)
        {
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            reloading = true;
            ClearItems();
            reloading = false;
            foreach (T row in rows)
                base.InsertItem(Count, row);
            RaiseListChangedEvents = raise;
            ResetBindings();
        }

        private static string MemberName(LambdaExpression e)
        {
            Expression body = e.Body;
            if (body is UnaryExpression u)
                body = u.Operand;
            return (body as MemberExpression)?.Member.Name;
        }

        /// <summary>The grid hears nothing of the changes until <see cref="ResumeEvents"/>.</summary>
        public void SuspendEvents()
        {
            RaiseListChangedEvents = false;
        }

        /// <summary>The grid hears of changes again and shows the rows as they now are.</summary>
        public void ResumeEvents()
        {
            RaiseListChangedEvents = true;
            ResetBindings();
        }

        // The list set up in one chain (WithAdding(...).WithRemoving(...)...): what new rows are, whether rows may
        // be added or removed (asked when the list is set up), edited, filtered through the screen's filter method.

        /// <summary>New rows are made by <paramref name="create"/>; none may be added when <paramref name="allow"/> cancels.</summary>
        public Amin8BindingList<T> WithAdding(EventHandler<ListValueEventArgs<T>> create, CancelEventHandler allow)
        {
            var ask = new CancelEventArgs();
            allow?.Invoke(this, ask);
            AllowNew = !ask.Cancel;
            AddingNew += (sender, e) =>
            {
                var made = new ListValueEventArgs<T>();
                create(this, made);
                e.NewObject = made.Value;
            };
            return this;
        }

        /// <summary>No row may be removed when <paramref name="allow"/> cancels.</summary>
        public Amin8BindingList<T> WithRemoving(CancelEventHandler allow)
        {
            var ask = new CancelEventArgs();
            allow?.Invoke(this, ask);
            AllowRemove = !ask.Cancel;
            return this;
        }

        public Amin8BindingList<T> WithEditing()
        {
            AllowEdit = true;
            return this;
        }

        public Amin8BindingList<T> WithFiltering(Func<string, string, global::Utilities.FilterOperand, Expression<Func<T, bool>>> filter)
        {
            filterMethod = filter;
            return this;
        }

        /// <summary>The grid sorts the list by a column (the list always sorts by a property).</summary>
        public Amin8BindingList<T> WithSorting()
        {
            return this;
        }

        /// <summary>The grid's footers follow the list: it tells of every change.</summary>
        public Amin8BindingList<T> WithSummaries()
        {
            RaiseListChangedEvents = true;
            TellsSummaries = true;
            return this;
        }

        /// <summary>Whether the grid bound to the list tells its screen each time the rows are bound (the screen sums them).</summary>
        public bool TellsSummaries { get; private set; }

        /// <summary>Asked before each filter: whether the rows are read again first.</summary>
        public event EventHandler<FilteringEventArgs> BeforeFiltering;

        public delegate IEnumerable<T> RefreshHandler(object sender, EventArgs e);

        private RefreshHandler refreshRequested;

        /// <summary>Where the rows are read from; the list reads them as soon as it is told.</summary>
        public event RefreshHandler RefreshRequested
        {
            add
            {
                refreshRequested += value;
                ReplaceAll(value(this, EventArgs.Empty));
            }
            remove { refreshRequested -= value; }
        }

        /// <summary>Begins a change of the rows (a filter or a reload): ends the row being edited; true when the change may go on.</summary>
        public bool StartsChange(bool endEdit)
        {
            if (endEdit)
                EndEdit();
            return true;
        }

        /// <summary>The grid shows the current row anew, as it now is.</summary>
        public void ResetCurrentItem()
        {
            if (Position >= 0 && Position < Count)
                ResetItem(Position);
        }

        // fishery reports
        /// <summary>Puts the rows given (a list of T) in place of all the rows.</summary>
        object global::Utilities.IBindingList.DataSource
        {
            get { return this; }
            set { ReplaceAll(value as IEnumerable<T>); }
        }

        /// <summary>The rows the user picked (DoSelectAll picks them all).</summary>
        public List<T> SelectedItems { get; } = new List<T>();

        public void SelectAll()
        {
            SelectedItems.Clear();
            SelectedItems.AddRange(this);
        }

        /// <summary>Shows only the rows where one of the named properties (every property when none is named)
        /// holds the text; an empty text shows every row.</summary>
        public void Search(string text, string[] propertyNames)
        {
            if (string.IsNullOrEmpty(text))
            {
                RemoveFilter();
                return;
            }
            var properties = typeof(T).GetProperties().Where(p => propertyNames == null || propertyNames.Length == 0 || propertyNames.Contains(p.Name)).ToList();
            Filter(item => properties.Any(p => Convert.ToString(p.GetValue(item, null)).Contains(text)));
        }

        /// <summary>Handlers the screens hand the list for its changes (the designer clears them).</summary>
        public EventHandler AddItemEventHandler { get; set; }
        public EventHandler AddRangeEventHandler { get; set; }
        public EventHandler ClearItemsEventHandler { get; set; }
        public EventHandler InsertItemEventHandler { get; set; }
        public EventHandler RemoveItemEventHandler { get; set; }

        /// <summary>The screen's own filter of a column by a text, kept for the grid's filter panel.</summary>
        public Func<string, string, global::Utilities.FilterOperand, Expression<Func<T, bool>>> FilterMethod { get; set; }

        /// <summary>Sorts the rows as a sort text says: a property and "asc" or "desc" ("Date asc").</summary>
        public void Sort(string sort)
        {
            string[] parts = (sort ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            System.Reflection.PropertyInfo property = parts.Length == 0 ? null : typeof(T).GetProperty(parts[0]);
            if (property == null)
                return;
            bool descending = parts.Length > 1 && parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase);
            sortedBy = property.Name;
            sortedDescending = descending;
            List<T> rows = descending ? this.OrderByDescending(r => property.GetValue(r, null)).ToList() : this.OrderBy(r => property.GetValue(r, null)).ToList();
            Reload(rows);
        }

        // coupon efficiency report: the rows read through a procedure of the context, with the parameters given
        public Amin8BindingList(user currentUser)
        {
        }

        /// <summary>The expression of the sum of the rows' dues (delivery costs), as a grid's summary takes it.</summary>
        public string StrDuesSUM
        {
            get { return "Sum(Dues)"; }
        }

        /// <summary>The fields the list's conditions leave out.</summary>
        public List<string> IgnoreConditions { get; } = new List<string>();

        /// <summary>The procedure's parameters by name ("@Name").</summary>
        public Dictionary<string, object> Parameters { get; } = new Dictionary<string, object>();

        public void AddParameter(string name, object value)
        {
            Parameters[name] = value;
        }

        /// <summary>Puts in place of the rows those the context's method of that name returns for the parameters of the same names.</summary>
        public void FetchProcedure(string name)
        {
            var db = LinqDataBaseDataContext.CurrentContext;
            MethodInfo method = db.GetType().GetMethod(name);
            object[] arguments = method.GetParameters().Select(p => Convert.ChangeType(Parameters["@" + p.Name], p.ParameterType)).ToArray();
            ReplaceAll(((IEnumerable<T>)method.Invoke(db, arguments)).ToList());
        }

        /// <summary>The list as a grid sorts it by a column (this list sorts).</summary>
        public Amin8BindingList<T> ToSortableBindingList()
        {
            return this;
        }

        /// <summary>Takes the items in place of the list's items.</summary>
        public void Load(IEnumerable<T> items)
        {
            ReplaceAll(items);
        }

        /// <summary>The rows the list holds now, as the list of rows the screen saves.</summary>
        public List<T> ListDataMember
        {
            get { return this.ToList(); }
        }

        /// <summary>Lets the rows go, before the screen binds a new list in its place.</summary>
        public void Dispose()
        {
            allItems = null;
            Clear();
        }

        // scales' invoices: the rows as a data-entry list whose check box (CheckBoxItemIsChecked) each row carries
        public static List<T> SetDataEntryCheckBoxItem(List<T> rows)
        {
            return rows.ToList();
        }

        // goods movement without warehouse: the list tells its screen when its rows change
        private Amin8ListChangedEventHandler onListChanged;

        /// <summary>Raised (ListChanged) after the list's rows change.</summary>
        public new event Amin8ListChangedEventHandler OnListChanged
        {
            add
            {
                if (onListChanged == null)
                    ListChanged += RaiseOnListChanged;
                onListChanged += value;
            }
            remove { onListChanged -= value; }
        }

        private void RaiseOnListChanged(object sender, ListChangedEventArgs e)
        {
            if (onListChanged != null)
                onListChanged(global::Utilities.EnGridSummaryCall.ListChanged);
        }

        // visitors' sales report: the rows that meet a screen's filter (all rows for none)
        public IEnumerable<T> Where(System.Linq.Expressions.Expression<Func<T, bool>> filter)
        {
            return filter == null ? this.ToList() : Enumerable.Where(this, filter.Compile());
        }

        // sales2: the handlers a screen's row counter runs as rows are added and as the list changes (none unless set)
        public AddingNewEventHandler AddingUC { get; set; }
        public ListChangedEventHandler ListChangedUC { get; set; }

        // cost: a workstation's coupon consumption: a date range's two ends as parameters, and the rows saved
        /// <summary>A parameter that is one end of a range (BetweenFirst: from, BetweenSecond: to); the procedure takes both ends.</summary>
        public void AddParameter(string name, object value, global::Utilities.EnOperand operand)
        {
            AddParameter(name, value);
        }

        /// <summary>Hands the list's rows to the context's method of that name, which writes them.</summary>
        public void SaveProcedure(string name)
        {
            var db = LinqDataBaseDataContext.CurrentContext;
            db.GetType().GetMethod(name).Invoke(db, new object[] { this.ToList() });
        }

        // club2: the club's township list
        /// <summary>The rows the user added to and deleted from the list since it was loaded (the screen keeps them).</summary>
        public List<T> lstAdded { get; } = new List<T>();
        public List<T> lstDeleted { get; } = new List<T>();

        /// <summary>The list's rows.</summary>
        public IList<T> List
        {
            get { return this; }
        }

        // whrep: parent goods finder: whether the user may filter and sort the list, and a sort by a property's name
        public bool AllowFilter { get; set; }
        public bool AllowSort { get; set; }

        /// <summary>Sorts the rows by the property of that name (none of that name: the rows keep their order).</summary>
        public void SortCollection(string propertyName, Amin8SortDirection direction)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(typeof(T)).Find(propertyName, false);
            if (property != null)
                ApplySortCore(property, direction == Amin8SortDirection.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
        }

        /// <summary>The rows of the list; setting it puts these rows in place of the list's.</summary>
        public IEnumerable<T> DataSource
        {
            get { return this; }
            set { ReplaceAll(value); }
        }

        /// <summary>Ends a pending edit of the new row and gives the current row.</summary>
        public T SaveCurrentAndGetCurrent()
        {
            EndNew(Position);
            return Current;
        }

        // floating-level type picker: the totals a screen computes, and the filter in force
        /// <summary>Computes the footer totals of the grid's columns.</summary>
        public Action<List<Janus.Windows.GridEX.GridEXColumn>> calcMethod { get; set; }

        /// <summary>The list's view members (the filter in force).</summary>
        public Amin8BindingList<T> anVMember
        {
            get { return this; }
        }

        /// <summary>The filter last given to Filter; every row passes when there is none.</summary>
        public Expression<Func<T, bool>> currentFilterMethod
        {
            get { return lastFilter ?? (row => true); }
        }
        private Expression<Func<T, bool>> lastFilter;

        // credit standing of accounts: a list that reads a view of the database through a command
        public AddingNewEventHandler AddNewEvent { get; set; }
        public PropertyChangedEventHandler CurrentItemPropertyChanged { get; set; }
        public object CurrentItem { get; set; }
        public bool IsSynced { get; set; }

        /// <summary>Whether the list starts empty rather than keeping the rows it holds.</summary>
        public bool DoNotload { get; set; }

        /// <summary>How the screen asks for the rows, with its parameters.</summary>
        public Action<object> Fetch { get; set; }

        /// <summary>The command the rows are read through, and the view (dbo.ViewName) they are read from.</summary>
        public System.Data.IDbCommand cmd { get; set; }
        public string ViewName { get; set; }

        /// <summary>Lets go the command of the last read.</summary>
        public void RemoveControler()
        {
            if (cmd != null)
                cmd.Dispose();
            cmd = null;
        }

        /// <summary>Reads the view's rows through the command into the list (each column into T's property of its
        /// name) and shows those SimpleFilter keeps.</summary>
        public void ExecuteSelect()
        {
            cmd.CommandText = "SELECT * FROM [dbo].[" + ViewName + "]";
            if (cmd.Connection.State != System.Data.ConnectionState.Open)
                cmd.Connection.Open();
            var rows = new List<T>();
            using (var reader = cmd.ExecuteReader())
                while (reader.Read())
                {
                    T row = Activator.CreateInstance<T>();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        PropertyInfo property = typeof(T).GetProperty(reader.GetName(i));
                        if (property != null && !reader.IsDBNull(i))
                            property.SetValue(row, Convert.ChangeType(reader.GetValue(i), Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType), null);
                    }
                    rows.Add(row);
                }
            // the rows come in at once, so the grid is told once, even while the screen holds the list's events back
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = true;
            allItems = null;
            Reload(rows);
            Filter(SimpleFilter);
            RaiseListChangedEvents = raise;
        }

        /// <summary>The column of the list's property of that name.</summary>
        public global::Utilities.ClsColumnProperties ColPro(string propertyName)
        {
            return new global::Utilities.ClsColumnProperties(null, typeof(T).GetProperty(propertyName));
        }

        // customers of a marketer, agents' report: a filter written as a data view's row filter ("Mandeh <> 0 AND Code = 5")
        /// <summary>The rows that meet the row filter over the rows' properties (all rows for an empty one).</summary>
        public IEnumerable<T> Where(string filter)
        {
            return Where(this.ToList(), filter);
        }

        private static List<T> Where(List<T> rows, string filter)
        {
            if (string.IsNullOrWhiteSpace(filter))
                return rows;
            var properties = TypeDescriptor.GetProperties(typeof(T)).Cast<PropertyDescriptor>()
                .Where(p => { var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType; return t.IsPrimitive || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime); })
                .GroupBy(p => p.Name, StringComparer.OrdinalIgnoreCase).Select(g => g.First()).ToList(); // a table's column names ignore case
            var table = new System.Data.DataTable();
            foreach (var p in properties)
                table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            var index = new Dictionary<System.Data.DataRow, T>();
            foreach (T item in rows)
                index[table.Rows.Add(properties.Select(p => p.GetValue(item) ?? DBNull.Value).ToArray())] = item;
            return table.Select(filter).Select(r => index[r]).ToList();
        }

        /// <summary>Shows only the rows (of all the list holds) that meet the row filter.</summary>
        public void RowFilter(string filter)
        {
            var keep = new HashSet<T>(Where(allItems ?? this.ToList(), filter));
            Filter(row => keep.Contains(row));
        }

        // imports: an item added under the name the import screens give it, and the item of a key
        public void ADD(T item)
        {
            Add(item);
        }

        /// <summary>The item whose KID is the key; null where none has it.</summary>
        public T GetValidatedKey(long key)
        {
            var kid = typeof(T).GetProperty("KID");
            return this.FirstOrDefault(i => kid != null && Convert.ToInt64(kid.GetValue(i, null)) == key);
        }

        /// <summary>The first item that matches; null (the default) where none does.</summary>
        public T Find(Predicate<T> match)
        {
            return this.FirstOrDefault(i => match(i));
        }

        // fishery/slaughter loss report
        /// <summary>The rows of a grid shown through a binding source; with summaries, the grid tells its screen each
        /// time the rows are bound, so that it sums them. The screen's keys are its own.</summary>
        public Amin8BindingList(IEnumerable<T> items, DataGridView grid, BindingSource source, bool summaries, object keys) : this(items)
        {
            Owner = grid;
            if (summaries)
                WithSummaries();
        }

        /// <summary>A filter text as a binding source takes it (as a DataView's RowFilter: "Wazn1 > 100", "Name LIKE
        /// '%a%'") over the rows' properties: shows only the rows that match; an empty one shows every row again.</summary>
        string IBindingListView.Filter
        {
            get { return textFilter; }
            set
            {
                bool filtered = !string.IsNullOrWhiteSpace(textFilter);
                textFilter = value;
                if (string.IsNullOrWhiteSpace(value))
                {
                    if (filtered)
                        RemoveFilter();
                    return;
                }
                var rows = allItems ?? this.ToList();
                var properties = TypeDescriptor.GetProperties(typeof(T)).Cast<PropertyDescriptor>()
                    .Where(p => (Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType).IsPrimitive || p.PropertyType == typeof(string)
                        || (Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType) == typeof(decimal) || (Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType) == typeof(DateTime)).ToList();
                var table = new System.Data.DataTable();
                foreach (var p in properties)
                    table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
                foreach (var row in rows)
                    table.Rows.Add(properties.Select(p => p.GetValue(row) ?? DBNull.Value).ToArray());
                var keep = new HashSet<int>(table.Select(value).Select(r => table.Rows.IndexOf(r)));
                var kept = new HashSet<T>(rows.Where((row, i) => keep.Contains(i)));
                Filter(row => kept.Contains(row));
            }
        }
        private string textFilter;

        bool IBindingListView.SupportsFiltering { get { return true; } }
        bool IBindingListView.SupportsAdvancedSorting { get { return false; } }
        ListSortDescriptionCollection IBindingListView.SortDescriptions { get { return null; } }
        void IBindingListView.ApplySort(ListSortDescriptionCollection sorts) { throw new NotSupportedException(); }

        // stone serial stock: the filter on, and the condition of a row
        /// <summary>The filter the rows are shown by (every row where none is on).</summary>
        public Expression<Func<T, bool>> getExpression()
        {
            return currentFilterMethod;
        }

        /// <summary>The condition of the row's values, as a filter's text: each property that differs from the empty row's,
        /// equal to the row's value (Name = 'value'), joined by AND.</summary>
        public string getWhereExpression<TRow>(TRow empty, TRow row)
        {
            var parts = new List<string>();
            foreach (PropertyInfo property in typeof(TRow).GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0
                && (p.PropertyType.IsValueType || p.PropertyType == typeof(string))))
            {
                object value = property.GetValue(row, null);
                if (!Equals(value, property.GetValue(empty, null)))
                    parts.Add(property.Name + " = '" + Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture).Replace("'", "''") + "'");
            }
            return string.Join(" AND ", parts);
        }

        /// <summary>The designer brackets a list it sets up with these; a list needs nothing done then.</summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The way a list is sorted on a property.</summary>
    public enum Amin8SortDirection { Ascending, Descending }

    /// <summary>What a filter of the list does first: filter the rows it holds, or read them again and filter.</summary>
    public enum OperationType { Filter, ReloadAndFilter }

    public class FilteringEventArgs : EventArgs
    {
        public OperationType FilterAction { get; set; } = OperationType.Filter;
    }

    /// <summary>A list whose grid tells its screen each time the rows are bound.</summary>
    public interface ISummariesList
    {
        bool TellsSummaries { get; }
    }

    /// <summary>The value an event hands back (the new row of a list).</summary>
    public class ListValueEventArgs<TValue> : EventArgs
    {
        public TValue Value { get; set; }
    }

    public static class SuperListExtensions
    {
        /// <summary>The rows of the query that pass the filter (the filter runs on the rows read).</summary>
        public static List<T> ToSuperList<T>(this IQueryable<T> source, Expression<Func<T, bool>> filter)
        {
            return source.AsEnumerable().Where(filter.Compile()).ToList();
        }

        /// <summary>Shows only the rows of the source's list that match the filter.</summary>
        public static void ApplyFilter<T>(this System.Windows.Forms.BindingSource source, Expression<Func<T, bool>> filter)
        {
            ((Amin8BindingList<T>)source.List).Filter(filter);
        }

        /// <summary>Takes the current row out of the source's list.</summary>
        public static void Markfordelete(this System.Windows.Forms.BindingSource source)
        {
            if (source.Current != null)
                source.RemoveCurrent();
        }

        /// <summary>The rows as a grid's list takes them.</summary>
        public static List<T> ToQueryableListForGrid<T>(this List<T> rows)
        {
            return rows;
        }

        // sales: a report's rows as the screens bind them
        /// <summary>The rows as a Fennotro8 screen's binding list.</summary>
        public static Fennotro8BindingList<T> ToFennotro8BindingList<T>(this IEnumerable<T> rows)
        {
            return new Fennotro8BindingList<T>(rows);
        }

        /// <summary>The rows of the query as a screen's full binding list: edited, sorted, and its grid's footers told.</summary>
        public static Amin8BindingList<T> ToSuperBindingList<T>(this IQueryable<T> source)
        {
            return new Amin8BindingList<T>(source.ToList()).WithEditing().WithSorting().WithSummaries();
        }
    }

    /// <summary>The same list under the name the Fennotro8 screens use.</summary>
    public class Fennotro8BindingList<T> : Amin8BindingList<T>
    {
        public Fennotro8BindingList()
        {
        }

        public Fennotro8BindingList(IEnumerable<T> items) : base(items)
        {
        }

        /// <summary>Puts these items in place of the list's items, and tells the bound grid once.</summary>
        public void Reseter(IEnumerable<T> items)
        {
            RaiseListChangedEvents = false;
            Clear();
            foreach (T item in items)
                Add(item);
            RaiseListChangedEvents = true;
            ResetBindings();
        }

        // club2: the club members picker's chosen rows
        /// <summary>A copy of the item (its fields copied), apart from the list's own row.</summary>
        public T OriginalCopy(T item)
        {
            return item == null ? item : (T)typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(item, null);
        }
    }
}
