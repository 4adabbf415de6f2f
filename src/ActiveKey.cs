using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>The modifier a screen's active keys are pressed with (see the screen's ActiveKeyDefines).</summary>
    public enum ActiveKey
    {
        None = Keys.None,
        Control = Keys.Control
    }
}
