/*
 * Device page for a family of controllers. A row of buttons swaps the sub-view shown in
 * MpacSubView, building each one anew for the selected device, and an export button writes the
 * device's event history to a text file the user chooses. The constructor stores the device, shows
 * the parameters page, then hides load control buttons that the product id excludes. A property
 * change named Name runs UpdateDeviceName before the base handling.
 */
using System.ComponentModel;
using System.Windows;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Views.DeviceView;
using Brivetia.SiteTech.Identifiers;
using System;
using Brivetia.SiteTech.UI.Views.DeviceView.ProductTypes.MpacDm;
using System.Windows.Forms;

namespace Brivetia.SiteTech.UI.DeviceSpecific.DeviceView.LegacyDevices
{
    /// <summary>
    /// For Mpac 1105/1305/1320 and derivatives
    /// </summary>
    public partial class MpacDeviceView : DeviceUserControl
    {
        public Device selectedDevice { get; set; }

        public MpacDeviceView(Device device)
        {
            this.selectedDevice = device;
            this.UpdateDeviceName();
            this.InitializeComponent();

            // ShowDeviceParametersView uses both selectedDevice and the MpacSubView element, so it
            // must run after the device is stored and after InitializeComponent.
            this.ShowDeviceParametersView();
            this.FilterMenusByProductId(device.ActualProductId);
        }

        public override void ProcessPropertyChange(Device sender, PropertyChangedEventArgs eventArgs)
        {
            if (eventArgs.PropertyName == "Name")
            {
                this.UpdateDeviceName();
            }
            base.ProcessPropertyChange(sender, eventArgs);
        }

        /// <summary>
        /// Product ids not matched here, including the 1320 models, leave every button visible.
        /// Hidden keeps each button's layout space, so the other buttons do not shift.
        /// </summary>
        private void FilterMenusByProductId(ProductId productId)
        {
            if (productId == ProductId.Mpac1320 || productId == ProductId.Mpac1320Lc)
            {
                //do not need to do anything at the moment for the dm.
            }
            else if (productId == ProductId.Mpac1305 || productId == ProductId.Mpac1305Lc)
            {
                // A 1305 hides only the current-based button, while a 1110 hides both load control
                // buttons.
                this.CurrentBasedLoadControl.Visibility = Visibility.Hidden;
            }
            else if (productId == ProductId.Mpac1110)
            {
                this.TimeBasedLoadControl.Visibility = Visibility.Hidden;
                this.CurrentBasedLoadControl.Visibility = Visibility.Hidden;
            }
        }

        private void UpdateDeviceName()
        { }

        #region radio button events 

        private void Parameters_Click(object sender, RoutedEventArgs e)
        {
            this.ShowDeviceParametersView();
        }

        /// <summary>
        /// Builds a new MpacDmParametersView on every call, so returning to the parameters page
        /// rebuilds it instead of reusing the earlier one. The group and custom group names are
        /// passed to it as plain strings.
        /// </summary>
        private void ShowDeviceParametersView()
        {
            Device device = selectedDevice;
            var groups = new[]
            {
                "Exerciser Summary",
                "Digital Input",
                "Digital Output",
                "Common Alarm",
                "Exerciser Scheduler",
                "Timed Load Control",
                "Current Based Load Control"
            };
            var customGroups = new[]
                {
                    "Digital Input Output Status",
                    "Digital Input Output Descriptions",
                };
            var mpacView = new MpacDmParametersView(device, groups, customGroups);
            this.MpacSubView.Content = mpacView;
        }

        /// <summary>
        /// Like the other handlers, this replaces the sub-view with a newly built one, so no state
        /// from an earlier sub-view is kept.
        /// </summary>
        private void CommonAlarms_Click(object sender, RoutedEventArgs e)
        {
            this.MpacSubView.Content = new CommonAlarmsView(this.selectedDevice);
        }

        private void CurrentBasedLoadControl_Click(object sender, RoutedEventArgs e)
        {
            this.MpacSubView.Content = new CurrentBasedLoadControlView(this.selectedDevice);
        }

        private void TimeBasedLoadControl_Click(object sender, RoutedEventArgs e)
        {
            this.MpacSubView.Content = new TimeBasedLoadControlView(this.selectedDevice);
        }

        private void ProgrammableInputs_Click(object sender, RoutedEventArgs e)
        {
            this.MpacSubView.Content = new ProgrammableInputsView(this.selectedDevice);
        }

        private void ProgrammableOutputs_Click(object sender, RoutedEventArgs e)
        {
            this.MpacSubView.Content = new ProgrammableOutputsView(this.selectedDevice);
        }

        private void ExerciserScheduling_Click(object sender, RoutedEventArgs e)
        {
            this.MpacSubView.Content = new ExerciseScheduleView(this.selectedDevice);
        }

        private void ExportEvents_Click(object sender, RoutedEventArgs e)
        {
            // Devices whose Address contains "mock" get an information notice and no dialog.
            // Address must not be null here.
            if (selectedDevice.Address.Contains("mock"))
            {
                System.Windows.MessageBox.Show("Events cannot be exported from a mock device.", "Notice", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            // Uses the Windows Forms dialog, whose filter lists only .txt files, and writes the
            // log only when the user confirms with OK, to the chosen path.
            var dialog = new SaveFileDialog();
            dialog.Filter = "MPAC Event History Files (*.txt)|*.txt";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                MpacLogFile.WriteLogFile(selectedDevice, dialog.FileName);
            }
        }

        #endregion
    }
}
