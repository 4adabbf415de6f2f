using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// The search dialog of the lists: a column, a comparison and a value. On OK it gives the filter in the
    /// syntax of DataView.RowFilter and BindingSource.Filter (<see cref="PropertyName"/> + <see cref="OperandChar"/>
    /// + <see cref="Value"/>); for a table it gives the filtered view (<see cref="dv"/>).
    /// </summary>
    public class Search : Form
    {
        private static readonly (string Caption, string Sign)[] Operands =
        {
            ("برابر", " = "), ("شامل", " LIKE "), ("مخالف", " <> "), ("بزرگتر از", " > "), ("کوچکتر از", " < "),
            ("بزرگتر یا برابر", " >= "), ("کوچکتر یا برابر", " <= ")
        };

        private readonly ComboBox cmbColumn = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly ComboBox cmbOperand = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly TextBox txtValue = new TextBox { Dock = DockStyle.Top };
        private readonly DataTable table;
        private readonly List<(string Name, string Caption, Type Type)> columns = new List<(string, string, Type)>();

        /// <summary>Settings of a search on a second table's column, set by the lists that offer one.</summary>
        public static List<string> _lstSecondColumnName { get; set; } = new List<string>();
        public static List<SqlDbType> _lstSecondColumnType { get; set; } = new List<SqlDbType>();
        public static List<string> _lstSecondColumnTableName { get; set; } = new List<string>();
        public static List<string> _lstSecondColumnTitle { get; set; } = new List<string>();

        /// <summary>A search over a table's columns.</summary>
        public Search(DataTable table)
        {
            this.table = table;
            foreach (DataColumn c in table.Columns) columns.Add((c.ColumnName, string.IsNullOrEmpty(c.Caption) ? c.ColumnName : c.Caption, c.DataType));
            Build();
        }

        /// <summary>A search over a grid's visible bound columns; the grid's filter method is kept for the caller.</summary>
        public Search(DataGridViewColumnCollection gridColumns, Delegate filterMethod, DataGridView grid)
        {
            FilterMethod = filterMethod;
            foreach (DataGridViewColumn c in gridColumns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex))
                columns.Add((string.IsNullOrEmpty(c.DataPropertyName) ? c.Name : c.DataPropertyName, c.HeaderText, c.ValueType));
            Build();
        }

        public Delegate FilterMethod { get; }

        /// <summary>The chosen column's name.</summary>
        public string PropertyName => cmbColumn.SelectedIndex < 0 ? "" : columns[cmbColumn.SelectedIndex].Name;

        /// <summary>The comparison sign (" = ", " LIKE ", ...).</summary>
        public string OperandChar => Operands[Math.Max(cmbOperand.SelectedIndex, 0)].Sign;

        /// <summary>The comparison in words, with spaces around it.</summary>
        public string ToStringA => " " + Operands[Math.Max(cmbOperand.SelectedIndex, 0)].Caption + " ";

        /// <summary>The value as the filter needs it: a number as it is, a text quoted ('%text%' for LIKE).</summary>
        public string Value
        {
            get
            {
                string v = ClsNumber.ToLatinDigits(txtValue.Text.Trim());
                var type = cmbColumn.SelectedIndex < 0 ? null : columns[cmbColumn.SelectedIndex].Type;
                bool numeric = type != null && (type.IsPrimitive || type == typeof(decimal)) && type != typeof(bool) && type != typeof(char);
                if (OperandChar == " LIKE ") return "'%" + v.Replace("'", "''") + "%'";
                if (numeric && ClsNumber.TryParse(v, out var d)) return d.ToString(CultureInfo.InvariantCulture);
                return "'" + v.Replace("'", "''") + "'";
            }
        }

        /// <summary>The table filtered by the search (the whole table before OK).</summary>
        public DataView dv { get; private set; }

        private void Build()
        {
            Text = "جستجو";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(320, 130);
            cmbColumn.Items.AddRange(columns.Select(c => (object)c.Caption).ToArray());
            cmbOperand.Items.AddRange(Operands.Select(o => (object)o.Caption).ToArray());
            if (cmbColumn.Items.Count > 0) cmbColumn.SelectedIndex = 0;
            cmbOperand.SelectedIndex = 0;
            var ok = new Button { Text = "تایید", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 90 };
            var cancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel, Dock = DockStyle.Left, Width = 90 };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(txtValue);
            Controls.Add(cmbOperand);
            Controls.Add(cmbColumn);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            if (table != null) dv = new DataView(table);
            ok.Click += (s, e) => { if (table != null) dv = new DataView(table) { RowFilter = PropertyName + OperandChar + Value }; };
        }

        /// <summary>Moves the grid to its first (<see cref="EnSortType.stHome"/>) or last (<see cref="EnSortType.stEnd"/>)
        /// row; with no position it asks for a code and moves to the first row whose code starts with it.</summary>
        public static void SearchKalaByCode(DataGridView grid, DataGridViewColumn codeColumn, EnSortType? position = null)
        {
            if (grid == null || grid.Rows.Count == 0) return;
            int row = -1;
            if (position == EnSortType.stHome) row = 0;
            else if (position == EnSortType.stEnd) row = grid.Rows.Count - 1;
            else
            {
                string code = AskCode();
                if (string.IsNullOrEmpty(code)) return;
                row = grid.Rows.Cast<DataGridViewRow>()
                    .FirstOrDefault(r => ClsNumber.ToLatinDigits(Convert.ToString(r.Cells[codeColumn.Index].Value)).StartsWith(code))?.Index ?? -1;
                if (row < 0) { MsgBox.MsgWarning("کالایی با این کد یافت نشد"); return; }
            }
            int col = codeColumn != null && codeColumn.Visible ? codeColumn.Index : grid.CurrentCell?.ColumnIndex ?? 0;
            grid.CurrentCell = grid.Rows[row].Cells[col];
        }

        private static string AskCode()
        {
            using (var f = new Form { Text = "کد کالا", RightToLeft = RightToLeft.Yes, RightToLeftLayout = true, StartPosition = FormStartPosition.CenterParent,
                       FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ClientSize = new System.Drawing.Size(240, 60) })
            {
                var txt = new TextBox { Dock = DockStyle.Top };
                var ok = new Button { Text = "تایید", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                f.Controls.Add(txt);
                f.Controls.Add(ok);
                f.AcceptButton = ok;
                return f.ShowDialog() == DialogResult.OK ? ClsNumber.ToLatinDigits(txt.Text.Trim()) : null;
            }
        }

        // stone serial stock: the value as typed, and the comparison as a list's filter names it
        public string ValueText => ClsNumber.ToLatinDigits(txtValue.Text.Trim());

        public FilterOperand Operand
        {
            get
            {
                var operands = new[] { FilterOperand.Equal, FilterOperand.Contains, FilterOperand.NotEqual, FilterOperand.GreaterThan, FilterOperand.LessThan,
                    FilterOperand.GreaterThanOrEqual, FilterOperand.LessThanOrEqual };
                return operands[Math.Max(cmbOperand.SelectedIndex, 0)];
            }
        }
    }
}
