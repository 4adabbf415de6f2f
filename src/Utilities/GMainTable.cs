using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Utilities
{
    /// <summary>A row of a list screen's result: its values by column name.</summary>
    public interface IGMainTable
    {
        /// <summary>The column's value; "" when the row has none.</summary>
        object GetValue(string column);

        void SetColumn<T>(string column, T value);
    }

    /// <summary>The rows of a list screen's result.</summary>
    public interface IENumGMainTable : IEnumerable<IGMainTable>
    {
        int PCount { get; }

        /// <summary>Puts the rows into the array from that place on.</summary>
        void CopyToArray(IGMainTable[] array, int index);
    }

    /// <summary>How the rows of an entity become a list screen's rows: its columns, read from its table.</summary>
    public interface ISerPrinter2Colm<T> where T : class
    {
        /// <summary>The rows of the source whose columns hold the filter text (all rows for an empty filter), in the order given.</summary>
        IENumGMainTable Rows(IEnumerable<T> source, string filter, Func<IGMainTable, object> orderBy, bool descending);
    }

    /// <summary>The entity's public properties as the list's columns, with the tick column Select after them.</summary>
    public class EntityColumns<T> : ISerPrinter2Colm<T> where T : class
    {
        readonly PropertyInfo[] properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToArray();

        public IENumGMainTable Rows(IEnumerable<T> source, string filter, Func<IGMainTable, object> orderBy, bool descending)
        {
            string[] columns = properties.Select(p => p.Name).Concat(new[] { KarimGMainTable.SelectColumn }).Distinct().ToArray();
            var rows = source.Select(item =>
            {
                var row = new KarimGMainTable(columns);
                foreach (var p in properties)
                    row.SetColumn(p.Name, p.GetValue(item, null));
                return row;
            });
            if (!string.IsNullOrEmpty(filter))
                rows = rows.Where(r => columns.Any(c => Convert.ToString(r.GetValue(c)).Contains(filter)));
            if (orderBy != null)
                rows = descending ? rows.OrderByDescending(r => orderBy(r)) : rows.OrderBy(r => orderBy(r));
            return new GMainTableRows(columns, rows.ToList());
        }
    }

    /// <summary>The rows of a result, with the columns they show.</summary>
    public class GMainTableRows : IENumGMainTable
    {
        readonly string[] columns;
        readonly List<KarimGMainTable> rows;

        public GMainTableRows(string[] columns, List<KarimGMainTable> rows)
        {
            this.columns = columns;
            this.rows = rows;
        }

        public int PCount
        {
            get { return rows.Count; }
        }

        /// <summary>The rows bound to a grid show these columns from now on.</summary>
        public void CopyToArray(IGMainTable[] array, int index)
        {
            KarimGMainTable.ShownColumns = columns;
            for (int i = 0; i < rows.Count; i++)
                array[index + i] = rows[i];
        }

        public IEnumerator<IGMainTable> GetEnumerator()
        {
            return rows.Cast<IGMainTable>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A row of a list screen's result. A grid bound to the rows shows the columns of the result
    /// last copied out (CopyToArray), as properties of the row.
    /// </summary>
    [TypeDescriptionProvider(typeof(KarimGMainTableDescription))]
    public class KarimGMainTable : IGMainTable
    {
        public const string SelectColumn = "Select";

        internal static string[] ShownColumns = new string[0];

        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly string[] columns;

        public KarimGMainTable(string[] columns)
        {
            this.columns = columns;
        }

        public object GetValue(string column)
        {
            object value;
            return values.TryGetValue(column, out value) && value != null ? value : "";
        }

        public void SetColumn<T>(string column, T value)
        {
            values[column] = value;
        }

        internal string[] Columns
        {
            get { return columns; }
        }
    }

    /// <summary>The columns of a KarimGMainTable as its properties, for binding.</summary>
    public class KarimGMainTableDescription : TypeDescriptionProvider
    {
        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            var row = instance as KarimGMainTable;
            return new Columns(row != null ? row.Columns : KarimGMainTable.ShownColumns);
        }

        class Columns : CustomTypeDescriptor
        {
            readonly string[] names;

            public Columns(string[] names)
            {
                this.names = names;
            }

            public override PropertyDescriptorCollection GetProperties()
            {
                return new PropertyDescriptorCollection(names.Select(n => (PropertyDescriptor)new Column(n)).ToArray());
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                return GetProperties();
            }
        }

        class Column : PropertyDescriptor
        {
            public Column(string name) : base(name, null)
            {
            }

            public override Type ComponentType { get { return typeof(KarimGMainTable); } }
            public override bool IsReadOnly { get { return false; } }
            public override Type PropertyType { get { return typeof(object); } }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return false; }
            public override object GetValue(object component) { return ((KarimGMainTable)component).GetValue(Name); }
            public override void SetValue(object component, object value) { ((KarimGMainTable)component).SetColumn(Name, value); }
        }
    }
}
