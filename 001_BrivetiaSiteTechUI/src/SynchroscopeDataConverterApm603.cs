/*
 * Negates the incoming phase angle so a gauge that counts clockwise from north can show a device
 * reading that counts counter-clockwise, returning null when either the value or the converter
 * parameter is null.
 */
using System;
using System.Windows.Data;
using Brivetia.SiteTech.UI.ValueConverters;

namespace Brivetia.SiteTech.UI
{
    [ValueConversion(typeof(double), typeof(double))]
    public class SynchroscopeDataConverterApm603 : OneWayConverter
    {
        /// <summary>
        /// This is a special data converter used with the Apm603's synchroscope.
        /// The synchroscope displays angle starting from the north point at 0 degrees and
        /// iterating positively clockwise.  The Apm 603 reports phase difference starting from North at
        /// 0 degrees and iterationg positively counter clockwise.  This converter flips the angle to
        /// account for this difference.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }
            // A null parameter also gives null, so a binding must supply some ConverterParameter
            // for any angle to appear.
            if (parameter == null)
            {
                return null;
            }

            // For example, 30 becomes -30 and -45 becomes 45.
            return System.Convert.ToDouble(value) * -1d;
        }
    }
}
