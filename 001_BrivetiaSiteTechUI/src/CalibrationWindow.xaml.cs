/*
 * Lets a technician enter a measured utility voltage for one device and turns it into a new meter
 * calibration factor, which is written to the device asynchronously. The constructor seeds the box
 * with the device's metered voltage. The text handler enables Calibrate only for a parsable
 * number. The click handler computes the factor, starts the write and blocks the UI until
 * OnCalibrationComplete shows the change's errors.
 */
using System.Windows;
using System.Windows.Controls;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Properties;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    ///     Interaction logic for CalibrationWindow.xaml
    /// </summary>
    public partial class CalibrationWindow
    {
        private readonly Device _device;

        public CalibrationWindow(Device device)
        {
            _device = device;
            InitializeComponent();
            Title = Title + " - " + device.Name;
            // string.Format turns a null reading into an empty string; SelectAll plus Focus let
            // the first keystroke replace the shown reading.
            UtilityVoltageTextBox.Text = string.Format("{0}", _device.GetParameterValue(0, ParameterId.MeteredVoltage));
            UtilityVoltageTextBox.SelectAll();
            UtilityVoltageTextBox.Focus();
        }

        private void UtilityVoltageTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            double utilityVoltage;
            // Parse success is the only gate on the button, so CalibrateButton_Click can call
            // double.Parse on the same text.
            CalibrateButton.IsEnabled = double.TryParse(UtilityVoltageTextBox.Text, out utilityVoltage);
        }

        private void CalibrateButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
            double utilityVoltage = double.Parse(UtilityVoltageTextBox.Text);
            object meteredVoltage = _device.GetParameterValue(0, ParameterId.MeteredVoltage);
            object currentCalibration = _device.GetParameterValue(0, ParameterId.MeterCalibration);
            var meterCalibration = new ParameterChange(_device,
                Product.SupportedParameters(_device.Product.Id)[ParameterId.MeterCalibration, 0], null);
            // The casts unbox, so both readings must be boxed doubles. Example: metered 480 at
            // calibration 1.2 means a raw 400, and a utility entry of 470 gives 470 / 400 = 1.175.
            if ((meteredVoltage != null) && (currentCalibration != null))
            {
                // The metered voltage already includes the current calibration factor, so it is divided out first.
                meterCalibration.Value = utilityVoltage/((double) meteredVoltage/(double) currentCalibration);
            }
            else
            {
                meterCalibration.Error = Properties.Resources.NoMeteredValue;
            }
            var parameterList = new[] {meterCalibration};
            // The same array goes in as async state, so OnCalibrationComplete reports this very
            // change, including a missing-reading Error set above.
            _device.SetParametersAsync(parameterList, OnCalibrationComplete, parameterList);
            OperationWindow.BeginBlockingOperation(meterCalibration.Device);
        }

        private void OnCalibrationComplete(ICancelableAsyncResult ar)
        {
            OperationWindow.EndBlockingOperation();
            ParameterChangeErrorWindow.ShowErrors((ParameterChange[]) ar.AsyncState);
        }
    }
}
