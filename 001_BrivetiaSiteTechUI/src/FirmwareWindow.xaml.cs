/*
 * Provides a WPF window that picks a firmware file for one Device, checks it against the device's
 * current version and product rules, and then sends it to the device. BrowseButton_Click reads the
 * file's version by type and leaves UpdateButton enabled or disabled with a message. For RDC2 V4
 * devices that decision waits for an asynchronous device check that ends in OnValidationComplete.
 * UpdateButton_Click dispatches by extension: plain files are read whole, dec3500 packages send
 * one byte array, and zip or apm603 packages queue one action per entry. Each queued action starts
 * when the previous completion callback runs. The version fields, SelectedFile, the action queue
 * and packageError carry state from browsing to updating and between callbacks.
 */
namespace Brivetia.SiteTech.UI
{
    using System;
    using System.Windows;
    using System.IO;
    using Forms = System.Windows.Forms;
    using System.Windows.Controls;
    using System.Collections.Generic;
    using System.Windows.Media;
    using Brivetia.SiteTech.Identifiers;
    using Brivetia.SiteTech.Network;

    /// <summary>
    /// Displays a form that manages the firmware update functionality.
    /// </summary>
    public sealed partial class FirmwareWindow
    {
        /// <summary>
        /// The device whose firmware we are updating.
        /// </summary>
        private readonly Device _device;

        /// <summary>
        /// The stream used for input during the firmware update.
        /// </summary>
        private FileStream _updateFileStream;

        /// <summary>
        /// Device firmware version read once when the window opens, or null if none was returned.
        /// Used by the downgrade checks and copied out for dec3500 packages.
        /// </summary>
        private Version _versionBefore;
        /// <summary>
        /// Version of the most recently selected file, set near the end of BrowseButton_Click. Used
        /// by the Mpac and AC3E checks and quoted in the RDC2 V4 refusal messages.
        /// </summary>
        private Version _toVersion;

        /// <summary>
        /// Dependency property behind VersionAttempted. ShowNewVersion sets it, and
        /// ShowUpdateStatus copies it into VersionAfter on success.
        /// </summary>
        private static readonly DependencyProperty VersionAttemptedProperty =
            DependencyProperty.Register("VersionAttempted", typeof(Version), typeof(FirmwareWindow));
        /// <summary>
        /// Gets or sets VersionAttempted.
        /// </summary>
        /// <value>VersionAttempted as a Version.</value>
        public Version VersionAttempted
        {
            get
            {
                return (Version)GetValue(VersionAttemptedProperty);
            }

            set
            {
                SetValue(VersionAttemptedProperty, value);
            }
        }

        /// <summary>
        /// Backs VersionAfter, the version reported once an update finishes: the attempted version
        /// on success, or a fresh read from the device on failure.
        /// </summary>
        private static readonly DependencyProperty VersionAfterProperty =
            DependencyProperty.Register("VersionAfter", typeof(Version), typeof(FirmwareWindow));

        /// <summary>
        /// Gets or sets VersionAfter.
        /// </summary>
        /// <value>VersionAfter as a Version.</value>
        public Version VersionAfter
        {
            get
            {
                return (Version)GetValue(VersionAfterProperty);
            }

            set
            {
                SetValue(VersionAfterProperty, value);
            }
        }

        /// <summary>
        /// Backs SelectedFile, the dialog path that every later extension check and the
        /// UpdateButton_Click dispatch test. It defaults to an empty string rather than null.
        /// </summary>
        private static readonly DependencyProperty SelectedFileProperty =
            DependencyProperty.Register("SelectedFile", typeof(string), typeof(FirmwareWindow), new FrameworkPropertyMetadata(string.Empty));

        /// <summary>
        /// Gets or sets SelectedFile.
        /// </summary>
        /// <value>SelectedFile as a string.</value>
        public string SelectedFile
        {
            get
            {
                return (string)GetValue(SelectedFileProperty);
            }

            set
            {
                SetValue(SelectedFileProperty, value);
            }
        }

        /// <summary>
        /// Extensions are matched as substrings: every check calls Contains on the full path, so a
        /// match anywhere in the path counts, not only at its end.
        /// </summary>
        private string FirmwarePackageExtension = ".zip";

        private string FirmwareDec3500PackageExtension = ".dec3500-fw";

        private string FirmwareApm603PackageExtension = ".apm603-fw";
        
        private string FirmwareAdc2dPackageExtension = ".adc2d-fw";

        /// <summary>
        /// Pending steps of a multi-entry package. RunNextFirmwarePackageAction dequeues one step
        /// each time the previous step completes successfully.
        /// </summary>
        Queue<Action> firmwarePackageActions = new Queue<Action>();

        /// <summary>
        /// Set only when a component update reports Error and not cleared anywhere in this window.
        /// Once set, OnComponentUpdateFirmwareCompleted stops running queued steps.
        /// </summary>
        private bool packageError;

        /// <summary>
        /// Build a FirmwareWindow and show the contents.
        /// </summary>
        /// <param name="device">The device to upgrade.</param>
        public FirmwareWindow(Device device)
        {
            this._device = device;
            InitializeComponent();

            // QA-requested window title for firmware update
            Title = Title + " - " + device.Name;
            // The cast expects the parameter to hold a Version. A null result leaves VersionBefore
            // empty and disables the version-based checks that test _versionBefore.
            _versionBefore = (Version)_device.GetParameterValue(0, ParameterId.FirmwareVer);
            if (this._versionBefore != null)
            {
                this.VersionBefore.Text = this._versionBefore.ToString();

                // In bootloader mode the localized bootloader word is appended in parentheses
                // after the version.
                if (device.IsBootloader)
                {
                    this.VersionBefore.Text += " (" + Properties.Resources.Bootloader + ')';
                }
            }
        }

        private void BrowseButton_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new Forms.OpenFileDialog();
            string[] filters = null;
            bool isValid;

            // if AC3E V4.9, only firmware with extension .adc2d needs to be allowed
            if (_device.ActualProductId == ProductId.Ac3e)
            {
                isValid = DeviceSpecifics.IsAdc2DFileUpgradeValid(_device);
                if(isValid)
                {
                    filters = new string[] { "Firmware|" + "*" + FirmwareAdc2dPackageExtension + ";" };
                }
                else
                {
                    filters = new string[] { "Firmware|" + "*.bin;"};
                }
            }
            else
            {
                filters = new string[] { "Firmware|" +
                        "*.bin;" +
                        "*" + FirmwareApm603PackageExtension + ";" +
                        "*" + FirmwareDec3500PackageExtension + ";" +
                        "*" + FirmwarePackageExtension, "All files|*.*" };
            }
            dialog.Filter = String.Join("|", filters);
            dialog.CheckFileExists = true;
            dialog.Multiselect = false;

            var result = dialog.ShowDialog();
            if (result != Forms.DialogResult.OK)
            {
                return;
            }

            // Clears the previous selection's message and hides the result rows, so each selection
            // starts blank. ShowNewVersion shows them again.
            ValidationMessage.Visibility = Visibility.Collapsed;

            // QA-requested edits to the UI when a valid file is selected
            VersionAttemptedLabel.Visibility = Visibility.Collapsed;
            VersionAttemptedValue.Visibility = Visibility.Collapsed;
            UpdateButton.Visibility = Visibility.Collapsed;

            SelectedFile = dialog.FileName;

            // MpacV3 and MpacV4 reject zip packages outright. The version rows are shown, but the
            // button stays disabled and no version is read from the file.
            if (_device.ActualProductId == ProductId.MpacV3 || _device.ActualProductId == ProductId.MpacV4)
            {
                if (SelectedFile.Contains(FirmwarePackageExtension))
                {
                    this.VersionAttemptedLabel.Text = "New version:";
                    this.VersionAttemptedLabel.Visibility = Visibility.Visible;
                    this.VersionAttemptedValue.Visibility = Visibility.Visible;

                    // QA-requested edits to the UI when a valid file is selected
                    this.SelectedFileLabel.Visibility = Visibility.Visible;
                    this.SelectedFileValue.Visibility = Visibility.Visible;
                    this.BrowseButton.Content = "_Browse";
                    this.BrowseButton.Width = 80;

                    this.UpdateButton.Visibility = Visibility.Visible;

                    ShowValidationMessage("The firmware file format is not designed to be used on the connected device.");
                    UpdateButton.IsEnabled = false;

                    return;
                }
            }
            // Reads the file's version by type. The zip, apm603 and dec3500 branches open the
            // package itself; any other file, including .bin and adc2d, goes to
            // VerifyFirmwareFile, which asks the Device object.
            Version fileVersion;

            if (dialog.FileName.Contains(this.FirmwarePackageExtension))
            {
                var firmwarePackage = new FirmwarePackage(dialog.FileName);
                fileVersion = firmwarePackage.ValidateFirmwareZipPackage();

                ShowNewVersion(fileVersion);
            }
            else if (dialog.FileName.Contains(this.FirmwareApm603PackageExtension))
            {
                var apm603FirmwarePackage = new FirmwareApm603Package(dialog.FileName);
                fileVersion = apm603FirmwarePackage.ValidateFirmwareZipPackage();
                ShowNewVersion(fileVersion);

                // A major version above 100 on either side skips the downgrade test and returns at
                // once. This happens before _toVersion is set and before the general checks below
                // run.
                if (fileVersion.Major > 100 || _versionBefore?.Major > 100)
                {
                    return;
                }
                // Only a strictly older file is blocked here. For example, device 2.3.0 with file
                // 2.1.0 disables update, but a file of the same version passes.
                if (_versionBefore != null && _versionBefore > fileVersion)
                {
                    ShowValidationMessage("Note: The firmware version to apply is not newer than the device's existing version!");
                    UpdateButton.IsEnabled = false;
                    return;
                }
            }
            else if   (dialog.FileName.Contains(this.FirmwareDec3500PackageExtension))
            {
                var dec3500FirmwarePackage = new FirmwareDec3500Package(dialog.FileName);
                fileVersion = dec3500FirmwarePackage.ValidateFirmwareZipPackage();
                ShowNewVersion(fileVersion);

                // Copies both versions into UiFirmwareWindow before any update starts.
                UiFirmwareWindow.toVersion = fileVersion;
                UiFirmwareWindow._versionBefore = _versionBefore;
            }
            else
            {
                fileVersion = VerifyFirmwareFile(dialog.FileName);
            }

            this._toVersion = fileVersion;
            // Reads the device version again. This value, not _versionBefore, goes to the RDC2 V4
            // test and to IsUpgradeValid.
            var versionBeforeAsync = (Version)_device.GetParameterValue(ParameterId.FirmwareVer, 0);

            // RDC2 V4 devices (standard or OEM) outside bootloader mode, above 1.4.4 and with a
            // readable file version, let the device decide. The button is disabled here,
            // OnValidationComplete may re-enable it, and none of the later checks run.
            if (!_device.IsBootloader)
                if (_device.ActualProductId == ProductId.Rdc2v4 || _device.ActualProductId == ProductId.Rdc2v4Oem)
                    if (versionBeforeAsync > new Version(1, 4, 4) || versionBeforeAsync > new Version(101, 0, 3))
                        if (fileVersion != null)
                        {
                            this.UpdateButton.IsEnabled = false;
                            // Packs Major into the low byte, Minor into the next and Build above
                            // that. For example, 1.5.2 becomes 1 | 5<<8 | 2<<16 = 132353
                            // (0x020501).
                            int firmwareVersion = fileVersion.Major;
                            firmwareVersion |= fileVersion.Minor << 8;
                            firmwareVersion |= fileVersion.Build << 16;
                            this._device.ValidateFirmwareRequest(firmwareVersion, this.OnValidationComplete, null);
                            return;
                        }

            // The general product rules set the baseline. Later checks may overwrite both the
            // button state and the message, and the adc2d check can re-enable a button disabled
            // here.
            UpgradeValidationInfo upgradeValidationInfo = this.IsUpgradeValid(versionBeforeAsync, fileVersion);
            if (!upgradeValidationInfo.UpgradeIsValid)
            {
                UpdateButton.IsEnabled = false;
                ShowValidationMessage(upgradeValidationInfo.ValidationMessage);
            }
            else
            {
                UpdateButton.IsEnabled = true;
            }

            if (_device.ActualProductId == ProductId.MpacV3 || _device.ActualProductId == ProductId.MpacV4)
            {
                // Mpac devices at 1.11.0 or later may not go below 1.11.0 when the target is above
                // 1.6.0 or the device is in bootloader mode. Device 1.12.0 with file 1.8.0 is
                // blocked, while file 1.5.0 on a running device is not caught here.
                if (_versionBefore != null && _versionBefore >= new Version(1, 11, 0))
                {
                    if (_device.IsBootloader || _toVersion > new Version(1, 6, 0))
                    {
                        if (_toVersion < new Version(1, 11, 0))
                        {
                            ShowValidationMessage("Downgrading to Mpac firmware from " + versionBeforeAsync + " to " + _toVersion + " and earlier is not allowed.");
                            UpdateButton.IsEnabled = false;
                        }
                    }
                }
            }

            // APM603 and DEC3500 devices take only their packages, so any path containing .bin
            // disables the update.
            if (_device.ActualProductId == ProductId.Apm603 || _device.ActualProductId == ProductId.Dec3500)
            {
                if (SelectedFile.Contains(".bin"))
                {
                    UpdateButton.IsEnabled = false;
                    ShowValidationMessage("The firmware file format is not designed to be used on the connected device.");
                }
            }
            // For adc2d files this check sets the final state, overriding whatever IsUpgradeValid
            // decided.
            if (SelectedFile.Contains(this.FirmwareAdc2dPackageExtension))
            {
                isValid = DeviceSpecifics.IsAdc2DUpgradeValid(_device, versionBeforeAsync, fileVersion);
                if (!isValid)
                {
                    UpdateButton.IsEnabled = false;
                    ShowValidationMessage("The firmware file format is not designed to be used on the connected device.");
                }
                else
                {
                    UpdateButton.IsEnabled = true;
                }
            }

            if (SelectedFile.Contains(".bin") && _device.ActualProductId == ProductId.Ac3e)
            {
                // H0P54-13476: Disables any attempts to update the AC3e to a bin file of version 5.0 or later
                if (_toVersion >= new Version(5, 0, 0))
                {
                    UpdateButton.IsEnabled = false;
                    ShowValidationMessage("The firmware file format is not designed to be used on the connected device.");
                }
                
            }
        }

        /// <summary>
        /// Completion callback for the RDC2 V4 device check started in BrowseButton_Click. The
        /// verdict comes from DeviceSpecifics.Rdc2ValidateFirmwareResponse, not from the result. If
        /// the request failed, nothing changes and the button stays disabled.
        /// </summary>
        void OnValidationComplete(ICancelableAsyncResult result)
        {
            if (result.Error == null)
            {
                if (DeviceSpecifics.Rdc2ValidateFirmwareResponse)
                {
                    UpdateButton.IsEnabled = true;
                }
                else
                {
                    UpdateButton.IsEnabled = false;
                    // The refusal quotes the device version read now and the file version held in
                    // _toVersion.
                    if (_device.ActualProductId == ProductId.Rdc2v4)
                    {
                        Version version = (Version)_device.GetParameterValue(ParameterId.FirmwareVer, 0);
                        if (version > new Version(101, 0, 3))
                        {
                            ShowValidationMessage("Downgrading to RDC2V4 firmware from " + version + " to " + _toVersion + " and earlier is not allowed.");
                        }
                        else
                        {
                            ShowValidationMessage("Downgrading to RDC2V4 firmware from " + version + " to " + _toVersion + " and earlier is not allowed.");
                        }
                    }
                    else if (_device.ActualProductId == ProductId.Rdc2v4Oem)
                    {
                        Version version = (Version)_device.GetParameterValue(ParameterId.FirmwareVer, 0);
                        ShowValidationMessage("Downgrading to RDC2V4 firmware from " + version + " to " + _toVersion + " and earlier is not allowed.");
                    }
                }
            }
        }

        /// <summary>
        /// Delegates to DeviceSpecifics with this window's device; the result carries both the
        /// verdict and its message.
        /// </summary>
        private UpgradeValidationInfo IsUpgradeValid(Version fromVersion, Version toVersion)
        {
            return DeviceSpecifics.IsUpgradeValid(_device, fromVersion, toVersion);
        }

        /// <summary>
        /// Asks the device to check a raw firmware file and returns the version it reports, or
        /// null. A null version shows the generic failure text, and an exception shows its own
        /// message and returns null. The stream is closed in every case.
        /// </summary>
        private Version VerifyFirmwareFile(string fileName)
        {
            Version newVersion = null;
            try
            {
                this._updateFileStream = File.OpenRead(fileName);
                newVersion = this._device.VerifyFirmwareCompatibility(this._updateFileStream);
                if (newVersion == null)
                {
                    ShowValidationMessage(null);
                }
                else
                {
                    ShowNewVersion(newVersion);

                    // QA-requested message if downgrade version
                    if (_versionBefore != null && _versionBefore >= newVersion)
                    {
                        // Unlike the package checks, an equal version also triggers this warning,
                        // and the button state is left unchanged.
                        ShowValidationMessage("Note: The firmware version to apply is not newer than the device's existing version.  This operation could reset your device configuration settings.  Export your controller's configuration before proceeding.");
                    }
                }
            }
            catch (Exception ex)
            {
                ShowValidationMessage(ex.Message);
                return null;
            }
            finally
            {
                if (this._updateFileStream != null)
                {
                    this._updateFileStream.Close();
                }
            }

            return newVersion;
        }

        /// <summary>
        /// Dispatches on the selected path. Zip and apm603 packages run as a queue of entries,
        /// dec3500 packages send their single image, and anything else, such as .bin or adc2d
        /// files, is read whole from disk.
        /// </summary>
        private void UpdateButton_Click(object sender, RoutedEventArgs e)
        {
            this.UpdateButton.Visibility = Visibility.Hidden;

            if (this.SelectedFile.Contains(this.FirmwarePackageExtension) || this.SelectedFile.Contains(this.FirmwareApm603PackageExtension))
            {
                ExecuteFirmwarePackage(this.SelectedFile);
            }
            else if (this.SelectedFile.Contains(this.FirmwareDec3500PackageExtension))
            {
                ExecuteFirmwareDec3500Package(this.SelectedFile);
            }
            else
            {
                UpdateControllerFirmware(this.SelectedFile);
            }
        }

        /// <summary>
        /// Reopens the dec3500 package and sends its firmwareBytes as one image. On success,
        /// OnUpdateFirmwareCompleted closes the window.
        /// </summary>
        private void ExecuteFirmwareDec3500Package(string zipFileName)
        {
            this.UpdatingPanel.Visibility = Visibility.Visible;

            var firmwarePackage = new FirmwareDec3500Package(zipFileName);

            UpdateControllerFirmwareWithBytes(firmwarePackage.firmwareBytes);
        }

        /// <summary>
        /// Turns each package entry into a queued action in package order, then starts the first.
        /// Primary entries flash the controller and continue through OnUpdateFirmwareCompleted.
        /// Other entries update one component by ComponentId and continue through
        /// OnComponentUpdateFirmwareCompleted.
        /// </summary>
        private void ExecuteFirmwarePackage(string zipFileName)
        {
            this.UpdatingPanel.Visibility = Visibility.Visible;

            var firmwarePackage = new FirmwarePackage(zipFileName);
            
            foreach (var package in firmwarePackage.Entries)
            {
                // Each lambda captures its own entry, so it sends that entry's bytes when it runs
                // later.
                FirmwarePackage.PackageEntry entry = package;

                if (package.IsPrimary)
                {
                    Action action = () => { UpdateControllerFirmwareWithBytes(entry.FirmwareBytes); };

                    this.firmwarePackageActions.Enqueue(action);
                }
                else
                {
                    Action action = () =>
                    {
                        this._device.UpdateComponentFirmware
                            (entry.ComponentId, entry.FirmwareBytes, this.OnComponentUpdateFirmwareCompleted, this.OnStatusChanged, this.OnPercentCompleteChanged, null);
                    };

                    this.firmwarePackageActions.Enqueue(action);
                }
            }
            
            this.RunNextFirmwarePackageAction();
        }

        /// <summary>
        /// Progress callback for component updates. The first report switches the bar from
        /// indeterminate to a shown value.
        /// </summary>
        private void OnPercentCompleteChanged(double percentComplete)
        {
            this.prgUpdateBar.IsIndeterminate = false;
            prgUpdateBar.Value = Convert.ToDouble(percentComplete);
        }

        /// <summary>
        /// Status callback for component updates: returns true for TimedOut, Error and Success and
        /// false for any other status. Only Error sets packageError and shows the failure; TimedOut
        /// does not stop the queue.
        /// </summary>
        private bool OnStatusChanged(ComponentUpdateStatus status)
        {
            this.D("ComponentUpdateStatus: " + status);

            switch (status)
            {
                case ComponentUpdateStatus.TimedOut:
                    return true;
                case ComponentUpdateStatus.Error:
                    this.packageError = true;
                    this.ShowUpdateStatus(new Exception("Component firmware update failed unexpectedly."));
                    return true;
                case ComponentUpdateStatus.Success:
                    return true;
            }
            return false;
        }

        public void D(string s)
        {
        }

        /// <summary>
        /// Each call replaces the previous text, so the last failing check's message is the one
        /// left showing. A null message falls back to a generic failure.
        /// </summary>
        private void ShowValidationMessage(string message)
        {
            this.ValidationMessage.Visibility = Visibility.Visible;
            this.ValidationMessage.Text = message ?? "Validation failed on the selected file.";
        }

        /// <summary>
        /// Publishes a file's version and reveals its rows and the update button. IsEnabled is left
        /// untouched, so the caller's checks decide whether the button works.
        /// </summary>
        private void ShowNewVersion(Version version)
        {
            this.VersionAttempted = version;
            this.VersionAttemptedLabel.Text = "New version:";
            this.VersionAttemptedLabel.Visibility = Visibility.Visible;
            this.VersionAttemptedValue.Visibility = Visibility.Visible;

            // QA-requested edits to the UI when a valid file is selected
            this.SelectedFileLabel.Visibility = Visibility.Visible;
            this.SelectedFileValue.Visibility = Visibility.Visible;
            this.BrowseButton.Content = "_Browse";
            this.BrowseButton.Width = 80;

            this.UpdateButton.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Reads the whole file into memory and starts the device update. Rdc2v6 devices use
        /// UpdateFirmware2Async and all others UpdateFirmwareAsync. Only NotSupportedException is
        /// caught, and it closes the window.
        /// </summary>
        private void UpdateControllerFirmware(string fwFile)
        {
            PrepareToUpdateControllerFirmware();

            // Set up a callback to handle the async operation result.
            var updateCompleteCallback = new CancelableAsyncCallback(this.OnUpdateFirmwareCompleted);
            try
            {
                Stream firmwareStream = new MemoryStream(File.ReadAllBytes(fwFile));
                if (this._device.ActualProductId == ProductId.Rdc2v6)
                {
                    _device.UpdateFirmware2Async(firmwareStream, updateCompleteCallback, null);
                }
                else
                {
                    _device.UpdateFirmwareAsync(firmwareStream, updateCompleteCallback, null);
                }
            }
            catch (NotSupportedException)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Same flow as UpdateControllerFirmware, but for an image already in memory from a dec3500
        /// package or a primary package entry.
        /// </summary>
        private void UpdateControllerFirmwareWithBytes(byte[] firmwareBytes)
        {
            PrepareToUpdateControllerFirmware();

            // Set up a callback to handle the async operation result.
            var updateCompleteCallback = new CancelableAsyncCallback(this.OnUpdateFirmwareCompleted);
            try
            {
                Stream firmwareStream = new MemoryStream(firmwareBytes);
                if (this._device.ActualProductId == ProductId.Rdc2v6)
                {
                    _device.UpdateFirmware2Async(firmwareStream, updateCompleteCallback, null);
                }
                else
                {
                    _device.UpdateFirmwareAsync(firmwareStream, updateCompleteCallback, null);
                }
            }
            catch (NotSupportedException)
            {
                this.Close();
            }
        }

        // Create a firmware byte pattern that is useful in testing

        static byte[] GeneratePattern()
        {

            // Builds 256 bytes: 64 copies each of 0, 1, 2 and 3 in that order. For example, byte
            // 70 holds 1 and byte 200 holds 3.
            var list = new List<byte>();

            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 64; j++)
                {
                    list.Add((byte)i);
                }
            }

            return list.ToArray();          
        }

        /// <summary>
        /// Locks the window into its updating state. OnUpdateFirmwareCompleted undoes the Browse
        /// and panel changes.
        /// </summary>
        private void PrepareToUpdateControllerFirmware()
        {
            // Clear any previous error messages
            this.ValidationMessage.Visibility = Visibility.Collapsed;

            // Hide the update button
            this.UpdateButton.Visibility = Visibility.Hidden;

            // Show the updating panel that contains the cancelable UI
            this.UpdatingPanel.Visibility = Visibility.Visible;

            // disable the Browse button
            this.BrowseButton.IsEnabled = false;
        }

        /// <summary>
        /// Completion callback for component entries. After an Error status it shows an error box
        /// and leaves the remaining steps unrun; otherwise it starts the next step.
        /// </summary>
        private void OnComponentUpdateFirmwareCompleted(ICancelableAsyncResult asyncResult)
        {
            if (this.packageError)
            {
                MessageBox.Show("Error in updating firmware!");
                return;
            }

            this.RunNextFirmwarePackageAction();
        }

        /// <summary>
        /// Starts the next queued step, if any. An empty queue ends the chain without further
        /// action.
        /// </summary>
        private void RunNextFirmwarePackageAction()
        {
            if (this.firmwarePackageActions.Count == 0)
            {
                return;
            }

            Action action = firmwarePackageActions.Dequeue();

            action();
        }

        /// <summary>
        /// Handles completion of this asynchronous operation.
        /// </summary>
        private void OnUpdateFirmwareCompleted(ICancelableAsyncResult asyncResult)
        {
            // The result is shown and the UI unlocked first. A successful step then hands off to
            // the next queued step, which locks the UI again through
            // PrepareToUpdateControllerFirmware.
            this.ShowUpdateStatus(asyncResult.Error);

            // enable the Browse button
            this.BrowseButton.IsEnabled = true;

            this.UpdatingPanel.Visibility = Visibility.Collapsed;

            if (asyncResult.Error == null)
            {
                this.RunNextFirmwarePackageAction();
            }

            // A successful dec3500 update sets a retry count of 2 and an in-progress flag on
            // UiFirmwareWindow, then closes this window.
            if (SelectedFile.Contains(this.FirmwareDec3500PackageExtension) && asyncResult.Error == null)
            {
                UiFirmwareWindow.retryCount = 2;
                UiFirmwareWindow.firmwareUpdateInProgress = true;
                this.Close();
            }
        }

        /// <summary>
        /// Show the upgrade status.
        /// </summary>
        /// <param name="error">Error status.</param>
        private void ShowUpdateStatus(Exception error)
        {
            // On success the attempted version is reported as the new one without asking the
            // device. On failure the version is read back from the device.
            if (error == null)
            {
                this.UpdateStatus.Text = "Firmware updated successfully";
                this.UpdateStatus.Foreground = Brushes.Green;

                // QA-requested wording in labels
                this.VersionAfter = this.VersionAttempted;
            }
            else
            {
                this.UpdateStatus.Text = "Firmware update failed";
                this.UpdateStatus.Foreground = Brushes.Red;
                
                 // QA-requested wording in labels
                this.VersionAfter = (Version)_device.GetParameterValue(0, ParameterId.FirmwareVer);
                // The error text, when present, is shown apart from the status line.
                if (error.Message != null)
                {
                    this.FailedUpdate.Text = error.Message;
                    this.FailedUpdate.Visibility = Visibility.Visible;
                }
            }

            // QA-requested additional labels
            this.VersionAfterLabel.Visibility = Visibility.Visible;
            this.VersionAfterValue.Visibility = Visibility.Visible;

            // QA-requested revised labels
            this.VersionBeforeLabel.Text = "Firmware version before update:";
            this.VersionAttemptedLabel.Text = "Version applied:";

            // QA-requested edits to the UI when update is complete
            this.FileSelection.Visibility = Visibility.Collapsed;
            this.UpdateStatus.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Cleanup on close.
        /// </summary>
        /// <param name="e">Event args.</param>
        protected override void OnClosed(EventArgs e)
        {
            // Closes the stream that VerifyFirmwareFile last opened, if any, before the window
            // finishes closing.
            if (this._updateFileStream != null)
            {
                this._updateFileStream.Close();
            }

            base.OnClosed(e);
        }
    }
}
