using System;
using System.ComponentModel;
using System.Globalization;

namespace Brivetia.SiteTech.UI.Converters
{
    /// <summary>
    /// Shows an enum member as the text of its [Description] attribute (for example
    /// SyncElementType.VoltageMatch as "Voltage Match"), or as its name when it has none.
    /// </summary>
    public class EnumDescriptionConverter : EnumConverter
    {
        public EnumDescriptionConverter(Type type)
            : base(type)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null && EnumType.IsInstanceOfType(value))
            {
                var field = EnumType.GetField(value.ToString());
                var description = field != null ? (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) : null;
                if (description != null)
                    return description.Description;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
