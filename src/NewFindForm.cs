/*
 * Opens a search dialog over a grid's columns and, on OK, hands the search to the grid's data
 * source rather than filtering the grid itself. The column list, the lookup by header and the
 * unwrapping of a BindingSource all feed one reflective call to a Find(string, string,
 * FilterOperand) method on that source.
 */
using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    /// <summary>Asks which column of a grid to search and the text sought, and shows on OK the rows whose column contains it.</summary>
    public class NewFindForm : Form
    {
        private readonly DataGridView grid;
        private readonly ComboBox cmbColumn = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtText = new TextBox { Dock = DockStyle.Top };
        private readonly Button btnOK = new Button { Text = "تایید", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
        private readonly Button btnCancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };

        /// <summary>The grid and the kind of its rows' data.</summary>
        public NewFindForm(DataGridView grid, EnTypeData typeData)
        {
            this.grid = grid;
            Text = "جستجو";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(260, 130);
            // Only visible columns bound to a property are offered, because Find receives the
            // property name, not the header.
            cmbColumn.Items.AddRange(grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && c.DataPropertyName != "").Select(c => (object)c.HeaderText).ToArray());
            if (cmbColumn.Items.Count > 0)
                cmbColumn.SelectedIndex = 0;
            Controls.Add(txtText);
            Controls.Add(cmbColumn);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            btnOK.Click += (s, e) => Find();
        }

        public ComboBox Column { get { return cmbColumn; } }
        public TextBox SearchText { get { return txtText; } }

        private void Find()
        {
            // A header shared by two columns resolves to the first of them.
            var column = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.HeaderText == (string)cmbColumn.SelectedItem);
            object source = grid.DataSource is BindingSource ? ((BindingSource)grid.DataSource).DataSource : grid.DataSource;
            // The method must match these three parameter types exactly. If the source is null or
            // has no such method, nothing is searched, yet the OK button still closes the dialog
            // with OK.
            var find = source == null ? null : source.GetType().GetMethod("Find", new[] { typeof(string), typeof(string), typeof(FilterOperand) });
            if (column != null && find != null)
                find.Invoke(source, new object[] { column.DataPropertyName, txtText.Text, FilterOperand.Contains });
        }
    }
}
