using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>A key a screen gives a part: registering, cancelling.</summary>
    public class KeyInfo
    {
        public Keys Key { get; set; }
        /// <summary>The plain key it stands in for is left to the control that has the focus.</summary>
        public bool IsMustIgnore { get; set; }
    }

    /// <summary>A key listed with the title of what it does.</summary>
    public class NewKeyInfo : KeyInfo
    {
        public NewKeyInfo(Keys key, string title)
        {
            Key = key;
            Title = title;
        }

        public string Title { get; set; }
    }

    /// <summary>The keys of a screen: Ent registers (presses the accept button), CancelKeyInfo cancels
    /// (presses the cancel button), the collection lists the other keys with their titles.</summary>
    public class FormKeys
    {
        public KeyInfo Ent { get; } = new KeyInfo();
        public KeyInfo CancelKeyInfo { get; } = new KeyInfo();
        public List<NewKeyInfo> NewKeyInfoCollection { get; } = new List<NewKeyInfo>();

        /// <summary>The listed key of that combination, null when none is.</summary>
        public NewKeyInfo GetKey(Keys key)
        {
            return NewKeyInfoCollection.FirstOrDefault(k => k.Key == key);
        }
    }
}
