using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>A VIP text field placed on a document template; its settings are a clsByaganiTempTextVIP.</summary>
    public class TTextBoxVIP : TextBox
    {
    }
}
