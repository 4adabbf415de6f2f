using System.ComponentModel;

namespace Elsanex
{
    /// <summary>
    /// The choices a template field's "if repeated" settings accept in the property grid: allowed,
    /// warn, or not allowed. Nothing else can be entered.
    /// </summary>
    public class DuplicateConverter : StringConverter
    {
        static readonly string[] choices = { "مجاز", "هشدار", "غیر مجاز" };

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(choices);
        }
    }
}
