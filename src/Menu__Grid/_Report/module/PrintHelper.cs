// Stands in for the print helper the first commit lacks: it prints through the grid's own print. Named in README.
using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex.Menu__Grid._Report.module
{
    /// <summary>Prints a report screen's grid under its title, with the cost domain and workstation it is for.</summary>
    public class PrintHelper
    {
        readonly string title;
        readonly NewAmin8DataGridView grid;

        public PrintHelper(CrystalDecisions.Windows.Forms.CrystalReportViewer viewer, string domainName, string workStationName, DateTime date,
            object parameter1, object parameter2, string title, NewAmin8DataGridView grid, user currentUser)
        {
            this.title = string.Join(" - ", new[] { title, domainName, workStationName }.Where(t => !string.IsNullOrEmpty(t)));
            this.grid = grid;
        }

        public void Print()
        {
            grid.DoPrint(false, title);
        }

        public void PrintPreview()
        {
            grid.DoPrint(true, title);
        }
    }
}
