using System;
using System.Data;
using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// A box for a code that is looked up: DataSource holds the rows the lookup finds for the code typed (null when it
    /// finds none); DefaultValue is the code the box goes back to.
    /// </summary>
    public class UCCodeTextBox : TextBox
    {
        /// <summary>The rows for a code.</summary>
        public Func<string, DataTable> Lookup { get; set; }

        public object DefaultValue { get; set; } = "0";

        public string GetControlName => Name;

        public CodeRows DataSource
        {
            get
            {
                DataTable rows = Lookup == null || string.IsNullOrEmpty(Text) ? null : Lookup(Text);
                return rows == null || rows.Rows.Count == 0 ? null : new CodeRows(rows);
            }
        }

        /// <summary>The rows a lookup found.</summary>
        public class CodeRows
        {
            readonly DataTable table;

            public CodeRows(DataTable table)
            {
                this.table = table;
            }

            public DataRow GetRow(int index) => table.Rows[index];

            public DataRow[] GetRows() => table.Select();
        }
    }
}
