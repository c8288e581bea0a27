/*
 * Hosts the load-sharing screen for one parameter set. It adds a meter element, an adjust element
 * and a controls element for each known device of one product id. While the screen is loaded, it
 * listens to the static Device.KnownDevices collection and to each device's PropertyChanged event,
 * and rebuilds through Initialize. Initialize first writes shared static Device state, because the
 * child elements read Device.SubscribedParameterSet while they are being built. Loaded subscribes
 * and rebuilds, and Unloaded unsubscribes.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using Brivetia.SiteTech.Network;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// Interaction logic for LoadSharingView.xaml
    /// </summary>
    public sealed partial class LoadSharingView : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// A 0.1 s (100 ms) poll interval, written into the static Device.ParameterPollInterval on
        /// every rebuild.
        /// </summary>
        static readonly TimeSpan ParallelUpdateInterval = TimeSpan.FromSeconds(.1);
        SubscribedParameterSet _parameterSet;

        /// <summary>
        /// The view subscribes to the global device list while it is loaded, and rebuilds whenever a
        /// device is removed or changes connection state.
        /// </summary>
        public LoadSharingView(SubscribedParameterSet parameterSet)
        {
            InitializeComponent();
            _parameterSet = parameterSet;
            Device.KnownDevices.CollectionChanged += new NotifyCollectionChangedEventHandler(KnownDevices_CollectionChanged);
            Unloaded += new RoutedEventHandler(LoadShareView_Unloaded);
        }

        /// <summary>
        /// Handlers are removed only from devices still in KnownDevices at unload time. A new
        /// delegate instance removes the earlier one because delegates compare equal by target and
        /// method.
        /// </summary>
        private void LoadShareView_Unloaded(object sender, RoutedEventArgs e)
        {
            Device.KnownDevices.CollectionChanged -= new NotifyCollectionChangedEventHandler(KnownDevices_CollectionChanged);
            foreach (Device device in Device.KnownDevices)
            {
                device.PropertyChanged -= new PropertyChangedEventHandler(device_PropertyChanged);
            }
        }

        void KnownDevices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Adding a device only subscribes to it and does not rebuild. The device appears on
            // the next rebuild, for example when its ConnectionState changes.
            if (e.NewItems != null)
            {
                foreach (Device device in e.NewItems)
                {
                    device.PropertyChanged += new PropertyChangedEventHandler(device_PropertyChanged);
                }
            }
            if (e.OldItems != null)
            {
                foreach (Device device in e.OldItems)
                {
                    device.PropertyChanged -= new PropertyChangedEventHandler(device_PropertyChanged);
                    // Initialize runs once per removed device, so removing three devices at once
                    // rebuilds three times.
                    Initialize();
                }
            }
        }

        void device_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Matches the property name as a literal string, so only a change named exactly
            // "ConnectionState" triggers a rebuild.
            if (e.PropertyName == "ConnectionState")
            {
                Initialize();
            }
        }

        private void LoadShareView_Loaded(object sender, RoutedEventArgs e)
        {
            // Removing before adding leaves exactly one subscription per handler, even though the
            // constructor has already subscribed and Loaded can fire again after Unloaded.
            Device.KnownDevices.CollectionChanged -= new NotifyCollectionChangedEventHandler(KnownDevices_CollectionChanged);
            Device.KnownDevices.CollectionChanged += new NotifyCollectionChangedEventHandler(KnownDevices_CollectionChanged);
            foreach (Device device in Device.KnownDevices)
            {
                device.PropertyChanged -= new PropertyChangedEventHandler(device_PropertyChanged);
                device.PropertyChanged += new PropertyChangedEventHandler(device_PropertyChanged);
            }
            Initialize();
        }

        void Initialize()
        {
            // These are static settings shared by every Device. They must be set before the
            // elements below are built, since those elements read SubscribedParameterSet in their
            // own Initialize.
            Device.ExclusiveDevice = null;
            Device.SubscribedParameterSet = _parameterSet;
            Device.ParameterPollInterval = ParallelUpdateInterval;
            // Keeps the first child, or the first two in AdjustmentGroup, and removes everything
            // after. The loops below append the per-device elements after these kept children.
            while (GensetMeters.Children.Count > 1)
            {
                GensetMeters.Children.RemoveAt(1);
            }

            while (AdjustmentGroup.Children.Count > 2)
            {
                AdjustmentGroup.Children.RemoveAt(2);
            }

            while (ControlsGroup.Children.Count > 1)
            {
                ControlsGroup.Children.RemoveAt(1);
            }

            if (Device.SubscribedParameterSet == SubscribedParameterSet.LoadSharingKw)
            {
                TitleBar.Text = Properties.Resources.RealPowerLoadSharing;
                GensetLoadLabel.Text = Properties.Resources.KW;
                BiasLabel.Text = Properties.Resources.SpeedBias;
                KwAdjustTitle.Visibility = Visibility.Visible;
                KvarAdjustTitle.Visibility = Visibility.Collapsed;

                foreach (Device device in Device.KnownDevices)
                {
                    // Only devices that have a Product with this id get elements. Each such device
                    // adds one element to each group in the same order, so the nth entry in every
                    // group belongs to the same device.
                    if (device.Product != null && device.Product.Id == Identifiers.ProductId.KSM_EMU2)
                    {
                        GensetMeters.Children.Add(new LoadShareMetersElement(device));
                        AdjustmentGroup.Children.Add(new LoadShareKwAdjustElement(device));
                        ControlsGroup.Children.Add(new LoadShareControlsElement(device));
                    }
                }
            }
            else if (Device.SubscribedParameterSet == SubscribedParameterSet.LoadSharingKvar)
            {
                TitleBar.Text = Properties.Resources.ReactivePowerLoadSharing;
                GensetLoadLabel.Text = Properties.Resources.KVAR;
                BiasLabel.Text = Properties.Resources.VoltageBias;
                KwAdjustTitle.Visibility = Visibility.Collapsed;
                KvarAdjustTitle.Visibility = Visibility.Visible;

                foreach (Device device in Device.KnownDevices)
                {
                    if (device.Product != null && device.Product.Id == Identifiers.ProductId.KSM_EMU2)
                    {
                        GensetMeters.Children.Add(new LoadShareMetersElement(device));
                        AdjustmentGroup.Children.Add(new LoadShareKvarAdjustElement(device));
                        ControlsGroup.Children.Add(new LoadShareControlsElement(device));
                    }
                }
            }
        }
    }
}
