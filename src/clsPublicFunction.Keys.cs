using System.Windows.Forms;

namespace Elsanex
{
    public partial class clsPublicFunction
    {
        /// <summary>The keys a dialog answers to: the one that confirms (Ent) and the one that cancels.</summary>
        public class clsKeys
        {
            public KeyInfo Ent = new KeyInfo();
            public KeyInfo CancelKeyInfo = new KeyInfo();
        }

        /// <summary>A key and whether the screen lets it pass to the focused control.</summary>
        public class KeyInfo
        {
            public Keys Key { get; set; }
            public bool IsMustIgnore { get; set; }
        }
    }
}
