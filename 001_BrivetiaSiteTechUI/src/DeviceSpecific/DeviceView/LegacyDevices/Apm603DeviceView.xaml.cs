/*
 * Hosts the APM603 device page, which has one content area, Apm603SubView. Each button handler
 * fills it with a newly built subview for the device given to the constructor, and the page starts
 * on the parameters view. Before switching, most handlers check
 * ParameterBox.disableApplyButtonForCustomEventTab; when it is set, they clear it and call
 * ParameterBox.ClearPendingChanges(true). The sync view opens only on firmware 1.3.6 or later, and
 * the custom event button only shows a message. Because every click builds a new view, a subview's
 * state is lost when the user switches away and back.
 */
using System;
using System.Windows;

using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.Identifiers;

using Telerik.Windows.Controls;
using SiteTech.Utilities;
using Brivetia.SiteTech.UI.Views.DeviceView;
using Brivetia.SiteTech.UI.Views.ManageDeviceView.ProductTypes.Apm603.SubViews;
using Brivetia.SiteTech.UI.Views.Config_IO;

namespace Brivetia.SiteTech.UI.DeviceSpecific.DeviceView.LegacyDevices
{
	/// <summary>
	/// Interaction logic for Apm603DeviceView.xaml
	/// </summary>
	public partial class Apm603DeviceView : DeviceUserControl
	{
        /// <summary>
        /// Set once in the constructor and passed to every subview this page builds, except the
        /// load sharing views.
        /// </summary>
        private Device _selectedDevice { get; set; }

        public Apm603DeviceView(Device device)
        {
            _selectedDevice = device;
            UpdateDeviceName();
            InitializeComponent();
            // Must run after InitializeComponent, because it assigns to Apm603SubView, which
            // exists only once the XAML has been loaded.
            ShowDeviceParametersView();
        }
        private void UpdateDeviceName()
        {
   
        }
        private void ShowDeviceParametersView()
        {
			// Builds a new parameters view on each call, so the previous subview and any state it
			// held are dropped. The first array holds seven names and the second is empty.
			Apm603DeviceParametersView view = new Apm603DeviceParametersView(_selectedDevice,
																 new String[] { "GenManagement -", "LoadManagement Priority", "Generic Event Enable", "Miscellaneous", "Load Management Priority", "Abandoned", "Custom Events" },
																 new String[] { });
			Apm603SubView.Content = view;
		}
        private void Paralelling_Click(object sender, RoutedEventArgs e)
        {
            // Every click handler here except CustomEvent_Click uses this guard. The flag is reset
            // before ClearPendingChanges(true), and both happen before the new subview replaces
            // the current one.
            if (ParameterBox.disableApplyButtonForCustomEventTab)
            {
                ParameterBox.disableApplyButtonForCustomEventTab = false;
                ParameterBox.ClearPendingChanges(true);
            }
			ParallelingView view = new ParallelingView(_selectedDevice);

            Apm603SubView.Content = view;
        }

        private void GenManagement_Click(object sender, RoutedEventArgs e)
        {
            if (ParameterBox.disableApplyButtonForCustomEventTab)
            {
                ParameterBox.disableApplyButtonForCustomEventTab = false;
                ParameterBox.ClearPendingChanges(true);
            }
            GenManagementView view = new GenManagementView(_selectedDevice);

            Apm603SubView.Content = view;
        }

        private void LoadManagementClick(object sender, RoutedEventArgs e)
        {
            if (ParameterBox.disableApplyButtonForCustomEventTab)
            {
                ParameterBox.disableApplyButtonForCustomEventTab = false;
                ParameterBox.ClearPendingChanges(true);
            }
			LoadManagementView view = new LoadManagementView(_selectedDevice);

            Apm603SubView.Content = view;
        }
        void ConfigIO_Click(object sender, RoutedEventArgs e)
        {
            if (ParameterBox.disableApplyButtonForCustomEventTab)
            {
                ParameterBox.disableApplyButtonForCustomEventTab = false;
                ParameterBox.ClearPendingChanges(true);
            }
			ConfigIOView view = new ConfigIOView(_selectedDevice);

            Apm603SubView.Content = view;
        }
        private void RealPowerLoadSharingViewClick(object sender, RoutedEventArgs e)
        {
            if (ParameterBox.disableApplyButtonForCustomEventTab)
            {
                ParameterBox.disableApplyButtonForCustomEventTab = false;
                ParameterBox.ClearPendingChanges(true);
            }
            // Load sharing views are built from a SubscribedParameterSet value alone, without the
            // selected device. This one uses RealPower, and the reactive handler below uses
            // ReactivePower.
            LoadSharingView realPowerView = new LoadSharingView(SubscribedParameterSet.RealPower);
            Apm603SubView.Content = realPowerView;
        }
        private void ReactiveLoadSharingViewClick(object sender, RoutedEventArgs e)
        {
            if (ParameterBox.disableApplyButtonForCustomEventTab)
            {
                ParameterBox.disableApplyButtonForCustomEventTab = false;
                ParameterBox.ClearPendingChanges(true);
            }
            LoadSharingView reactivePowerView = new LoadSharingView(SubscribedParameterSet.ReactivePower);
            Apm603SubView.Content = reactivePowerView;
            
        }
        private void SyncView_Click(object sender, RoutedEventArgs e)
        {
            if (ParameterBox.disableApplyButtonForCustomEventTab)
            {
                ParameterBox.disableApplyButtonForCustomEventTab = false;
                ParameterBox.ClearPendingChanges(true);
            }
            Version firmwareVersion = (Version)_selectedDevice.GetParameterValue(0, ParameterId.FirmwareVersion);
            Version syncViewMinVersion = new Version(1, 3, 6);
            if (firmwareVersion < syncViewMinVersion)
            {
                MessageBox.Show("Supported only with firmware V1.3.6 or greater",
                                "Sync View Unavailable",
                                MessageBoxButton.OK,
                                MessageBoxImage.Information);
                return;
            }
            SynchronizationView syncView = new SynchronizationView(_selectedDevice);
            Apm603SubView.Content = syncView;
        }
        void Parameters_Click(object sender, RoutedEventArgs e)
        {
            if (ParameterBox.disableApplyButtonForCustomEventTab)
            {
                ParameterBox.disableApplyButtonForCustomEventTab = false;
                ParameterBox.ClearPendingChanges(true);
            }
            ShowDeviceParametersView();
        }
        /// <summary>
        /// Public way to rebuild the parameters view. Unlike Parameters_Click, it leaves
        /// ParameterBox's flag and pending changes untouched.
        /// </summary>
        public void RefreshView()
        {
            ShowDeviceParametersView();
        }
        private void CustomEvent_Click(object sender, RoutedEventArgs e)
        {
            // Always shows the message and returns without changing Apm603SubView, whatever the
            // firmware version.
            Version firmwareVersion = (Version)_selectedDevice.GetParameterValue(0, ParameterId.FirmwareVersion);
            MessageBox.Show(
                "Not supported in this version",
                "Custom Event View Unavailable",
                MessageBoxButton.OK,
                MessageBoxImage.Information);
        }
    }
}
