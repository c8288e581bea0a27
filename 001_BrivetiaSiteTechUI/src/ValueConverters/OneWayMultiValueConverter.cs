using System;
using System.Globalization;
using System.Windows.Data;

namespace Brivetia.SiteTech.UI.ValueConverters
{
    /// <summary>
    /// Base for one-way multi-bindings; ConvertBack returns null so no source value is written
    /// back.
    /// </summary>
    public abstract class OneWayMultiValueConverter : IMultiValueConverter
    {

        #region IMultiValueConverter Members

        /// <summary>
        /// Converts value into the destination Type
        /// </summary>
        public abstract object Convert(object[] values, Type targetType, object parameter, CultureInfo culture);

        /// <summary>
        /// Not Used - ConvertBack(**) will return null
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
