/*
 * Hosts the reactive-power sharing controls for one device: three parameter boxes bound to the
 * device and eight buttons that nudge the sharing gain or reset by coarse or fine steps.
 * Initialize binds the boxes, labels the buttons from the step constants and builds the
 * remote-programming parameter that OnButtonClick checks before any step. AdjustParameter then
 * routes the new value through ParameterBox's shared pending-change set, so a step is refused
 * while other edits wait there.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Properties;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    ///   Interaction logic for LSKvarAdjust.xaml
    /// </summary>
    public sealed partial class LSKvarAdjustElement
    {
        /// <summary>
        /// Each step size is used twice: as the number formatted into its button label and as the
        /// signed delta in OnButtonClick, so changing a constant keeps label and action matched.
        /// </summary>
        private const double GainCoarseIncrement = 0.1;
        private const double GainFineIncrement = 0.01;
        private const double ResetCoarseIncrement = 1.0;
        private const double ResetFineIncrement = 0.1;
        private Device _device;
        private Parameter _remoteProgramming;

        public LSKvarAdjustElement(Device device)
        {
            _device = device;

            InitializeComponent();

            Initialize();
        }

        private void Initialize()
        {
            LineLabel.Content = _device.Name;

            // VoltageTrimGain gets a box but no step buttons; only the sharing gain and reset are
            // stepped by this class.
            ConfigureParameterBox(KvarSharingGain, ParameterId.KvarSharingGain);
            ConfigureParameterBox(KvarSharingReset, ParameterId.KvarSharingReset);
            ConfigureParameterBox(VoltageTrimGain, ParameterId.VoltageTrimGain);

            // Labels are formatted with CurrentUICulture, so under a culture with a comma decimal
            // separator 0.1 shows as 0,1.
            GainAdjustCoarseDown.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementDown,
                GainCoarseIncrement);
            GainAdjustCoarseUp.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementUp,
                GainCoarseIncrement);
            GainAdjustFineDown.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementDown,
                GainFineIncrement);
            GainAdjustFineUp.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementUp,
                GainFineIncrement);
            ResetAdjustCoarseDown.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementDown,
                ResetCoarseIncrement);
            ResetAdjustCoarseUp.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementUp,
                ResetCoarseIncrement);
            ResetAdjustFineDown.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementDown,
                ResetFineIncrement);
            ResetAdjustFineUp.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementUp,
                ResetFineIncrement);

            // OnButtonClick treats a null Value of this parameter the same as false.
            _remoteProgramming = new Parameter(_device,
                _device.Product.ParameterDefinitions[ParameterId.RemoteProgramming]);
        }

        /// <summary>
        /// Each box needs the device, the definition taken from the device's product and the id
        /// itself.
        /// </summary>
        private void ConfigureParameterBox(ParameterBox box, ParameterId parameter)
        {
            box.Device = _device;
            box.ParameterDefinition = _device.Product.ParameterDefinitions[parameter];
            box.ParameterId = parameter;
        }

        private void OnButtonClick(object sender, RoutedEventArgs e)
        {
            // Every step is refused while remote programming is off or not yet read.
            if (_remoteProgramming.Value == null || !(bool) _remoteProgramming.Value)
            {
                MessageBox.Show(Properties.Resources.RemoteProgrammingOff, Properties.Resources.RemoteProgramming, MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                return;
            }
            var button = (Button) sender;
            // The cases must match the buttons' Tag strings exactly; an unknown tag matches no
            // case and the click does nothing.
            switch ((string) button.Tag)
            {
                case "GainAdjustCoarseDown":
                    AdjustParameter(ParameterId.KvarSharingGain, -GainCoarseIncrement);
                    break;
                case "GainAdjustCoarseUp":
                    AdjustParameter(ParameterId.KvarSharingGain, GainCoarseIncrement);
                    break;
                case "GainAdjustFineDown":
                    AdjustParameter(ParameterId.KvarSharingGain, -GainFineIncrement);
                    break;
                case "GainAdjustFineUp":
                    AdjustParameter(ParameterId.KvarSharingGain, GainFineIncrement);
                    break;
                case "ResetAdjustCoarseDown":
                    AdjustParameter(ParameterId.KvarSharingReset, -ResetCoarseIncrement);
                    break;
                case "ResetAdjustCoarseUp":
                    AdjustParameter(ParameterId.KvarSharingReset, ResetCoarseIncrement);
                    break;
                case "ResetAdjustFineDown":
                    AdjustParameter(ParameterId.KvarSharingReset, -ResetFineIncrement);
                    break;
                case "ResetAdjustFineUp":
                    AdjustParameter(ParameterId.KvarSharingReset, ResetFineIncrement);
                    break;
            }
        }

        private void AdjustParameter(ParameterId parameterId, double increment)
        {
            // PendingChanges is reached through the ParameterBox type and is shared by every box,
            // so an unapplied edit in any box blocks a step instead of being sent along with it.
            if (ParameterBox.PendingChanges.Count > 0)
            {
                MessageBox.Show(Properties.Resources.PendingChanges, Properties.Resources.ReactivePowerLoadSharing, MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                return;
            }
            // The cast needs a boxed double; a missing reading throws. Example: a gain of 1.25
            // with a fine down step gives 1.25 + (-0.01) = 1.24, within ordinary double rounding.
            var value = (double) _device.GetParameterValue(0, parameterId);
            double newValue = value + increment;
            // With nothing pending beforehand, this step is the only queued change when
            // ApplyPendingChanges runs.
            ParameterBox.UpdatePendingChange(_device, _device.Product.ParameterDefinitions[parameterId], newValue);
            ParameterBox.ApplyPendingChanges();
            bool showError = false;
            // Any change that came back with an Error has it cleared, and then the whole pending
            // set is cleared with true; with no errors the set is left as ApplyPendingChanges
            // leaves it.
            foreach (ParameterChange change in ParameterBox.PendingChanges.Values)
            {
                if (change.Error != null)
                {
                    change.Error = null;
                    showError = true;
                }
            }
            if (showError)
            {
                ParameterBox.ClearPendingChanges(true);
            }
        }
    }
}
