/*
 * Provides two device views. LegacyDeviceView replaces its own content with a DeviceParametersView
 * for the given device. LoadingDeviceView only stores the device and shows the progress bar from
 * its markup.
 */
using System.Windows.Controls;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Views.DeviceView;

namespace Brivetia.SiteTech.UI.DeviceSpecific.DeviceView.LegacyDevices
{
	/// <summary>
	/// For Communication Node, Legacy MGCS
	/// </summary>
    public partial class LegacyDeviceView : DeviceUserControl    
    {
        public Device selectedDevice { get; set; }

        #region Constructors
       
        public LegacyDeviceView()
        {
            InitializeComponent();
        }

        public LegacyDeviceView(Device device)
        {
            selectedDevice = device;
            InitializeComponent();
            // Setting Content after InitializeComponent replaces the empty grid from the markup
            // with the parameters view.
            this.Content = new DeviceParametersView(selectedDevice);
        }
        #endregion
    }

    public partial class LoadingDeviceView : DeviceUserControl
    {
        public Device selectedDevice { get; set; }

        public LoadingDeviceView(Device device)
        {
            selectedDevice = device;
            InitializeComponent();
        }
    }
}
