/*
 * Base class for per-device pages. ManageDeviceView forwards device property changes to
 * ProcessPropertyChange, which does nothing unless a subclass overrides it.
 */
using System.Windows.Controls;
using Brivetia.SiteTech.Network;
using System.ComponentModel;

namespace Brivetia.SiteTech.UI.Views.DeviceView
{
    public class DeviceUserControl : UserControl
    {
        public virtual void ProcessPropertyChange(Device sender, PropertyChangedEventArgs eventArgs) { }

        public DeviceUserControl()
        {
        }
    }
}
