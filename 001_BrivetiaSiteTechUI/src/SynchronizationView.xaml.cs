using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// The APM603 synchronization page (SyncView is the Sd2000 one): generator and bus meters, a
    /// synchroscope of the phase difference with the phase-match window as its band, and one
    /// SynchronizationElement row per SyncElementTypeApm603. The rows hear the voltage, phase and
    /// frequency differences through the three static events, raised whenever a reading changes
    /// and both sides are known.
    /// </summary>
    public sealed partial class SynchronizationView : UserControl
    {
        /// <summary>
        /// Poll period applied to all devices while this view is loaded, ten reads per second.
        /// </summary>
        static readonly TimeSpan ParallelUpdateInterval = TimeSpan.FromSeconds(0.1);

        /// <summary>
        /// The phase-match window, as SynchronizationElement's phase row edits it.
        /// </summary>
        const ParameterId PhaseWindow = (ParameterId)Apm603VarId.ParallelPhaseMatchWindow;

        internal static event Action<float> VoltageDifferenceNotification;
        internal static event Action<float> PhaseDifferenceNotification;
        internal static event Action<float> FrequencyDifferenceNotification;

        readonly Device _device;
        Parameter<double> _gensetVoltage, _busVoltage, _gensetFrequency, _busFrequency, _phaseDifference, _phaseWindow;

        public SynchronizationView(Device device)
        {
            InitializeComponent();
            _device = device;
            DeviceName.Text = device.Name;

            Parameter<double>.Set(ref _gensetVoltage, device, ParameterId.SyncGensetVoltage, MetersChanged);
            Parameter<double>.Set(ref _busVoltage, device, ParameterId.SyncBusVoltage, MetersChanged);
            Parameter<double>.Set(ref _gensetFrequency, device, ParameterId.SyncGensetFrequency, MetersChanged);
            Parameter<double>.Set(ref _busFrequency, device, ParameterId.SyncBusFrequency, MetersChanged);
            Parameter<double>.Set(ref _phaseDifference, device, ParameterId.SyncGenBusPhaseDifference, PhaseChanged);
            Parameter<double>.Set(ref _phaseWindow, device, PhaseWindow, PhaseWindowChanged);
            Synchroscope.DataContext = _phaseDifference;

            foreach (SyncElementTypeApm603 type in Enum.GetValues(typeof(SyncElementTypeApm603)))
                AdjustmentGroup.Children.Add(new SynchronizationElement(type, device));

            // The rows exist now, so they receive the first differences.
            MetersChanged(null, null);
            PhaseChanged(null, null);
            PhaseWindowChanged(null, null);
        }

        void SynchronizationView_Loaded(object sender, RoutedEventArgs e)
        {
            Device.SubscribedParameterSet = SubscribedParameterSet.Synchronizing;
            Device.ParameterPollInterval = ParallelUpdateInterval;
            Device.ExclusiveDevice = _device;
        }

        void SynchronizationView_Unloaded(object sender, RoutedEventArgs e)
        {
            Device.ExclusiveDevice = null;
        }

        static double? Known(Parameter<double> parameter)
        {
            return parameter == null || parameter.Value == null ? (double?)null : parameter.TypedValue;
        }

        static void Show(TextBox box, string format, double? value)
        {
            box.IsEnabled = value != null;
            box.Text = value != null ? string.Format(CultureInfo.CurrentUICulture, format, value.Value) : string.Empty;
        }

        void MetersChanged(object sender, PropertyChangedEventArgs e)
        {
            double? gensetVoltage = Known(_gensetVoltage), busVoltage = Known(_busVoltage);
            double? gensetFrequency = Known(_gensetFrequency), busFrequency = Known(_busFrequency);
            Show(GeneratorVoltageTextBox, Properties.Resources.VoltageFormatString, gensetVoltage);
            Show(BusVoltageTextBox, Properties.Resources.VoltageFormatString, busVoltage);
            Show(GeneratorFrequencyTextBox, Properties.Resources.FrequencyFormatString, gensetFrequency);
            Show(BusFrequencyTextBox, Properties.Resources.FrequencyFormatString, busFrequency);

            // The voltage difference is in percent of the bus voltage (bus 480 V and generator
            // 470.4 V give 2) and needs a live bus; the frequency difference is in Hz.
            Action<float> voltageHandler = VoltageDifferenceNotification;
            if (voltageHandler != null && gensetVoltage != null && busVoltage > 0)
                voltageHandler((float)(Math.Abs(busVoltage.Value - gensetVoltage.Value) / busVoltage.Value * 100));
            Action<float> frequencyHandler = FrequencyDifferenceNotification;
            if (frequencyHandler != null && gensetFrequency != null && busFrequency != null)
                frequencyHandler((float)Math.Abs(busFrequency.Value - gensetFrequency.Value));
        }

        void PhaseChanged(object sender, PropertyChangedEventArgs e)
        {
            double? phase = Known(_phaseDifference);
            Action<float> handler = PhaseDifferenceNotification;
            if (handler != null && phase != null)
                handler((float)phase.Value);
        }

        /// <summary>
        /// The band is symmetric around zero, the window modulo 180 wide each side, as in SyncView.
        /// </summary>
        void PhaseWindowChanged(object sender, PropertyChangedEventArgs e)
        {
            double window = (Known(_phaseWindow) ?? 0) % 180;
            SynchroscopeRange.Min = -window;
            SynchroscopeRange.Max = window;
        }
    }
}
