/*
 * Shows one device's percent load, the load in kW or kVAR derived from it, a bias parameter and a
 * remote-programming lamp. Initialize chooses the percent and bias parameters from the static
 * Device.SubscribedParameterSet and subscribes to the percent and remote-programming parameters.
 * It then calls each handler once so the display starts from current values. The displayed load is
 * computed from the device's KW_Rating, which is read once at setup.
 */
using System.Windows;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Media;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Properties;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// UserControl used to display percent gen load, genset power, and PID bias used for a specific device.
    /// Used by the LoadShareView class.
    /// </summary>
    public sealed partial class LSMetersElement
    {
        private Device _device;
        /// <summary>
        /// Null when the KW_Rating value is not a double; the load field then stays disabled.
        /// </summary>
        private double? _gensetPowerRating = null;
        private Parameter _percentGensetLoad;
        private Parameter _remoteProgramming;
        /// <summary>
        /// Scales the kW rating when showing kVAR: a 500 kW rating at 80 percent shows 500 × 0.75 ×
        /// 80 / 100 = 300 kVAR.
        /// </summary>
        private const double RealToReactivePowerRatingFactor = 0.75;
        /// <summary>
        /// Stays 1.0 for kW, so 500 kW at 80 percent shows 400.
        /// </summary>
        private double _powerRatingFactor = 1.0;
        private string _displayFormatString = Properties.Resources.PowerFormatString;

        Brush InactiveOpenColor = Brushes.GreenYellow;
        Brush ActiveClosedColor = Brushes.Red;

        Brush IndicatorOffColor = Brushes.Gray;

        /// <summary>
        /// Initializes a new <see cref="LSMetersElement"/> for the device passed in.
        /// </summary>
        /// <param name="device">The Device (typically a LS-line alternator) to monitor.</param>
        public LSMetersElement(Device device)
        {
            _device = device;
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            LineLabel.Content = _device.Name;
            _gensetPowerRating = _device.GetParameterValue(0, ParameterId.KW_Rating) as double?;

            // The bias control gets the device, definition and id matching the subscribed set:
            // speed bias for kW, voltage bias for kVAR.
            BiasParameter.Device = _device;
            if (Device.SubscribedParameterSet == SubscribedParameterSet.KwLoadShare)
            {
                _percentGensetLoad = new Parameter(_device, ParameterId.LS_KwPercentPackets);
                BiasParameter.ParameterDefinition = _device.Product.ParameterDefinitions[ParameterId.LS_KwSpeedBias];
                BiasParameter.ParameterId = ParameterId.LS_KwSpeedBias;
            }
            else if (Device.SubscribedParameterSet == SubscribedParameterSet.KvarLoadShare)
            {
                _percentGensetLoad = new Parameter(_device, ParameterId.LS_KvarPercentPackets);
                _powerRatingFactor = RealToReactivePowerRatingFactor;
                _displayFormatString = Properties.Resources.KvarFormatString;
                BiasParameter.ParameterDefinition = _device.Product.ParameterDefinitions[ParameterId.LS_KvarVoltageBias];
                BiasParameter.ParameterId = ParameterId.LS_KvarVoltageBias;
            }
            _remoteProgramming = new Parameter(_device, _device.Product.ParameterDefinitions[ParameterId.LS_RemoteProgramming]);
            _remoteProgramming.PropertyChanged += (RemoteProgramming_PropertyChanged);
            // Called once directly so the lamp reflects the current value at creation.
            RemoteProgramming_PropertyChanged(null, null);

            _percentGensetLoad.PropertyChanged += (PercentGensetLoad_PropertyChanged);
            PercentGensetLoad_PropertyChanged(null, null);

            TrendToggleButton.Content = TrendToggleButton.IsChecked.Value ? Properties.Resources.On : Properties.Resources.Off;
        }

        private void PercentGensetLoad_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // With no percent value both text fields are disabled and keep their last text.
            if (_percentGensetLoad.Value == null)
            {
                GensetLoad.IsEnabled = PercentGensetLoad.IsEnabled = false;
                return;
            }

            PercentGensetLoad.IsEnabled = true;
            // The load field is enabled only when a rating was read; without one it keeps its last
            // text.
            GensetLoad.IsEnabled = _gensetPowerRating.HasValue;
            PercentGensetLoad.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.PercentFormatString, (double)_percentGensetLoad.Value);
            
            if (_gensetPowerRating.HasValue)
            {
                var genLoad = _gensetPowerRating.Value * _powerRatingFactor * (double)_percentGensetLoad.Value / 100.0;

                GensetLoad.Text = string.Format(CultureInfo.CurrentCulture, _displayFormatString, genLoad);
            }
        }

        private void RemoteProgramming_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Null shows gray; true shows green-yellow and false shows red.
            if (_remoteProgramming.Value == null)
            {
                RemoteProgrammingIndicatorLamp.Fill = IndicatorOffColor;
                return;
            }

            RemoteProgrammingIndicatorLamp.Fill = (bool)_remoteProgramming.Value ? InactiveOpenColor : ActiveClosedColor;
        }

        private void TrendToggleButton_Click(object sender, RoutedEventArgs e)
        {
            // The label follows the toggle's checked state on each click; Initialize sets it once
            // from the XAML initial state.
            TrendToggleButton.Content = TrendToggleButton.IsChecked.Value ? Properties.Resources.On : Properties.Resources.Off;
        }

    }
}
