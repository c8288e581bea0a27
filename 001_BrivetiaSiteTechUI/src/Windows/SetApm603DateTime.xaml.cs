/*
 * Collects a date and time from the form, checks it and sends it to the device as a single string
 * parameter change. Checks run in three stages: empty fields, integer parsing, then the year floor
 * and DateTime's own range checks. Any failure shows a message and keeps the window open; only a
 * successful send closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Windows.Controls;
using System.Windows;
using Brivetia.SiteTech.Network;

using Brivetia.SiteTech.Identifiers;
using System.Windows.Threading;
using Brivetia.SiteTech.Network.Products.ProductSpecificData;
using System.Linq.Expressions;
using System.Windows.Controls.Primitives;

namespace Brivetia.SiteTech.UI.Windows
{
    /// <summary>
    /// Interaction logic forSetApm603DateTime.xaml
    /// </summary>
    public partial class SetApm603DateTime : Window
    {
        /// <summary>
        /// Filled by TryParse in UpdateButton_Click; hours holds the 24-hour value after the AM/PM
        /// adjustment.
        /// </summary>
        public int day;
        public int month;
        public int year;
        public int hours;
        public int mins;
        private Network.Device _device;

        public SetApm603DateTime(Network.Device device)
        {
            _device = device;
            InitializeComponent();
        }

        private void UpdateButton_Click(object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrEmpty(DaysBox.Text) || String.IsNullOrEmpty(MonthsBox.Text) 
                || String.IsNullOrEmpty(YearsBox.Text) || String.IsNullOrEmpty(HoursBox.Text) 
                || String.IsNullOrEmpty(MinutesBox.Text))
            {
                MessageBox.Show("Please enter Valid Date/Time", "Error!", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            if (!Int32.TryParse(DaysBox.Text, out day) || !Int32.TryParse(MonthsBox.Text, out month)
                || !Int32.TryParse(YearsBox.Text, out year) || !Int32.TryParse(HoursBox.Text, out hours)
                || !Int32.TryParse(MinutesBox.Text, out mins))
            {
                MessageBox.Show("Please enter Valid Date/Time", "Error!", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            var value = AmPmBox.Text;
            // PM adds 12 except to 12, AM turns 12 into 0, and any other AmPmBox text, including
            // none, leaves the hours as typed, e.g. 3 with PM becomes 15.
            if (value == "PM" && hours != 12)
            {
                hours += 12;
            }
            else if (value == "AM" && hours == 12)
            {
                hours = 0;
            }
            
            try
            {
                if (year < 2019)
                {
                    throw new Exception("Year is invalid! please enter a year from 2019 and later");
                }
                // The constructor rejects impossible values such as day 31 in month 4 or hours
                // above 23, and the catch below reports its message.
                DateTime time = new DateTime(year, month, day, hours, mins, 0);
                // For example, 5 March 2021 at 15:07 becomes "2021-03-05 15:07:00".
                string timeString = time.ToString("yyyy-MM-dd HH:mm:ss");
                var parameters = Product.SupportedParameters(_device.Product.Id);
                ParameterDefinition def = parameters[ (ParameterId)Apm603VarId.SetSystemTime , 0 ];
                ParameterChange change = new ParameterChange(_device, def, timeString);
                var paramList = new List<ParameterChange>();
                paramList.Add(change);
                // The request is issued without waiting for it to finish, so Close below runs
                // before the device has applied the change.
                _device.SetParametersAsync(paramList, null, null);
                
            }
            catch(Exception ex)
            {
                MessageBox.Show("Enter Valid Date/Time \n" + ex.Message, "Error!", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            Close();
        }
    }
}
