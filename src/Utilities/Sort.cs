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
    }
}
