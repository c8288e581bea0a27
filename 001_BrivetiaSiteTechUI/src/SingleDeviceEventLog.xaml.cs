using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using System.Threading;

namespace Brivetia.SiteTech.UI
{
	/// <summary>
	/// Interaction logic for SingleDeviceEventLog.xaml
	/// </summary>
	public sealed partial class SingleDeviceEventLog : DataGrid
	{
        private readonly Device device;
        private readonly CollectionViewSource collectionViewSource;
        private readonly Timer timer;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="device">The device for which to show the events</param>
        public SingleDeviceEventLog(Device device)
        {
            this.device = device;
            // With no device or no Product the constructor returns before InitializeComponent,
            // leaving an empty grid with no view source and no timer.
            if (device == null || device.Product == null)
            {
                Debug.WriteLine("device is null or product is null");
                return;
            }
			InitializeComponent();
            // Update UI based on product type - StepSaver vs Others
            updateColumns(this.device.Product.Id);

            collectionViewSource = FindResource("MyView") as CollectionViewSource;
            collectionViewSource.Source = Device.KnownEvents;

            // Refreshes every 1000 ms so changing runtime values show; the first tick is queued
            // immediately.
            timer = new Timer(
                state =>
                    Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // An offline device's grid is left frozen at its last contents rather
                            // than re-filtered.
                            if (device.ConnectionState != DeviceConnectionState.Offline) // don't refresh grid after off-line
                                collectionViewSource.View.Refresh();
                        })), null, 0, 1000); //force refresh every second so the Runtime data updates.
            Loaded += (s, e) => timer.Change(0, 1000);
            Unloaded += (s, e) => timer.Change(Timeout.Infinite, Timeout.Infinite);

            // Group / sort on Active event first!!
            collectionViewSource.SortDescriptions.Clear();
            collectionViewSource.GroupDescriptions.Add(new PropertyGroupDescription("ActiveInverse"));
            collectionViewSource.SortDescriptions.Add(new SortDescription("ActiveInverse", ListSortDirection.Ascending));
            // StepSaver rows sort by DisplayDateTime, all others by SortingDateTime, newest first
            // within each active/inactive group.
            if (device.Product.Id == ProductId.StepSaver)
            {
                collectionViewSource.SortDescriptions.Add(new SortDescription("DisplayDateTime",
                                                                              ListSortDirection.Descending));
            }
            else
            {
                collectionViewSource.SortDescriptions.Add(new SortDescription("SortingDateTime",
                                                                              ListSortDirection.Descending));
            }
            collectionViewSource.View.Refresh();
        }

        /// <summary>
        /// Filter to only show events for specified device
        /// </summary>
        private void MyView_OnFilter(object sender, FilterEventArgs e)
        {
            // Every item in Device.KnownEvents is tested here, so the grid shows only events whose
            // Device is this same instance (reference comparison).
            var ev = e.Item as DeviceEvent;
            if (ev.Device == device)
            {
                if (ev.Device.Product.Id == ProductId.MPACDM_4x25Amp || ev.Device.Product.Id == ProductId.MPACDM_3x50Amp)
                {
                    // If events do not have datetime, event MUST be Active else it would not pass AsPresentedFilter
                    // Use the "current" time as the event time.  The time is NOT included in the UI for legacy devices.
                    if (ev.Active)
                    {
                        // The filter marks the event as well as accepting it: for these two MPACDM
                        // products an active event gets its time flagged as estimated each time
                        // the view refreshes.
                        ev.IsDateTimeEstimated = true;
                    }
                }
                e.Accepted = true;
            }
            else
            {
                e.Accepted = false;
            }
        }

        private void updateColumns(ProductId prodId)
        {
            // StepSaver shows only date and event description; all other products show every
            // column.
            if (prodId == ProductId.StepSaver)
            {
                CtrlrHrs.Visibility = Visibility.Collapsed;
                EngineHrs.Visibility = Visibility.Collapsed;
                DateCol.Visibility = Visibility.Visible;
                EventParam.Visibility = Visibility.Collapsed;
                OldVal.Visibility = Visibility.Collapsed;
                NewVal.Visibility = Visibility.Collapsed;
            }
            else
            {
                CtrlrHrs.Visibility = Visibility.Visible; // Default setting
                EngineHrs.Visibility = Visibility.Visible;
                DateCol.Visibility = Visibility.Visible;
                EventParam.Visibility = Visibility.Visible;
                OldVal.Visibility = Visibility.Visible;
                NewVal.Visibility = Visibility.Visible;
            }
        }
    }

    /// <summary>
    /// Show a different image for the Events sub-folder based on whether the event is Active
    /// </summary>
    [ValueConversion(typeof(bool), typeof(string))]
    internal class EventLogActiveEventConverter : ValueConverters.OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // The value must be a bool, or the cast throws. Inactive events get null and show no
            // image.
            if ((bool)value)
            {
                return @"..\..\Resources\Symbol-Error.png";
            }
            return null;
        }
    }

    /// <summary>
    /// Manage engine run time - guard against invalid value.
    /// </summary>
    [ValueConversion(typeof(TimeSpan), typeof(string))]
    internal class EventLogEngineRuntimeConverter : ValueConverters.OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            try
            {
                var engRunTime = (TimeSpan)value;
                // TimeSpan.MaxValue means no valid runtime and shows an empty cell. Otherwise
                // hours to one decimal in the binding culture, e.g. 90 minutes gives "1.5".
                var hrsStr = engRunTime == TimeSpan.MaxValue ? null : engRunTime.TotalHours.ToString("F1", culture);
                return hrsStr;
            }
            catch
            {
                // A null or non-TimeSpan value fails the cast and shows this text instead of
                // breaking the binding.
                return "Not Available";
            }
        }
    }
}
