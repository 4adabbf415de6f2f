using System.Windows.Forms;

namespace UserControls
{
    /// <summary>Lets the user choose which columns of a grid show: a check box per column.</summary>
    public class frm_Amin8DynamicColumnVisualSetting : Form
    {
        public frm_Amin8DynamicColumnVisualSetting(DataBaseControlers.user currentUser, DataGridView grid)
        {
            var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, RightToLeft = RightToLeft.Yes };
            foreach (DataGridViewColumn column in grid.Columns)
                list.Items.Add(column.HeaderText, column.Visible);
            list.ItemCheck += (s, e) => grid.Columns[e.Index].Visible = e.NewValue == CheckState.Checked;
            Controls.Add(list);
            Text = "ستون های قابل نمایش";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
