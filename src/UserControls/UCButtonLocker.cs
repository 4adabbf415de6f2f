using System.ComponentModel;
using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// Locks a screen's buttons while a long piece of work runs, so that none is pressed twice: Locker() disables the
    /// panel that holds them, UnLocker() frees it again; each button keeps its own Enabled state.
    /// </summary>
    public class UCButtonLocker : Component
    {
        public UCButtonLocker()
        {
        }

        public UCButtonLocker(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>The panel that holds the buttons.</summary>
        public Control Target { get; set; }

        public void Locker()
        {
            if (Target != null)
            {
                Target.Enabled = false;
                Target.Cursor = Cursors.WaitCursor;
            }
        }

        public void UnLocker()
        {
            if (Target != null)
            {
                Target.Enabled = true;
                Target.Cursor = Cursors.Default;
            }
        }
    }
}
