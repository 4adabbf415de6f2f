using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>A screen's bar of record buttons (first, previous, next, last, close).</summary>
    public class FormNavigator : UserControl
    {
        /// <summary>The name of the bar's button that has the focus (empty when none has).</summary>
        public string NameButton
        {
            get { return ActiveControl == null ? "" : ActiveControl.Name; }
        }
    }
}
