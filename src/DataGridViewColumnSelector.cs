using System;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>
    /// A small window listing a grid's columns by name, each with a check box: checking shows the
    /// column, unchecking hides it. The clear-filter button only closes the window; the caller that
    /// offers it clears its grid's filter.
    /// </summary>
    public class DataGridViewColumnSelector : Form
    {
        public ListView lstColumnsSelector;
        public Button btnClearFilter;
        private readonly DataGridViewColumnCollection columns;

        public DataGridViewColumnSelector(DataGridViewColumnCollection pColumns)
        {
            columns = pColumns;
            Text = "ستون ها";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            Size = new System.Drawing.Size(260, 360);

            lstColumnsSelector = new ListView { Dock = DockStyle.Fill, View = View.List, CheckBoxes = true };
            foreach (DataGridViewColumn column in columns)
                lstColumnsSelector.Items.Add(new ListViewItem(column.Name) { Checked = column.Visible, ToolTipText = column.HeaderText });
            lstColumnsSelector.ShowItemToolTips = true;
            lstColumnsSelector.ItemChecked += lstColumnsSelector_ItemChecked;

            btnClearFilter = new Button { Dock = DockStyle.Bottom, Text = "حذف فیلتر" };
            btnClearFilter.Click += (s, e) => Close();

            Controls.Add(lstColumnsSelector);
            Controls.Add(btnClearFilter);
        }

        private void lstColumnsSelector_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            DataGridViewColumn column = columns[e.Item.Text];
            if (column != null)
                column.Visible = e.Item.Checked;
        }
    }
}
