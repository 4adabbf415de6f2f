using System.ComponentModel;
using System.Reflection;

namespace Elsanex
{
    /// <summary>
    /// Offers, for a template field's report title, the titles that the field itself gives through its
    /// GetValueTitles() method; any other text may still be typed.
    /// </summary>
    public class LabelNameConvertor : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return false;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            object field = context == null ? null : context.Instance;
            MethodInfo titles = field == null ? null : field.GetType().GetMethod("GetValueTitles", BindingFlags.Public | BindingFlags.Instance, null, new System.Type[0], null);
            string[] values = titles == null ? null : titles.Invoke(field, null) as string[];
            return new StandardValuesCollection(values ?? new string[0]);
        }
    }
}
