using System.Windows.Forms;

namespace Utilities
{
    /// <summary>A key with its modifiers as the number a bar's button keeps it by.</summary>
    public static class KeysTools
    {
        public static int GetHashCode(Keys key)
        {
            return (int)key;
        }
    }
}
