using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.UserControls;

namespace Brivetia.SiteTech.UI
{
	public sealed partial class ImportWindow : Window
	{
		public ImportWindow()
		{
			InitializeComponent();

			UpdateImportOptions();
		}

		/// <summary>
		/// Shared empty array.
		/// </summary>
		private static readonly DeviceInfo[] EmptySourceDevices = new DeviceInfo[0];
		
		/// <summary>
		/// The source devices parsed from the Excel file. Can be null. 
		/// May not be completely valid with regard to profiles.
		/// </summary>
		private IEnumerable<DeviceInfo> _allSourceDevices;

		/// <summary>
		/// Whether all source devices are known.
		/// </summary>
		private bool _allSourceDevicesAreKnown;

		/// <summary>
		/// Actually known source devices. May be null if <see cref="_allSourceDevices"/> is null.
		/// </summary>
		private IEnumerable<DeviceInfo> _knownSourceDevices;

		/// <summary>
		/// Whether the profile contained in the source file is valid. This may be false if any
		/// device which contains a profile failed validation.
		/// </summary>
		private bool _sourceProfilesAreValid;

		/// <summary>
		/// The source devices which should be displayed in the UI. This array is null if 
		/// none could be loaded from a file.
		/// </summary>
		private DeviceInfo[] _presentedSourceDevices;

		/// <summary>
		/// The targte devices acquired based on the selected source device.
		/// </summary>
		private Device[] _targetDevices;

		/// <summary>
		/// An array containing all option radio buttons.
		/// </summary>
		private DescriptiveRadioButton[] OptionButtons_;

		/// <summary>
		/// Evaluated anew on every read, so it reflects connection changes since the window opened.
		/// </summary>
		private static IEnumerable<Device> ConnectedDevices
		{
			get { return Device.KnownDevices.Where(d => d.ConnectionState == DeviceConnectionState.Connected); }
		}

		/// <summary>
		/// Gets an array containing all option radio buttons.
		/// </summary>
		private DescriptiveRadioButton[] OptionButtons
		{
			get
			{
				if (OptionButtons_ == null)
				{
					OptionButtons_ = new[]
					{
						ImportConnectionsRadioBtn, ImportUnlockedParamsRadioBtn, ImportAllParamsRadioBtn
					};
				}
				return OptionButtons_;
			}
		}

		private DescriptiveRadioButton _SelectedOptionButton;

		/// <summary>
		/// Gets or sets the currently selected option button.
		/// </summary>
		private DescriptiveRadioButton SelectedOptionButton
		{
			get
			{
				if (_SelectedOptionButton == null)
				{
					// Resolved lazily from the checked button, since this can be read before any
					// Checked event has set it.
					_SelectedOptionButton = OptionButtons.FirstOrDefault(b => b.IsChecked.Value);
				}

				return _SelectedOptionButton;
			}
			set
			{
				// Re-selecting the same button does nothing, so the presented list is only rebuilt
				// on a real change of option.
				if (value != _SelectedOptionButton)
				{
					_SelectedOptionButton = value;

					// Update presented source devices
					if (value == ImportConnectionsRadioBtn)
					{
						_presentedSourceDevices = null;
					}
					else if (value == ImportUnlockedParamsRadioBtn)
					{
						_presentedSourceDevices = MatchingSourceDevices == null ? null : MatchingSourceDevices.ToArray();
					}
					else if (value == ImportAllParamsRadioBtn)
					{
						_presentedSourceDevices = SourceDevicesWithProfiles == null ? null : SourceDevicesWithProfiles.ToArray();
					}
					else
					{
						throw new NotSupportedException("Unsupported button: " + value.Name);
					}

					// Update combo boxes
					if (_presentedSourceDevices != null)
					{
						SourceComboBox.ItemsSource = _presentedSourceDevices.Select(sd => sd.Name);
						SourceComboBox.IsEnabled = true;

						// A single candidate is selected at once, which raises SelectionChanged
						// and fills the target list.
						if (_presentedSourceDevices.Length == 1)
						{
							SourceComboBox.SelectedIndex = 0;
						}
					}
					else
					{
						// The target list is cleared too, because it was derived from a source
						// selection that no longer applies.
						SourceComboBox.ItemsSource = null;
						SourceComboBox.IsEnabled = false;
						TargetComboBox.ItemsSource = null;
						TargetComboBox.IsEnabled = false;
					}

					UpdateImportButton();
				}
			}
		}

		/// <summary>
		/// Gets the source devices which have the same ActualProductIds as the connected devices. 
		/// The result will be null if no source file has been loaded.
		/// </summary>
		private IEnumerable<DeviceInfo> MatchingSourceDevices
		{
			get
			{
				if (_allSourceDevices == null)
				{
					return null;
				}

				var ret = new List<DeviceInfo>();
				foreach (DeviceInfo sd in _allSourceDevices)
				{
					foreach (Device td in ConnectedDevices)
					{
						// A source matches when its product id equals the connected device's id or
						// that id's equivalent; each source is added at most once because of the
						// break.
						if ((sd.ActualProductId == td.ActualProductId) || (sd.ActualProductId == td.ActualProductId.GetEquivalent()))
						{
							ret.Add(sd);
							break;
						}
					}
				}

				// Getter with a side effect: every read replaces _knownSourceDevices with the
				// product-id matches against currently connected devices.
				_knownSourceDevices = ret;
				return ret;
			}
		}

		/// <summary>
		/// Gets an IEnumerable of DeviceInfos from the profile file that have associated profiles, and not set profile. 
		/// The set profiles are for replacing with set files, not uploading to devices.
		/// </summary>
		private IEnumerable<DeviceInfo> SourceDevicesWithProfiles
		{
			get
			{
				if (_allSourceDevices == null)
				{
					return null;
				}

				// Unlike the target filter below, the equivalent product id is also accepted here.
				return _allSourceDevices.Where(d => DeviceSpecifics.ProfileProducts.Contains(d.ActualProductId) || DeviceSpecifics.ProfileProducts.Contains(d.ActualProductId.GetEquivalent()));
			}
		}

		/// <summary>
		/// Gets an IEnumerable of Devices from the connected devices that have a profile available, and not common products.
		/// </summary>
		private IEnumerable<Device> TargetDevicesWithProfiles
		{
			get { return ConnectedDevices.Where(d => DeviceSpecifics.ProfileProducts.Contains(d.ActualProductId)); }
		}

		private void ImportOptionsRadioBtn_Checked(object sender, RoutedEventArgs e)
		{
			var button = sender as DescriptiveRadioButton;
			// Checked can fire while InitializeComponent applies IsChecked="True" from XAML,
			// before the window is initialized; those early events are ignored.
			if (IsInitialized && button != null && button.IsChecked.Value)
			{
				SelectedOptionButton = button;
			}
		}

		private void BrowseButton_Click(object sender, RoutedEventArgs e)
		{
			var dialog = new System.Windows.Forms.OpenFileDialog();
			dialog.Filter = UI.Properties.Resources.ExcelFileFilter;
			if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
			{
				return;
			}

			try
			{
				_allSourceDevices = ExcelSerializer.Read(dialog.FileName, out _sourceProfilesAreValid);
				var knownDeviceAddresses = Device.KnownDevices.Select(kd => kd.Address);
				// True only when every address in the file belongs to a known device; an empty
				// file also gives true.
				_allSourceDevicesAreKnown = !_allSourceDevices.Any(sd => !knownDeviceAddresses.Contains(sd.Address));
				_knownSourceDevices = _allSourceDevices.Where(sd => Device.KnownDevices.Any(kd => kd.ActualProductId == sd.ActualProductId));

				// With locked-parameter checking disabled, profiles are treated as valid so the
				// full-profile import is not blocked on validation.
				if (App.LockedParameterCheckingDisabled)
				{
					_sourceProfilesAreValid = true;
				}

				SelectedFileTextBox.Text = dialog.FileName;
			}
			catch (Exception ex)
			{
				// On a read failure all source state is reset so the option checks below treat it
				// as no file loaded.
				MessageBox.Show(this, ex.Message, Title.ToString(), MessageBoxButton.OK, MessageBoxImage.Error);
				SelectedFileTextBox.Text = null;
				_allSourceDevices = null;
				_knownSourceDevices = null;
				_sourceProfilesAreValid = false;
			}

			UpdateImportOptions();

			// Rebuild the presented source devices from the newly loaded file, even when the
			// selected option has not changed; the old source and target choices no longer apply.
			SourceComboBox.SelectedIndex = -1;
			TargetComboBox.ItemsSource = null;
			TargetComboBox.IsEnabled = false;
			DescriptiveRadioButton selectedButton = SelectedOptionButton;
			_SelectedOptionButton = null;
			SelectedOptionButton = selectedButton;
		}

		private void SourceComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (SourceComboBox.SelectedIndex < 0)
			{
				return;
			}

			// uses the ActualProductId of the source devices from the file import to get a matching connected device
			_targetDevices = ConnectedDevices.Where(d => d.ActualProductId == _presentedSourceDevices[SourceComboBox.SelectedIndex].ActualProductId || d.ActualProductId.GetEquivalent() == _presentedSourceDevices[SourceComboBox.SelectedIndex].ActualProductId).ToArray();

			if (_targetDevices != null && _targetDevices.Length > 0)
			{
				TargetComboBox.ItemsSource = _targetDevices.Select(d => d.Name);
				TargetComboBox.IsEnabled = true;

				if (_targetDevices.Length == 1)
				{
					TargetComboBox.SelectedIndex = 0;
				}
			}
			else
			{
				TargetComboBox.ItemsSource = null;
				TargetComboBox.IsEnabled = false;
			}

			UpdateImportButton();
		}

		private void TargetComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			UpdateImportButton();
		}

		private void ImportButton_Click(object sender, RoutedEventArgs e)
		{
			Device targetDevice = null;
			if (SelectedOptionButton != ImportConnectionsRadioBtn)
			{
				// A selected target is guaranteed here only because the button is enabled just
				// when TargetComboBox.SelectedIndex >= 0.
				targetDevice = _targetDevices[TargetComboBox.SelectedIndex];
				if (targetDevice == null)
				{
					return;
				}
			}

			if (SelectedOptionButton == ImportAllParamsRadioBtn)
			{
				MessageBoxResult result = MessageBox.Show(string.Format(Properties.Resources.DeviceProfileResetConfirm, targetDevice.Name), Title, MessageBoxButton.YesNo, MessageBoxImage.Question);
				if (result != MessageBoxResult.Yes)
					return;
			}

			// The window closes before any import work starts, so error boxes and completion
			// callbacks below run with this closed window as owner; they still read its fields and
			// combo box indexes afterwards.
			Close();

			if (SelectedOptionButton == ImportConnectionsRadioBtn)
			{
				try
				{
					foreach (DeviceInfo info in _allSourceDevices)
					{
						if (info.Address == null)
						{
							continue;
						}
						Device device = Device.AddDevice(info.Address, info.ActualProductId);
						// Connection is started asynchronously; an exception from one entry stops
						// the remaining entries, yet the reconnections are still saved.
						device.ConnectAsync(info.PasswordHash, false, false);
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Error);
				}

				((MainWindow)App.MainWindow).SaveAutomaticReconnections();
			}
			else if (SelectedOptionButton == ImportUnlockedParamsRadioBtn)
			{
				foreach (var item in _presentedSourceDevices[SourceComboBox.SelectedIndex].ParameterValues)
				{
					var parameter = item.Key;
					//find out if the target device has this parameter, and if it is unlocked
					WriteAccess targetDevWA = targetDevice.GetParameterWriteAccess(parameter);
					// Only parameters the target can write are queued as pending changes; nothing
					// is written to the device here.
					if (targetDevWA == WriteAccess.LockedByCommunication || targetDevWA == WriteAccess.None)
					{
						continue;
					}

					ParameterBox.UpdatePendingChange(targetDevice, parameter, item.Value, null);
				}
			}
			else if (SelectedOptionButton == ImportAllParamsRadioBtn)
			{
				// The blocking operation window is shown after the reset has been requested; it is
				// ended in OnSetProfileParametersComplete, or by the main window's handler when
				// the reset fails.
				targetDevice.DoActionAsync(DeviceAction.ResetParameterDefaults, OnResetParameterDefaultsComplete, null);
				OperationWindow.BeginBlockingOperation();
			}
		}

		/// <summary>
		/// Called when a personality profile import operation has completed.
		/// </summary>
		/// <param name="asyncResult"></param>
		private void OnImportPersonalityProfileCompleted(ICancelableAsyncResult asyncResult)
		{
			OperationWindow.EndBlockingOperation();
			if (asyncResult.Error == null)
				MessageBox.Show(this, "Personality profile imported successfully.", Title, MessageBoxButton.OK, MessageBoxImage.Information);
			else
				MessageBox.Show(this, "Failed to import personality profile.", Title, MessageBoxButton.OK, MessageBoxImage.Information);
		}

		private void UpdateImportOptions()
		{
			//0
			if (_allSourceDevices == null)
			{
				DisableImportOptions(UI.Properties.Resources.ImportOpDisabledReasonNoSourceFile,
									 OptionButtons);
			}
			//1
			else if (!_allSourceDevices.Any())
			{
				DisableImportOptions(UI.Properties.Resources.ImportOpDisabledReasonNoSourceDevices,
									OptionButtons);
			}
			//2
			else if (!ConnectedDevices.Any())
			{
				DisableImportOptions(UI.Properties.Resources.ImportOpDisabledReasonNoTargetDevices,
									 ImportUnlockedParamsRadioBtn,
									 ImportAllParamsRadioBtn);
			}
			//3
			else if (!MatchingSourceDevices.Any())
			{
				DisableImportOptions(UI.Properties.Resources.ImportOpDisabledReasonNoMatchingSourceDevices,
									 ImportUnlockedParamsRadioBtn,
									 ImportAllParamsRadioBtn);
			}
			//4
			else if (!SourceDevicesWithProfiles.Any())
			{
				DisableImportOptions(UI.Properties.Resources.ImportOpDisabledReasonNoSourceDevicesWithProfiles,
									 ImportAllParamsRadioBtn);
			}
			//5
			else if (!TargetDevicesWithProfiles.Any())
			{
				DisableImportOptions(UI.Properties.Resources.ImportOpDisabledReasonNoTargetDevicesWithProfiles,
									 ImportAllParamsRadioBtn);
			}
			//6
			else if (!_sourceProfilesAreValid)
			{
				DisableImportOptions(UI.Properties.Resources.ImportOpDisabledReasonInvalidProfiles,
									 ImportAllParamsRadioBtn);
			}
			else
			{
				DisableImportOptions(null);
			}

			// When every device in the file is already known, reconnecting is pointless, so that
			// option is disabled and the unlocked-parameters option is checked instead.
			if (ImportConnectionsRadioBtn.IsEnabled && ImportUnlockedParamsRadioBtn.IsEnabled && _allSourceDevicesAreKnown)
			{
				ImportConnectionsRadioBtn.IsEnabled = false;
				ImportConnectionsRadioBtn.ReasonDisabled = UI.Properties.Resources.ImportOpDisabledReasonAllSourceDevicesKnown;
				ImportUnlockedParamsRadioBtn.IsChecked = true;
			}
		}

		private void DisableImportOptions(string reason, params DescriptiveRadioButton[] buttonsToDisable)
		{
			// A null reason or an empty list means every option is enabled.
			if (reason == null || buttonsToDisable == null || buttonsToDisable.Length == 0)
			{
				buttonsToDisable = new DescriptiveRadioButton[0];
			}

			foreach (DescriptiveRadioButton radioButton in OptionButtons)
			{
				if (buttonsToDisable.Contains(radioButton))
				{
					radioButton.IsEnabled = false;
					radioButton.ReasonDisabled = reason;
				}
				else
				{
					radioButton.IsEnabled = true;
					radioButton.ReasonDisabled = null;
				}
			}

			// The selection is only moved when some but not all options were disabled; with all
			// disabled there is nothing left to move it to.
			if (buttonsToDisable.Length > 0 && buttonsToDisable.Length != OptionButtons.Length)
			{
				if (!SelectedOptionButton.IsEnabled)
				{
					if (SelectedOptionButton == ImportConnectionsRadioBtn)
					{
						// Moving the check raises Checked, which updates SelectedOptionButton and
						// the presented source devices.
						ImportUnlockedParamsRadioBtn.IsChecked = true;
					}
					else
					{
						ImportConnectionsRadioBtn.IsChecked = true;
					}
				}
			}

			UpdateImportButton();
		}

		private void UpdateImportButton()
		{
			// Reconnecting needs no target; both parameter imports need a selected target device.
			ImportButton.IsEnabled = SelectedOptionButton.IsEnabled && (ImportConnectionsRadioBtn.IsChecked.Value || (TargetComboBox.SelectedIndex >= 0));
		}

		private void OnResetParameterDefaultsComplete(ICancelableAsyncResult ar)
		{
			if (ar.Error != null)
			{
				((MainWindow)App.MainWindow).OnDeviceActionComplete(ar);
				return;
			}

			// Relies on the combo box selections being unchanged since the import was started; the
			// window is closed by then, so they keep their values.
			var targetDevice = _targetDevices[TargetComboBox.SelectedIndex];

			var changes = new List<ParameterChange>();
			foreach (var item in _presentedSourceDevices[SourceComboBox.SelectedIndex].ParameterValues)
			{
				var parameterDefinition = item.Key;
				//find out if the target device has this parameter, and if it is unlocked
				WriteAccess targetDevWA = targetDevice.GetParameterWriteAccess(parameterDefinition);
				// Unlike the unlocked-parameters import, parameters with WriteAccess.None are kept
				// here, because the device has just been reset to defaults; only parameters locked
				// by communication or configuration are skipped.
				if (targetDevWA == WriteAccess.LockedByCommunication || targetDevWA == WriteAccess.LockedByConfiguration)
				{
					continue;
				}
				// ignore all inverter settings for flola, wich in comback is ProductId 49 and hav a Name that contains input, output or charger, to make sure all cominbations are ignored
				// in Comback, all writeble parameters that we import from existing files can be ignored in this. if this may change a more differenciation behaviour must be created.
				if (targetDevice.Product.Id == ProductId.Comback && ((parameterDefinition.Name.Contains("Input") || parameterDefinition.Name.Contains("Output") || parameterDefinition.Name.Contains("Charger")) && parameterDefinition.ObjectId == 0))
				{
					continue;
				}
				changes.Add(new ParameterChange(targetDevice, parameterDefinition, item.Value));
			}

			// With exactly one known device that is not a Comback, the profile goes through the
			// single-device path; in every other case all changes go through the multi-device
			// setter. The changes list is passed as state so the completion handler can report
			// per-parameter errors.
			if (Device.KnownDevices.Count == 1 && Device.KnownDevices[0].Product.Id != ProductId.Comback)
			{
				var device = Device.KnownDevices[0];
				device.ImportSingleDeviceProfile(changes, OnSetProfileParametersComplete, changes);
			}
			else
			{
				Device.SetDevicesParametersAsync(changes, OnSetProfileParametersComplete, changes);
			}
		}

		private void OnSetProfileParametersComplete(ICancelableAsyncResult ar)
		{
			OperationWindow.EndBlockingOperation();

			if (ar.Error == null)
			{
				if (!ParameterChangeErrorWindow.ShowErrors((List<ParameterChange>)ar.AsyncState))
				{
					MessageBox.Show(this, Properties.Resources.DeviceProfileUpdatedSuccessfully, Title, MessageBoxButton.OK, MessageBoxImage.Information);
				}
			}
			else
			{
				MessageBox.Show(this, ar.Error.Message, Title, MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
	}
}
