using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>The sort dialog of a browse screen's grid: the user picks a shown column and the order, and the
    /// grid's rows are sorted by it.</summary>
    public class GridColumnSort : Form
    {
        private readonly DataGridViewColumnCollection columns;
        private readonly ComboBox cmbColumn = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckBox chkDescending = new CheckBox { Dock = DockStyle.Top, Text = "نزولی" };
        private readonly Button btnOk = new Button { Dock = DockStyle.Bottom, Text = "تایید", DialogResult = DialogResult.OK };

        public GridColumnSort(DataGridViewColumnCollection columns)
        {
            this.columns = columns;
            Text = "مرتب سازی";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(260, 100);
            cmbColumn.DisplayMember = "HeaderText";
            cmbColumn.Items.AddRange(columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToArray());
            if (cmbColumn.Items.Count > 0)
                cmbColumn.SelectedIndex = 0;
            Controls.Add(btnOk);
            Controls.Add(chkDescending);
            Controls.Add(cmbColumn);
            AcceptButton = btnOk;
            btnOk.Click += (s, e) => SortGrid();
        }

        /// <summary>Sorts the grid by the chosen column, in the chosen order.</summary>
        public void SortGrid()
        {
            var column = cmbColumn.SelectedItem as DataGridViewColumn;
            if (column != null && column.DataGridView != null)
                column.DataGridView.Sort(column, chkDescending.Checked ? ListSortDirection.Descending : ListSortDirection.Ascending);
        }
    }
}
