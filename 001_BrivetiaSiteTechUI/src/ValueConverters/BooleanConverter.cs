/*
 * Base converter that maps a bool to one of two values of T and maps back by comparing with the
 * true value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;

namespace Brivetia.SiteTech.UI.ValueConverters
{
    public class BooleanConverter<T> : IValueConverter
    {
        public BooleanConverter(T trueValue, T falseValue)
        {
            True = trueValue;
            False = falseValue;
        }
        #region IValueConverter Members

        public T True { get; set; }

        public T False { get; set; }

        public virtual object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only a boxed true gives True; null, false or any non-bool value gives False.
            return (value is bool && (bool)value) ? True : False;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any value other than True gives false, including a value of another type; for
            // Visibility, both Hidden and Collapsed give false.
            return (value is T) && EqualityComparer<T>.Default.Equals((T)value, True);
        }

        #endregion
    }
}
