using System.Linq;
using System.Windows.Forms;

namespace Utilities
{
    public static class BindingExtensions
    {
        /// <summary>Binds the control through the binding, in place of any binding it had on the same property.</summary>
        public static void DataBindingsNTLSH(this Control control, Binding binding)
        {
            foreach (Binding old in control.DataBindings.Cast<Binding>().Where(b => b.PropertyName == binding.PropertyName).ToList())
                control.DataBindings.Remove(old);
            control.DataBindings.Add(binding);
        }
    }
}
