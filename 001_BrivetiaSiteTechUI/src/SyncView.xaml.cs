/*
 * Drives a generator-to-bus synchronization screen for one controller at a time. When the view
 * loads, or the selected, known or exclusive device changes, Initialize binds the parameter fields
 * to the device. It hooks a change handler to each one and calls each handler once, so lamps, text
 * boxes and the synchroscope show current values straight away. The voltage and frequency handlers
 * also raise static difference events that every instance shares. Button handlers first require
 * remote programming to be on, then start an asynchronous device action or parameter write and
 * open a blocking operation that the completion callback always closes.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Properties;
using Telerik.Windows.Controls.Gauges;

namespace Brivetia.SiteTech.UI
{
   /// <summary>
   /// Interaction logic for SyncView.xaml
   /// </summary>
   public sealed partial class SyncView : UserControl
   {
      /// <summary>
      /// The device this view is showing, plus the live parameters read from it; Initialize rebinds
      /// all of them whenever the device or its connection changes.
      /// </summary>
      Device _device;
      Parameter<double> _phaseDifference;
      Parameter<double> _gensetVoltagePercent;
      Parameter<double> _gensetFrequency;
      Parameter<double> _busVoltagePercent;
      Parameter<double> _busFrequency;
      Parameter<double> _phaseMatch;
      Parameter<OpenClosedBoolean> _breakerIndicator;
      Parameter<GeneratorState> _generatorState;
      Parameter<bool> _remoteProgramming;
      Parameter _syncActive;
      Parameter _forceBusSensing;

      /// <summary>
      /// The same three brushes are shared by every lamp and label: green-yellow for open, true or
      /// idle states, red for closed, false or running states, and gray when no value is known.
      /// </summary>
      static readonly Brush InactiveOpenColor = Brushes.GreenYellow;
      static readonly Brush ActiveClosedColor = Brushes.Red;
      static readonly Brush IndicatorOffColor = Brushes.Gray;
      /// <summary>
      /// Poll period applied to all devices while this view is loaded, ten reads per second.
      /// </summary>
      static readonly TimeSpan ParallelUpdateInterval = TimeSpan.FromSeconds(0.1);

      /// <summary>
      /// Static events, so subscribers hear about differences from any SyncView instance; a null
      /// argument means one side has no value.
      /// </summary>
      internal delegate void DifferenceDelegate(double? difference);
      internal static event DifferenceDelegate VoltageDifferenceNotification;

      static void OnVoltageDifferenceNotification(double? difference)
      {
         if (VoltageDifferenceNotification != null)
         {
            // Copies the delegate before invoking it, so a handler removed between the null check
            // and the call cannot leave a null to invoke.
            DifferenceDelegate temp = null;
            Interlocked.Exchange(ref temp, VoltageDifferenceNotification);

            if (temp != null)
               temp(difference);
         }
      }
      internal static event DifferenceDelegate FrequencyDifferenceNotification;

      static void OnFrequencyDifferenceNotification(double? difference)
      {
         if (FrequencyDifferenceNotification != null)
         {
            DifferenceDelegate temp = null;
            Interlocked.Exchange(ref temp, FrequencyDifferenceNotification);

            if (temp != null)
               temp(difference);
         }
      }

      /// <summary>
      /// Subscribes to device-list, selection and exclusive-device changes; each of them ends in
      /// Initialize.
      /// </summary>
      public SyncView()
      {
         InitializeComponent();

         Device.KnownDevices.CollectionChanged += KnownDevices_CollectionChanged;
         App.MainWindow.SelectedDeviceChanged += MainWindow_SelectedDeviceChanged;
         Device.ExclusiveDeviceChanged += Device_ExclusiveDeviceChanged;
      }

      /// <summary>
      /// Switches polling to parameter set Set4 at the faster interval and makes the selected
      /// device exclusive before binding the controls to it.
      /// </summary>
      private void SyncView_Loaded(object sender, RoutedEventArgs e)
      {
         Device.KnownDevices.CollectionChanged -= KnownDevices_CollectionChanged;
         App.MainWindow.SelectedDeviceChanged -= MainWindow_SelectedDeviceChanged;
         Device.ExclusiveDeviceChanged -= Device_ExclusiveDeviceChanged;
         Device.KnownDevices.CollectionChanged += KnownDevices_CollectionChanged;
         App.MainWindow.SelectedDeviceChanged += MainWindow_SelectedDeviceChanged;
         Device.ExclusiveDeviceChanged += Device_ExclusiveDeviceChanged;

         Device.SubscribedParameterSet = SubscribedParameterSet.Set4;
         Device.ParameterPollInterval = ParallelUpdateInterval;
         Device.ExclusiveDevice = _device = App.MainWindow.SelectedDevice;
         Initialize();
      }

      /// <summary>
      /// Releases exclusivity so other views can use the device again.
      /// </summary>
      private void SyncView_Unloaded(object sender, RoutedEventArgs e)
      {
         Device.KnownDevices.CollectionChanged -= KnownDevices_CollectionChanged;
         App.MainWindow.SelectedDeviceChanged -= MainWindow_SelectedDeviceChanged;
         Device.ExclusiveDeviceChanged -= Device_ExclusiveDeviceChanged;
         Device.ExclusiveDevice = null;
      }

      void KnownDevices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
      {
         Initialize();
      }

      /// <summary>
      /// Ignores senders that are not devices and reselection of the current device; otherwise one
      /// chained assignment makes the new device exclusive, selected and current before rebinding.
      /// </summary>
      void MainWindow_SelectedDeviceChanged(object sender, EventArgs e)
      {
         Device device = sender as Device;
         if (device != null && device != _device)
         {
            Device.ExclusiveDevice = App.MainWindow.SelectedDevice = _device = device;
            Initialize();
         }
      }

      /// <summary>
      /// Everything below needs a fully connected Sd2000 controller; for any other device the
      /// controls keep whatever they showed before.
      /// </summary>
      void Initialize()
      {
         if (_device != null && _device.Product != null && _device.Product.Id == ProductId.Sd2000Controller && _device.ConnectionState == DeviceConnectionState.ConnectionComplete)
         {
            DeviceName.Text = _device.Name;
            Parameter<double>.Set(ref _phaseDifference, _device, ParameterId.PhaseDifference, null);
            Synchroscope.DataContext = _phaseDifference;

            // The test row is collapsed in the markup, so this hook only runs if it has been made
            // visible.
            if (SynchroscopeTest.IsVisible)
            {
               SynchroscopeTestTextBox.Text = "0";
               SynchroscopyTestButton.Click += SynchroscopeTestButton_Click;
            }

            Parameter<double>.Set(ref _gensetVoltagePercent, _device, ParameterId.GensetVoltagePercent, VoltageChanged);
            Parameter<double>.Set(ref _busVoltagePercent, _device, ParameterId.BusVoltagePercent, VoltageChanged);
            Parameter<double>.Set(ref _gensetFrequency, _device, ParameterId.GensetFrequency, FrequencyChanged);
            Parameter<double>.Set(ref _busFrequency, _device, ParameterId.BusFrequency, FrequencyChanged);
            Parameter<double>.Set(ref _phaseMatch, _device, ParameterId.PhaseMatch, PhaseMatch_PropertyChanged);
            // Each handler is called once with null arguments right after binding, so the display
            // reflects the current value instead of waiting for the first change.
            PhaseMatch_PropertyChanged(null, null);

            Parameter<GeneratorState>.Set(ref _generatorState, _device, ParameterId.GensetStateM, GeneratorState_PropertyChanged);
            GeneratorState_PropertyChanged(null, null);

            AutoSyncControlSource.Device = _device;
            AutoSyncControlSource.ParameterId = ParameterId.AutomaticSynchronizationControlSource;
            VoltageBias.Device = _device;
            VoltageBias.ParameterId = ParameterId.VoltageBias;
            SpeedBias.Device = _device;
            SpeedBias.ParameterId = ParameterId.SpeedBias;

            Parameter<bool>.Set(ref _remoteProgramming, _device, ParameterId.RemoteProgramming, RemoteProgramming_PropertyChanged);
            RemoteProgramming_PropertyChanged(null, null);

            // These two are untyped parameters, so the change handler is attached directly and
            // their handlers cast Value themselves.
            _syncActive = new Parameter(_device, ParameterId.SynchronizationActive, null);
            _syncActive.PropertyChanged += SyncActive_PropertyChanged;
            SyncActive_PropertyChanged(null, null);

            _forceBusSensing = new Parameter(_device, ParameterId.ForceBusPhaseRotationSensingControl, null);
            _forceBusSensing.PropertyChanged += ForceBusSensing_PropertyChanged;
            ForceBusSensing_PropertyChanged(null, null);

            // Keeps child 0, the Adjustments heading, and drops the previous sync elements so that
            // repeated initialization does not stack duplicates.
            while (AdjustmentGroup.Children.Count > 1)
               AdjustmentGroup.Children.RemoveAt(1);

            AdjustmentGroup.Children.Add(new SyncElement(SyncElementType.VoltageMatch, _device));
            AdjustmentGroup.Children.Add(new SyncElement(SyncElementType.PhaseMatch, _device));
            AdjustmentGroup.Children.Add(new SyncElement(SyncElementType.FrequencyMatch, _device));
            AdjustmentGroup.Children.Add(new SyncElement(SyncElementType.DwellTime, _device));
            AdjustmentGroup.Children.Add(new SyncElement(SyncElementType.FailToSyncTime, _device));

            // The first difference notifications are raised only after the new adjustment elements
            // exist, so any of them listening to the static events receive them.
            VoltageChanged(null, null);
            FrequencyChanged(null, null);

            Parameter<OpenClosedBoolean>.Set(ref _breakerIndicator, _device, ParameterId.BreakerCloseCommand, BreakerStatus_PropertyChanged);
            BreakerStatus_PropertyChanged(null, null);
         }
      }

      /// <summary>
      /// Steps the needle by 7.5 degrees per click and wraps within -175..180; for example 172.5
      /// becomes 180, and the next click gives 187.5, which is over 180, so it wraps to -175.
      /// </summary>
      void SynchroscopeTestButton_Click(object sender, RoutedEventArgs e)
      {
         double from = -175;
         double to = 180;
         double by = 7.5;

         double value = double.Parse(SynchroscopeTestTextBox.Text);
         double nextValue = value + by;

         if (nextValue > to)
            nextValue = from;

         SynchroscopeTestTextBox.Text = nextValue.ToString();
         this.needle.Value = double.Parse(SynchroscopeTestTextBox.Text);
         SynchroscopeTestTextBox.Focus();
      }

      /// <summary>
      /// A lost exclusive device that is also disconnected is reported once and deselected;
      /// Initialize runs in every case.
      /// </summary>
      void Device_ExclusiveDeviceChanged(object sender, EventArgs e)
      {
         if (Device.ExclusiveDevice == null && ((Device)sender).ConnectionState == DeviceConnectionState.Disconnected)
         {
            MessageBox.Show(Properties.Resources.LostCommunication, Properties.Resources.SynchronizationView, MessageBoxButton.OK, MessageBoxImage.Warning);
            App.MainWindow.SelectedDevice = null;
         }

         Initialize();
      }

      void ForceBusSensing_PropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         // A null value counts as inactive; only a value of exactly 1 shows True on green-yellow.
         bool active = _forceBusSensing.Value != null ? (double)_forceBusSensing.Value == 1 : false;
         ForceBusSensingIndicator.Background = active ? InactiveOpenColor : ActiveClosedColor;
         ForceBusSensingIndicator.Content = active ? Properties.Resources.True : Properties.Resources.False;
      }
      void SyncActive_PropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         // Gray when unknown, green-yellow for true, red for false.
         if (_syncActive.Value == null)
            SyncActiveIndicatorLamp.Fill = IndicatorOffColor;
         else
            SyncActiveIndicatorLamp.Fill = (bool)_syncActive.Value ? InactiveOpenColor : ActiveClosedColor;
      }

      void RemoteProgramming_PropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         Brush color = _remoteProgramming.HasValue ? (_remoteProgramming.TypedValue ? InactiveOpenColor : ActiveClosedColor) : IndicatorOffColor;
         RemoteProgrammingIndicatorLamp.Fill = color;
      }

      void GeneratorState_PropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         // With no value, the label keeps its previous content and color.
         GeneratorState? value = _generatorState.GetValueOrNull();

         if (value == null)
            return;

         GeneratorStateIndicator.Content = value;

         // Offline, Cooldown, Cycling and GeneratorState show green-yellow; ReadyToLoad, Running,
         // Loading and Unloading show red; any other state is gray.
         switch (value.GetValueOrDefault())
         {
            case GeneratorState.Offline:
            case GeneratorState.Cooldown:
            case GeneratorState.Cycling:
            case GeneratorState.GeneratorState:
               GeneratorStateIndicator.Background = InactiveOpenColor;
               break;

            case GeneratorState.ReadyToLoad:
            case GeneratorState.GeneratorRunning:
            case GeneratorState.Loading:
            case GeneratorState.Unloading:
               GeneratorStateIndicator.Background = ActiveClosedColor;
               break;

            default:
               GeneratorStateIndicator.Background = IndicatorOffColor;
               break;
         }
      }

      void PhaseMatch_PropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         // The highlighted synchroscope band is symmetric around zero and sized by the phase-match
         // setting modulo 180; for example 10 gives -10..10, and 200 gives -20..20.
         double? match = _phaseMatch.GetValueOrNull();

         if (match == null)
            SynchroscopeRange.Min = SynchroscopeRange.Max = 0;
         else
         {
            double temp = match.Value%180;
            SynchroscopeRange.Min = -1*temp;
            SynchroscopeRange.Max = temp;
         }
      }

      /// <summary>
      /// A missing reading empties and disables its box; the difference is raised only when both
      /// sides are known, for example bus 60.2 and genset 59.9 give about 0.3.
      /// </summary>
      void FrequencyChanged(object sender, PropertyChangedEventArgs e)
      {
         double? genset = _gensetFrequency.GetValueOrNull();
         double? bus = _busFrequency.GetValueOrNull();

         if (genset == null)
         {
            GeneratorFrequencyTextBox.IsEnabled = false;
            GeneratorFrequencyTextBox.Text = string.Empty;
         }
         else
         {
            GeneratorFrequencyTextBox.IsEnabled = true;
            GeneratorFrequencyTextBox.Text = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.FrequencyFormatString, genset);
         }

         if (bus == null)
         {
            BusFrequencyTextBox.IsEnabled = false;
            BusFrequencyTextBox.Text = string.Empty;
         }
         else
         {
            BusFrequencyTextBox.IsEnabled = true;
            BusFrequencyTextBox.Text = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.FrequencyFormatString, bus);
         }

         double? difference = null;
         if (genset != null && bus != null)
            difference = Math.Abs(bus.Value - genset.Value);

         OnFrequencyDifferenceNotification(difference);
      }

      void VoltageChanged(object sender, PropertyChangedEventArgs e)
      {
         double? genset = _gensetVoltagePercent.GetValueOrNull();
         double? bus = _busVoltagePercent.GetValueOrNull();
         // Both readings are percentages of this base voltage from the generator channel, so
         // neither box can be filled without it.
         object baseVoltage = _device.GetParameterValue((int)ChannelId.Generator, ParameterId.BaseVoltage);

         if (baseVoltage == null || genset == null)
         {
            GeneratorVoltageTextBox.IsEnabled = false;
            GeneratorVoltageTextBox.Text = string.Empty;
         }
         else
         {
            GeneratorVoltageTextBox.IsEnabled = true;
            // For example, a base of 480 and a genset reading of 98 percent show 470.4.
            double voltageValue = (double)baseVoltage * genset.Value / 100;
            GeneratorVoltageTextBox.Text = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.VoltageFormatString, voltageValue);
         }

         if (baseVoltage == null || bus == null)
         {
            BusVoltageTextBox.IsEnabled = false;
            BusVoltageTextBox.Text = string.Empty;
         }
         else
         {
            BusVoltageTextBox.IsEnabled = true;
            double voltageValue2 = (double)baseVoltage * bus.Value / 100;
            BusVoltageTextBox.Text = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.VoltageFormatString, voltageValue2);
         }

         // The difference is in percentage points, not volts: bus 100 and genset 98 give 2.
         double? difference = null;
         if (genset != null && bus != null)
            difference = Math.Abs(bus.Value - genset.Value);

         OnVoltageDifferenceNotification(difference);
      }

      void BreakerStatus_PropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         // Reads the breaker close command; ClosedFalse lights only the Closed label red, OpenTrue
         // lights only the Open label green-yellow, and a null value leaves both gray.
         OpenClosedBoolean? breakerStatus = _breakerIndicator.GetValueOrNull();

         BreakerStatusClosed.Background = breakerStatus == OpenClosedBoolean.ClosedFalse ? ActiveClosedColor: IndicatorOffColor;
         BreakerStatusOpen.Background = breakerStatus == OpenClosedBoolean.OpenTrue ? InactiveOpenColor : IndicatorOffColor;
      }

      /// <summary>
      /// Used by the toggle button, whose string Tag names the action.
      /// </summary>
      void ClickHandler(object sender, RoutedEventArgs e)
      {
         if (!_remoteProgramming.HasValue || _remoteProgramming.TypedValue == false)
         {
            MessageBox.Show(Properties.Resources.RemoteProgrammingOff, Properties.Resources.RemoteProgramming, MessageBoxButton.OK, MessageBoxImage.Warning);
            return;
         }

         DeviceAction deviceAction;
         string name = (string)((Button)sender).Tag;

         // Force bus sensing is a toggle: a current value of 1 sends ClearForceBusSensing and any
         // other value sends ForceBusSensing. With no value yet, the Tag text is parsed, which
         // also gives ForceBusSensing.
         if (name == "ForceBusSensing" && _forceBusSensing.Value != null)
            deviceAction = (double)_forceBusSensing.Value == 1 ? DeviceAction.ClearForceBusSensing : DeviceAction.ForceBusSensing;
         else
            deviceAction = (DeviceAction)Enum.Parse(typeof(DeviceAction), (string)((Button)sender).Tag);

         // The action is passed as the async state; the completion callback shows any error and
         // ends the blocking operation opened next.
         _device.DoActionAsync(deviceAction, OnClickHandlerComplete, deviceAction);
         OperationWindow.BeginBlockingOperation(_device);
      }

      void DeviceActionClickHandler(object sender, RoutedEventArgs e)
      {
         if (!_remoteProgramming.HasValue || _remoteProgramming.TypedValue == false)
         {
            MessageBox.Show(Properties.Resources.RemoteProgrammingOff, Properties.Resources.RemoteProgramming, MessageBoxButton.OK, MessageBoxImage.Warning);
            return;
         }

         DeviceAction action = (DeviceAction)((Button)sender).Tag;

         // ClearEmergencyStop is a two-step write rather than a direct action: it first turns on
         // the auto-sync control source enable, and OnLoadEnableComplete continues from there.
         if (action == DeviceAction.ClearEmergencyStop)
         {
            var changes = new[] {new ParameterChange(_device, _device.Product.ParameterDefinitions[ParameterId.AutomaticSynchronizationControlSourceEnable], ControlSourceEnable.On)};
            _device.SetParametersAsync(changes, OnLoadEnableComplete, action);
         }
         else
         {
            _device.DoActionAsync(action, OnClickHandlerComplete, action);
         }

         OperationWindow.BeginBlockingOperation(_device);
      }

      /// <summary>
      /// Second step of ClearEmergencyStop: on success it sets the control source and its enable to
      /// Off and passes the original action on as state. On failure it reports the error and ends
      /// the blocking operation itself, because no further callback will follow.
      /// </summary>
      void OnLoadEnableComplete(ICancelableAsyncResult ar)
      {
         if (ar.Error == null)
         {
            var changes = new[] {new ParameterChange(_device, _device.Product.ParameterDefinitions[ParameterId.AutomaticSynchronizationControlSource], ControlSourceAndStatus.Off),
                                 new ParameterChange(_device, _device.Product.ParameterDefinitions[ParameterId.AutomaticSynchronizationControlSourceEnable], ControlSourceEnable.Off)};
            _device.SetParametersAsync(changes, OnClickHandlerComplete, ar.AsyncState);
         }
         else
         {
            MessageBox.Show(ar.Error.Message, Properties.Resources.DeviceAction, MessageBoxButton.OK, MessageBoxImage.Error);
            OperationWindow.EndBlockingOperation();
         }
      }

      /// <summary>
      /// Shared completion for actions and parameter writes; it ends the blocking operation whether
      /// or not an error occurred.
      /// </summary>
      void OnClickHandlerComplete(ICancelableAsyncResult ar)
      {
         if (ar.Error != null)
            MessageBox.Show(ar.Error.Message, Properties.Resources.DeviceAction, MessageBoxButton.OK, MessageBoxImage.Error);

         OperationWindow.EndBlockingOperation();
      }
   }
}
