using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>
    /// The base of the program's keyboard-driven dialogs: a plain form that sees the keys before
    /// its controls do, so a dialog can move the focus with Home and End.
    /// </summary>
    public class FoxPro : Form
    {
        public FoxPro()
        {
            KeyPreview = true;
        }
    }
}
