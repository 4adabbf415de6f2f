// Stand-in for the sq8 ADODB wrapper (sq8.ADODB): a forward-only recordset over rows read from an Access
// or other database, here held in a DataTable.
using System;
using System.Data;

namespace sq8.ADODB
{
    public class Field
    {
        internal Field(string name, object value) { Name = name; Value = value; }

        public string Name { get; }
        /// <summary>The field's value; a database null is null.</summary>
        public object Value { get; }
    }

    public class Recordset
    {
        DataTable table;
        int position;

        public Recordset() : this(new DataTable()) { }

        public Recordset(DataTable table) { Open(table); }

        /// <summary>Reads every row of the reader.</summary>
        public Recordset(IDataReader reader)
        {
            var t = new DataTable();
            t.Load(reader);
            Open(t);
        }

        public void Open(DataTable table) { this.table = table; position = 0; }

        public bool EOF => table == null || position >= table.Rows.Count;
        public bool BOF => table == null || table.Rows.Count == 0 || position < 0;
        public int RecordCount => table == null ? 0 : table.Rows.Count;

        public Field Fields(string name)
        {
            if (EOF) throw new InvalidOperationException("No current record.");
            object v = table.Rows[position][name];
            return new Field(name, v is DBNull ? null : v);
        }

        public Field Fields(int index) => Fields(table.Columns[index].ColumnName);

        public void MoveNext() { if (!EOF) position++; }
        public void MoveFirst() => position = 0;
        public void Close() => table = null;
    }
}
