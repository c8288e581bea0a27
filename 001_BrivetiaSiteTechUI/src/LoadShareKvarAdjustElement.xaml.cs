/*
 * Lets a user nudge one device's three reactive load-sharing gains up or down by fixed coarse and
 * fine steps. Construction binds a ParameterBox to each gain and labels the twelve step buttons
 * from resource templates. A click maps the button's Tag string to a gain and a signed step, then
 * reads that gain's current value from the device. It writes the sum through ParameterBox's shared
 * pending-change set, which it applies at once. Adjustments are refused while that shared set
 * already holds changes, and afterwards any failed entry is reset and the set cleared.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Properties;

namespace Brivetia.SiteTech.UI
    {
    public sealed partial class LoadShareKvarAdjustElement : UserControl
        {
        private Device _device;
        private const double PGainCoarseIncrement = 0.1;
        private const double PGainFineIncrement = 0.01;
        private const double IGainCoarseIncrement = 0.1;
        private const double IGainFineIncrement = 0.01;
        private const double DGainCoarseIncrement = 0.1;
        private const double DGainFineIncrement = 0.01;

        public LoadShareKvarAdjustElement(Device device)
            {
            _device = device;

            this.InitializeComponent();

            this.Initialize();
            }

        /// <summary>
        /// Runs after InitializeComponent because it writes to the named XAML elements, which are
        /// created there.
        /// </summary>
        private void Initialize()
            {
            LineLabel.Content = _device.Name;
            // The three ParameterId values bound here must match those used in
            // AdjustParameter_Click. Otherwise a box would display a different parameter from the
            // one its buttons change.
            this.ConfigureParameterBox(KVarSharingPGain, ParameterId.ReactiveLoadSharePProportionalGainKW);
            this.ConfigureParameterBox(KVarSharingIGain, ParameterId.ReactiveLoadShareProportionalIGainHz);
            this.ConfigureParameterBox(KVarSharingDGain, ParameterId.ReactiveLoadShareProportionalDGainHz);

            // Labels are formatted with the current UI culture from the IncrementDown and
            // IncrementUp templates, with the step as argument. A step of 0.01 would therefore
            // format as 0,01 under a culture that uses a comma decimal separator.
            KVarSharingPGainAdjustCoarseDown.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementDown, PGainCoarseIncrement);
            KVarSharingPGainAdjustCoarseUp.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementUp, PGainCoarseIncrement);
            KVarSharingPGainAdjustFineDown.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementDown, PGainFineIncrement);
            KVarSharingPGainAdjustFineUp.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementUp, PGainFineIncrement);

            KVarSharingIGainAdjustCoarseDown.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementDown, IGainCoarseIncrement);
            KVarSharingIGainAdjustCoarseUp.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementUp, IGainCoarseIncrement);
            KVarSharingIGainAdjustFineDown.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementDown, IGainFineIncrement);
            KVarSharingIGainAdjustFineUp.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementUp, IGainFineIncrement);

            KVarSharingDGainAdjustCoarseDown.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementDown, DGainCoarseIncrement);
            KVarSharingDGainAdjustCoarseUp.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementUp, DGainCoarseIncrement);
            KVarSharingDGainAdjustFineDown.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementDown, DGainFineIncrement);
            KVarSharingDGainAdjustFineUp.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementUp, DGainFineIncrement);
            }

        /// <summary>
        /// Points the box at the device, at the product's definition for the parameter taken from
        /// the ParameterDefinitions indexer, and at the parameter id.
        /// </summary>
        private void ConfigureParameterBox(ParameterBox box, ParameterId parameter)
            {
            box.Device = _device;
            box.ParameterDefinition = _device.Product.ParameterDefinitions[parameter];
            box.ParameterId = parameter;
            }

        /// <summary>
        /// Tag is cast to string, so every button wired to this handler needs a string Tag. A Tag
        /// that matches none of the twelve cases does nothing. For example, PGainFineDown adjusts
        /// the P gain by -0.01.
        /// </summary>
        private void AdjustParameter_Click(object sender, RoutedEventArgs e)
            {
            var tag = (string)((Button)sender).Tag;
            switch (tag)
                {
                case "PGainCoarseDown":
                    this.AdjustParameter(ParameterId.ReactiveLoadSharePProportionalGainKW, -PGainCoarseIncrement);
                    break;
                case "PGainCoarseUp":
                    this.AdjustParameter(ParameterId.ReactiveLoadSharePProportionalGainKW, PGainCoarseIncrement);
                    break;
                case "PGainFineDown":
                    this.AdjustParameter(ParameterId.ReactiveLoadSharePProportionalGainKW, -PGainFineIncrement);
                    break;
                case "PGainFineUp":
                    this.AdjustParameter(ParameterId.ReactiveLoadSharePProportionalGainKW, PGainFineIncrement);
                    break;
                case "IGainCoarseDown":
                    this.AdjustParameter(ParameterId.ReactiveLoadShareProportionalIGainHz, -IGainCoarseIncrement);
                    break;
                case "IGainCoarseUp":
                    this.AdjustParameter(ParameterId.ReactiveLoadShareProportionalIGainHz, IGainCoarseIncrement);
                    break;
                case "IGainFineDown":
                    this.AdjustParameter(ParameterId.ReactiveLoadShareProportionalIGainHz, -IGainFineIncrement);
                    break;
                case "IGainFineUp":
                    this.AdjustParameter(ParameterId.ReactiveLoadShareProportionalIGainHz, IGainFineIncrement);
                    break;
                case "DGainCoarseDown":
                    this.AdjustParameter(ParameterId.ReactiveLoadShareProportionalDGainHz, -DGainCoarseIncrement);
                    break;
                case "DGainCoarseUp":
                    this.AdjustParameter(ParameterId.ReactiveLoadShareProportionalDGainHz, DGainCoarseIncrement);
                    break;
                case "DGainFineDown":
                    this.AdjustParameter(ParameterId.ReactiveLoadShareProportionalDGainHz, -DGainFineIncrement);
                    break;
                case "DGainFineUp":
                    this.AdjustParameter(ParameterId.ReactiveLoadShareProportionalDGainHz, DGainFineIncrement);
                    break;
                }
            }

        private void AdjustParameter(ParameterId parameterId, double increment)
            {
            // PendingChanges is static on ParameterBox and shared by all boxes. Unapplied edits in
            // any box therefore block the nudge, which would otherwise be applied together with
            // them.
            if (ParameterBox.PendingChanges.Count > 0)
                {
                MessageBox.Show(Properties.Resources.PendingChanges, Properties.Resources.ReactivePowerLoadSharing, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
                }

            // Reads the device's current value at index 0 and converts it to double. For example,
            // a P gain of 0.50 with a fine-down step gives 0.49.
            var currentValue = Convert.ToDouble(_device.GetParameterValue(0, parameterId));
            var newValue = currentValue + increment;
            // The new value is queued in the shared set and applied immediately, so one click
            // makes one write.
            ParameterBox.UpdatePendingChange(_device, _device.Product.ParameterDefinitions[parameterId], newValue, null);

            ParameterBox.ApplyPendingChanges();

            // After applying, every entry carrying an Error has it reset, and if at least one did,
            // the whole set is cleared. This empties the set that the count check at the top of
            // this method inspects, so a failed entry cannot refuse the next click. The error text
            // is not shown by this method.
            var clearPendingChanges = false;
            foreach (var parameterChange in ParameterBox.PendingChanges.Values)
                {
                if (parameterChange.Error != null)
                    {
                    parameterChange.Error = null;
                    clearPendingChanges = true;
                    }
                }

            if (clearPendingChanges)
                {
                ParameterBox.ClearPendingChanges(true);
                }
            }
        }
    }
