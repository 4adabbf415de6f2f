using System.Windows.Forms;

namespace UserControls
{
    /// <summary>A masked text box that may keep the values typed in it (UseHistory).</summary>
    public class UCMaskedTextBox : MaskedTextBox
    {
        public bool UseHistory { get; set; }
    }
}
