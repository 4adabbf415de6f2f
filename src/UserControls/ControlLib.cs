using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace UserControls
{
    /// <summary>The helpers of a list screen (the invoice types' list): its questions, its grid's current row and the
    /// entry box that picks a number or one of the options.</summary>
    public static class ControlLib
    {
        public const string SortAscendingExpr = "صعودی";
        public const string SortDescendingExpr = "نزولی";

        /// <summary>The height of the band that stands above a screen's own controls (none: the main window holds the tray).</summary>
        public const int TrayTop = 0;

        /// <summary>
        /// Asks for a number, offering the options to pick (null: none); the number typed or picked, an option that is
        /// no number giving its place in the list; -1 when the user cancels or gives neither. defaultIndex is the
        /// option offered first, defaultValue the number offered where there are no options.
        /// </summary>
        public static long InputBox(string title, string caption, IList options, int defaultIndex, int defaultValue)
        {
            using (var form = new Form { Text = caption, RightToLeft = RightToLeft.Yes, StartPosition = FormStartPosition.CenterParent,
                FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ClientSize = new System.Drawing.Size(320, 110) })
            {
                var label = new Label { Text = title, Dock = DockStyle.Top, Height = 30 };
                var box = new ComboBox { Name = "cmbValue", Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDown };
                if (options != null)
                    foreach (var option in options)
                        box.Items.Add(Convert.ToString(option));
                if (box.Items.Count > defaultIndex && defaultIndex >= 0)
                    box.SelectedIndex = defaultIndex;
                else if (options == null)
                    box.Text = defaultValue.ToString();
                var ok = new Button { Name = "btnOK", Text = "تایید", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                var cancel = new Button { Name = "btnCancel", Text = "انصراف", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
                form.Controls.AddRange(new Control[] { box, label, cancel, ok });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK)
                    return -1;
                long number;
                if (long.TryParse(box.Text.Trim(), out number))
                    return number;
                return box.Items.IndexOf(box.Text);
            }
        }

        public static void showUserMessage(string text, string title)
        {
            MsgBox.ShowInformation(text, title);
        }

        /// <summary>Asks the question; OK or Cancel as the user answers.</summary>
        public static DialogResult showUserQuestion(string text, string title, EnDialogButtonCaption buttons)
        {
            return MsgBox.ShowQuestion(text, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        /// <summary>The index of the grid's current row; -1 when there is none.</summary>
        public static int getGridSelectedRowCurrent(DataGridView grid)
        {
            return grid.CurrentRow == null ? -1 : grid.CurrentRow.Index;
        }

        /// <summary>The index of the table's row whose first column holds the code (what is sought, named for the
        /// user); -1 when there is none.</summary>
        public static long FindEntity(decimal code, string caption, DataTable table)
        {
            var row = table.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted && r[0] != DBNull.Value && Convert.ToDecimal(r[0]) == code);
            return row == null ? -1 : table.Rows.IndexOf(row);
        }

        /// <summary>Makes the row the grid's current row, where it has one of that index.</summary>
        public static void fillGridItem(DataGridView grid, int row)
        {
            if (row < 0 || row >= grid.Rows.Count)
                return;
            var column = grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            if (column != null)
                grid.CurrentCell = grid.Rows[row].Cells[column.Index];
        }

        /// <summary>Shows the grid's rows anew and goes back to the row.</summary>
        public static void updateGrid(DataGridView grid, int row)
        {
            grid.Refresh();
            fillGridItem(grid, row);
        }
    }

    /// <summary>The group panel over a list screen's grid.</summary>
    public static class DGVGroupManagment
    {
        /// <summary>Puts the grid under the panel, the panel titled with the grid's heading.</summary>
        public static void SetDefault(NewUCGroupPanel panel, Elsanex.Amin8DataGridView grid)
        {
            panel.Text = grid.HeaderText;
            grid.Dock = DockStyle.Fill;
            grid.BringToFront();
        }

        /// <summary>Shows the grid's rows anew under the panel after they were read again.</summary>
        public static void SetGroupColumn(NewUCGroupPanel panel, Elsanex.Amin8DataGridView grid)
        {
            panel.Text = grid.HeaderText;
            grid.Refresh();
        }
    }

    /// <summary>A screen's texts, stored under their keys in ClsMain.resx, and its layout.</summary>
    public class ScreenLanguage
    {
        /// <summary>The text stored under the key (the key itself where none is).</summary>
        public string languageItems(string key)
        {
            return Elsanex.ClsMain.GetResourceStr(key);
        }

        /// <summary>Lays the form out right to left, as Persian reads; its controls stand by their docking, the band
        /// of that height at its top included.</summary>
        public void CSDoRulerToForm(Form form, int top)
        {
            form.RightToLeft = RightToLeft.Yes;
            form.RightToLeftLayout = true;
        }
    }
}
