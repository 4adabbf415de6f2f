using System.Linq;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>Finds screens that are open more than once.</summary>
    public static class Similarity
    {
        /// <summary>How many screens of this name are open, the one given counted once whether it is open yet or not.</summary>
        public static int doubleRtf(Form form, string name)
        {
            return Application.OpenForms.Cast<Form>().Count(f => f != form && f.Name == name) + 1;
        }
    }
}
