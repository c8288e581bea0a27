/*
 * Chooses and shows the page for the selected device inside DeviceContent. While the device is not
 * in the Monitor connection state, a cached LoadingDeviceView is shown. Once it is in Monitor, the
 * page comes from a per-device cache or is built by the factory for its product, with
 * LegacyDeviceView as the fallback. MonitorDeviceProperties listens to the device's
 * PropertyChanged, so it swaps in the real page when Monitor is reached and forwards each later
 * change to that page.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows;
using System.ComponentModel;
using System.Windows.Controls;

using SiteTech.Utilities;
using Brivetia.SiteTech.Network;

using Brivetia.SiteTech.Identifiers;

using Telerik.Windows.Controls;

using Path=System.IO.Path;



using Brivetia.SiteTech.UI.DeviceSpecific;
using Brivetia.SiteTech.UI.DeviceSpecific.DeviceView;
using Brivetia.SiteTech.UI.DeviceSpecific.DeviceView.LegacyDevices;

namespace Brivetia.SiteTech.UI.Views.DeviceView
{
	/// <summary>
	/// Interaction logic for ManageDeviceView.xaml
	/// </summary>
	public partial class ManageDeviceView : UserControl
	{
        public Device CurrentDevice;

        /// <summary>
        /// Products not listed here get a LegacyDeviceView. Dictionary.Add in the constructor
        /// throws if a product is added twice.
        /// </summary>
        private Dictionary<ProductId, Func<Device, DeviceUserControl>> productToUserControlMap = new Dictionary<ProductId, Func<Device, DeviceUserControl>>();

        /// <summary>
        /// Holds a loading page per device, reused while the device stays out of Monitor state. The
        /// entry is dropped once the device reaches Monitor, so a later drop out of Monitor builds
        /// a new one.
        /// </summary>
        private Dictionary<Device, DeviceUserControl> deviceLoadingViewCache = new Dictionary<Device, DeviceUserControl>();
        /// <summary>
        /// Holds one page per device, once its product is known, for as long as this control lives,
        /// so returning to a device shows its earlier page and its state.
        /// </summary>
        private Dictionary<Device, DeviceUserControl> deviceViewCache = new Dictionary<Device, DeviceUserControl>();   

        public ManageDeviceView()
        {
            InitializeComponent();
            
            productToUserControlMap.Add(ProductId.APM605A, (d) => new MpacDeviceView(d));
            productToUserControlMap.Add(ProductId.APM605D, (d) => new MpacDeviceView(d));
            productToUserControlMap.Add(ProductId.APM605E, (d) => new MpacDeviceView(d));
            productToUserControlMap.Add(ProductId.APM615, (d) => new MpacDeviceView(d));
            productToUserControlMap.Add(ProductId.APM805E, (d) => new MpacDeviceView(d));
            productToUserControlMap.Add(ProductId.MpacDm750, (d) => new MpacDeviceView(d));
            productToUserControlMap.Add(ProductId.MpacDm1200, (d) => new MpacDeviceView(d));
            productToUserControlMap.Add(ProductId.MpacDm1500, (d) => new MpacDeviceView(d));
            productToUserControlMap.Add(ProductId.MpacDm1200V2, (d) => new MpacDeviceView(d));
            productToUserControlMap.Add(ProductId.MpacDm1500V2, (d) => new MpacDeviceView(d));
			productToUserControlMap.Add(ProductId.APM603, (d) => new Apm603DeviceView(d));
        }
		public void ShowContentForSelectedDevice(Device device)
        {
            if (device == null)
            {
                return;
            }

            CurrentDevice = device;

            // Removing before adding keeps a single subscription when the same device is selected
            // again. Devices selected earlier stay subscribed, and MonitorDeviceProperties ignores
            // them by checking the main window's selection.
            CurrentDevice.PropertyChanged -= MonitorDeviceProperties;
            CurrentDevice.PropertyChanged += MonitorDeviceProperties;

            if (CurrentDevice.ConnectionState != DeviceConnectionState.Monitor)
            {
                DeviceUserControl loadingView;
                if (deviceLoadingViewCache.ContainsKey(CurrentDevice))
                {
                    loadingView = deviceLoadingViewCache[CurrentDevice];
                }
                else
                {
                    loadingView = new LoadingDeviceView(CurrentDevice);
                    deviceLoadingViewCache[CurrentDevice] = loadingView;
                }
                DeviceContent.Content = loadingView;
                return;
            }

            if (deviceLoadingViewCache.ContainsKey(CurrentDevice))
            {
                deviceLoadingViewCache.Remove(CurrentDevice);
            }
            ShowDeviceView(CurrentDevice);
        }
        private void ShowDeviceView(Device device)
        {   
            DeviceUserControl view;
            // A cached page is shown as it was left, without building anything new.
            if (deviceViewCache.ContainsKey(device))
            {
                view = deviceViewCache[device];
                DeviceContent.Content = view;
                return;
            }
            if (productToUserControlMap.ContainsKey(device.ActualProductId))
            {
                view = productToUserControlMap[device.ActualProductId](device);
            }
            else
            {
                //use legay device view
                view = new LegacyDeviceView(device);
            }
            
            // A device whose product is still NONE gets a page that is not cached. A later call,
            // for example after ActualProductId becomes APM603, then builds and caches
            // Apm603DeviceView instead.
            if (device.ActualProductId != ProductId.NONE)
            {
                deviceViewCache[device] = view;
            }

            DeviceContent.Content = view;
        }
        private void MonitorDeviceProperties(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            Device device = sender as Device;

            if (App.MainWindow.SelectedDevice != device) return;
            // Until the product is known and the device is in Monitor state, the loading page
            // stays and the change is not forwarded.
            if (device.ActualProductId == ProductId.NONE) return;

            if (device.ConnectionState != DeviceConnectionState.Monitor) return;

            // ShowDeviceView always leaves a DeviceUserControl in DeviceContent, so the cast below
            // holds. On the first change after Monitor is reached, this call replaces the loading
            // page with the device page.
            ShowDeviceView(device);
            DeviceUserControl view = (DeviceUserControl)DeviceContent.Content;
            view.ProcessPropertyChange(device, propertyChangedEventArgs);
        }

        public void FilterParams(string text)
        {
            // ChildrenOfType is a Telerik extension that searches the control's descendants, so
            // only parameter views currently in the tree are filtered.
            var parameterViews = this.ChildrenOfType<DeviceParametersView>();
            foreach (DeviceParametersView parameterView in parameterViews)
            {
                parameterView.FilterParmsWith(text);
            }
        }
    }
}
