using System.Windows.Forms;

namespace Utilities
{
    /// <summary>A key a grid or form answers to: the key and whether Ctrl and Alt are held.</summary>
    public class DefineKey
    {
        public Keys Key { get; set; }
        public bool Ctrl { get; set; }
        public bool Alt { get; set; }
    }
}
