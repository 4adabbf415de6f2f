using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// The sort dialog of the lists: a column and a direction. On OK it gives the table's rows in that order
    /// (<see cref="dv"/>); before OK, the table as it is.
    /// </summary>
    public class Sort : Form
    {
        private readonly ComboBox cmbColumn = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly CheckBox chkDescending = new CheckBox { Text = "نزولی", Dock = DockStyle.Top };
        private readonly DataTable table;

        public Sort(DataTable table)
        {
            this.table = table;
            Text = "مرتب سازی";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(320, 100);
            var columns = table.Columns.Cast<DataColumn>().Where(c => c.DataType.IsPrimitive || c.DataType == typeof(string) || c.DataType == typeof(decimal) || c.DataType == typeof(System.DateTime)).ToList();
            cmbColumn.DisplayMember = "Caption";
            cmbColumn.Items.AddRange(columns.Cast<object>().ToArray());
            cmbColumn.Format += (s, e) => e.Value = ((DataColumn)e.ListItem).Caption;
            if (cmbColumn.Items.Count > 0) cmbColumn.SelectedIndex = 0;
            var ok = new Button { Text = "تایید", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 90 };
            var cancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel, Dock = DockStyle.Left, Width = 90 };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(chkDescending);
            Controls.Add(cmbColumn);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            dv = new DataView(table);
            ok.Click += (s, e) => dv = new DataView(table) { Sort = SortExpression };
        }

        /// <summary>The chosen column and direction, as DataView.Sort takes them ("[Name] DESC").</summary>
        public string SortExpression
        {
            get
            {
                var c = cmbColumn.SelectedItem as DataColumn;
                return c == null ? "" : "[" + c.ColumnName + "]" + (chkDescending.Checked ? " DESC" : " ASC");
            }
        }

        /// <summary>The table's rows in the chosen order.</summary>
        public DataView dv { get; private set; }

        // fishery/slaughter loss report
        /// <summary>The sort of a grid's rows on one of the properties given (titled as the grid's columns), starting at
        /// the order given ("Name ASC"): on OK the grid's binding source sorts its rows so, and the order is kept in
        /// <see cref="EntityViewOrder"/>.</summary>
        public Sort(System.Collections.Generic.IEnumerable<string> sortList, string order, DataGridView grid) : this(SortTable(sortList, grid))
        {
            EntityViewOrder = order;
            var current = (order ?? "").Split(' ');
            foreach (DataColumn c in cmbColumn.Items)
                if (c.ColumnName == current[0])
                    cmbColumn.SelectedItem = c;
            chkDescending.Checked = current.Length > 1 && current[1] == "DESC";
            ((Button)AcceptButton).Click += (s, e) =>
            {
                var c = cmbColumn.SelectedItem as DataColumn;
                if (c == null)
                    return;
                EntityViewOrder = c.ColumnName + (chkDescending.Checked ? " DESC" : " ASC");
                var source = grid?.DataSource as BindingSource;
                if (source != null && source.SupportsSorting)
                    source.Sort = EntityViewOrder;
            };
        }

        /// <summary>The order chosen (the order given before OK).</summary>
        public string EntityViewOrder { get; private set; }

        private static DataTable SortTable(System.Collections.Generic.IEnumerable<string> sortList, DataGridView grid)
        {
            var table = new DataTable();
            foreach (var name in sortList)
            {
                var column = grid?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(g => g.DataPropertyName == name);
                table.Columns.Add(name, typeof(string)).Caption = column != null ? column.HeaderText : name;
            }
            return table;
        }
    }
}
