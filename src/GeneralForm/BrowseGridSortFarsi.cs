/*
 * Finds the first DataGridView among a screen's controls, searching nested containers depth-first,
 * and gives its columns to the GridColumnSort base.
 */
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex.GeneralForm
{
    /// <summary>The sort dialog of a screen's grid, found among the screen's controls.</summary>
    public class BrowseGridSortFarsi : GridColumnSort
    {
        /// <summary>
        /// When no grid is found, the base receives the empty column collection of a new grid.
        /// </summary>
        public BrowseGridSortFarsi(Control.ControlCollection controls, EnSetrr setrr, user currentUser)
            : base(FindGrid(controls) == null ? new DataGridView().Columns : FindGrid(controls).Columns)
        {
        }

        private static DataGridView FindGrid(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                // A control that is not a grid has its children searched before its next sibling,
                // so the first grid in depth-first order wins.
                var grid = control as DataGridView ?? FindGrid(control.Controls);
                if (grid != null)
                    return grid;
            }
            return null;
        }
    }
}
