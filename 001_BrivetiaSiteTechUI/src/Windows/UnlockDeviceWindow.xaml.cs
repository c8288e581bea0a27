/*
 * Lets the user enter a five-character unlock code, enables Unlock only while the text is exactly
 * that long, and sends the code to the device as an unlock action.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;

namespace Brivetia.SiteTech.UI.Windows
{
    /// <summary>
    /// Interaction logic for UnlockDeviceWindow.xaml
    /// </summary>
    public partial class UnlockDeviceWindow : Window
    {
        const int MaxUnlockCodeSize = 5;
        /// <summary>
        /// Static, so it holds the device passed to the most recently constructed window.
        /// </summary>
        private static Network.Device _device;

        public UnlockDeviceWindow(Network.Device device)
        {
            _device = device;
            InitializeComponent();
            DataEntry.AcceptsReturn = false;
            DataEntry.IsEnabled = true;
        }

        /// <summary>
        /// Returns a new array with first's bytes followed by second's, e.g. 1 byte and 4 bytes
        /// give 5.
        /// </summary>
        public byte[] Combine(byte[] first, byte[] second)
        {
            byte[] ret = new byte[first.Length + second.Length];
            Buffer.BlockCopy(first, 0, ret, 0, first.Length);
            Buffer.BlockCopy(second, 0, ret, first.Length, second.Length);
            return ret;
        }

        private void UnlockButton_Click(object sender, RoutedEventArgs e)
        {
            int action = 0x00;                                      // Command byte = 0x00
            int unlockCode;                                         // Numeric unlockCode
            string str = DataEntry.Text;                            // element in window = unlockCode

            if (!Int32.TryParse(str, out unlockCode))
            {
                MessageBox.Show("The unlock code must be numeric.");
                return;
            }

            byte[] byteAction = { (byte)action };                   // byte command

            // Four bytes in the machine's byte order, little-endian on x86: 12345 (0x3039) gives
            // 39 30 00 00, so the payload sent is 00 39 30 00 00.
            byte[] byteUnlockCode = BitConverter.GetBytes(unlockCode);  

            // combine all the bytes 
            byte[] combinedBytes = Combine(byteAction, byteUnlockCode);
        
            _device.DoActionWithArgsRequest(action, DoActionWithArguments.DoUnlock, combinedBytes);
            Close();
        }

        /// <summary>
        /// Runs on every edit, so the button tracks the current length: 4 or 6 characters disable
        /// it, 5 enable it.
        /// </summary>
        private void UnlockCode_TextChanged(object sender, TextChangedEventArgs e)
        {           
            string str = DataEntry.Text;
            if (str.Length == MaxUnlockCodeSize)
            {
                UnlockButton.IsEnabled = true;
                UnlockButton.Opacity = 1.0;
            }
            else
            {
                UnlockButton.IsEnabled = false;
                UnlockButton.Opacity = 0.2;
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
