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

    /// <summary>The tools a grid's settings window offers.</summary>
    public enum Amin8GridSetting { None, Excel, Html, Word, SelectColumns, SetColumnsWidthSize, Print }

    /// <summary>The settings window of a grid: the columns it shows, with the tools listed.</summary>
    public class NewAmin8GridSetting : frm_Amin8DynamicColumnVisualSetting
    {
        public NewAmin8GridSetting(DataBaseControlers.user currentUser, DataGridView grid, System.Collections.Generic.List<Amin8GridSetting> tools) : base(currentUser, grid)
        {
            Tools = tools;
        }

        public System.Collections.Generic.List<Amin8GridSetting> Tools { get; }
    }

    /// <summary>The row an action on a grid is for, by its place.</summary>
    public class ColumnActionEventArgs : System.EventArgs
    {
        public ColumnActionEventArgs(int rowIndex)
        {
            RowIndex = rowIndex;
        }

        public int RowIndex { get; }
    }
}
