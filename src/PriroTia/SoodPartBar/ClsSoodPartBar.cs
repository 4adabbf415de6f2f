/*
 * Declares SoodPartBar, which takes an EnSetrr value and a user and does nothing.
 */
using DataBaseControlers;
using System.Windows.Forms;
using UserControls;
using Utilities;


namespace Elsanex.PriroTia.SoodPartBar
{
    public class ClsSoodPartBar
    {
        public void SoodPartBar(EnSetrr ESetrr, user CurrentUsers)
        {
        }
    }
}
