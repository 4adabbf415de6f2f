using System.Windows.Forms;

namespace Elsanex
{
    // The program's two grids, NewFennotro8DataGridView and Fennotro8DataGridView (their members are in
    // their own files), and the names most screens know them by.
    public partial class NewFennotro8DataGridView : DataGridView
    {
    }

    public partial class Fennotro8DataGridView : DataGridView
    {
    }

    public class NewAmin8DataGridView : NewFennotro8DataGridView
    {
    }

    public class Amin8DataGridView : Fennotro8DataGridView
    {
    }
}
