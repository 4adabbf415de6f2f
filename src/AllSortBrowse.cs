using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>
    /// The sort popup of a browse screen: lists the columns of the screen's table, the current order key first
    /// chosen; choosing one (double-click or Enter) orders the table's rows by it.
    /// </summary>
    public class AllSortBrowse : Form
    {
        private readonly ListBox lstColumns = new ListBox { Dock = DockStyle.Fill };
        private DataTable table;

        public AllSortBrowse()
        {
            Text = "مرتب سازی";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(lstColumns);
            lstColumns.DoubleClick += (s, e) => Choose();
            lstColumns.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Choose(); };
        }

        public void SortScreen(DataTable table, string adi)
        {
            this.table = table;
            lstColumns.Items.Clear();
            lstColumns.Items.AddRange(table.Columns.Cast<DataColumn>().Select(c => (object)c.ColumnName).ToArray());
            lstColumns.SelectedItem = adi;
        }

        /// <summary>Orders the table by the chosen column.</summary>
        public void Choose()
        {
            if (lstColumns.SelectedItem != null)
                table.DefaultView.Sort = "[" + lstColumns.SelectedItem + "]";
            Close();
        }

        public void ShowPopUp(IWin32Window owner)
        {
            ShowDialog(owner);
        }
    }
}
