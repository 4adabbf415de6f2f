/*
 * Two dialogs that work on a list screen's grid: one sorts its rows, the other finds a value in
 * them. Each fills its column list from the grid's visible bound columns and shows their header
 * text. The caller must pass the data through SetDataSource before the user presses OK. Until
 * then, ApplySort does nothing and Find returns false. The OK button carries DialogResult.OK, so a
 * modal dialog closes after its click handler has run.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>Sorts a list screen's rows: the column picked, rising or falling, set as the sort of the screen's view.</summary>
    public class BrowseSortInGridViewControl : Amin8Form
    {
        private readonly DataGridView grid;
        /// <summary>
        /// Stays null until SetDataSource is called.
        /// </summary>
        private DataView view;
        private readonly ComboBox cmbColumn = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, Name = "cmbColumn" };
        private readonly CheckBox chkDesc = new CheckBox { Dock = DockStyle.Top, Text = "نزولی", Name = "chkDesc" };
        private readonly Button btnOk = new Button { Dock = DockStyle.Bottom, Text = "تایید", Name = "btnOk", DialogResult = DialogResult.OK };
        public TextBox txtOnvan = new TextBox { Dock = DockStyle.Top, ReadOnly = true, Name = "txtOnvan" };

        public BrowseSortInGridViewControl(ScreenSetrr pESetrr, user pCurrentUsers, DataGridView grid, string title)
            : base(pESetrr.Setrr, pCurrentUsers)
        {
            this.grid = grid;
            Text = title;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new System.Drawing.Size(400, 130);
            Controls.AddRange(new Control[] { btnOk, chkDesc, cmbColumn, txtOnvan });
            AcceptButton = btnOk;
            cmbColumn.DisplayMember = "HeaderText";
            // Only columns with a DataPropertyName are offered, because the sort expression is
            // built from that name and not from the header.
            cmbColumn.Items.AddRange(grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && !string.IsNullOrEmpty(c.DataPropertyName)).ToArray());
            // An empty grid leaves nothing selected, so OK then changes nothing.
            if (cmbColumn.Items.Count > 0)
                cmbColumn.SelectedIndex = 0;
            btnOk.Click += (s, e) => ApplySort();
        }

        /// <summary>The view whose order the dialog sets.</summary>
        public void SetDataSource(ref DataView dv)
        {
            view = dv;
        }

        /// <summary>Orders the view by the picked column.</summary>
        public void ApplySort()
        {
            var column = cmbColumn.SelectedItem as DataGridViewColumn;
            if (view == null || column == null)
                return;
            // For example, a column bound to "mandeh" with the box ticked gives "[mandeh] DESC".
            // The brackets let the expression hold names that contain spaces.
            view.Sort = "[" + column.DataPropertyName + "]" + (chkDesc.Checked ? " DESC" : " ASC");
        }


    }

    /// <summary>Finds a value in a list screen's rows: the first row, after the current one, whose picked column holds
    /// the text becomes the grid's current row.</summary>
    public class BrowseInGridOneValueControl : Amin8Form
    {
        private readonly DataGridView grid;
        /// <summary>
        /// Stays null until SetDataSource is called.
        /// </summary>
        private DataTable table;
        private readonly ComboBox cmbColumn = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, Name = "cmbColumn" };
        public TextBox txtValue = new TextBox { Dock = DockStyle.Top, Name = "txtValue" };
        private readonly Button btnOk = new Button { Dock = DockStyle.Bottom, Text = "جستجو", Name = "btnOk", DialogResult = DialogResult.OK };

        public BrowseInGridOneValueControl(ScreenSetrr pESetrr, user pCurrentUsers, DataGridView grid)
            : base(pESetrr.Setrr, pCurrentUsers)
        {
            this.grid = grid;
            Text = "جستجو";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new System.Drawing.Size(400, 100);
            Controls.AddRange(new Control[] { btnOk, txtValue, cmbColumn });
            AcceptButton = btnOk;
            cmbColumn.DisplayMember = "HeaderText";
            // Offers the same columns as the sort dialog: visible ones with a bound property name.
            cmbColumn.Items.AddRange(grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && !string.IsNullOrEmpty(c.DataPropertyName)).ToArray());
            if (cmbColumn.Items.Count > 0)
                cmbColumn.SelectedIndex = 0;
            btnOk.Click += (s, e) => Find();
        }

        /// <summary>The table the search runs over.</summary>
        public void SetDataSource(DataTable dt)
        {
            table = dt;
        }


        /// <summary>Moves the grid to the next row holding the text in the picked column; false when there is none.</summary>
        public bool Find()
        {
            var column = cmbColumn.SelectedItem as DataGridViewColumn;
            string text = txtValue.Text.Trim();
            // Empty or all-space text, no table, no picked column, or a column the table lacks all
            // end the search without a message.
            if (table == null || column == null || text.Length == 0 || !table.Columns.Contains(column.DataPropertyName))
                return false;
            // Deleted rows are skipped, because reading their fields throws. A DBNull cell turns
            // into an empty string, which never holds non-empty text.
            var found = table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted
                && Convert.ToString(r[column.DataPropertyName]).Contains(text)).ToList();
            int start = grid.CurrentRow == null ? -1 : grid.CurrentRow.Index;
            // Found rows are mapped back to grid rows, so rows hidden or filtered out of the grid
            // are never jumped to.
            var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible && r.DataBoundItem is DataRowView && found.Contains(((DataRowView)r.DataBoundItem).Row)).ToList();
            // The search wraps around. For example, with matches at grid rows 2 and 7 and the
            // current row at 7, nothing lies after 7, so row 2 is taken. With no current row,
            // start is -1 and the first match wins.
            var row = rows.FirstOrDefault(r => r.Index > start) ?? rows.FirstOrDefault();
            if (row == null)
            {
                UserControls.UCMessageBox.Show("مقدار مورد نظر یافت نشد", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // The current cell moves to the picked column, not to the first column of the row.
            grid.CurrentCell = row.Cells[column.Index];
            return true;
        }
    }
}
