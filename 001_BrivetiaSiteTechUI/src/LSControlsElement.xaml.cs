/*
 * Shows one device's breaker and generator-state indicators and turns button clicks into device
 * commands. The constructor picks kW or kVAR parameter ids from the static
 * Device.SubscribedParameterSet. It binds the two indicator parameters to handlers that recolor
 * the lamps, and calls each handler once to paint the current state. Clicks are refused unless the
 * remote-programming parameter reads true. Otherwise the button's Tag selects a parameter sequence
 * or a device action, which runs asynchronously inside a blocking operation that
 * OnClickHandlerComplete ends.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Properties;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// UserControl used to display open/close/load/unload controls and indicators for a device. Used
    /// by the LoadShareView class.
    /// </summary>
    public sealed partial class LSControlsElement
    {
        private readonly Device _device;
        private Parameter<GeneratorState> _generatorState;
        private Parameter<OpenClosedBoolean> _breakerIndicator;
        /// <summary>
        /// Bound without a change handler; it is only read when a button is clicked.
        /// </summary>
        private Parameter _remoteProgramming;

        /// <summary>
        /// Brushes shared by all instances; gray marks a missing or unrecognised value.
        /// </summary>
        static readonly Brush InactiveOpenColor = Brushes.GreenYellow;
        static readonly Brush ActiveClosedColor = Brushes.Red;
        static readonly Brush IndicatorOffColor = Brushes.Gray;        

        /// <summary>
        /// Initializes a new <see cref="LSControlsElement"/> for the device passed in.
        /// </summary>
        /// <param name="device">The Device (typically a LS-line alternator) to monitor.</param>
        public LSControlsElement(Device device)
        {
            _device = device;
            InitializeComponent();
          
            LineLabel.Content = _device.Name;

            // kW ids are the default; any parameter set other than KvarLoadShare keeps them.
            var breakerIndicatorParameterId = ParameterId.LS_KwBreakerIndicatorPackets;
            var generatorStateParameterId = ParameterId.LS_KwGeneratorStatePackets;

            if (Device.SubscribedParameterSet == SubscribedParameterSet.KvarLoadShare)
            {
                breakerIndicatorParameterId = ParameterId.LS_KvarBreakerIndicatorPackets;
                generatorStateParameterId = ParameterId.LS_KvarGeneratorStatePackets;
            }

            Parameter<OpenClosedBoolean>.Set(ref _breakerIndicator, _device, breakerIndicatorParameterId, BreakerStatus_PropertyChanged);
            // Called directly once so the lamps show the current value instead of waiting for the
            // first change; the handler ignores its null arguments.
            BreakerStatus_PropertyChanged(null, null);
            
            Parameter<GeneratorState>.Set(ref _generatorState, _device, generatorStateParameterId, GeneratorState_PropertyChanged);
            GeneratorState_PropertyChanged(null, null);

            Parameter.Set(ref _remoteProgramming, _device, ParameterId.LS_RemoteProgramming);

        }

        private void BreakerStatus_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A null value matches neither comparison, so both lamps turn gray. Closed lights the
            // closed lamp red and leaves the open lamp gray; Open does the reverse with
            // green-yellow.
            var breakerIndicator = _breakerIndicator.GetValueOrNull();

            BreakerStatusClosed.Background = breakerIndicator == OpenClosedBoolean.Closed ? ActiveClosedColor : IndicatorOffColor;
            BreakerStatusOpen.Background = breakerIndicator == OpenClosedBoolean.Open ? InactiveOpenColor : IndicatorOffColor;
          
        }

        private void GeneratorState_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var genState = _generatorState.GetValueOrNull();

            // Without a value the label and color keep whatever they showed last, or their XAML
            // defaults on the first call.
            if (genState == null)
                return;

            GeneratorStateIndicator.Content = genState;

            // Off, Started, Running and Stopping show green-yellow; Warmup, Ready, Loaded and
            // Cooldown show red; any other state shows gray.
            switch (genState)
            {
                case GeneratorState.Off:
                case GeneratorState.Started:
                case GeneratorState.Running:
                case GeneratorState.Stopping:
                    GeneratorStateIndicator.Background = InactiveOpenColor;
                    break;
                case GeneratorState.Warmup:
                case GeneratorState.Ready:
                case GeneratorState.Loaded:
                case GeneratorState.Cooldown:
                    GeneratorStateIndicator.Background = ActiveClosedColor;
                    break;
                default:
                    GeneratorStateIndicator.Background = IndicatorOffColor;
                    break;
            }
        }      

        private void ClickHandler(object sender, RoutedEventArgs e)
        {
            // Proceeds only when the value is a bool equal to true; a null, a non-bool or false
            // shows the warning and sends nothing.
            if (!(_remoteProgramming.Value is bool) || !(bool) _remoteProgramming.Value)
            {
                MessageBox.Show(Properties.Resources.RemoteProgrammingOff, Properties.Resources.RemoteProgramming, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // Each button's Tag must hold a DeviceAction; the value also travels to the completion
            // callback as the async state object.
            var da = (DeviceAction) ((Button) sender).Tag;

            // The kVAR synch stop is sent as three writes in this order: enable synch control, set
            // kVAR control to Stop, then disable synch control again.
            if (da == DeviceAction.LS_SynchStopKvar)
            {
                _device.SetParametersAsync(
                    new[]
                    {
                        new ParameterChange(_device, _device.Product.ParameterDefinitions[ParameterId.LS_KvarSynchControl], ControlSourceEnable.Enabled),
                        new ParameterChange(_device, _device.Product.ParameterDefinitions[ParameterId.LS_KvarControl], ControlSourceAndStatus.Stop),
                        new ParameterChange(_device, _device.Product.ParameterDefinitions[ParameterId.LS_KvarSynchControl], ControlSourceEnable.Disabled)
                    },
                    OnClickHandlerComplete, da);
            }
            else if (da == DeviceAction.LS_SynchStartKvar)
            {
                // Start writes kVAR control Start first and only then enables synch control.
                _device.SetParametersAsync(
                    new[]
                    {
                        new ParameterChange(_device, _device.Product.ParameterDefinitions[ParameterId.LS_KvarControl], ControlSourceAndStatus.Start),
                        new ParameterChange(_device, _device.Product.ParameterDefinitions[ParameterId.LS_KvarSynchControl], ControlSourceEnable.Enabled)
                    },
                    OnClickHandlerComplete, da);
            }
            else
            {
                _device.DoActionAsync(da, OnClickHandlerComplete, da);
            }

            // The matching EndBlockingOperation call is in OnClickHandlerComplete.
            OperationWindow.BeginBlockingOperation(_device);
        }

        private void OnClickHandlerComplete(ICancelableAsyncResult ar)
        {
            // A failed request is reported in a message box; either way the blocking operation is
            // ended.
            if (ar.Error != null)
            {
                MessageBox.Show((string)ar.Error.Message, Properties.Resources.DeviceAction, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            OperationWindow.EndBlockingOperation();                 
        }
    }
}
