/*
 * Turns any bound value into its upper-case string form, for one-way bindings.
 */
using System;
using System.Globalization;

namespace Brivetia.SiteTech.UI
{
    public class TextToUpperCase : ValueConverters.OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value?.ToString()?.ToUpper();
        }
    }
}
