using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>The keys of a screen and what each runs: each key added is bound on the screen.</summary>
    public class FanctionKeyCollection : Component
    {
        private readonly Amin8Form screen;

        public FanctionKeyCollection(Amin8Form screen)
        {
            this.screen = screen;
        }

        public void Add(Keys key, Action action)
        {
            screen.AddKey(key, action);
        }

        public void Add(Keys key, EventHandler handler)
        {
            screen.AddKey(key, () => handler(screen, EventArgs.Empty));
        }
    }
}
