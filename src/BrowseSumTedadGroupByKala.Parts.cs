using System.Drawing;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    // The rest of the summary screen: its business object, the grid under the name the screen's code uses and
    // the moves of the arrow keys.
    public partial class BrowseSumTedadGroupByKala
    {
        private BrowseSumTedadGroupByKalaBO myObject;

        /// <summary>The screen's business object, fetched for the screen's filters when it is first read.</summary>
        private BrowseSumTedadGroupByKalaBO MyObject
        {
            get { return myObject ?? (myObject = new BrowseSumTedadGroupByKalaDAL(ForushOrKharid, AzTarikh, TaTarikh, CodeGorouhKala, codeAnbar, SynehKar).fetch()); }
            set { myObject = value; }
        }
        private BindingSource bindingSource1;
        /// <summary>The account of the current row, as the detail and the search read it.</summary>
        private int id;

        private Amin8DataGridView dataGrid { get { return dataGridView1; } }

        /// <summary>The position over the grid's rows (the view the grid shows).</summary>
        private BindingSource BindingSource1
        {
            get { return bindingSource1 ?? (bindingSource1 = new BindingSource { DataSource = dv }); }
        }

        /// <summary>Left arrow: the previous input of the screen.</summary>
        private void DoPrior()
        {
            DoPre();
        }

        /// <summary>Up and down arrows: the mouse pointer follows the current cell.</summary>
        private void DoSetPoint()
        {
            if (dataGridView1.CurrentCell == null)
                return;
            Point p = dataGridView1.PointToScreen(Point.Empty);
            Rectangle r = dataGridView1.GetCellDisplayRectangle(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentCell.RowIndex, false);
            Cursor.Position = new Point(p.X + r.X, p.Y + r.Y);
        }
    }
}
