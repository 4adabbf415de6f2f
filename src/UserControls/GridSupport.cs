using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    /// <summary>Tells a screen that the rows of its grid changed, and why (a sum to show anew).</summary>
    public delegate void ListChanged(EnGridSummaryCall CallAs);

    /// <summary>The grid's dialog for sorting its rows by value ranges.</summary>
    public class frmSortInGrid : Form
    {
    }
}

namespace UserControls
{
    /// <summary>A range of values by which a grid sorts and colours its rows.</summary>
    public class clsSortInGrid
    {
        public decimal From { get; set; }

        public decimal To { get; set; }
    }
}

// Namespaces the screens name in their usings; their types are the UserControls ones.
namespace UserControls.UserControlClass
{
}

namespace UserControls.DataGridviewColumns
{
}

namespace UserControls.SearchCode
{
}
