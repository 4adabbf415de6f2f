using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>A message box whose lines are given as holders (the shareholders' list tells its refusals with it).</summary>
    public class CMessageBox
    {
        public clsMessageBoxHolders PopupHolders { get; set; }

        public DialogResult ShowDialog()
        {
            return UserControls.UCMessageBox.Show(string.Join("\n", (PopupHolders == null ? Enumerable.Empty<clsMessageBoxHolder>() : PopupHolders.Holders).Select(h => h.Message)));
        }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            return ShowDialog();
        }
    }
}
