/*
 * Hosts one row of meters, adjustment and control elements per ready alternator, and rebuilds all
 * rows whenever the device list or a device's connection state changes. Initialize writes the
 * static Device settings first, because the child elements read Device.SubscribedParameterSet in
 * their constructors. It then clears old rows and adds new ones for the chosen kW or kVAR mode. It
 * runs on Loaded, on every removal from Device.KnownDevices, and on ConnectionState changes of
 * known devices while the view is loaded.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Properties;
using Microsoft.Win32;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// The UI view that supports gensets load sharing amonst each other and controlled by the user via this view.
    /// </summary>
    public sealed partial class LoadShareView
    {
        /// <summary>
        /// Applied to Device.ParameterPollInterval on every Initialize.
        /// </summary>
        private static readonly TimeSpan ParallelUpdateInterval = TimeSpan.FromSeconds(0.1); // 100 ms
        private SubscribedParameterSet _parameterSet;

        /// <summary>
        /// Initializes a new <see cref="LoadShareView"/>.
        /// </summary>
        /// <param name="parameterSet"> The subscribed parameter set to observe </param>
        public LoadShareView(SubscribedParameterSet parameterSet)
        {
            InitializeComponent();
            _parameterSet = parameterSet;
            // Loaded gives the devices already in the list a ConnectionState handler; those added
            // later get one in KnownDevices_CollectionChanged.
            Device.KnownDevices.CollectionChanged += KnownDevices_CollectionChanged;
            Unloaded += LoadShareView_Unloaded;
        }

        private void LoadShareView_Unloaded(object sender, RoutedEventArgs e)
        {
            Device.KnownDevices.CollectionChanged -= KnownDevices_CollectionChanged;
            foreach (Device dev in Device.KnownDevices)
            {
                dev.PropertyChanged -= device_PropertyChanged;
            }
        }

        private void AttachHandlers()
        {
            Device.KnownDevices.CollectionChanged -= KnownDevices_CollectionChanged;
            Device.KnownDevices.CollectionChanged += KnownDevices_CollectionChanged;
            foreach (Device dev in Device.KnownDevices)
            {
                dev.PropertyChanged -= device_PropertyChanged;
                dev.PropertyChanged += device_PropertyChanged;
            }
        }

        private void KnownDevices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Device dev in e.NewItems)              
                {
                    dev.PropertyChanged += device_PropertyChanged;
                }
            }

            if (e.OldItems != null)
            {
                foreach(Device dev in e.OldItems)
                {
                    dev.PropertyChanged -= device_PropertyChanged;
                    // Runs once per removed device, each run rebuilding the whole view.
                    Initialize();
                }
            }

        }

        private void device_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
           // A device reaching or leaving Ready therefore adds or drops its row.
           if (e.PropertyName == "ConnectionState")
           {
               Initialize();
           }            
        }

        private void LoadShareView_Loaded(object sender, RoutedEventArgs e)
        {
            AttachHandlers();
            Initialize();
        }

        private void Initialize()
        {
            // Clears any exclusive device and switches the static subscription to this view's set
            // before any element is built.
            Device.ExclusiveDevice = null;
            Device.SubscribedParameterSet = _parameterSet;
            Device.ParameterPollInterval = ParallelUpdateInterval;

            // Each panel keeps its leading fixed children (one, two and one) and loses the rows
            // added by the previous run, so repeated calls do not duplicate rows.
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

            if (Device.SubscribedParameterSet == SubscribedParameterSet.KwLoadShare)
            {
                TitleBar.Text = Properties.Resources.RealPowerLoadSharing;
                GensetLoadLabel.Text = Properties.Resources.KW;
                BiasLabel.Text = Properties.Resources.SpeedBias;

                KwAdjustTitle.Visibility = Visibility.Visible;
                KvarAdjustTitle.Visibility = Visibility.Collapsed;

                foreach (Device dev in Device.KnownDevices)
                {
                    // Only LSAlternator devices in the Ready state get a row; the three elements
                    // are added together so each panel lists devices in the same order.
                    if (dev.Product != null && dev.Product.Id == ProductId.LSAlternator && dev.ConnectionState == DeviceConnectionState.Ready) // Alternators
                    {                       
                        GensetMeters.Children.Add(new LSMetersElement(dev));
                        AdjustmentGroup.Children.Add(new LSKwAdjustElement(dev));
                        ControlsGroup.Children.Add(new LSControlsElement(dev));
                    }
                }                
            }
            else if (Device.SubscribedParameterSet == SubscribedParameterSet.KvarLoadShare)
            {
                TitleBar.Text = Properties.Resources.ReactivePowerLoadSharing;
                GensetLoadLabel.Text = Properties.Resources.KVAR;
                BiasLabel.Text = Properties.Resources.VoltageBias;

                KwAdjustTitle.Visibility = Visibility.Collapsed;
                KvarAdjustTitle.Visibility = Visibility.Visible;

                foreach (Device dev in Device.KnownDevices)
                {
                    if (dev.Product != null && dev.Product.Id == ProductId.LSAlternator && dev.ConnectionState == DeviceConnectionState.Ready) // Alternators
                    {
                        GensetMeters.Children.Add(new LSMetersElement(dev));
                        // kVAR mode differs only in labels, titles and the adjustment element
                        // type.
                        AdjustmentGroup.Children.Add(new LSKvarAdjustElement(dev));
                        ControlsGroup.Children.Add(new LSControlsElement(dev));
                    }
                }    
            }            
        }

    }
}
