using System.Linq;
using System.Windows.Forms;

namespace DesignColumns
{
    /// <summary>The dialog where the user chooses which columns of a screen's grid are shown.</summary>
    public class DesignColumns : Form
    {
        private readonly DataGridView grid;
        private readonly CheckedListBox lstColumns = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        /// <param name="grid">The grid whose columns are chosen.</param>
        /// <param name="setrr">What the screen was opened for (its settings are kept under it).</param>
        /// <param name="allowHideAll">Whether every column may be hidden.</param>
        public DesignColumns(DataGridView grid, string setrr, bool allowHideAll)
        {
            this.grid = grid;
            Text = "تنظیم ستون ها";
            Name = "DesignColumns";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterParent;
            var ok = new Button { Text = "تایید", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(lstColumns);
            Controls.Add(ok);
            AcceptButton = ok;
            var columns = grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
            foreach (var column in columns)
                lstColumns.Items.Add(new Item(column), column.Visible);
            ok.Click += (s, e) =>
            {
                if (!allowHideAll && lstColumns.CheckedItems.Count == 0)
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                for (int i = 0; i < lstColumns.Items.Count; i++)
                    ((Item)lstColumns.Items[i]).Column.Visible = lstColumns.GetItemChecked(i);
            };
        }

        private class Item
        {
            public Item(DataGridViewColumn column) { Column = column; }
            public DataGridViewColumn Column { get; }
            public override string ToString() { return string.IsNullOrEmpty(Column.HeaderText) ? Column.Name : Column.HeaderText; }
        }
    }
}
