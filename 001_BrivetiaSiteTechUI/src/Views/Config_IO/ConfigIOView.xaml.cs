/*
 * Prepares the I/O configuration view for a device. The device constructor stores the device on
 * the static ConfigIoModel and reads its firmware version. When that version is supported, it
 * flags the model and loads the custom analog map before InitializeComponent builds the controls.
 */
using System.Windows.Controls;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Views.Config_IO.Model;

namespace Brivetia.SiteTech.UI.Views.Config_IO
{
    public partial class ConfigIOView : UserControl
    {
        public readonly Device device;

        public ConfigIOView()
        {
            InitializeComponent();
        }

        public ConfigIOView(Device device)
        {
            if (device != null)
            {
                this.device = device;
                ConfigIoModel.ConnectedDevice = this.device;

                // The cast expects the firmware parameter to hold a System.Version.
                System.Version deviceFirmwareVersion = (System.Version)device.GetParameterValue(0,
                    Identifiers.ParameterId.FIRMWARE_VERSION_NUMBER);

                //check if firmware of the connected device is allowed for Custom Analog Map
                System.Version minFirmwareVersion = new System.Version(4, 0, 0);
                System.Version maxFirmwareVersion = new System.Version(100, 0, 0);

                // The version must be at least 4.0.0 and its major number below 100, so 4.2.1
                // passes while 3.9.0 and 100.0.0 fail.
                if (deviceFirmwareVersion >= minFirmwareVersion && deviceFirmwareVersion.Major < maxFirmwareVersion.Major)
                {
                    // The flag and the map load happen only for supported firmware.
                    ConfigIoModel.isAllowedInCurrentFirmwareVersion = true;
                    ConfigIoModel.GetCustomAnalogMap();
                }

                InitializeComponent();
            }
        }
    }
}
