/*
 * Shows one ticked entry per column of the given grid, ticked when that column is visible, and on
 * confirmation makes each column visible or hidden to match its tick. The columns are captured
 * once, in the order their items are added to the list.
 */
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>The options of a browse screen's grid: which of its columns show, ticked in a list.</summary>
    public class FrmOptionBrowser : Form
    {
        private readonly CheckedListBox lstColumns = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly Button btnOK = new Button { Text = "تایید", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };

        public FrmOptionBrowser(user pCurrentUser, EnSetrr pESetrr, DataGridView grid)
        {
            Text = "تنظیمات";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            var columns = grid.Columns.Cast<DataGridViewColumn>().ToList();
            foreach (var column in columns)
                lstColumns.Items.Add(column.HeaderText, column.Visible);
            Controls.Add(lstColumns);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            btnOK.Click += (s, e) =>
            {
                // Item i was added from column i, so the index pairs each tick with its column.
                // Nothing changes on the grid unless the OK button is clicked.
                for (int i = 0; i < columns.Count; i++)
                    columns[i].Visible = lstColumns.GetItemChecked(i);
            };
        }
    }
}
