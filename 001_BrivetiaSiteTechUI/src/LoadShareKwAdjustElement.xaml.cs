using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;

namespace Brivetia.SiteTech.UI
{
    public sealed partial class LoadShareKwAdjustElement : UserControl
    {
        /// <summary>
        /// Step sizes, where each coarse step is ten times the fine one. The same constants fill
        /// the button captions and the amounts added in AdjustParameter, so a caption always shows
        /// the step its button applies.
        /// </summary>
        const double PGainCoarseIncrement = .1;
        const double PGainFineIncrement = .01;
        const double IGainCoarseIncrement = .1;
        const double IGainFineIncrement = .01;
        const double DGainCoarseIncrement = .1;
        const double DGainFineIncrement = .01;

        Device _device;

        public LoadShareKwAdjustElement(Device device)
        {
            _device = device;

            // InitializeComponent must run first, because Initialize writes to the named controls
            // it creates, starting with _device.Name. A null device therefore throws in
            // Initialize.
            InitializeComponent();
            Initialize();
        }

        public void Initialize()
        {
            LineLabel.Content = _device.Name;

            ConfigureParameterBox(KwSharingPGain, ParameterId.LoadSharePatchData1);
            ConfigureParameterBox(KwSharingIGain, ParameterId.LoadSharePatchData2);
            ConfigureParameterBox(KwSharingDGain, ParameterId.LoadSharePatchData3);

            // Captions fill the IncrementDown/IncrementUp resource formats with the step, using
            // the UI culture. For example, 0.1 appears as "0,1" under a culture that uses a
            // decimal comma.
            KwSharingPGainAdjustCoarseDown.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementDown, PGainCoarseIncrement);
            KwSharingPGainAdjustCoarseUp.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementUp, PGainCoarseIncrement);
            KwSharingPGainAdjustFineDown.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementDown, PGainFineIncrement);
            KwSharingPGainAdjustFineUp.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementUp, PGainFineIncrement);
            
            KwSharingIGainAdjustCoarseDown.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementDown, IGainCoarseIncrement);
            KwSharingIGainAdjustCoarseUp.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementUp, IGainCoarseIncrement);
            KwSharingIGainAdjustFineDown.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementDown, IGainFineIncrement);
            KwSharingIGainAdjustFineUp.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementUp, IGainFineIncrement);
            
            KwSharingDGainAdjustCoarseDown.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementDown, DGainCoarseIncrement);
            KwSharingDGainAdjustCoarseUp.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementUp, DGainCoarseIncrement);
            KwSharingDGainAdjustFineDown.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementDown, DGainFineIncrement);
            KwSharingDGainAdjustFineUp.Content = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IncrementUp, DGainFineIncrement);
        }

        /// <summary>
        /// Sets the definition and the id from the same parameter argument, so the box's definition
        /// always matches its id. The definition comes from the device product's
        /// ParameterDefinitions.
        /// </summary>
        void ConfigureParameterBox(ParameterBox box, ParameterId parameter)
        {
            box.Device = _device;
            box.ParameterDefinition = _device.Product.ParameterDefinitions[parameter];
            box.ParameterId = parameter;
        }

        /// <summary>
        /// Dispatches on the string Tag set on each button. A tag that matches none of the twelve
        /// cases does nothing, and a non-string tag fails the cast. For example, "PGainCoarseDown"
        /// passes -0.1 for LoadSharePatchData1.
        /// </summary>
        void AdjustParameter_Click(object sender, RoutedEventArgs e)
        {
            string tag = (string)((Button)sender).Tag;
            switch (tag)
            {
                case "PGainCoarseDown":
                    AdjustParameter(ParameterId.LoadSharePatchData1, -PGainCoarseIncrement);
                    break;
                case "PGainCoarseUp":
                    AdjustParameter(ParameterId.LoadSharePatchData1, PGainCoarseIncrement);
                    break;
                case "PGainFineDown":
                    AdjustParameter(ParameterId.LoadSharePatchData1, -PGainFineIncrement);
                    break;
                case "PGainFineUp":
                    AdjustParameter(ParameterId.LoadSharePatchData1, PGainFineIncrement);
                    break;
                case "IGainCoarseDown":
                    AdjustParameter(ParameterId.LoadSharePatchData2, -IGainCoarseIncrement);
                    break;
                case "IGainCoarseUp":
                    AdjustParameter(ParameterId.LoadSharePatchData2, IGainCoarseIncrement);
                    break;
                case "IGainFineDown":
                    AdjustParameter(ParameterId.LoadSharePatchData2, -IGainFineIncrement);
                    break;
                case "IGainFineUp":
                    AdjustParameter(ParameterId.LoadSharePatchData2, IGainFineIncrement);
                    break;
                case "DGainCoarseDown":
                    AdjustParameter(ParameterId.LoadSharePatchData3, -DGainCoarseIncrement);
                    break;
                case "DGainCoarseUp":
                    AdjustParameter(ParameterId.LoadSharePatchData3, DGainCoarseIncrement);
                    break;
                case "DGainFineDown":
                    AdjustParameter(ParameterId.LoadSharePatchData3, -DGainFineIncrement);
                    break;
                case "DGainFineUp":
                    AdjustParameter(ParameterId.LoadSharePatchData3, DGainFineIncrement);
                    break;
            }
        }

        /// <summary>
        /// Performs a one-click edit by queuing a single change and applying the whole static store
        /// immediately.
        /// </summary>
        void AdjustParameter(ParameterId parameterId, double increment)
        {
            // The pending-change store is static and shared by all ParameterBox instances.
            // ApplyPendingChanges below takes no argument and acts on the whole store, so the
            // method refuses with a warning while anything is already queued.
            if (ParameterBox.PendingChanges.Count > 0)
            {
                MessageBox.Show(Brivetia.SiteTech.UI.Properties.Resources.PendingChanges,
                    Brivetia.SiteTech.UI.Properties.Resources.RealPowerLoadSharing,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                return;
            }
            // Reads the current device value with 0 as the first argument and converts it to
            // double. For example, a current value of 0.50 with "IGainCoarseDown" gives 0.50 - 0.1
            // = 0.40.
            double currentValue = Convert.ToDouble(_device.GetParameterValue(0, parameterId));
            double newValue = currentValue + increment;
            ParameterBox.UpdatePendingChange(_device, _device.Product.ParameterDefinitions[parameterId], (object)newValue, null);
            ParameterBox.ApplyPendingChanges();
            // Entries still in the store with an Error set are reset and the store is cleared.
            // Otherwise a failed entry left behind would keep the count above zero and block every
            // later click at the check above.
            bool clearPendingChanges = false;
            foreach (ParameterChange pendingChange in ParameterBox.PendingChanges.Values)
            {
                if (pendingChange.Error != null)
                {
                    pendingChange.Error = null;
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
