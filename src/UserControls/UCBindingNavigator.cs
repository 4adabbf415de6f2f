using System.Windows.Forms;

namespace UserControls
{
    /// <summary>The bar that moves through a screen's rows, bound to the screen's binding source.</summary>
    public class UCBindingNavigator : BindingNavigator
    {
        public UCBindingNavigator() : base(true) { }

        public BindingSource Bindingsource
        {
            get { return BindingSource; }
            set { BindingSource = value; }
        }
    }

    /// <summary>An input of a screen's edit panel.</summary>
    public class MyEditControls : UserControl
    {
    }

    /// <summary>The names of the bubble bar's standard buttons.</summary>
    public static class Names
    {
        public const string bbtn_PrintWithPreview = "bbtn_PrintWithPreview";
        public const string bbtn_Exit = "bbtn_Exit";
        public const string bbtn_Fetch = "bbtn_Fetch";
    }
}
