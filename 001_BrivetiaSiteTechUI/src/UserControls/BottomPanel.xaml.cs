using System;
using System.Collections.Generic;
using System.ComponentModel;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using System.Windows;
using System.Windows.Controls;
using Brivetia.SiteTech.UI;
using Brivetia.SiteTech.UI.DeviceSpecific.MPAC_DM;
using Microsoft.Win32;
using Telerik.Windows.Controls;

namespace Brivetia.SiteTech.UI.UserControls
{
    /// <summary>
    /// Responsible for dynamically showing the UI panels based on the selection made in DevicelistPanel.xaml
    /// </summary>
    public partial class BottomPanel : UserControl
    {
        private Device CurrentDevice;

        /// <summary>
        /// The mapping between the ProductId and its custom user control
        /// The assumption is that the dictionary will be maintained as the number of SE devices increases.
        /// Alternatively we can use the recommended way of using reflection and iterating over all classes
        /// marking the the customcontrolattribute. We try to avoid reflection as it adds to the footprint and startup time.
        /// </summary>
        private Dictionary<ProductId, Func<Device, UserControl>> productToUserControlMap =
            new Dictionary<ProductId, Func<Device, UserControl>>();

        /// <summary>
        /// Constructor
        /// </summary>
        public BottomPanel()
        {
            InitializeComponent();
            InitProductViewConstructors();
        }

        /// <summary>
        /// Registers the views for displaying custom events for the products. Each product type will have
        /// EVs arranged in product specific manner
        /// </summary>
        private void InitProductViewConstructors()
        {
            // Every ProductId may appear only once: Dictionary.Add throws on a duplicate key,
            // which would fail the constructor.
            productToUserControlMap.Add(ProductId.CommercialPumpController, d => new Mpac_Dm_Events(d));
            productToUserControlMap.Add(ProductId.PumpController, d => new Mpac_Dm_Events(d));
            productToUserControlMap.Add(ProductId.DieselInjectorController, d => new Mpac_Dm_Events(d));
            productToUserControlMap.Add(ProductId.LFP_MPAC, d => new Mpac_Dm_Events(d));
            productToUserControlMap.Add(ProductId.LFP_BusMonitor, d => new Mpac_Dm_Events(d));
            // The products whose devices hold MpacSpecificData (Device.SetProduct)
            foreach (var mpac in new[] { ProductId.Mpac1000, ProductId.Mpac1200, ProductId.Mpac1500, ProductId.Mpac500, ProductId.Mpac550, ProductId.Mpac750,
                ProductId.MpacDm750, ProductId.MpacDm1200, ProductId.MpacDm1500, ProductId.MpacDm1200V2, ProductId.MpacDm1500V2 })
                productToUserControlMap.Add(mpac, d => new Mpac_Dm_Events(d));
        }

        /// <summary>
        /// Sets the bottom panel to display. Adds an eventhandler to refresh the UI when the product description is available
        /// after device discovery.
        /// </summary>
        /// <param name="device">The device</param>
        public void ShowUIForDevice(Device device)
        {
            if (device == null)
            {
                return;
            }

            if (device.IsBootloader)
            {
                return;
            }

            // Keeping the device lets UpdateProductId react to it; the handler is removed from the
            // previously shown device when another device is selected.
            if (CurrentDevice != null)
                CurrentDevice.PropertyChanged -= UpdateProductId;
            CurrentDevice = device;
            // Removing before adding keeps one subscription per device, so selecting the same
            // device twice does not build its view twice per Product change.
            CurrentDevice.PropertyChanged -= UpdateProductId; //A good practice to avoid duplicate adds.
            CurrentDevice.PropertyChanged += UpdateProductId;

            // The view is built now from the current ActualProductId and rebuilt later if Product
            // changes after discovery.
            ShowDeviceUI(device);
        }

        /// <summary>
        /// Performs the actual dynamic display. Uses the Func<Device, Control> to determine the display for a ProductType.
        /// The default is SingleDeviceEventLog for all devices that do not have a custom UI for the product.
        /// </summary>
        /// <param name="device">The device that will be displayed on the panel</param>
        private void ShowDeviceUI(Device device)
        {
            // Products absent from the map, including those not yet identified, fall back to
            // SingleDeviceEventLog. Each call builds a new control, so state in the previous view
            // is lost.
            if (productToUserControlMap.ContainsKey(device.ActualProductId))
                CenterPanel.Content = productToUserControlMap[device.ActualProductId](device);
            else
                CenterPanel.Content = new SingleDeviceEventLog(device);
        }

        /// <summary>
        /// Callback for device property changed. If the Product attribute has changed, the UserControl for the device should be refreshed.
        /// We are relying on the assumptions that device.Product will be initialized only after the device is discovered.
        /// </summary>
        /// <param name="sender">The device</param>
        /// <param name="propertyChangedEventArgs">The Product property</param>
        private void UpdateProductId(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only a change of Product swaps the view; other property changes leave the current
            // control in place.
            if (propertyChangedEventArgs.PropertyName == "Product")
                ShowDeviceUI(sender as Device);
        }

        /// <summary>
        /// Displays the events for all devices
        /// </summary>
        public void ShowGlobalEventPanel()
        {
            // A fresh GlobalEventLog is created on each call, replacing whatever device view was
            // shown.
            CenterPanel.Content = new GlobalEventLog();
        }
    }
}
