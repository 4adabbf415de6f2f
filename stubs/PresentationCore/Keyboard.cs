// Plain stand-in for WPF's keyboard (PresentationCore, which Mono lacks): a Windows Forms screen holds no WPF
// element, so clearing WPF's keyboard focus leaves nothing to do.
namespace System.Windows.Input
{
    public static class Keyboard
    {
        /// <summary>Takes the keyboard focus from the WPF element that has it (none in a Windows Forms program).</summary>
        public static void ClearFocus()
        {
        }
    }
}
