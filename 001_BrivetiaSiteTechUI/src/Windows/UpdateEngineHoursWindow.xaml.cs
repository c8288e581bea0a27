// Control Window to make engineHours updates.
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using System.Text;

namespace Brivetia.SiteTech.UI.Windows
{
    /// <summary>
    /// Interaction logic for UpdateEngineHoursWindow.xaml
    /// </summary>
    public partial class UpdateEngineHoursWindow : Window
    {
        /// <summary>
        /// Static, so it holds the device passed to the most recently constructed window, and the
        /// click handler uses that one.
        /// </summary>
        private static Network.Device _device;

        /// <summary>
        /// Matches any run of characters other than digits, '.' and '-'.
        /// </summary>
        private static readonly Regex _regex = new Regex("[^0-9.-]+");

        public UpdateEngineHoursWindow(Network.Device device)
        {
            _device = device;
            InitializeComponent();
            DataEntry.AcceptsReturn = false;
            // Starts at 0.0 with the box disabled; AgreeCheckBox_Checked must run before the value
            // can be edited or sent.
            DataEntry.Text = "0.0";
        }

        public byte[] Combine(byte[] first, byte[] second)
        {
            byte[] ret = new byte[first.Length + second.Length];
            Buffer.BlockCopy(first, 0, ret, 0, first.Length);
            Buffer.BlockCopy(second, 0, ret, first.Length, second.Length);
            return ret;
        }

        private void UpdateButton_Click(object sender, RoutedEventArgs e)
        {
            int action = 0x00;                                      // Command byte = 0x00
            int parameter = (int)ParameterId.EngineTotalRunTime;    // Parameter number for total engine hours
            int index = 0x00;                                       // Device Index = 0x00 (Only one firmware component to update for system management,
                                                                    // so set to 0x00.

            string str = DataEntry.Text;                            // Engine hours in element DataEntry. 
            
            Double hours;
            // Double.TryParse uses the current culture, so the decimal separator follows the
            // machine's settings.
            if (!Double.TryParse(str, out hours))
            {
                MessageBox.Show("Enter a valid number", "Error!");
                return;
            }

            // Negative input resets the box to 0.0 and returns without sending; the window stays
            // open.
            if (hours < 0)
            {
                MessageBox.Show("Enter Positive values only", "Error!");
                str = DataEntry.Text = "0.0";
                hours = 0.0;
                return;
            }

            // Math.Round with its default midpoint rule: 12.3456 becomes 12.35.
            double scaledHours = Math.Round(hours, 2);              // Scale to two decimal places 

            // The value sent is an integer scaled by the parameter's Divider: with a divider of
            // 100, 12.35 hours becomes 1235. Convert.ToInt32 rounds the product to the nearest
            // integer and throws OverflowException beyond Int32's range.
            int i;
            try
            {
                i = Convert.ToInt32(scaledHours * Product.SupportedParameters(_device.Product.Id)[(ParameterId)parameter, 0].Divider);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Value is out of range", "Error!");
                return;
            }
                                                                    // New EngineHours value scaled by the divider of the Engine Hours parameter. 

            byte[] byteAction = { (byte)action };                   // byte command
            byte[] byteParam = BitConverter.GetBytes(parameter);    // four bytes for parameter number

            byte[] byteIndex = { (byte)index };                     // byte index
            byte[] byteEngineHrs = BitConverter.GetBytes(i);        // 4 bytes for engine hours parameter (Largest # input currently requires 3-bytes)

            // combine all the bytes 
            byte[] combinedBytes = Combine(byteAction, byteParam);
            byte[] combinedBytes2 = Combine(combinedBytes, byteIndex);
            // The final payload is 10 bytes: the action, the 4-byte parameter number, the index
            // and the 4-byte scaled hours, with the multi-byte fields in the machine's byte order.
            byte[] combinedBytes3 = Combine(combinedBytes2, byteEngineHrs);

            _device.DoActionWithArgsRequest(action, DoActionWithArguments.UpdateEngineHours, combinedBytes3);
            Close();
        }

        /// <summary>
        /// Checking the box enables the entry box, the units label and the Update button together;
        /// unchecking it reverses all three.
        /// </summary>
        private void AgreeCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            bool option = true;
            DataEntry.IsEnabled = option;
            Units.IsEnabled = option;
            UpdateButton.IsEnabled = option;
            UpdateButton.Opacity = (option) ? 1.0 : 0.2;
        }

        private void AgreeCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            bool option = false;
            DataEntry.IsEnabled = option;
            Units.IsEnabled = option;
            UpdateButton.IsEnabled = option;
            UpdateButton.Opacity = (option) ? 1.0 : 0.2;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
