using System;
using System.Globalization;
using System.Windows.Data;

namespace Brivetia.SiteTech.UI.ValueConverters
{
    /// <summary>
    /// Base class for converters that only convert from the source to the target
    /// </summary>
    public abstract class OneWayConverter : IValueConverter
    {
        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Binding.DoNothing makes any target-to-source update leave the source unchanged.
            return Binding.DoNothing;
        }
    }
}
