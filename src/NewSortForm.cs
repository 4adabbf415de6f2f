/*
 * Opens a sort dialog over a grid's visible columns and, on OK, calls the grid's own Sort with the
 * chosen column and direction. Column and Descending expose the two inputs to callers, who can
 * preset or read them around the dialog.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>Asks which column of a grid to sort by, and in which direction, and sorts the grid on OK.</summary>
    public class NewSortForm : Form
    {
        private readonly DataGridView grid;
        private readonly ComboBox cmbColumn = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckBox chkDescending = new CheckBox { Dock = DockStyle.Top, Text = "نزولی" };
        private readonly Button btnOK = new Button { Text = "تایید", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
        private readonly Button btnCancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };

        public NewSortForm(DataGridView grid)
        {
            this.grid = grid;
            Text = "ترتیب";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(260, 130);
            // Unlike the search dialog, this one also offers visible columns that are not bound to
            // a property.
            cmbColumn.Items.AddRange(grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => (object)c.HeaderText).ToArray());
            if (cmbColumn.Items.Count > 0)
                cmbColumn.SelectedIndex = 0;
            Controls.Add(chkDescending);
            Controls.Add(cmbColumn);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            // Pressing Enter fires this through AcceptButton as well, and the button's OK result
            // closes the dialog after sorting.
            btnOK.Click += (s, e) => SortGrid();
        }

        /// <summary>The column and direction picked.</summary>
        public ComboBox Column { get { return cmbColumn; } }
        public CheckBox Descending { get { return chkDescending; } }

        private void SortGrid()
        {
            // The chosen header is matched back to a column, and a header shared by two columns
            // resolves to the first.
            var column = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.HeaderText == (string)cmbColumn.SelectedItem);
            if (column != null)
                grid.Sort(column, chkDescending.Checked ? ListSortDirection.Descending : ListSortDirection.Ascending);
        }
    }
}
