/*
 * Hosts the active and logged event grids for a device and binds them to the device's MPAC event
 * collections; when the device's ProductData is not MpacSpecificData, both grids are left without
 * a source.
 */
using System.Windows;
using System.Windows.Controls;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.Network.Products.ProductSpecificData;

using Brivetia.SiteTech.Identifiers;

namespace Brivetia.SiteTech.UI.DeviceSpecific.MPAC_DM
{
    /// <summary>
    /// Interaction logic for MpacDmEvents.xaml
    /// </summary>
    public partial class Mpac_Dm_Events : UserControl
    {
        public Network.Device Device;

        public Mpac_Dm_Events(Network.Device device)
        {
            Device = device;
            InitializeComponent();
            MpacSpecificData mpacData = device.ProductData as MpacSpecificData;
            if (mpacData != null)
            {
                this.LoggedEvents.LoggedEventsSource = mpacData.MpacLoggedEvents;
                this.ActiveEvents.ActiveEventsSource = mpacData.MpacActiveEvents;

            }
        }
    }
}
