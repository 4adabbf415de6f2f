using System.Windows.Forms;

namespace UserControls
{
    /// <summary>The notice a screen gives while it reads from the database: the wait cursor and the text in its title.</summary>
    public static class UINotice
    {
        private static Form noticed;
        private static string title;

        /// <summary>Starts the notice on the form; false while another notice is running.</summary>
        public static bool StartSessionNotice(Form form, string text)
        {
            if (noticed != null)
                return false;
            noticed = form;
            title = form.Text;
            form.Text = string.IsNullOrEmpty(title) ? text : title + " - " + text;
            Cursor.Current = Cursors.WaitCursor;
            return true;
        }

        /// <summary>Ends the running notice: the title and the cursor are given back.</summary>
        public static void EndSessionLater()
        {
            if (noticed != null && !noticed.IsDisposed)
                noticed.Text = title;
            noticed = null;
            Cursor.Current = Cursors.Default;
        }
    }

    /// <summary>Picking rows of a grid.</summary>
    public static class ClsDataGridView
    {
        public static void SelectAllRow(DataGridView grid)
        {
            grid.SelectAll();
        }

        /// <summary>Picks the row, or leaves it when it was picked.</summary>
        public static void SelectAUnSelect(DataGridViewRow row)
        {
            if (row != null)
                row.Selected = !row.Selected;
        }

        /// <summary>Turns the picking of every row round.</summary>
        public static void SelectAUnSelectAll(DataGridView grid)
        {
            foreach (DataGridViewRow row in grid.Rows)
                row.Selected = !row.Selected;
        }
    }
}
