/*
 * Holds debugging options as one lazily created shared instance that is read from an XML file
 * under the user's roaming application-data folder. Each option takes its starting value from its
 * DefaultValue attribute, and the constructor applies these when it resets every property. The
 * Instance getter loads the file on first access and falls back to those defaults if the file is
 * missing or cannot be read. Save writes the current object back to the same path, creating the
 * folder if needed, and then raises Changed for any subscribers.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Xml.Serialization;

namespace Brivetia.SiteTech.Network
{
    /// <summary>
    /// Remembers persistent settings to control debugging features.
    /// </summary>
    [DefaultProperty("AllowUnsupportedDevices")]
    public sealed class DebugSettings : ICloneable
    {
        /// <summary>
        /// The shared instance returned by Instance; null until the first get, or again after null
        /// is assigned through the setter.
        /// </summary>
        private static DebugSettings _instance;

        /// <summary>
        /// The settings path is rebuilt on every access, so Instance and Save always agree on one
        /// location.
        /// </summary>
        static string SettingsFileName
        {
            get
            {
                // The result is the roaming application-data folder followed by a fixed relative
                // path ending in DebugSettings.xml.
                return Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    @"Brivetia\SiteTech\DebugSettings.xml");
            }
        }

        /// <summary>
        /// for use by PropertyGrid
        /// </summary>
        public static DebugSettings Instance
        {
            // The object is created on first use only; later gets return the same object until the
            // setter replaces it.
            get
            {
                if (_instance == null)
                {
                    // Any exception here is swallowed, whether from opening the file or from
                    // malformed or incompatible XML. _instance is assigned only after Deserialize
                    // returns, so a failed read leaves it null and the defaults path below runs.
                    try
                    {
                        // A missing file is not an error; it simply leads to a default-constructed
                        // instance.
                        if (File.Exists(SettingsFileName))
                        {
                            using (FileStream stream = File.OpenRead(SettingsFileName))
                            {
                                // Deserialization goes through the constructor first, so any
                                // element absent from the file keeps the default set there. For
                                // example, a file without ModbusTimeout still yields 1000.
                                XmlSerializer ser = new XmlSerializer(typeof(DebugSettings));
                                _instance = (DebugSettings)ser.Deserialize(stream);
                            }
                        }
                    }
                    catch
                    {
                    }

                    // This is reached when no file exists or the read threw, so callers always get
                    // a non-null object.
                    if (_instance == null)
                    {
                        _instance = new DebugSettings();
                    }
                }

                return _instance;
            }
            // Assigning does not write the file or raise Changed; only Save does that. Assigning
            // null makes the next get reload from disk.
            set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// The constructor is private, so outside code gets instances only through Instance, Clone
        /// or deserialization.
        /// </summary>
        private DebugSettings()
        {
            // Each property carrying a DefaultValue attribute is reset to it, so
            // AllowUnsupportedDevices becomes false, OnCueServerCertificateRequired true and
            // MovingAveragePeriodCount 600. Defaults therefore live only in the attributes.
            // XmlSerializer also omits members whose value equals their DefaultValue, so this
            // reset is what restores those values on load.
            foreach (PropertyDescriptor desc in TypeDescriptor.GetProperties(this, true))
            {
                desc.ResetValue(this);
            }
        }

        /// <summary>
        /// Implements the interface.
        /// </summary>
        public object Clone()
        {
            // The copy is shallow, but every setting is a value type or an immutable string, so
            // editing the copy never alters the original. The Changed backing field is copied as
            // well, so the clone starts with the same subscribers, and saving it notifies them.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Writes current settings.
        /// </summary>
        public void Save()
        {
            // ensure directory exists
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFileName));

            // FileMode.Create overwrites any existing file. If opening or serializing throws, the
            // exception reaches the caller and Changed is not raised.
            using (FileStream stream = new FileStream(SettingsFileName, FileMode.Create))
            {
                XmlSerializer ser = new XmlSerializer(typeof(DebugSettings));
                // Whichever object Save is called on is written, even if it is not the current
                // Instance; saving does not make it the shared instance.
                ser.Serialize(stream, this);
            }

            // Subscribers run only after the stream has been disposed, so a handler that reads the
            // file sees the new contents.
            OnChanged();
        }

        /// <summary>
        /// Event raised when Save is called.
        /// </summary>
        public event Action Changed;

        /// <summary>
        /// Handlers run synchronously on the thread that called Save, and an exception thrown by a
        /// handler propagates out of Save after the file is already written.
        /// </summary>
        private void OnChanged()
        {
            if (Changed != null)
            {
                // A local snapshot of the delegate is taken so that a handler removed on another
                // thread between the null check and the call cannot leave a null delegate to
                // invoke.
                Action handler = null;
                // Exchange stores the current Changed value into the local. Since the local is
                // unshared, this amounts to an atomic read of the event field.
                Interlocked.Exchange<Action>(ref handler, Changed);
                // The snapshot is checked again because Changed may have become null after the
                // first check.
                if (handler != null)
                    handler();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether unsupported devices are allowed.
        /// </summary>
        /// <value><c>true</c> if [allow unsupported devices]; otherwise, <c>false</c>.</value>
        [
        DefaultValue(false),
        Description("If true, allows connections to devices that are not officially supported."),
        Category("General")
        ]
        public bool AllowUnsupportedDevices { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether duplicate devices are allowed.
        /// </summary>
        /// <value><c>true</c> if [allow duplicate devices]; otherwise, <c>false</c>.</value>
        [Category("General"), DefaultValue(false), Description("If true, multiple identical device connections can be added.")]
        public bool AllowDuplicateDevices { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether testing commands are enabled.
        /// </summary>
        /// <value><c>true</c> if [testing commands enabled]; otherwise, <c>false</c>.</value>
        [Description("If true, displays commands for debugging devices and creating mock devices."), Category("General"), DefaultValue(false)]
        public bool TestingCommandsEnabled { get; set; }

        /// <summary>
        /// Gets or sets the locked parameter override code.
        /// </summary>
        /// <value>The locked parameter override code.</value>
        [Description("When the appropriate code is entered, allows arbitrary updates to locked parameters and wiping device data flash."), Category("General"), DefaultValue(0)]
        public int LockedParameterOverrideCode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [always runs as on cue].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [always runs as on cue]; otherwise, <c>false</c>.
        /// </value>
        [Category("OnCue"), DefaultValue(false), Description("If true, the application always runs as though it is OnCue, even if would normally run as SiteTech. Takes effect when the application is next run.")]
        public bool AlwaysRunsAsOnCue { get; set; }

        /// <summary>
        /// Gets or sets the name of the oncue server host.
        /// </summary>
        /// <value>The name of the oncue server host.</value>
        [Description("The host name for OnCue Server."), Category("OnCue"), DefaultValue("oncue.example")]
        public string OnCueServerHostName { get; set; }

        /// <summary>
        /// Gets the Web API.
        /// </summary>
        /// <Date>2013-11-15</Date>
        [Description("The URI for the OnCue API. Note: Use the IP address for the test server. (203.0.113.5)"), Category("OnCue"), DefaultValue("oncue.example")]
        public string OnCueApiUri { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether or not the on cue server certificate is required.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if on cue server certificate required otherwise, <c>false</c>.
        /// </value>
        [Category("OnCue"), DefaultValue(true), Description("If false, no check is done to ensure OnCue Server can authenticate itself with a certificate.")]
        public bool OnCueServerCertificateRequired { get; set; }

        /// <summary>
        /// Gets or sets the number of periods in exponential moving average
        /// for the deadband. Affects new connections.
        /// </summary>
        /// <value>The moving average period count.</value>
        [Category("OnCue"), Description("The number of periods in exponential moving average for the deadband. Affects new connections."), DefaultValue(600)]
        public int MovingAveragePeriodCount { get; set; }

        /// <summary>
        /// Gets or sets the deadband factor.
        /// </summary>
        /// <value>The deadband factor.</value>
        [Category("OnCue"), DefaultValue(15000), Description("Percent of average jitter times 100 that the delta between the last transmitted sample and the current sample must exceed in order to be considered outside the deadband. Affects new connections.")]
        public int DeadbandFactor { get; set; }


        /// <summary>
        /// Gets or sets a value indicating whether [enable genset info dialog].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [enable genset info dialog]; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false), Category("SiteTech"), Description("If true, SiteTech will display the GensetInfoWindow when connecting via USB to a controller with no serial number. (OnCue always displays that dialog.)")]
        public bool EnableGensetInfoDialog { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [stream trace enabled].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [stream trace enabled]; otherwise, <c>false</c>.
        /// </value>
        [Category("StreamTrace"), DefaultValue(false), Description("If true, outputs all data read from and written to a device stream. Takes effect when the application is next run.")]
        public bool StreamTraceEnabled { get; set; }

        /// <summary>
        /// Gets or sets the stream trace output.
        /// </summary>
        /// <value>The stream trace output.</value>
        [DefaultValue("[Debug]"), Category("StreamTrace"), Description("The output file path name or '[Debug]' to output to the debug window. Takes effect when the application is next run.")]
        public string StreamTraceOutput { get; set; }

        /// <summary>
        /// Gets or sets the stream trace address filter.
        /// </summary>
        /// <value>The stream trace address filter.</value>
        [Category("StreamTrace"), DefaultValue(""), Description("If not empty, tracing is performed only for devices whose address contains the string.")]
        public string StreamTraceAddressFilter { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [stream trace exclude reads].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [stream trace exclude reads]; otherwise, <c>false</c>.
        /// </value>
        [Category("StreamTrace"), DefaultValue(false), Description("If true, ordinary parameter and event read operations are excluded from tracing.")]
        public bool StreamTraceExcludeReads { get; set; }

        /// <summary>
        /// Gets or sets the length of the stream trace max.
        /// </summary>
        /// <value>The length of the stream trace max.</value>
        [Category("StreamTrace"), DefaultValue(100), Description("The maximum number of bytes to display before truncating the output of a read or write trace.")]
        public int StreamTraceMaxLength { get; set; }

        /// <summary>
        /// Gets or sets the ModbusSettings.InterDeviceMessageGap.
        /// </summary>
        /// <value>The ModbusSettings.InterDeviceMessageGap.</value>
        [Category("Modbus"), DefaultValue(90), Description("The delay in milliseconds to insert between the end of the last serial response from a device and the beginning of the subsequent request to a new device.")]
        public int ModbusInterDeviceMessageGap { get; set; }

        /// <summary>
        /// Gets or sets the MessageGap.
        /// </summary>
        /// <value>The MessageGap.</value>
        [Category("Modbus"), DefaultValue(30), Description("The delay in milliseconds to insert between the end of a serial response and the beginning of the subsequent request to the same device.")]
        public int ModbusMessageGap { get; set; }

        /// <summary>
        /// Gets or sets the Timeout.
        /// </summary>
        /// <value>The Timeout.</value>
        [Category("Modbus"), DefaultValue(1000), Description("The time in milliseconds to give a serial slave to respond before assuming that it won't.")]
        public int ModbusTimeout { get; set; }


        /// <summary>
        /// Gets or sets a value indicating whether [error suppression enabled].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [error suppression enabled]; otherwise, <c>false</c>.
        /// </value>
        [Category("ErrorHandling"), DefaultValue(false), Description("If true, certain device errors are ignored.")]
        public bool ErrorSuppressionEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [error simulation enabled].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [error simulation enabled]; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false), Category("ErrorHandling"), Description("If true, some operations with mock devices result in errors.")]
        public bool ErrorSimulationEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [communication timeout enabled].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [communication timeout enabled]; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(true), Category("ErrorHandling"), Description("If true, a host disconnects a device if it receives no data from it within a narrow interval.")]
        public bool CommunicationTimeoutEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [automatic reconnect enabled].
        /// </summary>
        /// <value><c>true</c> if [automatic reconnect enabled]; otherwise, <c>false</c>.</value>
        [DefaultValue(true), Category("ErrorHandling"), Description("If true, the application attempts to automatically reconnect to a device or server.")]
        public bool AutoReconnectEnabled { get; set; }
    }
}
