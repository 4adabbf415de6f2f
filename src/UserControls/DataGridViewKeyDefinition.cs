using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>The keys of a list's grid: each key runs its action (its caption names it), and the letters typed on
    /// the grid go into the search label of the name given (Backspace takes the last one back).</summary>
    public class DataGridViewKeyDefinition
    {
        public delegate void KeyEventHandler();

        readonly Dictionary<Keys, KeyEventHandler> handlers = new Dictionary<Keys, KeyEventHandler>();

        public DataGridViewKeyDefinition(DataGridView grid, string name)
        {
            grid.KeyDown += (s, e) =>
            {
                KeyEventHandler handler;
                if (handlers.TryGetValue(e.KeyData, out handler))
                {
                    e.Handled = true;
                    handler();
                }
            };
        }

        /// <summary>The captions of the keys, by key.</summary>
        public Dictionary<Keys, string> Captions { get; } = new Dictionary<Keys, string>();

        public void AddKeyHandler(Keys keys, string caption, KeyEventHandler handler)
        {
            handlers[keys] = handler;
            Captions[keys] = caption;
        }

        public void AddKeyDefinition(DataGridView grid, string labelName)
        {
            grid.KeyPress += (s, e) =>
            {
                var label = grid.FindForm()?.Controls.Find(labelName, true).FirstOrDefault();
                if (label == null)
                    return;
                if (e.KeyChar == '\b')
                    label.Text = label.Text.Length > 0 ? label.Text.Substring(0, label.Text.Length - 1) : "";
                else if (!char.IsControl(e.KeyChar))
                    label.Text += e.KeyChar;
            };
        }
    }

    /// <summary>A text column of a list's grid, by its name.</summary>
    public class DataGridViewMaskColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewMaskColumn(string name)
        {
            Name = name;
        }
    }

    /// <summary>The size of the page a grid is printed on.</summary>
    public enum PrintDocType { A4, A5 }

    /// <summary>Prints the grid's shown columns and rows, with a preview first when asked.</summary>
    public class Printer
    {
        readonly DataGridView grid;
        readonly bool preview;

        public Printer(DataGridView grid, PrintDocType page, bool preview)
        {
            this.grid = grid;
            this.preview = preview;
        }

        public void ShowDocument()
        {
            var columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var table = new DataTable(grid.Name);
            foreach (var c in columns)
                table.Columns.Add(c.HeaderText == "" || table.Columns.Contains(c.HeaderText) ? c.Name : c.HeaderText);
            foreach (DataGridViewRow row in grid.Rows)
                if (!row.IsNewRow)
                    table.Rows.Add(columns.Select(c => (object)Convert.ToString(row.Cells[c.Index].FormattedValue)).ToArray());
            var report = new Stubs.Reports.PlainReport { Title = grid.FindForm()?.Text ?? "" };
            report.AddData(table.TableName, table);
            DataBaseControlers.Class.F_Cost.clsCnfPrintList.Show(report, preview);
        }
    }
}

namespace Elsanex.DataGirdRenderer
{
    /// <summary>How a grid's tick column is drawn: a box that ticks every row, the area that edits, the column ticked.</summary>
    public class CheckboxGridRendererNew
    {
        public bool EnableMarkALL { get; set; }
        public bool EnableEditArea { get; set; }
        public int MarkColumnIndex { get; set; }
    }
}
