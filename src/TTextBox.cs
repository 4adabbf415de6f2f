using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>A text field placed on a document template; its settings are a clsByaganiTempTextCodeHesab.</summary>
    public class TTextBox : TextBox
    {
    }
}
