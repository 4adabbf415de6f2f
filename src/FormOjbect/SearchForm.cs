using System.Linq;
using System.Windows.Forms;

namespace Elsanex.FormOjbect
{
    /// <summary>
    /// The search of a list screen over the columns of the screen that opens it (the active screen's grid): on OK (flag)
    /// it gives the column's property, the text and the comparison (w); null where no column was chosen.
    /// </summary>
    public class SearchForm : Utilities.Search
    {
        public SearchForm() : base(ActiveGrid().Columns, null, ActiveGrid())
        {
        }

        /// <summary>Whether the search was confirmed.</summary>
        public bool flag => DialogResult == DialogResult.OK;

        /// <summary>The search confirmed: its property, text and comparison; null where none was chosen.</summary>
        public SearchField w => flag && PropertyName != "" ? new SearchField(PropertyName, ValueText, (long)Operand) : null;

        private static DataGridView ActiveGrid()
        {
            Form screen = Global.gMainForm?.ActiveMdiChild ?? Form.ActiveForm;
            return (screen == null ? null : Grids(screen).FirstOrDefault()) ?? new DataGridView();
        }

        private static System.Collections.Generic.IEnumerable<DataGridView> Grids(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is DataGridView grid)
                    yield return grid;
                foreach (var inner in Grids(control))
                    yield return inner;
            }
        }
    }

    /// <summary>A search's column property (name), text (queryText) and comparison (comboType, a FilterOperand).</summary>
    public class SearchField
    {
        public SearchField(string name, string queryText, long comboType)
        {
            this.name = name;
            this.queryText = queryText;
            this.comboType = comboType;
        }

        public string name { get; }
        public string queryText { get; }
        public long comboType { get; }
    }
}
