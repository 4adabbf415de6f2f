using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>The program's tick box, as a bar or a screen holds it.</summary>
    public class NewAmin8CheckBox : CheckBox
    {
    }
}
