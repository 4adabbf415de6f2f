using System;
using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace UserControls
{
    /// <summary>
    /// A browse screen's filter: a column of its grid, the operand and the text. Filter takes what is typed,
    /// FilterList shows the rows of the grid's list (an Amin8BindingList) that match it through the list's filter
    /// method (the screen's own filterMethod where the list has none; no filter taken: every row), Clear empties it.
    /// </summary>
    public class CtlFilter : UserControl
    {
        private readonly ComboBox column = new ComboBox { Dock = DockStyle.Right, Width = 140, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox operand = new ComboBox { Dock = DockStyle.Right, Width = 100, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox text = new TextBox { Dock = DockStyle.Fill };
        private string propertyName, pattern;
        private FilterOperand filterOperand = FilterOperand.Contains;

        public CtlFilter()
        {
            Height = 24;
            RightToLeft = RightToLeft.Yes;
            operand.Items.AddRange(new object[] { FilterOperand.Contains, FilterOperand.Equal, FilterOperand.StartWith, FilterOperand.EndWith });
            operand.SelectedIndex = 0;
            Controls.Add(text);
            Controls.Add(operand);
            Controls.Add(column);
            column.DropDown += (s, e) => FillColumns();
        }

        /// <summary>The grid whose list is filtered.</summary>
        public DataGridView Grid { get; set; }

        private void FillColumns()
        {
            column.Items.Clear();
            if (Grid != null)
                column.Items.AddRange(Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && !string.IsNullOrEmpty(c.DataPropertyName))
                    .Select(c => (object)c.DataPropertyName).ToArray());
        }

        /// <summary>Takes the column, operand and text given.</summary>
        public void Filter()
        {
            propertyName = Convert.ToString(column.SelectedItem);
            pattern = text.Text;
            filterOperand = operand.SelectedItem is FilterOperand o ? o : FilterOperand.Contains;
        }

        /// <summary>Shows the rows that match the filter taken (all rows for none).</summary>
        public void FilterList()
        {
            object list = Grid == null ? null : Grid.DataSource;
            if (list == null)
                return;
            var filterMethod = list.GetType().GetProperty("filterMethod");
            var own = Grid.FindForm() == null ? null : Grid.FindForm().GetType().GetMethod("filterMethod");
            if (filterMethod != null && filterMethod.GetValue(list, null) == null && own != null)
                filterMethod.SetValue(list, Delegate.CreateDelegate(filterMethod.PropertyType, Grid.FindForm(), own), null);
            var find = list.GetType().GetMethod("Find", new[] { typeof(string), typeof(string), typeof(FilterOperand) });
            if (find != null)
                find.Invoke(list, new object[] { propertyName, pattern, filterOperand });
        }

        /// <summary>Empties the filter (the list keeps the rows it shows until the next FilterList).</summary>
        public void Clear()
        {
            text.Text = "";
            propertyName = pattern = null;
        }
    }
}
