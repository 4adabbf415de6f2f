using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace DataBaseControlers
{
    /// <summary>
    /// The list the screens bind their grids to: it raises list changes, sorts by a column or a key,
    /// and filters its rows while keeping the others to bring back.
    /// </summary>
    public class Amin8BindingList<T> : BindingList<T>
    {
        private List<T> allItems;
        private bool isSorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        public Amin8BindingList()
        {
        }

        public Amin8BindingList(IEnumerable<T> items)
        {
            if (items != null)
                AddRange(items);
        }

        public Amin8BindingList(IContainer container)
        {
        }

        /// <summary>The row the screen works on: the one at <see cref="Position"/>.</summary>
        public int Position { get; set; }

        public T Current
        {
            get { return Position >= 0 && Position < Count ? this[Position] : default(T); }
        }

        /// <summary>Takes the current row from the binding source that shows this list.</summary>
        public void SelectCur(BindingSource source)
        {
            if (source != null)
                Position = source.Position;
        }

        /// <summary>Rows hidden by the filter now in force (0 when none is).</summary>
        public int CountOfFilteredItem
        {
            get { return allItems == null ? 0 : allItems.Count - Count; }
        }

        public bool IsFiltered
        {
            get { return allItems != null; }
        }

        /// <summary>Adds the rows with one reset instead of a change for each row.</summary>
        public void AddRange(IEnumerable<T> items)
        {
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            try
            {
                foreach (T item in items)
                    Add(item);
            }
            finally
            {
                RaiseListChangedEvents = raise;
            }
            if (raise)
                ResetBindings();
        }

        public void ReplaceAll(IEnumerable<T> items)
        {
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            allItems = null;
            ClearItems();
            RaiseListChangedEvents = raise;
            AddRange(items);
        }

        /// <summary>
        /// Keeps only the rows that match; the others stay aside until the filter is removed or another
        /// filter is applied. Returns the rows that match.
        /// </summary>
        public IEnumerable<T> Filter(Expression<Func<T, bool>> predicate)
        {
            Func<T, bool> match = predicate.Compile();
            if (allItems == null)
                allItems = this.ToList();
            List<T> kept = allItems.Where(match).ToList();
            SetItems(kept);
            return kept;
        }

        /// <summary>
        /// Filters by a text: a row matches when any of its public properties shows the text.
        /// </summary>
        public IEnumerable<T> Filter(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                RemoveFilter();
                return this.ToList();
            }
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(T));
            return Filter(row => props.Cast<PropertyDescriptor>().Any(p => Convert.ToString(p.GetValue(row)).Contains(text)));
        }

        public void RemoveFilter()
        {
            if (allItems == null)
                return;
            List<T> items = allItems;
            allItems = null;
            SetItems(items);
        }

        /// <summary>Sorts the rows by a key; the order holds until the list is sorted again.</summary>
        public void Sort<TKey>(Func<T, TKey> key, ListSortDirection direction = ListSortDirection.Ascending)
        {
            List<T> sorted = direction == ListSortDirection.Ascending
                ? this.OrderBy(key).ToList()
                : this.OrderByDescending(key).ToList();
            SetItems(sorted);
        }

        private void SetItems(List<T> items)
        {
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            try
            {
                ClearItems();
                foreach (T item in items)
                    Add(item);
            }
            finally
            {
                RaiseListChangedEvents = raise;
            }
            if (raise)
                ResetBindings();
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (allItems != null && RaiseListChangedEvents)
                allItems.Add(item);
        }

        protected override void RemoveItem(int index)
        {
            if (allItems != null && RaiseListChangedEvents)
                allItems.Remove(this[index]);
            base.RemoveItem(index);
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return isSorted; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return sortProperty; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return sortDirection; }
        }

        /// <summary>Sorts by a column, as a grid asks when its header is clicked.</summary>
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            List<T> sorted = this.ToList();
            // A stable sort, so rows with equal values keep their order.
            sorted = (direction == ListSortDirection.Ascending
                ? sorted.OrderBy(x => prop.GetValue(x), new ObjectComparer())
                : sorted.OrderByDescending(x => prop.GetValue(x), new ObjectComparer())).ToList();
            sortProperty = prop;
            sortDirection = direction;
            isSorted = true;
            SetItems(sorted);
        }

        protected override void RemoveSortCore()
        {
            isSorted = false;
            sortProperty = null;
        }

        private sealed class ObjectComparer : IComparer<object>
        {
            public int Compare(object x, object y)
            {
                if (x == null || x == DBNull.Value)
                    return y == null || y == DBNull.Value ? 0 : -1;
                if (y == null || y == DBNull.Value)
                    return 1;
                return Comparer.Default.Compare(x, y);
            }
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
    }
}
