using System;
using System.Windows.Data;
using Brivetia.SiteTech.Network;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// An event's time in the sortable form 2024-03-05 14:07:09; DateTime.MaxValue (no time known)
    /// shows an empty cell.
    /// </summary>
    [ValueConversion(typeof(DateTime), typeof(string))]
    internal class EventLogDateTimeConverter : ValueConverters.OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (!(value is DateTime) || (DateTime)value == DateTime.MaxValue)
                return null;
            return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", culture);
        }
    }

    /// <summary>
    /// An event's time in the user's own date and time format; DateTime.MaxValue (no time known)
    /// shows an empty cell.
    /// </summary>
    [ValueConversion(typeof(DateTime), typeof(string))]
    internal class EventLogReadableDateTimeConverter : ValueConverters.OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (!(value is DateTime) || (DateTime)value == DateTime.MaxValue)
                return null;
            return ((DateTime)value).ToString("G", culture);
        }
    }

    /// <summary>
    /// The device an event came from, by its name, or by its address while it has no name.
    /// </summary>
    [ValueConversion(typeof(Device), typeof(string))]
    internal class EventLogActiveDeviceConverter : ValueConverters.OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var device = value as Device;
            if (device == null)
                return null;
            return string.IsNullOrEmpty(device.Name) ? device.Address : device.Name;
        }
    }
}
