/*
 * Shows and edits one synchronization setting of an APM603 device. Depending on the element type,
 * it binds a window or preset-time box and up to three gain boxes to device parameters, shows a
 * live difference reading or a countdown, and paints a lamp from an in-sync parameter. Initialize
 * picks the parameter ids and format string for the type, then ConfigureParameterBoxes binds the
 * boxes and hides each gain row whose id is NotDefined. Difference readings arrive through static
 * SynchronizationView events that the element listens to while loaded. Each gain button reads the
 * device value, adds or subtracts 0.1, and applies the result through the static ParameterBox
 * pending-change queue.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;

namespace Brivetia.SiteTech.UI
{
   /// <summary>
   /// Interaction logic for SynchronizationElement.xaml
   /// </summary>
   public sealed partial class SynchronizationElement : UserControl
   {
      /// <summary>
      /// Step used by every gain button, both for the amount added and for the number printed in
      /// the button labels.
      /// </summary>
      private const float GainCoarseIncrement = 0.1f;
      private const float GainFineIncrement = 0.01f;
      private const double ResetCoarseIncrement = 1.0;
      private const double ResetFineIncrement = 0.1;
      /// <summary>
      /// Device whose parameters back every box; set once in Initialize and needed by
      /// ConfigureParameterBoxes and AdjustParameter.
      /// </summary>
      private Device _device;
      /// <summary>
      /// Ids paired by position with LineSetpoint, PGainSetPoint, IGainSetPoint and DGainSetPoint;
      /// a box is bound only when its id is not NotDefined.
      /// </summary>
      private ParameterId _windowParameter, _pGainParameter, _iGainParameter, _dGainParameter;
      /// <summary>
      /// Device parameter whose value drives the lamp colour; set only for the three match types.
      /// </summary>
      private Parameter<YesNoBoolean> _inSyncIndicator;
      /// <summary>
      /// Format with one placeholder for the difference value; left unset for the dwell and
      /// fail-to-sync types, whose difference text is hidden.
      /// </summary>
      private string _differenceFormatString;

      /// <summary>
      /// Takes the element type, which fixes for the life of the control which parameters, labels
      /// and difference event it uses.
      /// </summary>
      public SynchronizationElement(SyncElementTypeApm603 type, Device device)
      {
         this.InitializeComponent();
         this.Initialize(type, device);
         // The difference notifications are static, so this element takes them only while it is loaded.
         this.Loaded += (s, e) =>
         {
            // Initialize has already added one subscription, so removing all three first keeps the
            // handler from being attached twice on the first load or after an unload.
            this.SynchronizationElement_Unloaded(s, e);
            if (type == SyncElementTypeApm603.VoltageMatch)
               SynchronizationView.VoltageDifferenceNotification += this.SyncView_DifferenceNotification;
            if (type == SyncElementTypeApm603.PhaseMatch)
               SynchronizationView.PhaseDifferenceNotification += this.SyncView_DifferenceNotification;
            if (type == SyncElementTypeApm603.FrequencyMatch)
               SynchronizationView.FrequencyDifferenceNotification += this.SyncView_DifferenceNotification;
         };
         // Detaching on unload stops the static events from keeping this control alive and
         // updating it while it is off screen.
         this.Unloaded += this.SynchronizationElement_Unloaded;
      }

      /// <summary>
      /// Removes the handler from all three events whatever the type; removing a handler that is
      /// not attached does nothing.
      /// </summary>
      private void SynchronizationElement_Unloaded(object sender, RoutedEventArgs e)
      {
         SynchronizationView.VoltageDifferenceNotification -= this.SyncView_DifferenceNotification;
         SynchronizationView.PhaseDifferenceNotification -= this.SyncView_DifferenceNotification;
         SynchronizationView.FrequencyDifferenceNotification -= this.SyncView_DifferenceNotification;
      }

      private void Initialize(SyncElementTypeApm603 type, Device device)
      {
         _device = device;

         // Shows the enum value itself as the label text.
         this.LineLabel.Content = type;
         switch (type)
         {
            case SyncElementTypeApm603.VoltageMatch:
               _differenceFormatString = Properties.Resources.VoltagePercentFormatString;
               _windowParameter = (ParameterId)Apm603VarId.ParallelVoltageMatchWindow;
               _pGainParameter = (ParameterId)Apm603VarId.ParallelVoltageMatchPGain;
               _iGainParameter = (ParameterId)Apm603VarId.ParallelVoltageMatchIGain;
               _dGainParameter = (ParameterId)Apm603VarId.ParallelVoltageMatchDGain;
               LineDifference.Visibility = Visibility.Visible;
               TimeRemaining.Visibility = Visibility.Collapsed;
               this.ConfigureParameterBoxes();
               TimeRemaining.Visibility = Visibility.Collapsed;
               Parameter<YesNoBoolean>.Set(ref _inSyncIndicator, device, (ParameterId)Apm603VarId.ParallelVoltageMatched, new System.ComponentModel.PropertyChangedEventHandler(this.InSyncIndicator_PropertyChanged));
               // This subscription is replaced by the one made in the Loaded handler, which first
               // removes it.
               SynchronizationView.VoltageDifferenceNotification += this.SyncView_DifferenceNotification;
               // Shows the difference as zero until the first notification arrives.
               this.SyncView_DifferenceNotification(0);
               break;
            case SyncElementTypeApm603.PhaseMatch:
               _differenceFormatString = Properties.Resources.PhaseFormatString;
               _windowParameter = (ParameterId)Apm603VarId.ParallelPhaseMatchWindow;
               _pGainParameter = (ParameterId)Apm603VarId.ParallelPhaseMatchPGain;
               _iGainParameter = (ParameterId)Apm603VarId.ParallelPhaseMatchIGain;
               _dGainParameter = (ParameterId)Apm603VarId.ParallelPhaseMatchDGain;
               this.ConfigureParameterBoxes();
               LineDifference.Visibility = Visibility.Visible;
               TimeRemaining.Visibility = Visibility.Collapsed;
               // The phase type binds TimeRemaining to the initial phase computation but keeps it
               // collapsed.
               TimeRemaining.Device = device;
               TimeRemaining.ParameterDefinition = device.Product.ParameterDefinitions[(ParameterId)Apm603VarId.BusPhaseInitialComputation];
               TimeRemaining.ParameterId = (ParameterId)Apm603VarId.BusPhaseInitialComputation;
               Parameter<YesNoBoolean>.Set(ref _inSyncIndicator, device, (ParameterId)Apm603VarId.ParallelPhaseMatched, new System.ComponentModel.PropertyChangedEventHandler(this.InSyncIndicator_PropertyChanged));
               SynchronizationView.PhaseDifferenceNotification += this.SyncView_DifferenceNotification;
               this.SyncView_DifferenceNotification(0);
               break;
            case SyncElementTypeApm603.FrequencyMatch:
               _differenceFormatString = Properties.Resources.FrequencyFormatString;
               _windowParameter = (ParameterId)Apm603VarId.ParallelFrequencyMatchWindow;
               _pGainParameter = (ParameterId)Apm603VarId.ParallelFrequencyMatchPGain;
               _iGainParameter = (ParameterId)Apm603VarId.ParallelFrequencyMatchIGain;
               _dGainParameter = (ParameterId)Apm603VarId.ParallelFrequencyMatchDGain;
               LineDifference.Visibility = Visibility.Visible;
               TimeRemaining.Visibility = Visibility.Collapsed;
               this.ConfigureParameterBoxes();
               Parameter<YesNoBoolean>.Set(ref _inSyncIndicator, device, (ParameterId)Apm603VarId.ParallelFrequencyMatched, new System.ComponentModel.PropertyChangedEventHandler(this.InSyncIndicator_PropertyChanged));
               SynchronizationView.FrequencyDifferenceNotification += this.SyncView_DifferenceNotification;
               this.SyncView_DifferenceNotification(0);
               break;
            // Only the preset time is set for this type; the gain ids keep their field default,
            // and the difference text is hidden in favour of a countdown.
            case SyncElementTypeApm603.DwellTime:
               _windowParameter = (ParameterId)Apm603VarId.ParallelPresetTimeDwell;
               this.ConfigureParameterBoxes();
               LineDifference.Visibility = Visibility.Hidden;
               // Shows both the countdown and its label, which the match types leave as they are
               // in the markup.
               TimeRemainingLabel.Visibility = TimeRemaining.Visibility = Visibility.Visible;
               TimeRemainingLabel.Content = Properties.Resources.DwellTimeRemaining;
               TimeRemaining.Device = device;
               TimeRemaining.ParameterDefinition = device.Product.ParameterDefinitions[(ParameterId)Apm603VarId.ParallelingDwellTimeRemaining];
               TimeRemaining.ParameterId = (ParameterId)Apm603VarId.ParallelingDwellTimeRemaining;
               break;
            case SyncElementTypeApm603.FailToSyncTime:
               _windowParameter = (ParameterId)Apm603VarId.ParallelPresetTimeFailureToSync;
               this.ConfigureParameterBoxes();
               LineDifference.Visibility = Visibility.Hidden;
               TimeRemainingLabel.Visibility = TimeRemaining.Visibility = Visibility.Visible;
               TimeRemainingLabel.Content = Properties.Resources.SyncTimeRemaining;
               TimeRemaining.Device = device;
               TimeRemaining.ParameterDefinition = device.Product.ParameterDefinitions[(ParameterId)Apm603VarId.ParallelingFailToSyncTimeRemaining];
               TimeRemaining.ParameterId = (ParameterId)Apm603VarId.ParallelingFailToSyncTimeRemaining;
               break;
         }

         // Paints the lamp once with the current value instead of waiting for the first change
         // notification.
         this.InSyncIndicator_PropertyChanged(null, null);
      }

      /// <summary>
      /// Yes paints the lamp green-yellow, any other value paints it red, and no value yet paints
      /// it gray.
      /// </summary>
      private void InSyncIndicator_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
      {
         IndicatorLamp.Visibility = Visibility.Visible;
         var value = _inSyncIndicator.GetValueOrNull();
         if (value.HasValue)
         {
            IndicatorLamp.Fill = value.GetValueOrDefault() == YesNoBoolean.Yes ? Brushes.GreenYellow : Brushes.Red;
         }
         else
         {
            IndicatorLamp.Fill = Brushes.Gray;
         }
      }

      /// <summary>
      /// Formats with the current UI culture; for example, a voltage difference of 2.5 is placed in
      /// the voltage-percent resource format.
      /// </summary>
      private void SyncView_DifferenceNotification(float difference)
      {
         LineDifference.Text = string.Format(System.Globalization.CultureInfo.CurrentUICulture, _differenceFormatString, difference);
      }

      /// <summary>
      /// Pairs each box with the id at the same index, then shows or collapses each gain row by
      /// whether its id is defined.
      /// </summary>
      private void ConfigureParameterBoxes()
      {
         var parameterBoxes = new ParameterBox[] { LineSetpoint, PGainSetPoint, IGainSetPoint, DGainSetPoint };
         var paramIds = new ParameterId[] { _windowParameter, _pGainParameter, _iGainParameter, _dGainParameter };
         for (int i = 0; i < parameterBoxes.Length; i++)
         {
            // An undefined id leaves the box unbound, because looking up its definition by that id
            // is skipped.
            if (paramIds[i] != ParameterId.NotDefined)
            {
               parameterBoxes[i].Device = _device;
               parameterBoxes[i].ParameterDefinition = _device.Product.ParameterDefinitions[paramIds[i]];
               parameterBoxes[i].ParameterId = paramIds[i];
            }
         }

         this.PGainSectionVisibility(_pGainParameter != ParameterId.NotDefined);
         this.IGainSectionVisibility(_iGainParameter != ParameterId.NotDefined);
         this.DGainSectionVisibility(_dGainParameter != ParameterId.NotDefined);
      }

      /// <summary>
      /// Collapsed rather than hidden, so an unused gain row takes no space; the button labels show
      /// the 0.1 step either way.
      /// </summary>
      private void PGainSectionVisibility(bool visible)
      {
         var displayMode = (visible) ? Visibility.Visible : Visibility.Collapsed;
         PGainSetPoint.Visibility = PGainAdjustDown.Visibility = PGainAdjustUp.Visibility = displayMode;
         PGainAdjustDown.Content = string.Format(
            System.Globalization.CultureInfo.CurrentUICulture,
            Brivetia.SiteTech.UI.Properties.Resources.IncrementDown, GainCoarseIncrement);
         PGainAdjustUp.Content = string.Format(
            System.Globalization.CultureInfo.CurrentUICulture,
            Brivetia.SiteTech.UI.Properties.Resources.IncrementUp, GainCoarseIncrement);
      }

      private void IGainSectionVisibility(bool visible)
      {
         var displayMode = (visible) ? Visibility.Visible : Visibility.Collapsed;
         IGainSetPoint.Visibility = IGainAdjustDown.Visibility = IGainAdjustUp.Visibility = displayMode;
         IGainAdjustDown.Content = string.Format(
            System.Globalization.CultureInfo.CurrentUICulture,
            Brivetia.SiteTech.UI.Properties.Resources.IncrementDown, GainCoarseIncrement);
         IGainAdjustUp.Content = string.Format(
            System.Globalization.CultureInfo.CurrentUICulture,
            Brivetia.SiteTech.UI.Properties.Resources.IncrementUp, GainCoarseIncrement);
      }

      private void DGainSectionVisibility(bool visible)
      {
         var displayMode = (visible) ? Visibility.Visible : Visibility.Collapsed;
         DGainSetPoint.Visibility = DGainAdjustDown.Visibility = DGainAdjustUp.Visibility = displayMode;
         DGainAdjustDown.Content = string.Format(
            System.Globalization.CultureInfo.CurrentUICulture,
            Brivetia.SiteTech.UI.Properties.Resources.IncrementDown, GainCoarseIncrement);
         DGainAdjustUp.Content = string.Format(
            System.Globalization.CultureInfo.CurrentUICulture,
            Brivetia.SiteTech.UI.Properties.Resources.IncrementUp, GainCoarseIncrement);
      }

      /// <summary>
      /// Each button's Tag string selects the gain and the direction; the cast requires the sender
      /// to be a Button whose Tag is a string, and any other tag does nothing.
      /// </summary>
      private void OnButtonClick(object sender, RoutedEventArgs e)
      {
         string tag = (string)((Button)sender).Tag;
         switch (tag)
         {
            case "PGainAdjustDown":
               this.AdjustParameter(_pGainParameter, -GainCoarseIncrement);
               break;
            case "PGainAdjustUp":
               this.AdjustParameter(_pGainParameter, GainCoarseIncrement);
               break;
            case "IGainAdjustDown":
               this.AdjustParameter(_iGainParameter, -GainCoarseIncrement);
               break;
            case "IGainAdjustUp":
               this.AdjustParameter(_iGainParameter, GainCoarseIncrement);
               break;
            case "DGainAdjustDown":
               this.AdjustParameter(_dGainParameter, -GainCoarseIncrement);
               break;
            case "DGainAdjustUp":
               this.AdjustParameter(_dGainParameter, GainCoarseIncrement);
               break;
         }
      }

      /// <summary>
      /// Reads the live device value, adds the step and writes the result straight to the device.
      /// For example, a P gain of 1.2 with Down gives about 1.1, because the sum is a float.
      /// </summary>
      private void AdjustParameter(ParameterId parameterId, float increment)
      {
         // A case-sensitive substring test on the address; a match skips the adjustment silently.
         if (_device.Address.Contains("mock"))
         {
            // Can't deal with updated values for dummy devices yet.
            return;
         }

         // The pending-change queue is static and shared by every ParameterBox, so this refuses
         // while other edits are unsaved. That way the queue holds only this adjustment when
         // ApplyPendingChanges runs.
         if (ParameterBox.PendingChanges.Count > 0)
         {
            MessageBox.Show(
               Properties.Resources.PendingChanges,
               Properties.Resources.SynchronizationView,
               MessageBoxButton.OK,
               MessageBoxImage.Exclamation);
            return;
         }

         // Reads index 0 of the parameter and converts it to float; this throws if the value
         // cannot be converted.
         var currentValue = Convert.ToSingle(_device.GetParameterValue(0, parameterId));

         // Give the ParameterBox the value from the device.
         var adjustedValue = currentValue + increment;

         // Queues the stepped value for the parameter's definition and applies the queue at once,
         // so there is no separate save step for the buttons.
         ParameterBox.UpdatePendingChange(_device, _device.Product.ParameterDefinitions[parameterId], adjustedValue, null);
         ParameterBox.ApplyPendingChanges();

         // Clear out any pending changes with errors.
         bool clearFlag = false;
         // Changes that failed to apply stay in the queue with an Error set; the loop resets those
         // errors and records that the queue must be emptied.
         foreach (ParameterChange change in ParameterBox.PendingChanges.Values)
         {
            if (change.Error != null)
            {
               change.Error = null;
               clearFlag = true;
            }
         }

         if (clearFlag)
         {
            // Empties the queue so that a failed step does not block the next button press through
            // the check above.
            ParameterBox.ClearPendingChanges(true);
         }
      }
   }
}
