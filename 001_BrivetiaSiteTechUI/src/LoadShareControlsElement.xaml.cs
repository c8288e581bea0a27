/*
 * Shows one device's generator breaker, genset superstate and paralleling state as colored
 * indicators, and sends breaker or other device actions from its buttons. The constructor binds
 * three Parameter fields to the device, each with its own handler. It then calls each handler once
 * by hand, so the indicators show current values before any change notification arrives. A button
 * click starts an asynchronous parameter write or device action and then begins a blocking
 * operation window. The completion callback reports any error and ends that window.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Properties;

namespace Brivetia.SiteTech.UI
    {
    public sealed partial class LoadShareControlsElement : UserControl
        {
        /// <summary>
        /// Shared palette: green-yellow marks an open breaker or a first-group generator state, red
        /// marks a closed breaker or a second-group state, and gray marks a lamp that is off or a
        /// value that is unknown or unlisted.
        /// </summary>
        private static readonly Brush InactiveOpenColor = Brushes.GreenYellow;
        private static readonly Brush ActiveClosedColor = Brushes.Red;
        private static readonly Brush IndicatorOffColor = Brushes.Gray;

        /// <summary>
        /// Device whose parameters feed the indicators and which receives every write and action
        /// sent from the buttons; it is fixed for the control's life.
        /// </summary>
        private readonly Device _device;

        /// <summary>
        /// Each Parameter field is filled by Parameter&lt;T&gt;.Set in the constructor and read by
        /// its matching handler through GetValueOrNull, which yields null while no value is known.
        /// </summary>
        private Parameter<GensetSuperstate> _gensetSuperState;
        private Parameter<MatlabParallelingState> _parallelingState;
        private Parameter<OpenClosedBoolean> _breakerIndicator;

        public LoadShareControlsElement(Device device)
            {
            _device = device;

            this.InitializeComponent();

            LineLabel.Content = _device.Name;

            LoadButton.IsEnabled = false;
            UnloadButton.IsEnabled = false;

            const ParameterId breakerStatusPId = ParameterId.GeneratorMainCBRelayStatus;
            const ParameterId superstatePId = ParameterId.Superstate;
            const ParameterId parallelingStatePId = ParameterId.MatlabParallelingState;

            // Each Set call passes the handler along with the field. The handler is then called
            // directly with null arguments, which it ignores, so the indicator reflects the value
            // already held before the first change notification.
            Parameter<OpenClosedBoolean>.Set(ref _breakerIndicator, _device, breakerStatusPId, BreakerStatus_PropertyChanged);
            BreakerStatus_PropertyChanged(null, null);

            Parameter<GensetSuperstate>.Set(ref _gensetSuperState, _device, superstatePId, GeneratorState_PropertyChanged);
            GeneratorState_PropertyChanged(null, null);

            Parameter<MatlabParallelingState>.Set(ref _parallelingState, _device, parallelingStatePId, ParallelState_PropertyChanged);
            ParallelState_PropertyChanged(null, null);
            }

        /// <summary>
        /// Lights at most one of the two breaker lamps. For OnState, Closed turns red and Open
        /// turns gray. For OffState, Open turns green-yellow and Closed turns gray. A null value
        /// matches neither comparison, so both lamps go gray.
        /// </summary>
        private void BreakerStatus_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
            var breakerState = _breakerIndicator.GetValueOrNull();

            BreakerStatusClosed.Background = (breakerState == OpenClosedBoolean.OnState) ? ActiveClosedColor : IndicatorOffColor;
            BreakerStatusOpen.Background = (breakerState == OpenClosedBoolean.OffState) ? InactiveOpenColor : IndicatorOffColor;
            }

        /// <summary>
        /// Writes the superstate name into the indicator and colors it by group. A null value
        /// returns early and leaves the previous text and color in place rather than blanking them.
        /// </summary>
        private void GeneratorState_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
            var genState = _gensetSuperState.GetValueOrNull();

            if (!genState.HasValue)
                return;

            GeneratorStateIndicator.Content = genState;

            // The first group of states shows green-yellow and the second group shows red. Any
            // value in neither group, including one added to the enum later, falls to the default
            // and shows gray.
            switch (genState.Value)
                {
                case GensetSuperstate.Fault:
                case GensetSuperstate.Off:
                case GensetSuperstate.Normal:
                case GensetSuperstate.Prealarm:
                case GensetSuperstate.Recruiting:
                case GensetSuperstate.Disabled:
                case GensetSuperstate.TransferredToUtility:
                case GensetSuperstate.TransferredToGenerator:
                case GensetSuperstate.ProgrammedTransitionSequence_StopToNetwork:
                case GensetSuperstate.DynamicRetransfer:
                case GensetSuperstate.TransferLimited:
                case GensetSuperstate.GensetCompatibilityIssue:
                case GensetSuperstate.ForceTransferToUtility:
                case GensetSuperstate.ForceTransferToGenerator:
                case GensetSuperstate.ProgrammedTransitionSequence_StopToGenerator:
                case GensetSuperstate.ProgrammedTransitionSequence_StopToUtility:
                case GensetSuperstate.P1Reset:
                case GensetSuperstate.P1PacketCommunicationFailure:
                case GensetSuperstate.Stopped:
                case GensetSuperstate.Standby:
                case GensetSuperstate.EmergencyStop:
                case GensetSuperstate.ShutdownLockout:
                case GensetSuperstate.Idle:
                    GeneratorStateIndicator.Background = InactiveOpenColor;
                    break;

                case GensetSuperstate.Startup:
                case GensetSuperstate.Running:
                case GensetSuperstate.Cooldown:
                case GensetSuperstate.TransferredToBypass_TransferLimited:
                case GensetSuperstate.TransferredToBypass_ProgrammedTransition:
                case GensetSuperstate.TransferredToBypass_TransferInhibit:
                case GensetSuperstate.Synchronizing:
                case GensetSuperstate.TransferredToMain:
                case GensetSuperstate.DeviceUnavailable:
                case GensetSuperstate.ModeSelect:
                case GensetSuperstate.DynamicRetransfer_Inphase:
                case GensetSuperstate.DynamicRetransfer_Speed:
                case GensetSuperstate.DynamicRetransfer_Teleprotection:
                case GensetSuperstate.Cranking:
                case GensetSuperstate.Warmup:
                case GensetSuperstate.Paralleled:
                case GensetSuperstate.Loaded:
                    GeneratorStateIndicator.Background = ActiveClosedColor;
                    break;

                default:
                    GeneratorStateIndicator.Background = IndicatorOffColor;
                    break;
                }
            }

        /// <summary>
        /// Shows the paralleling state as text only. For a known value the background is always
        /// gray, and a null value returns early and leaves the previous text.
        /// </summary>
        private void ParallelState_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
            var pState = _parallelingState.GetValueOrNull();

            if (!pState.HasValue)
                return;

            ParallelStateIndicator.Content = pState;

            ParallelStateIndicator.Background = IndicatorOffColor;
            }

        /// <summary>
        /// Each button's Tag must hold a DeviceAction, or the cast throws. The two breaker actions
        /// become ordered parameter writes, and any other action goes to DoActionAsync. On every
        /// path the action is also passed as the callback state.
        /// </summary>
        private void ClickHandler(object sender, RoutedEventArgs e)
            {
            var button = (Button)sender;

            var action = (DeviceAction)(button.Tag);

            if (action == DeviceAction.OpenGeneratorMainContactor)
                {
                // Open order is: enable the control source, switch ControlSourceAndStatus to
                // DeviceToExternal, then disable the source again. All three writes go in one
                // array in that order.
                _device.SetParametersAsync(new[]
                {
                new ParameterChange(_device, _device.Product.ParameterDefinitions[ParameterId.ControlSourceEnable], ControlSourceEnable.On),
                new ParameterChange(_device, _device.Product.ParameterDefinitions[ParameterId.ControlSourceAndStatus], ControlSourceAndStatus.DeviceToExternal),
                new ParameterChange(_device, _device.Product.ParameterDefinitions[ParameterId.ControlSourceEnable], ControlSourceEnable.Off),
                }, OnClickHandlerComplete, action);
                }
            else if (action == DeviceAction.CloseGeneratorMainContactor)
                {
                // Close order sets ExternalToDevice first and then enables the control source,
                // leaving it On.
                _device.SetParametersAsync(new[]
                {
                new ParameterChange(_device, _device.Product.ParameterDefinitions[ParameterId.ControlSourceAndStatus], ControlSourceAndStatus.ExternalToDevice),
                new ParameterChange(_device, _device.Product.ParameterDefinitions[ParameterId.ControlSourceEnable], ControlSourceEnable.On),
                }, OnClickHandlerComplete, action);
                }
            else
                {
                _device.DoActionAsync(action, OnClickHandlerComplete, action);
                }

            // The blocking window begins only after the async call has been started.
            // OnClickHandlerComplete is the only place in this class that ends it.
            OperationWindow.BeginBlockingOperation(_device);
            }

        /// <summary>
        /// Completion callback for every button path. An error is shown in a modal message box
        /// titled from resources. The blocking operation is ended whether or not the call failed.
        /// </summary>
        private void OnClickHandlerComplete(ICancelableAsyncResult ar)
            {
            if (ar.Error != null)
                {
                MessageBox.Show(ar.Error.Message, Properties.Resources.DeviceAction, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            OperationWindow.EndBlockingOperation();
            }
        }
    }
