/*
 * Builds one row of a synchronization view for a single match type: voltage, phase, frequency,
 * dwell time or fail-to-sync time. The row binds its setpoint boxes to device parameters and shows
 * an in-window lamp, a live difference reading or a countdown. Initialize picks the window, gain
 * and reset parameter ids for the type, and ConfigureParameterBoxes binds each box whose id is
 * nonzero and hides the gain or reset section otherwise. The coarse and fine step buttons go
 * through OnButtonClick, which requires remote programming to be on, and then AdjustParameter,
 * which writes the stepped value through ParameterBox's shared pending-change queue.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Properties;
using Brushes = System.Windows.Media.Brushes;
using Ellipse = System.Windows.Shapes.Ellipse;

namespace Brivetia.SiteTech.UI
{
	public sealed partial class SyncElement
	{
		/// <summary>
		/// Step sizes for the coarse and fine buttons; the same constants are formatted into the
		/// button captions, so changing one changes both the caption and the step applied.
		/// </summary>
		const double GainCoarseIncrement = 0.1;
		const double GainFineIncrement = 0.01;
		const double ResetCoarseIncrement = 1;
		const double ResetFineIncrement = 0.1;

		Device _device;
		/// <summary>
		/// An id left at 0 means no parameter, as for reset in frequency match or for gain and
		/// reset in dwell time; its box stays unbound and its section is collapsed.
		/// </summary>
		ParameterId _windowParameter;
		ParameterId _gainParameter;
		ParameterId _resetParameter;
		/// <summary>
		/// Null for dwell time and fail-to-sync time, which collapses the lamp.
		/// </summary>
		Parameter _inSyncIndicator;
		Parameter _remoteProgramming;
		string _differenceFormatString;

		public SyncElement(SyncElementType type, Device device)
		{
			InitializeComponent();
			Initialize(type, device);
			// The difference notifications are static, so this element takes them only while it is loaded.
			Loaded += (s, e) =>
			{
				// Removing both handlers first keeps a single subscription, even though Initialize
				// already subscribed once and Loaded can fire again after Unloaded.
				SyncElement_Unloaded(s, e);
				if (type == SyncElementType.VoltageMatch)
					SyncView.VoltageDifferenceNotification += SyncView_DifferenceNotification;
				if (type == SyncElementType.FrequencyMatch)
					SyncView.FrequencyDifferenceNotification += SyncView_DifferenceNotification;
			};
			Unloaded += SyncElement_Unloaded;
		}

		void SyncElement_Unloaded(object sender, RoutedEventArgs e)
		{
			SyncView.VoltageDifferenceNotification -= SyncView_DifferenceNotification;
			SyncView.FrequencyDifferenceNotification -= SyncView_DifferenceNotification;
		}

		void Initialize(SyncElementType type, Device device)
		{
			_device = device;
			LineLabel.Content = type;

			// Read by OnButtonClick on every step; the step buttons do nothing unless this
			// parameter's value is true.
			_remoteProgramming = new Parameter(_device, _device.Product.ParameterDefinitions[ParameterId.RemoteProgrammingStatus]);
			switch (type)
			{
				case SyncElementType.VoltageMatch:
					_differenceFormatString = Brivetia.SiteTech.UI.Properties.Resources.VoltagePercentFormatString;
					_windowParameter = ParameterId.VoltageWindow;
					_gainParameter = ParameterId.VoltageMatchGain;
					_resetParameter = ParameterId.VoltageMatchReset;
					LineDifference.Visibility = Visibility.Visible;
					ConfigureParameterBoxes();
					_inSyncIndicator = new Parameter(_device, ParameterId.VoltageWithinWindow);
					_inSyncIndicator.PropertyChanged += InSyncIndicator_PropertyChanged;
					SyncView.VoltageDifferenceNotification += SyncView_DifferenceNotification;
					// Shows the not-available text until the first notification arrives.
					SyncView_DifferenceNotification(null);
					break;

				case SyncElementType.PhaseMatch:
					_windowParameter = ParameterId.PhaseWindow;
					_gainParameter = ParameterId.PhaseMatchGain;
					_resetParameter = ParameterId.PhaseMatchReset;
					ConfigureParameterBoxes();
					LineDifference.Visibility = Visibility.Collapsed;
					TimeRemaining.Visibility = Visibility.Visible;
					TimeRemaining.Device = _device;
					// Phase match makes only the TimeRemaining box visible here, not
					// TimeRemainingLabel, and binds the countdown to PhaseWithinWindow.
					TimeRemaining.ParameterDefinition = _device.Product.ParameterDefinitions[ParameterId.PhaseWithinWindow];
					TimeRemaining.ParameterId = ParameterId.PhaseWithinWindow;
					_inSyncIndicator = new Parameter(_device, ParameterId.PhaseWithinWindow);
					_inSyncIndicator.PropertyChanged += InSyncIndicator_PropertyChanged;
					break;

				case SyncElementType.FrequencyMatch:
					_differenceFormatString = Brivetia.SiteTech.UI.Properties.Resources.FrequencyFormatString;
					_windowParameter = ParameterId.FrequencyWindow;
					_gainParameter = ParameterId.FrequencyMatchGain;
					LineDifference.Visibility = Visibility.Visible;
					ConfigureParameterBoxes();
					_inSyncIndicator = new Parameter(_device, ParameterId.FrequencyWithinWindow);
					_inSyncIndicator.PropertyChanged += InSyncIndicator_PropertyChanged;
					SyncView.FrequencyDifferenceNotification += SyncView_DifferenceNotification;
					SyncView_DifferenceNotification(null);
					break;

				case SyncElementType.DwellTime:
					_windowParameter = ParameterId.DwellTime;
					ConfigureParameterBoxes();
					LineDifference.Visibility = Visibility.Collapsed;
					TimeRemainingLabel.Visibility = TimeRemaining.Visibility = Visibility.Visible;
					TimeRemainingLabel.Content = Brivetia.SiteTech.UI.Properties.Resources.DwellTimeRemaining;
					TimeRemaining.Device = _device;
					TimeRemaining.ParameterDefinition = _device.Product.ParameterDefinitions[ParameterId.DwellTimeRemaining];
					TimeRemaining.ParameterId = ParameterId.DwellTimeRemaining;
					break;

				case SyncElementType.FailToSyncTime:
					_windowParameter = ParameterId.FailToSyncTime;
					ConfigureParameterBoxes();
					LineDifference.Visibility = Visibility.Collapsed;
					TimeRemainingLabel.Visibility = TimeRemaining.Visibility = Visibility.Visible;
					TimeRemainingLabel.Content = Brivetia.SiteTech.UI.Properties.Resources.SyncTimeRemaining;
					TimeRemaining.Device = _device;
					TimeRemaining.ParameterDefinition = _device.Product.ParameterDefinitions[ParameterId.SyncTimeRemaining];
					TimeRemaining.ParameterId = ParameterId.SyncTimeRemaining;
					break;
			}
			// Paints the lamp's initial state before any PropertyChanged arrives; the handler
			// ignores its arguments.
			InSyncIndicator_PropertyChanged(null, null);
		}

		void InSyncIndicator_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The lamp is collapsed with no indicator, gray while the value is null, green-yellow
			// when true and red when false.
			IndicatorLamp.Visibility = (_inSyncIndicator == null) ? Visibility.Collapsed : Visibility.Visible;
			if (_inSyncIndicator != null && _inSyncIndicator.Value != null)
			{
				IndicatorLamp.Fill = (bool)(object)_inSyncIndicator.Value ? Brushes.GreenYellow : Brushes.Red;
			}
			else
			{
				IndicatorLamp.Fill = Brushes.Gray;
			}
		}

		void SyncView_DifferenceNotification(double? difference)
		{
			// A null difference shows the not-available text; otherwise the type's format string
			// is applied in the current UI culture.
			LineDifference.Text = difference != null
						? string.Format(System.Globalization.CultureInfo.CurrentUICulture, _differenceFormatString, difference.Value)
						: Brivetia.SiteTech.UI.Properties.Resources.NotAvailable;
		}

		void ConfigureParameterBoxes()
		{
			var paramBoxes = new[] { LineSetpoint, GainSetpoint, ResetSetpoint };
			var paramIds = new[] { _windowParameter, _gainParameter, _resetParameter };

			// The two arrays line up by index: the window id goes to LineSetpoint, the gain id to
			// GainSetpoint and the reset id to ResetSetpoint.
			for (int i = 0; i < paramBoxes.Length; i++)
			{
				if (paramIds[i] != 0)
				{
					paramBoxes[i].Device = _device;
					paramBoxes[i].ParameterDefinition = _device.Product.ParameterDefinitions[paramIds[i]];
					paramBoxes[i].ParameterId = paramIds[i];
				}
			}

			GainSectionVisibility(_gainParameter != 0);
			ResetSectionVisibility(_resetParameter != 0);
		}

		void GainSectionVisibility(bool visible)
		{
			var value = visible ? Visibility.Visible : Visibility.Collapsed;
			GainSetpoint.Visibility = value;
			GainAdjustCoarseDown.Visibility = value;
			GainAdjustCoarseUp.Visibility = value;
			GainAdjustFineDown.Visibility = value;
			GainAdjustFineUp.Visibility = value;
			// Captions are rebuilt even when the section is hidden, so each button shows the same
			// step size it applies, such as 0.1 for coarse gain.
			GainAdjustCoarseDown.Content = string.Format(System.Globalization.CultureInfo.CurrentUICulture, Brivetia.SiteTech.UI.Properties.Resources.IncrementDown, GainCoarseIncrement);
			GainAdjustCoarseUp.Content = string.Format(System.Globalization.CultureInfo.CurrentUICulture, Brivetia.SiteTech.UI.Properties.Resources.IncrementUp, GainCoarseIncrement);
			GainAdjustFineDown.Content = string.Format(System.Globalization.CultureInfo.CurrentUICulture, Brivetia.SiteTech.UI.Properties.Resources.IncrementDown, GainFineIncrement);
			GainAdjustFineUp.Content = string.Format(System.Globalization.CultureInfo.CurrentUICulture, Brivetia.SiteTech.UI.Properties.Resources.IncrementUp, GainFineIncrement);
		}

		void ResetSectionVisibility(bool visible)
		{
			var value = visible ? Visibility.Visible : Visibility.Collapsed;
			ResetSetpoint.Visibility = value;
			ResetAdjustCoarseDown.Visibility = value;
			ResetAdjustCoarseUp.Visibility = value;
			ResetAdjustFineDown.Visibility = value;
			ResetAdjustFineUp.Visibility = value;
			ResetAdjustCoarseDown.Content = string.Format(System.Globalization.CultureInfo.CurrentUICulture, Brivetia.SiteTech.UI.Properties.Resources.IncrementDown, ResetCoarseIncrement);
			ResetAdjustCoarseUp.Content = string.Format(System.Globalization.CultureInfo.CurrentUICulture, Brivetia.SiteTech.UI.Properties.Resources.IncrementUp, ResetCoarseIncrement);
			ResetAdjustFineDown.Content = string.Format(System.Globalization.CultureInfo.CurrentUICulture, Brivetia.SiteTech.UI.Properties.Resources.IncrementDown, ResetFineIncrement);
			ResetAdjustFineUp.Content = string.Format(System.Globalization.CultureInfo.CurrentUICulture, Brivetia.SiteTech.UI.Properties.Resources.IncrementUp, ResetFineIncrement);
		}

		void OnButtonClick(object sender, RoutedEventArgs e)
		{
			// A null status counts as off, so steps are refused until the device reports remote
			// programming as enabled.
			if (_remoteProgramming.Value == null || !(bool)(object)_remoteProgramming.Value)
			{
				MessageBox.Show(Brivetia.SiteTech.UI.Properties.Resources.RemoteProgrammingOff, Brivetia.SiteTech.UI.Properties.Resources.RemoteProgramming, MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}
			// Each button's Tag names its action; a tag not listed here does nothing.
			switch ((string)((Button)sender).Tag)
			{
			case "GainAdjustCoarseDown": AdjustParameter(_gainParameter, -GainCoarseIncrement); break;
			case "GainAdjustCoarseUp": AdjustParameter(_gainParameter, GainCoarseIncrement); break;
			case "GainAdjustFineDown": AdjustParameter(_gainParameter, -GainFineIncrement); break;
			case "GainAdjustFineUp": AdjustParameter(_gainParameter, GainFineIncrement); break;
			case "ResetAdjustCoarseDown": AdjustParameter(_resetParameter, -ResetCoarseIncrement); break;
			case "ResetAdjustCoarseUp": AdjustParameter(_resetParameter, ResetCoarseIncrement); break;
			case "ResetAdjustFineDown": AdjustParameter(_resetParameter, -ResetFineIncrement); break;
			case "ResetAdjustFineUp": AdjustParameter(_resetParameter, ResetFineIncrement); break;
			}
		}

		void AdjustParameter(ParameterId parameterId, double increment)
		{
			// PendingChanges is a static collection on ParameterBox, so any unapplied edit
			// elsewhere blocks the step instead of being applied along with it.
			if (ParameterBox.PendingChanges.Count > 0)
			{
				MessageBox.Show(Brivetia.SiteTech.UI.Properties.Resources.PendingChanges, Brivetia.SiteTech.UI.Properties.Resources.SynchronizationView, MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}
			// The new value is the device's current value plus the step: a gain of 1.25 with
			// coarse up becomes 1.35, and a reset of 2 with fine down becomes 1.9.
			var value = (double)(object)_device.GetParameterValue(0, parameterId);
			var newValue = value + increment;
			// The change is queued and then applied at once, so one click sends the step to the
			// device.
			ParameterBox.UpdatePendingChange(_device, _device.Product.ParameterDefinitions[parameterId], newValue, null);
			ParameterBox.ApplyPendingChanges();

			var clear = false;
			// Each change still carrying an error after the apply has its error cleared, and if
			// any did, ClearPendingChanges(true) is called, since the check at the top refuses
			// further steps while PendingChanges holds entries.
			foreach (var change in ParameterBox.PendingChanges.Values)
			{
				if (change.Error != null)
				{
					change.Error = null;
					clear = true;
				}
			}

			if (clear) ParameterBox.ClearPendingChanges(true);
		}
	}
}
