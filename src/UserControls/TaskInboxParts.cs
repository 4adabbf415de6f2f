using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>How urgent a workflow task is.</summary>
    public enum E_FlowPriorityLevel
    {
        [Description("عادی")] Normal,
        [Description("مهم")] Important,
        [Description("فوری")] Urgent
    }

    /// <summary>Whether the user may sort a grid's column by its header.</summary>
    public enum DataGridViewColumnSort { NotSortable, Automatic, Mechanic }

    /// <summary>The row of a grid a screen works on: its current row.</summary>
    public class GridViewRowInfo
    {
        readonly DataGridView grid;

        public GridViewRowInfo(DataGridView grid)
        {
            this.grid = grid;
        }

        public DataGridViewRow Row
        {
            get { return grid.CurrentRow; }
        }
    }

    /// <summary>Adds a grid's columns from their settings: the caption (else the name), the bound property, shown or
    /// not, the alignment, width and whether the header sorts.</summary>
    public partial class CommonFunctions
    {
        readonly DataGridView grid;

        public CommonFunctions(DataGridView grid)
        {
            this.grid = grid;
            grid.AutoGenerateColumns = false;
        }

        public DataGridViewColumn AddDataGridViewButtonColumn(Utilities.ClsColumnProperties property, DataGridViewColumnSort sort)
        {
            string caption = string.IsNullOrEmpty(property.HeaderText) ? property.Name : property.HeaderText;
            var column = new DataGridViewButtonColumn { Name = "Btn", HeaderText = caption, Text = caption, UseColumnTextForButtonValue = true };
            return Add(column, sort);
        }

        public DataGridViewColumn AddDataGridViewColumn(Utilities.ClsColumnProperties property, DataGridViewColumnSort sort, DataGridViewContentAlignment alignment, int width)
        {
            var column = new DataGridViewTextBoxColumn
            {
                Name = property.DataPropertyName,
                DataPropertyName = property.DataPropertyName,
                HeaderText = string.IsNullOrEmpty(property.HeaderText) ? property.Name : property.HeaderText,
                Visible = property.Visible,
                Width = width
            };
            column.DefaultCellStyle.Alignment = alignment;
            return Add(column, sort);
        }

        DataGridViewColumn Add(DataGridViewColumn column, DataGridViewColumnSort sort)
        {
            column.SortMode = sort == DataGridViewColumnSort.NotSortable ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
            grid.Columns.Add(column);
            return column;
        }
    }

    /// <summary>The diagram of a workflow that the main window shows: its flow; InvalidateVisual asks for it to be drawn
    /// again (Invalidated).</summary>
    public class WorkflowDiagram
    {
        public int Flow_ID { get; set; }

        public event EventHandler Invalidated;

        public void InvalidateVisual()
        {
            Invalidated?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A task of the inbox in full: its fields and values; OK hands back the diagram of its flow.</summary>
    public class FrmShowCartableDetail : Amin8Form
    {
        public FrmShowCartableDetail(user pCurrentUser, ViewWorkFlowTask task, Form owner) : base(pCurrentUser)
        {
            Text = task == null ? "" : task.ToDoTitle;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Diagram = new WorkflowDiagram { Flow_ID = task == null ? 0 : task.Flow_ID };
            var fields = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
            fields.Columns.Add("Field", "");
            fields.Columns.Add("Value", "");
            if (task != null)
                foreach (var property in typeof(ViewWorkFlowTask).GetProperties())
                    fields.Rows.Add(property.Name, Convert.ToString(property.GetValue(task, null)));
            var ok = new Button { Text = "نمایش گردش کار", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(fields);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        public WorkflowDiagram Diagram { get; }
    }
}

namespace Utilities
{
    /// <summary>The column widths of a list around its search: kept as the search starts and given back after it, so
    /// the user's layout survives the list being built again.</summary>
    public static class SAKS
    {
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<DataGridView, Dictionary<string, int>> widths =
            new System.Runtime.CompilerServices.ConditionalWeakTable<DataGridView, Dictionary<string, int>>();


        public static void SetSearch(System.Windows.Forms.DataGridView grid, int userId, Form screen)
        {
            widths.Remove(grid);
            widths.Add(grid, grid.Columns.Cast<DataGridViewColumn>().GroupBy(c => c.Name).ToDictionary(g => g.Key, g => g.First().Width));
        }

        public static void SetAfterSearch(DataGridView grid, int userId, Form screen)
        {
            Dictionary<string, int> kept;
            if (widths.TryGetValue(grid, out kept))
                foreach (DataGridViewColumn c in grid.Columns)
                    if (kept.ContainsKey(c.Name))
                        c.Width = kept[c.Name];
        }
    }
}
