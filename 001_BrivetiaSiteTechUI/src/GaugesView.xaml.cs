/*
 * Shows the selected generator's readings on dial gauges and keeps them attached to whichever
 * device the main window has selected. On every selection change the view detaches from the old
 * device, then InitializeDevice binds each gauge property to a device parameter, picks the
 * parameter ids by product, registers engine-speed range callbacks and sets the gauge ranges.
 * Changes of genset state go through GensetState_PropertyChanged, which updates the description
 * text, reports a finished run and redraws the status image. The fields _device and
 * _lastGensetState are shared by these handlers, so DetachFromDevice must always run before a new
 * device is taken.
 */
using System;
using System.ComponentModel;
using System.Globalization;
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
    /// Interaction logic for GaugesView.xaml
    /// </summary>
    public partial class GaugesView : UserControl, INotifyPropertyChanged
    {
        private static readonly Brush EngineStoppedBrush = Brushes.Gray;
        private static readonly Brush EngineRunningBrush = Brushes.Red;
        private static readonly Brush EngineUncertainBrush = Brushes.Orange;

        /// <summary>
        /// Product id of the attached device, or the default value when there is no device or it
        /// has no product; InitializeDevice uses it to choose the GenComposer parameter set.
        /// </summary>
        public ProductId selectedDeviceProductId { get; set; }

        public Parameter<double> ACVoltage
        {
            get { return _ACVoltage; }
            private set { _ACVoltage = value; }
        }
        public Parameter<double> BatteryVoltage
        {
            get { return _BatteryVoltage; }
            private set { _BatteryVoltage = value; }
        }
        public Parameter<double> EngineHours
        {
            get { return _EngineHours; }
            private set { _EngineHours = value; }
        }
        public Parameter<double> EngineRpm
        {
            get { return _EngineRpm; }
            private set { _EngineRpm = value; }
        }
        public Parameter<double> EngineTemperature
        {
            get { return _EngineTemperature; }
            private set { _EngineTemperature = value; }
        }
        public Parameter<double> PercentLoad
        {
            get { return _PercentLoad; }
            private set { _PercentLoad = value; }
        }
        public Parameter<double> Frequency
        {
            get { return _Frequency; }
            private set { _Frequency = value; }
        }
        /// <summary>
        /// Read-only; the backing field is swapped by reference through
        /// Parameter&lt;GensetState&gt;.Set rather than through a setter.
        /// </summary>
        public Parameter<GensetState> GensetStateParameter
        {
            get { return GensetStateParameter_; }
        }

        /// <summary>
        /// Raised only for EngineTemperature; the other parameter setters raise nothing, so their
        /// bindings refresh only when DataContext is reassigned.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            // Copying the handler to a local keeps a subscriber that is removed between the null
            // check and the call from causing a null invocation.
            PropertyChangedEventHandler p = PropertyChanged;
            if (p != null)
            {
                p(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private Parameter<double> _ACVoltage;
        private Parameter<double> _BatteryVoltage;
        private Parameter<double> _EngineHours;
        private Parameter<double> _EngineRpm;
        private Parameter<double> _EngineTemperature;
        private Parameter<double> _PercentLoad;
        private Parameter<double> _Frequency;
        private Parameter<GensetState> GensetStateParameter_;
        /// <summary>
        /// Device currently attached, with its PropertyChanged and range callbacks hooked; null
        /// while nothing is selected.
        /// </summary>
        private Device _device;
        /// <summary>
        /// Previous genset state, compared with the new one to detect the end of a run.
        /// </summary>
        private GensetState? _lastGensetState;

        public GaugesView()
        {
            // Starting with no DataContext keeps bindings empty until a device has been
            // initialized.
            DataContext = null;
            InitializeComponent();

            // The logo is visible only when App.IsOnCue is true.
            OnCueLogo.Visibility = !App.IsOnCue ? Visibility.Hidden : Visibility.Visible;
            EngineTemperatureStackPanel.Visibility = System.Windows.Visibility.Hidden; //8/17/11 Set to be  hidden by default to clear up the HDi25 issue in which the gauge flags as not supported until opting to send another device. Might be a HDi25 device issue.
        }
        private void GaugesView_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribing and then calling the handler directly with nulls attaches the device
            // that is already selected when the view loads; the handler ignores both arguments.
            App.MainWindow.SelectedDeviceChanged += MainWindow_SelectedDeviceChanged;
            MainWindow_SelectedDeviceChanged(null, null);
        }
        private void GaugesView_Unloaded(object sender, RoutedEventArgs e)
        {
            // Detaching first removes the device callbacks while _device still names the device
            // they were registered on.
            DetachFromDevice();
            App.MainWindow.SelectedDeviceChanged -= MainWindow_SelectedDeviceChanged;
        }
        private void MainWindow_SelectedDeviceChanged(object sender, EventArgs e)
        {
            DetachFromDevice();
            // May be null when nothing is selected; the null check below then skips the
            // subscription.
            _device = App.MainWindow.SelectedDevice;

            if (_device != null)
            {
                _device.PropertyChanged += Device_PropertyChanged;
            }
            this.selectedDeviceProductId = (this._device != null && this._device.Product != null)
                                               ? this._device.Product.Id
                                               : default(ProductId);
            // Runs even without a device, so the double parameters are re-set against a null
            // device before InitializeDevice returns early.
            InitializeDevice(null, null);
        }

        private void DetachFromDevice()
        {
            if (_device == null)
            {
                return;
            }

            _device.PropertyChanged -= Device_PropertyChanged;
            DataContext = null;
            // Re-setting the state parameter with no device and no callback stops the old device's
            // state changes from reaching GensetState_PropertyChanged.
            Parameter<GensetState>.Set(ref GensetStateParameter_, null, (ParameterDefinition)null, null);

            const ParameterId engineSpeedLowerRangeId = ParameterId.OptEngineSpeedLowerRange;
            const ParameterId engineSpeedUpperRangeId = ParameterId.OptEngineSpeedUpperRange;

            // The id and method must match those passed to AddParameterChangeCallback in
            // InitializeDevice for the registration to be removed.
            _device.RemoveParameterChangeCallback(engineSpeedLowerRangeId, SetGaugeRanges);
            _device.RemoveParameterChangeCallback(engineSpeedUpperRangeId, SetGaugeRanges);
        }
        private void Device_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Only the connection state is handled; when it becomes Disconnected the
                // disconnected image is dimmed to 0.2 opacity, otherwise it is restored, and the
                // status image is redrawn; all other property names are ignored.
                case "ConnectionState":
                    var device = (Device)sender;
                    if (device.ConnectionState == DeviceConnectionState.Disconnected)
                    {
                        StatusDisconnectedImage.Opacity = 0.2;   
                    }
                    else
                    {
                        StatusDisconnectedImage.Opacity = 1.0;
                    }
                    UpdateStatusImage();
                    break;
            }

        }
        private void InitializeDevice(object sender, EventArgs e)
        {
            // GenComposer devices read the same six readings from their own parameter ids; every
            // other product uses the standard ids in the else branch.
            if (this.selectedDeviceProductId == ProductId.GenComposer) // 8/9/11 Cusutom Composer Integration
            {
                Parameter<double>.Set(ref _ACVoltage, _device, ParameterId.CustomCompOptGenVoltageAvg, null);
                Parameter<double>.Set(ref _BatteryVoltage, _device, ParameterId.CustomCompOptChargerOutput, null);
                Parameter<double>.Set(ref _EngineHours, _device, ParameterId.CustomCompOptTotExercisedRunHours, null);
                Parameter<double>.Set(ref _EngineRpm, _device, ParameterId.CustomCompOptGenSpeed, null);
                Parameter<double>.Set(ref _Frequency, _device, ParameterId.CustomCompOptGenFreq, null);
                Parameter<double>.Set(ref _PercentLoad, _device, ParameterId.CustomCompOptGenKwPercent, null);
            }
            else
            {
                Parameter<double>.Set(ref _ACVoltage, _device, ParameterId.OptGensetVoltageTotalAvg, null);
                Parameter<double>.Set(ref _BatteryVoltage, _device, ParameterId.OptBatteryVoltage, null);
                Parameter<double>.Set(ref _EngineHours, _device, ParameterId.OptTotalEngineHours, null);
                Parameter<double>.Set(ref _EngineRpm, _device, ParameterId.OptEngineSpeed, null);
                Parameter<double>.Set(ref _Frequency, _device, ParameterId.OptGensetFrequency, null);
                Parameter<double>.Set(ref _PercentLoad, _device, ParameterId.OptPercentLoad, null);
            }
            if (_device == null)
            {
                return;
            }
            if (this.selectedDeviceProductId == ProductId.GenComposer) // 8/9/11 Cusutom Composer Integration
            {
                // GenComposer hides the state box and leaves GensetStateParameter_ unbound, so no
                // state callback is registered for it.
                GensetStateParameterBox.Visibility = Visibility.Hidden;
            }
            else
            {
                GensetStateParameterBox.Visibility = Visibility.Visible;
                Parameter<GensetState>.Set(ref GensetStateParameter_, _device, ParameterId.OptGensetState,
                               GensetState_PropertyChanged);
                // Seeding the last state with the current value means the call to
                // GensetState_PropertyChanged below sees no change, so attaching to a device that
                // is already in AutoOffMode never produces a false run report.
                _lastGensetState = GensetStateParameter.GetValueOrNull();
            }
            ProductId productId = _device.Product == null ? default(ProductId) : _device.Product.Id;

            ProductId actualProductId = _device.ActualProductId;

            // The actual product comes from the OptActualProductID parameter at index 0, as a
            // ProductId; with no product, or no value reported, it is None, so neither product
            // branch below applies.
            ProductId actualProductId1 = _device.Product == null ? ProductId.None :
                 _device.GetNullableParameterValue<ProductId>(ParameterId.OptActualProductID) ?? ProductId.None;
            if (actualProductId1 == ProductId.BaseEvolution)
            { // use optimized frequency parameter
                // This replaces the frequency binding set above with the average-frequency
                // parameter for BaseEvolution devices.
                Parameter<double>.Set(ref _Frequency, _device, ParameterId.OptGensetAverageFrequency, null);
            }

            // Assigned only after every parameter is set, because the setters raise no change
            // notification; reassigning the context is what makes bindings read the new parameter
            // objects.
            DataContext = this;
            GensetStateParameterBox.Device = _device;
            DeviceNameTextBlock.DataContext = _device;
            DeviceStatusTextBlock.DataContext = _device;
            // Called with no event args to fill the description and status image from the state
            // just read.
            GensetState_PropertyChanged(this, null);

            const ParameterId engineSpeedLowerRangeId = ParameterId.OptEngineSpeedLowerRange;
            const ParameterId engineSpeedUpperRangeId = ParameterId.OptEngineSpeedUpperRange;

            _device.AddParameterChangeCallback(engineSpeedLowerRangeId, SetGaugeRanges);
            _device.AddParameterChangeCallback(engineSpeedUpperRangeId, SetGaugeRanges);
            // Applies the current ranges once now; later range changes arrive through the two
            // callbacks.
            SetGaugeRanges();

            // The current and frequency gauges share one grid cell, so exactly one of each pair is
            // made visible and the voltage label switches between DC and AC to match.
            if (actualProductId1 == ProductId.SynchronousDriveGenerator)
            {
                CurrentGauge.Visibility = Visibility.Visible;
                CurrentLabel.Visibility = Visibility.Visible;
                FrequencyGauge.Visibility = Visibility.Hidden;
                FrequencyLabel.Visibility = Visibility.Hidden;
                GenVoltageLabel.Text = @"DC Voltage (Volts)";
            }
            else
            {
                CurrentGauge.Visibility = Visibility.Hidden;
                CurrentLabel.Visibility = Visibility.Hidden;
                FrequencyGauge.Visibility = Visibility.Visible;
                FrequencyLabel.Visibility = Visibility.Visible;
                GenVoltageLabel.Text = @"AC Voltage (Volts)";
            }
        }
        private void GensetState_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            GensetState? current = GensetStateParameter.GetValueOrNull();
            // With no state value the description is cleared.
            GensetStateDescription.Text = current != null ? NetworkEngine.GetResourceString(current.Value) : String.Empty;

            // Report exercise success.
            if ((_lastGensetState == GensetState.RunningFromExercise ||
                 _lastGensetState == GensetState.RunningFromAuto ||
                 _lastGensetState == GensetState.RunningFromRemote) &&
                current == GensetState.AutoOffMode)
            {
                // Example: last state RunningFromExercise, new state AutoOffMode, so the
                // description becomes the report text formatted with the local time in the UI
                // culture; a change from plain Running to AutoOffMode does not match and shows
                // only the state description.
                GensetStateDescription.Text =
                    String.Format(Properties.Resources.SuccessfulExerciseReport, DateTime.Now.ToString(CultureInfo.CurrentUICulture));
            }

            // Storing null here too means a run must be seen again before a later AutoOffMode can
            // report.
            _lastGensetState = current;

            // update genset state image
            UpdateStatusImage();
        }

        private void UpdateStatusImage()
        {
            // Hiding every image first leaves at most one visible after the checks below.
            StatusOffImage.Visibility = System.Windows.Visibility.Hidden;
            StatusAutoImage.Visibility = System.Windows.Visibility.Hidden;
            StatusRunImage.Visibility = System.Windows.Visibility.Hidden;
            StatusShutdownImage.Visibility = System.Windows.Visibility.Hidden;
            StatusWarningImage.Visibility = System.Windows.Visibility.Hidden;
            StatusDisconnectedImage.Visibility = System.Windows.Visibility.Hidden;

            // A device that is not Connected, or that lacks the state parameter, shows only the
            // disconnected image.
            if (_device.ConnectionState != DeviceConnectionState.Connected ||
                !_device.HasParameter(ParameterId.OptGensetState))
            {
                StatusDisconnectedImage.Visibility = System.Windows.Visibility.Visible;
                return;
            }
            // The state is read from the device itself rather than from GensetStateParameter; a
            // null value, or any state not listed in the switch, leaves every image hidden.
            var gensetState = _device.GetNullableParameterValue<GensetState>(ParameterId.OptGensetState);
            if (gensetState.HasValue)
            {
                switch (gensetState.Value)
                {
                    case GensetState.Low_Speed_Run_1:
                    case GensetState.Low_Speed_Run_2:
                    case GensetState.Low_Speed_Run_3:
                    case GensetState.Low_Speed_Run_4:
                    case GensetState.Low_Speed_Run_5:
                    case GensetState.Low_Speed_Run_6:
                    case GensetState.Cranking:
                    case GensetState.Running:
                    case GensetState.RunningFromAuto:
                    case GensetState.RunningFromCyclingToStart:
                    case GensetState.RunningFromExercise:
                    case GensetState.RunningFromOffToCool:
                    case GensetState.RunningFromRemote:
                    case GensetState.GeneratorReady:
                        StatusRunImage.Visibility = System.Windows.Visibility.Visible;
                        break;
                    case GensetState.ShutdownFromActive:
                        StatusOffImage.Visibility = System.Windows.Visibility.Visible;
                        break;
                    case GensetState.AutoOffMode:
                        StatusAutoImage.Visibility = System.Windows.Visibility.Visible;
                        break;
                    case GensetState.Fault:
                        StatusShutdownImage.Visibility = System.Windows.Visibility.Visible;
                        break;

                }
            }
        }

        private void SetGaugeRanges()
        {
            double lowerEngineSpeedRange = _device.EngineSpeedLowerRange;
            double upperEngineSpeedRange = _device.EngineSpeedUpperRange;
            double lowerVoltageRange = _device.GensetVoltageLowerRange;
            double upperVoltageRange = _device.GensetVoltageUpperRange;
            double lowerFrequencyRange = _device.GensetFrequencyLowerRange;
            double upperFrequencyRange = _device.GensetFrequencyUpperRange;

            const double minCurrent = 0;
            // The current gauge always spans 0 to 70, whatever the device reports.
            const double maxCurrent = 70;

            CurrentRange.Min = minCurrent;
            CurrentRange.Max = maxCurrent;

            //upgrade from fluent framework 8/8/11 - below statements throw exception
            if (lowerEngineSpeedRange < upperEngineSpeedRange)
            {
                // Widening to the full double range first means the new Min never exceeds the old
                // Max. Example: old range 1000 to 2000, new 2500 to 3000; setting Min to 2500
                // directly would put it above the old Max of 2000.
                RpmRange.Min = double.MinValue;
                RpmRange.Max = double.MaxValue;
                RpmRange.Min = lowerEngineSpeedRange;
                RpmRange.Max = upperEngineSpeedRange;
            }

            if (lowerVoltageRange < upperVoltageRange)
            {
                ACVoltageRange.Min = double.MinValue;
                ACVoltageRange.Max = double.MaxValue;
                ACVoltageRange.Min = lowerVoltageRange;
                ACVoltageRange.Max = upperVoltageRange;
            }

            if (lowerFrequencyRange < upperFrequencyRange)
            {
                FrequencyRange.Min = double.MinValue;
                FrequencyRange.Max = double.MaxValue;
                FrequencyRange.Min = lowerFrequencyRange;
                FrequencyRange.Max = upperFrequencyRange;
            }

            // The scale maximum is rounded up to the next hundred strictly above the upper
            // voltage, for example 240 gives (2 + 1) × 100 = 300 and exactly 300 gives 400; a zero
            // or negative upper value leaves the scale unchanged.
            if (upperVoltageRange > 0)
            {
                ACVoltageScale.Max = ((int)(upperVoltageRange / 100) + 1) * 100;
            }
        }

		private void DispatchSetEngineTemperatureGauge()
		{
            // We are doing a dispatch here so the screen shows and times out and then it will do this guage stuff.
            NetworkEngine.Dispatcher.BeginInvoke(new Action(SetEngineTemperatureGauge));

		}
		

        /// <summary>
        /// Switch engine temperature gauge based on which parameter is supported
        /// </summary>
        private void SetEngineTemperatureGauge()
        {
            // The parameter id currently bound is compared with the first of the two temperature
            // ids the device supports, and the gauge is rebound only when they differ.
            ParameterId currentEngineTemperatureParameterId = EngineTemperature.GetId();
            ParameterId newEngineTemperatureParameterId = _device.FirstSupportedOf(
                ParameterId.OptEngineTemperature1, ParameterId.OptCylinderHeadTemperature1);

            // switch if needed
            if (newEngineTemperatureParameterId != currentEngineTemperatureParameterId)
            {
                Parameter<double>.Set(ref _EngineTemperature, _device, newEngineTemperatureParameterId, null);
                // The panel is shown only when the rebound parameter is not null.
                EngineTemperatureStackPanel.Visibility = (EngineTemperature == null)
                                                         ? Visibility.Hidden
                                                         : Visibility.Visible;
                // Raised by hand because the EngineTemperature setter raises no notification.
                OnPropertyChanged(EngineTemperaturePropertyName);
            }
        }
        /// <summary>
        /// Must equal the EngineTemperature property name, or bindings to it are not refreshed.
        /// </summary>
        private const string EngineTemperaturePropertyName = "EngineTemperature";
    }
}
