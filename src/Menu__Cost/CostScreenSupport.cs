using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    /// <summary>What a screen is busy with; while it waits the mouse shows the wait cursor.</summary>
    public enum IState { Ready, Wait, WaitLong }

    /// <summary>The database a record list is read from: the program's settings or the working data.</summary>
    public enum DataBaseType { Config, Data }

    /// <summary>The kind of a message, which its box's title tells.</summary>
    public enum MessageType { Information, Warning, Error, Attention }

    /// <summary>A check box read and set as an EnCheckState.</summary>
    public class CheckStateBox : CheckBox
    {
        public EnCheckState ECheckState
        {
            get { return Checked ? EnCheckState.Enable : EnCheckState.Disable; }
            set { Checked = value == EnCheckState.Enable; }
        }
    }

    /// <summary>The keys of a dialog's buttons: previous and next field (with Ctrl) and exit.</summary>
    public static class Amin8Keys
    {
        public const Keys PreviousBtn = Keys.Up, NextBtn = Keys.Down, ExitBtn = Keys.Escape;
    }

    /// <summary>How a grid's column is shown and the ways a grid's current row moves.</summary>
    public static class FormGeneral
    {
        public enum GridShowType { Normal, ReadOnly }
        public enum DataGridViewMoveDirection { Up, Down }
    }

    /// <summary>What a grid's footer shows under a column.</summary>
    public enum DataGridViewSummaryFunction { None, Sum }

    /// <summary>A small window that asks the user to wait while the screen reads its rows; Close takes it away.</summary>
    public class WaitForm : Form
    {
        public WaitForm()
        {
            Text = "لطفا صبر کنید";
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new System.Drawing.Size(220, 40);
            ShowInTaskbar = false;
            Controls.Add(new Label { Text = "لطفا صبر کنید ...", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
            Cursor.Current = Cursors.WaitCursor;
        }
    }

    /// <summary>The cost screens' questions, right to left with a Persian title.</summary>
    public static class ToplamMessage
    {
        public const string MessageExit = "آیا از این صفحه خارج می شوید؟";
        public const string MessageTitle = "پیغام";

        /// <summary>The title of a message box of the kind.</summary>
        public static string Caption(MessageType type)
        {
            return type == MessageType.Error ? "خطا" : type == MessageType.Warning ? "هشدار" : MessageTitle;
        }

        public static DialogResult Show(string text, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, title, buttons, icon, MessageBoxDefaultButton.Button1,
                MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
        }
    }
}

namespace Elsanex.Menu__Cost
{
    /// <summary>The tags of the cost screens' bar buttons, which their click handlers switch on.</summary>
    public static class BubbleBar
    {
        public const string btnExit = "btnExit", btnInsert = "btnInsert", btnPrevious = "btnPrevious", btnNext = "btnNext",
            btnHome = "btnHome", btnEnd = "btnEnd", btnSort = "btnSort", btnSearch = "btnSearch", btnRefresh = "btnRefresh",
            btnPrintPrev = "btnPrintPrev", F3 = "F3", btnEdit = "btnEdit", btnDelete = "btnDelete";
    }

    /// <summary>A dialog of a record's fields, a caption and a box each (a tick for a yes/no value); the values as edited
    /// on OK with the first one filled in, else null.</summary>
    public static class CostFieldsDialog
    {
        public static object[] Ask(IWin32Window owner, string title, string[] captions, params object[] values)
        {
            var boxes = values.Select((v, i) => v is bool ? (Control)new CheckBox { Name = "txt" + i, Checked = (bool)v } : new TextBox { Name = "txt" + i, Text = System.Convert.ToString(v) }).ToArray();
            if (!Amin8Form.AskFields(owner, title, captions, boxes) || string.IsNullOrWhiteSpace(boxes[0].Text))
                return null;
            return boxes.Select(b => b is CheckBox ? (object)((CheckBox)b).Checked : b.Text).ToArray();
        }
    }

    /// <summary>The lines printed over a cost report's rows.</summary>
    public static class AmnReport
    {
        /// <summary>A header line of the report: its caption and value, and the widths they are printed in.</summary>
        public class ReportHeader
        {
            public ReportHeader(string caption, string value, int captionWidth, int valueWidth)
            {
                Caption = caption;
                Value = value;
                CaptionWidth = captionWidth;
                ValueWidth = valueWidth;
            }

            public string Caption { get; }
            public string Value { get; }
            public int CaptionWidth { get; }
            public int ValueWidth { get; }
        }
    }

    /// <summary>A box telling the user something, closed with its button.</summary>
    public class InformationMessage : System.Windows.Forms.Form
    {
        public InformationMessage(string message)
        {
            Text = ToplamMessage.MessageTitle;
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(320, 100);
            var ok = new System.Windows.Forms.Button { Text = "تایید", DialogResult = System.Windows.Forms.DialogResult.OK, Dock = System.Windows.Forms.DockStyle.Bottom };
            Controls.Add(new System.Windows.Forms.Label { Name = "lblMessage", Text = message, Dock = System.Windows.Forms.DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }

    /// <summary>The searches that a cost report's filter buttons and cells run on its list.</summary>
    public static class FilterControl<T>
    {
        /// <summary>Shows the rows whose value in the current column compares with the current cell's by the code of the
        /// button: 0 does not contain, 1 not equal, 2 contains, 3 equal, 4 does not start with, 5 starts with.</summary>
        public static void SearchByCmbSelectedItemAndPattern(DataBaseControlers.Amin8BindingList<T> list, Amin8Form form, int code)
        {
            var operands = new[] { FilterOperand.NotContains, FilterOperand.NotEqual, FilterOperand.Contains, FilterOperand.Equal,
                FilterOperand.NotStartsWith, FilterOperand.StartsWith };
            form.SearchOnCurrentCell(operands[code]);
        }

        /// <summary>Shows the rows whose value in the column contains the value of the clicked row's cell.</summary>
        public static void ContainsFilterOnColumn(DataBaseControlers.Amin8BindingList<T> list, System.Windows.Forms.DataGridView grid, string columnName, int rowIndex,
            Amin8BubbleBar bar, Amin8Form form)
        {
            var column = grid.Columns[columnName];
            form.CSearchProperty = column.DataPropertyName;
            form.cSearchPattern = System.Convert.ToString(grid.Rows[rowIndex].Cells[column.Index].Value);
            form.cFilterOperand = FilterOperand.Contains;
            list.Find(form.CSearchProperty, form.cSearchPattern, form.cFilterOperand);
        }
    }

    /// <summary>How the cost reports' columns behave: read only, text right to left, whole numbers with separators.</summary>
    public static class CostColumnBehavior
    {
        public static void SetDefaultBehaviorColumn(this System.Windows.Forms.DataGridViewColumn column)
        {
            column.ReadOnly = true;
            column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            column.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        }

        public static void SetDefaultBehaviorIntegerColumn(this System.Windows.Forms.DataGridViewTextBoxColumn column)
        {
            column.SetDefaultBehaviorColumn();
            column.DefaultCellStyle.Format = "#,0";
        }
    }
}

namespace Elsanex.Menu__Cost.A_Class
{
    /// <summary>The look the cost reports' browse grids share.</summary>
    public static class BrowseFormManagement
    {
        /// <summary>A list to look at: read only, no rows added or deleted by the user, whole rows selected.</summary>
        public static void BrowseSetColumnProperties(System.Windows.Forms.DataGridView grid)
        {
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        }
    }
}
