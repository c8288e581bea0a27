/*
 * The main window: the device list (adding, removing and re-opening saved connections), the
 * top-level views, the parameter filter, Apply and Cancel of pending changes, the device actions,
 * the event panel, the status bar, and the way to each window.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.Network.Exceptions;
using Brivetia.SiteTech.Network.Products.ProductSpecificData;
using Brivetia.SiteTech.UI.Properties;
using Brivetia.SiteTech.UI.Views.DeviceView;
using Brivetia.SiteTech.UI.Views.MultideviceParametersView;
using Brivetia.SiteTech.UI.Windows;

namespace Brivetia.SiteTech.UI
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Backs SelectedDevice; the setter compares against it to stop the loop that DeviceList
        /// selection changes would otherwise cause.
        /// </summary>
        private Device _selectedDevice;
        /// <summary>
        /// Each view field below is created on first use by ShowTopLevelView and then reused, so a
        /// view keeps its state while another top-level view is shown.
        /// </summary>
        private ManageDeviceView _manageDeviceView;
        private MultiDeviceParamView _multiDeviceParamView;
        private GaugesView _gaugesView;
        private SyncView _syncView;
        private LoadSharingView _realPowerLoadSharingView;
        private LoadSharingView _reactivePowerLoadSharingView;

        public MainWindow()
        {
            InitializeComponent();
            Icon = App.GetAppIcon();
            Title = App.SubstituteAppName(Title);
            ProductComboBox.ItemsSource = Product.SupportedProducts.Keys;
            ProductComboBox.SelectedIndex = 0;
            DeviceList.ItemsSource = Device.KnownDevices;
            // Subscribed before the saved reconnections are added below, so those devices also get
            // the ConnectionState handler.
            Device.KnownDevices.CollectionChanged += (sender, e) =>
            {
                // NewItems is null for removals and resets, so the empty array lets the loop run
                // zero times; the status bar is refreshed for every kind of change.
                foreach (Device device in e.NewItems ?? new Device[0])
                    device.PropertyChanged += OnDevicePropertyChanged;
                UpdateStatusBar();
            };
            ShowTopLevelView(TopLevelView.DeviceView);
            BottomPanel.ShowGlobalEventPanel();
            new DispatcherTimer(TimeSpan.FromSeconds(1), DispatcherPriority.Background, OnFirmwareTimerTick, Dispatcher).Start();

            // Each saved connection is added and connected asynchronously, and a failure for one
            // is shown in a message box without stopping the rest.
            foreach (var info in DeviceInfo.ParseConnections(Settings.Default.AutomaticReconnections))
                AddDevice(info.Address, info.ActualProductId, info.PasswordHash);
        }

        public event EventHandler SelectedDeviceChanged;
        public event Action<ParameterFilter> ParameterFilterChanged;
        public event Action<bool> ExpandedViewChanged;

        /// <summary>
        /// The device chosen in the device list; SelectedDeviceChanged has it as sender.
        /// </summary>
        public Device SelectedDevice
        {
            get { return _selectedDevice; }
            set
            {
                // Setting DeviceList.SelectedItem raises DeviceList_SelectionChanged, which sets
                // this property again with the same value; this early return ends that round trip.
                if (_selectedDevice == value)
                    return;
                _selectedDevice = value;
                DeviceList.SelectedItem = value;
                // Only the visible device view is updated here, so ShowTopLevelView refreshes it
                // again when it is shown later.
                if (CurrentTopLevelView == TopLevelView.DeviceView && _manageDeviceView != null)
                    _manageDeviceView.ShowContentForSelectedDevice(value);
                if (value != null)
                    BottomPanel.ShowUIForDevice(value);
                EventHandler handler = SelectedDeviceChanged;
                if (handler != null)
                    handler(value, EventArgs.Empty);
            }
        }

        public ParameterFilter ParameterFilter { get; private set; }

        public TopLevelView CurrentTopLevelView { get; private set; }

        public static string ConvertCountToString(string noun, int count)
        {
            // For example, ("Device", 1) gives "1 Device", while 0 and 3 give "0 Devices" and "3
            // Devices".
            return count + " " + noun + (count == 1 ? string.Empty : "s");
        }

        public void ShowChildDialog(Window dialog, Action closed)
        {
            dialog.Owner = this;
            // Attached before ShowDialog, because ShowDialog blocks until the dialog has closed
            // and a later subscription would miss the event.
            if (closed != null)
                dialog.Closed += (sender, e) => closed();
            dialog.ShowDialog();
        }

        /// <summary>
        /// Keeps the known devices, so that the next start connects to them again.
        /// </summary>
        public void SaveAutomaticReconnections()
        {
            // Called after every add and remove, so the stored list follows Device.KnownDevices.
            Settings.Default.AutomaticReconnections = DeviceInfo.FormatConnections(Device.KnownDevices);
            Settings.Default.Save();
        }

        /// <summary>
        /// Ends the blocking operation of a device action and reports its error.
        /// </summary>
        public void OnDeviceActionComplete(ICancelableAsyncResult ar)
        {
            // Used as the completion callback of DoActionAsync, so it closes the window opened by
            // BeginBlockingOperation in DeviceAction_Click before any error box appears.
            OperationWindow.EndBlockingOperation();
            if (ar.Error != null)
                MessageBox.Show(this, ar.Error.Message, Title, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        private void AddDevice(string address, ProductId productId, byte[] passwordHash)
        {
            try
            {
                // Anything thrown while adding the device or starting its connection is reported
                // here; failures that happen later arrive through ConnectionState changes instead.
                Device.AddDevice(address, productId).ConnectAsync(passwordHash, false, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void UpdateStatusBar()
        {
            StatusBarDeviceCount.Text = ConvertCountToString("Device", Device.KnownDevices.Count);
            // Only the exact Connected state is counted; for example, 3 known devices with 2
            // Connected show "3 Devices" and "2 Connected".
            StatusBarConnectedDeviceCount.Text = Device.KnownDevices.Count(d => d.ConnectionState == DeviceConnectionState.Connected) + " Connected";
        }

        /// <summary>
        /// A device refused for want of activation asks for its code; a USB controller with no
        /// serial number asks for its genset information where DebugSettings or OnCue call for it.
        /// </summary>
        private void OnDevicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var device = (Device)sender;
            // Every other property change is ignored, so the status bar and the dialogs react only
            // to connection changes.
            if (e.PropertyName != "ConnectionState")
                return;
            UpdateStatusBar();
            if (device.ConnectionState == DeviceConnectionState.Disconnected && device.LastError is DeviceNotActivatedException)
            {
                var window = new ActivationWindow { DeviceName = device.Name, Owner = this };
                // If the user cancels, the device stays disconnected with its error; accepting
                // stores the code and starts a new connection attempt.
                if (window.ShowDialog() == true)
                {
                    device.ActivationCode = window.ActivationCode.Text;
                    device.ConnectAsync();
                }
            }
            else if (device.ConnectionState == DeviceConnectionState.ConnectedNormally && device.Address.IsUsbAddress()
                && (App.IsOnCue || DebugSettings.Instance.EnableGensetInfoDialog)
                && string.IsNullOrEmpty(device.GetParameterValue(0, ParameterId.GensetSerialNumber) as string))
            {
                ShowChildDialog(new GensetInfoWindow(device), null);
            }
        }

        /// <summary>
        /// After FirmwareWindow has updated a package's primary firmware, UiFirmwareWindow updates
        /// each of its other components in turn, again on a failure while retries remain.
        /// </summary>
        private void OnFirmwareTimerTick(object sender, EventArgs e)
        {
            // The flag is static and set elsewhere; while no device is selected it stays set and
            // is acted on at a later tick.
            if (!FirmwareDec3500Package.firmwareUpdateInProgress || SelectedDevice == null)
                return;
            // Cleared before the modal dialog opens, because the timer keeps ticking during
            // ShowDialog and would otherwise open a second window.
            FirmwareDec3500Package.firmwareUpdateInProgress = false;
            ShowChildDialog(new UiFirmwareWindow(SelectedDevice), null);
        }

        private void ShowTopLevelView(TopLevelView view)
        {
            CurrentTopLevelView = view;
            // A value with no case here updates CurrentTopLevelView but leaves the content as it
            // was.
            switch (view)
            {
                case TopLevelView.DeviceView:
                    _manageDeviceView = _manageDeviceView ?? new ManageDeviceView();
                    // Refreshed on every switch, because the SelectedDevice setter skips this view
                    // while another one is shown.
                    _manageDeviceView.ShowContentForSelectedDevice(SelectedDevice);
                    TopLevelContent.Content = _manageDeviceView;
                    break;
                case TopLevelView.MultideviceParametersView:
                    TopLevelContent.Content = _multiDeviceParamView = _multiDeviceParamView ?? new MultiDeviceParamView();
                    break;
                case TopLevelView.Gauges:
                    TopLevelContent.Content = _gaugesView = _gaugesView ?? new GaugesView();
                    break;
                case TopLevelView.Sync:
                    TopLevelContent.Content = _syncView = _syncView ?? new SyncView();
                    break;
                case TopLevelView.RealPowerLoadShare:
                    TopLevelContent.Content = _realPowerLoadSharingView = _realPowerLoadSharingView ?? new LoadSharingView(SubscribedParameterSet.LoadSharingKw);
                    break;
                case TopLevelView.ReactivePowerLoadShare:
                    TopLevelContent.Content = _reactivePowerLoadSharingView = _reactivePowerLoadSharingView ?? new LoadSharingView(SubscribedParameterSet.LoadSharingKvar);
                    break;
            }
        }

        private void ShowDeviceWindow(Func<Device, Window> create)
        {
            // Does nothing without a selection, so each factory passed in always gets a non-null
            // device.
            if (SelectedDevice != null)
                ShowChildDialog(create(SelectedDevice), null);
        }

        #region Event handlers

        private void AddDevice_Click(object sender, RoutedEventArgs e)
        {
            // An empty password gives a null hash rather than a hash of the empty string.
            var passwordHash = PasswordBox.Password.Length > 0 ? Device.CreatePasswordHash(PasswordBox.Password) : null;
            AddDevice(AddressTextBox.Text.Trim(), (ProductId)ProductComboBox.SelectedItem, passwordHash);
            SaveAutomaticReconnections();
        }

        private void RemoveDevice_Click(object sender, RoutedEventArgs e)
        {
            if (SelectedDevice == null)
                return;
            // The device's pending changes are dropped first so that a later Apply has nothing
            // queued for a removed device.
            ParameterBox.RemovePendingChanges(SelectedDevice);
            // The removal raises KnownDevices.CollectionChanged, which refreshes the status bar.
            Device.KnownDevices.Remove(SelectedDevice);
            SaveAutomaticReconnections();
        }

        private void DeviceList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectedDevice = DeviceList.SelectedItem as Device;
        }

        private void TopLevelView_Click(object sender, RoutedEventArgs e)
        {
            ShowTopLevelView((TopLevelView)((MenuItem)sender).Tag);
        }

        private void ParameterFilter_Click(object sender, RoutedEventArgs e)
        {
            // Each filter menu item carries its ParameterFilter in Tag; subscribers receive the
            // new filter.
            ParameterFilter = (ParameterFilter)((MenuItem)sender).Tag;
            Action<ParameterFilter> handler = ParameterFilterChanged;
            if (handler != null)
                handler(ParameterFilter);
        }

        private void ExpandAll_Click(object sender, RoutedEventArgs e)
        {
            OnExpandedViewChanged(true);
        }

        private void CollapseAll_Click(object sender, RoutedEventArgs e)
        {
            OnExpandedViewChanged(false);
        }

        private void OnExpandedViewChanged(bool expanded)
        {
            Action<bool> handler = ExpandedViewChanged;
            if (handler != null)
                handler(expanded);
        }

        private void GlobalEvents_Click(object sender, RoutedEventArgs e)
        {
            BottomPanel.ShowGlobalEventPanel();
        }

        private void FilterTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Only the device view and the multi-device view support filtering; with any other
            // view shown, the text has no effect.
            var manageDeviceView = TopLevelContent.Content as ManageDeviceView;
            if (manageDeviceView != null)
                manageDeviceView.FilterParams(FilterTextBox.Text);
            var multiDeviceView = TopLevelContent.Content as MultiDeviceParamView;
            if (multiDeviceView != null)
                multiDeviceView.FilterParams(FilterTextBox.Text);
        }

        private void Apply_Click(object sender, RoutedEventArgs e)
        {
            ParameterBox.ApplyPendingChanges();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            ParameterBox.ClearPendingChanges(true);
        }

        private void DeviceMenu_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            // Worked out each time the menu opens, so the items follow the current selection and
            // the device's product and services.
            CalibrationMenuItem.IsEnabled = SelectedDevice != null && DeviceSpecifics.SupportsCalibration(SelectedDevice);
            MpacPasswordMenuItem.IsEnabled = SelectedDevice != null && SelectedDevice.ProductData is MpacSpecificData;
            UnlockMenuItem.IsEnabled = EngineHoursMenuItem.IsEnabled = SelectedDevice != null && SelectedDevice.SupportedServices.Contains(ServiceId.DoActionWithArguments);
        }

        private void DeviceAction_Click(object sender, RoutedEventArgs e)
        {
            if (SelectedDevice == null || SelectedDevice.Product == null)
                return;
            // The menu item's generic DeviceAction is mapped to the action of the selected
            // product.
            var action = DeviceSpecifics.ConvertDeviceAction(SelectedDevice.Product.Id, (DeviceAction)((MenuItem)sender).Tag);
            // The request is issued first; BeginBlockingOperation then blocks until
            // OnDeviceActionComplete ends the operation.
            SelectedDevice.DoActionAsync(action, OnDeviceActionComplete, null);
            OperationWindow.BeginBlockingOperation(SelectedDevice);
        }

        private void SynchronizeClock_Click(object sender, RoutedEventArgs e)
        {
            if (SelectedDevice != null)
                SelectedDevice.SynchronizeTime();
        }

        private void Firmware_Click(object sender, RoutedEventArgs e) { ShowDeviceWindow(d => new FirmwareWindow(d)); }
        private void Password_Click(object sender, RoutedEventArgs e) { ShowDeviceWindow(d => new PasswordChangeWindow(d)); }
        /// <summary>
        /// The window doesn't use the device, but it still opens only while one is selected.
        /// </summary>
        private void MpacPassword_Click(object sender, RoutedEventArgs e) { ShowDeviceWindow(d => new MpacPasswordWindow()); }
        private void Unlock_Click(object sender, RoutedEventArgs e) { ShowDeviceWindow(d => new UnlockDeviceWindow(d)); }
        private void EngineHours_Click(object sender, RoutedEventArgs e) { ShowDeviceWindow(d => new UpdateEngineHoursWindow(d)); }
        private void DateTime_Click(object sender, RoutedEventArgs e) { ShowDeviceWindow(d => new SetApm603DateTime(d)); }
        private void Calibration_Click(object sender, RoutedEventArgs e) { ShowDeviceWindow(d => new CalibrationWindow(d)); }
        private void GensetInfo_Click(object sender, RoutedEventArgs e) { ShowDeviceWindow(d => new GensetInfoWindow(d)); }
        private void Import_Click(object sender, RoutedEventArgs e) { ShowChildDialog(new ImportWindow(), null); }
        private void TestServerConnection_Click(object sender, RoutedEventArgs e) { ShowChildDialog(new TestServerConnectionWindow(), null); }
        private void Help_Click(object sender, RoutedEventArgs e) { ShowChildDialog(new HelpWindow(), null); }
        private void About_Click(object sender, RoutedEventArgs e) { ShowChildDialog(new AboutWindow(), null); }

        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            // Closes the main window, just as the title-bar close button does.
            Close();
        }

        #endregion
    }
}
