/*
 * Window that sends one firmware component at a time to a device and shows the outcome. The queue
 * of components, the entry being sent, the retry count and the in-progress flag are static members
 * of FirmwareDec3500Package, reached through the static pass-through properties here, so they
 * outlive each window instance. Each window sends the current entry, or dequeues the next one, as
 * soon as it is constructed. When that send ends it either closes with firmwareUpdateInProgress
 * set to true (more entries queued, or a retry left) or stays open showing the final result.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Brivetia.SiteTech.Identifiers;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// Interaction logic for UIFirmwareWindow.xaml
    /// </summary>
    public sealed partial class UiFirmwareWindow
    {
        /// <summary>
        /// Device that receives the firmware and is read back for the version after a failed
        /// update.
        /// </summary>
        private readonly Network.Device _device;
        // The component queue and its state are FirmwareDec3500Package's, which fills them.
        public static Queue<Network.FirmwareDec3500Package.PackageEntry> Entries => Network.FirmwareDec3500Package.Entries;
        public static bool firmwareUpdateInProgress { get => Network.FirmwareDec3500Package.firmwareUpdateInProgress; set => Network.FirmwareDec3500Package.firmwareUpdateInProgress = value; }
        public static int retryCount { get => Network.FirmwareDec3500Package.retryCount; set => Network.FirmwareDec3500Package.retryCount = value; }
        public static Network.FirmwareDec3500Package.PackageEntry entry { get => Network.FirmwareDec3500Package.entry; set => Network.FirmwareDec3500Package.entry = value; }
        /// <summary>
        /// Dependency properties so the XAML can bind to the attempted and resulting versions and
        /// the chosen file.
        /// </summary>
        private static readonly DependencyProperty VersionAttemptedProperty = DependencyProperty.Register("VersionAttempted", typeof(Version), typeof(UiFirmwareWindow));
        private static readonly DependencyProperty VersionAfterProperty = DependencyProperty.Register("VersionAfter", typeof(Version), typeof(UiFirmwareWindow));
        private static readonly DependencyProperty SelectedFileProperty = DependencyProperty.Register("SelectedFile", typeof(string), typeof(UiFirmwareWindow), new FrameworkPropertyMetadata(string.Empty));

        public Version VersionAttempted {
            get { return (Version)GetValue(VersionAttemptedProperty); }
            set { SetValue(VersionAttemptedProperty, value); }

        }

        public Version VersionAfter
        {
            get { return (Version)GetValue(VersionAfterProperty); }
            set { SetValue(VersionAfterProperty, value); }

        }

        public string SelectedFile
        {
            get { return (string)GetValue(SelectedFileProperty); }
            set
            {
                SetValue(SelectedFileProperty, value);
            }
        }

        /// <summary>
        /// Static, so they must be set before a window is constructed; the constructor calls
        /// ToString on _versionBefore.
        /// </summary>
        public static Version _versionBefore;
        public static Version toVersion;

        /// <summary>
        /// Constructor for UIFirmwareWindow
        /// </summary>
        /// <param name="device"></param>
        public UiFirmwareWindow(Network.Device device)
        {
            _device = device;
            InitializeComponent();

            Title = Title + " - " + device.Name;

            //Set version before
            VersionBefore.Text = _versionBefore.ToString();
            // Filling in the labels before UpdateComponents starts the transfer means the versions
            // are already on screen while it runs.
            ShowNewVersion(toVersion);
            UpdateComponents();
        }

        private void ShowValidationMessage(string message)
        {
            ValidationMessage.Visibility = Visibility.Visible;
            ValidationMessage.Text = message ?? "Validation failed on the selected file.";
        }

        private void ShowNewVersion(System.Version version)
        {
            VersionAttempted = version;
            VersionAttemptedLabel.Text = "New version:";
            VersionAttemptedLabel.Visibility = Visibility.Visible;
            VersionAttemptedValue.Visibility = Visibility.Visible;
        }

        private void UpdateComponents()
        {
            // A non-null entry is a component that failed on an earlier attempt, so it is sent
            // again instead of taking the next one; Dequeue throws InvalidOperationException if
            // the queue is empty.
            if (entry == null)
            {
                entry = Entries.Dequeue();
            }
            _device.UpdateComponentFirmware(
                entry.ComponentId,
                entry.FirmwareBytes,
                OnUpdateFirmwareCompleted,
                null,
                null,
                null);
        }
        
        private void PrepareToUpdateControllerFirmware() {
            ValidationMessage.Visibility = Visibility.Collapsed;
            UpdatingPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Completion callback passed to UpdateComponentFirmware; it reports the result, then hides
        /// the progress panel.
        /// </summary>
        private void OnUpdateFirmwareCompleted(Network.ICancelableAsyncResult asyncResult) {
            ShowUpdateStatus(asyncResult.Error);
            UpdatingPanel.Visibility = Visibility.Collapsed;
        }
        
        private void ShowUpdateStatus(System.Exception error) {
            if (error == null) {
                // Clearing entry makes the next window dequeue a new component instead of
                // resending this one.
                entry = null;
                if (Entries.Count > 0)
                {
                    // Each later component gets a fresh budget of two retries: a failure then runs
                    // 2 to 1 and closes, 1 to 0 and closes, and a third failure at 0 empties the
                    // queue, giving at most three attempts.
                    retryCount = 2;
                    firmwareUpdateInProgress = true;
                    this.Close();
                }
                else
                {
                    UpdateStatus.Text = "Firmware updated successfully";
                    UpdateStatus.Foreground = System.Windows.Media.Brushes.Green;
                    VersionAfter = VersionAttempted;
                }
            } else {
                UpdateStatus.Text = "Firmware update failed";
                UpdateStatus.Foreground = System.Windows.Media.Brushes.Red;
                // After a failure the device's current firmware version is shown, read from
                // parameter FirmwareVersion on object 0 and cast to Version.
                VersionAfter = (System.Version)_device.GetParameterValue(0,ParameterId.FirmwareVersion);
                if (error.Message != null) {
                    FailedUpdate.Text = error.Message;
                    FailedUpdate.Visibility = Visibility.Visible;
                }

                if (retryCount > 0)
                {
                    // Closing with entry still set and the flag raised means the same component is
                    // sent again if a new window is opened.
                    retryCount--;
                    firmwareUpdateInProgress = true;
                    this.Close();
                }
                else
                {
                    // With no retries left, the current and all remaining components are dropped.
                    entry = null;
                    Entries.Clear();
                }
            }

            VersionAfterLabel.Visibility = Visibility.Visible;
            VersionAfterValue.Visibility = Visibility.Visible;
            VersionBeforeLabel.Text = "Firmware version before update:";
            VersionAttemptedLabel.Text = "Version applied:";
            UpdateStatus.Visibility = Visibility.Visible;
        }

        public void ShowChildDialog(Window dialog, Window ownerWindow = null) {
            if (ownerWindow != null)
            {
                dialog.Owner = ownerWindow;
            }
            dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // BeginInvoke queues ShowDialog on the dispatcher, so this method returns before the
            // modal dialog starts its own loop.
            Dispatcher.BeginInvoke(new Action(() => dialog.ShowDialog()));
        }
    }
    /// <summary>
    /// Holds a firmware file's bytes with its target component number, which defaults to 0 when not
    /// given; the queue above holds FirmwareDec3500Package.PackageEntry, not this type.
    /// </summary>
    public class PackageEntry
    {
        public bool IsPrimary;
        public string FileName = "";
        public ushort ComponentId;
        public byte[] FirmwareBytes;
        public PackageEntry(bool isPrimary, string fileName, byte[] firmwareBytes, ushort componentId = 0)
        {
            IsPrimary = isPrimary;
            FileName = fileName;
            ComponentId = componentId;
            FirmwareBytes = firmwareBytes;
        }
    }
}
