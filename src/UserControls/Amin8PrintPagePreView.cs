using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>The print preview that a bar's preview button opens: a window titled with the button's caption.</summary>
    public class Amin8PrintPagePreView : Form
    {
        public Amin8PrintPagePreView(DevComponents.DotNetBar.BubbleButton button)
        {
            Button = button;
            Text = button.Text;
            RightToLeft = RightToLeft.Yes;
        }

        public DevComponents.DotNetBar.BubbleButton Button { get; }
    }
}
