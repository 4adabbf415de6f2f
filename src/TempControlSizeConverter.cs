using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Elsanex
{
    /// <summary>
    /// Shows a TempControlSize in the property grid as "width; height" (centimetres), expandable into
    /// its two parts, and reads it back from that text into a new object of the property's type,
    /// made with its (float, float) constructor.
    /// </summary>
    public class TempControlSizeConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            Type target = context == null || context.PropertyDescriptor == null ? null : context.PropertyDescriptor.PropertyType;
            if (text == null || target == null)
                return base.ConvertFrom(context, culture, value);
            culture = culture ?? CultureInfo.CurrentCulture;
            string[] parts = text.Split(';');
            if (parts.Length != 2)
                throw new FormatException("دو عدد با ; جدا شوند");
            return Activator.CreateInstance(target, float.Parse(parts[0].Trim(), culture), float.Parse(parts[1].Trim(), culture));
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType != typeof(string) || value == null || value is string)
                return base.ConvertTo(context, culture, value, destinationType);
            culture = culture ?? CultureInfo.CurrentCulture;
            var numbers = TypeDescriptor.GetProperties(value).Cast<PropertyDescriptor>()
                .Where(p => p.PropertyType == typeof(float))
                .Select(p => ((float)p.GetValue(value)).ToString(culture));
            return string.Join("; ", numbers);
        }
    }
}
