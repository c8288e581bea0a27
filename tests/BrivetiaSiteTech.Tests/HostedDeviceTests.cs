using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Authentication;
using System.Threading;
using System.Windows.Threading;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.Network.Exceptions;
using Brivetia.SiteTech.Network.Properties;
using DeviceConnector;
using Xunit;

namespace BrivetiaSiteTech.Tests
{
    /// <summary>
    /// Hosted devices (urn:hosted:SERIAL) through the device-connector stand-in.
    /// </summary>
    public sealed class HostedDeviceTests : IDisposable
    {
        /// <summary>
        /// One hash serves the simulated devices and the connects that are meant to succeed.
        /// </summary>
        static readonly byte[] Password = Device.CreatePasswordHash("secret");
        readonly DeviceConnectorStandIn _server = new DeviceConnectorStandIn();
        /// <summary>
        /// ExerciseInterval is held as a short; the set-parameters test reads it back in that type.
        /// </summary>
        readonly SimulatedDevice _generator = new SimulatedDevice("G1", Password, ProductId.Rdc2) {
            Values = { { ParameterId.GeneratorVoltageAB, 240.5f }, { ParameterId.ExerciseInterval, (short)CalendarInterval.Weekly } }
        };

        /// <summary>
        /// The generator is added before Start. The host name takes the port Start returns, and the
        /// certificate requirement is switched off.
        /// </summary>
        public HostedDeviceTests()
        {
            Pump.Fresh();
            _server.Add(_generator);
            DebugSettings.Instance.OnCueServerHostName = "127.0.0.1:" + _server.Start();
            DebugSettings.Instance.OnCueServerCertificateRequired = false;
        }

        public void Dispose()
        {
            // Stopping here frees the port and ends the connections at the close of each test.
            _server.Stop();
        }

        /// <summary>
        /// The wait ends on either outcome, so refused connects return too; callers check
        /// ConnectionState and LastError themselves. Pump.Until's result is ignored here.
        /// </summary>
        static Device Connect(Device device)
        {
            device.ConnectAsync(Password, false, false);
            Pump.Until(() => device.ConnectionState == DeviceConnectionState.ConnectedNormally || device.ConnectionState == DeviceConnectionState.Disconnected);
            return device;
        }

        static Device Connect(string serial = "G1")
        {
            // ProductId.None is given on purpose; the first test shows the product and name then
            // come from the server's device.
            return Connect(Device.AddDevice(Device.HostedPrefix + serial, ProductId.None));
        }

        [Fact]
        public void Connect_ReachesTheServersDeviceAndTakesItsProductAndName()
        {
            var device = Connect();

            Assert.IsType<HostedDevice>(device);
            Assert.Equal(DeviceConnectionState.ConnectedNormally, device.ConnectionState);
            Assert.Equal(ProductId.Rdc2, device.Product.Id);
            Assert.Equal("G1", device.Name);
        }

        [Fact]
        public void Connect_RefusesAWrongPasswordAndAnInactiveDeviceUntilItsCodeIsGiven()
        {
            _server.Add(new SimulatedDevice("G2", Password, ProductId.Rdc2, "CODE-2"));
            var wrong = Device.AddDevice(Device.HostedPrefix + "G1", ProductId.None);
            wrong.ConnectAsync(Device.CreatePasswordHash("guess"), false, false);
            // Waits on LastError rather than calling Connect.
            Assert.True(Pump.Until(() => wrong.LastError != null));
            Assert.IsType<InvalidCredentialException>(wrong.LastError);
            Assert.Equal(DeviceConnectionState.Disconnected, wrong.ConnectionState);
            // A refused password leaves no hash stored on the device.
            Assert.Null(wrong.PasswordHash);

            // G2 is registered with an activation code, so connecting without one fails with
            // NoCodeSpecified.
            var inactive = Connect("G2");
            Assert.Equal(ActivationFailureReason.NoCodeSpecified, Assert.IsType<DeviceNotActivatedException>(inactive.LastError).Reason);
            Assert.Equal(DeviceConnectionState.Disconnected, inactive.ConnectionState);

            // The same Device object is reused: after a failed activation, setting the code and
            // connecting again is enough.
            inactive.ActivationCode = "CODE-2";
            Connect(inactive);
            Assert.Equal(DeviceConnectionState.ConnectedNormally, inactive.ConnectionState);
        }

        [Fact]
        public void Parameters_ArriveThroughTheCallbackOnTheNetworkThread()
        {
            var device = Device.AddDevice(Device.HostedPrefix + "G1", ProductId.None);
            var told = 0;
            device.AddParameterChangeCallback(ParameterId.GeneratorVoltageAB, () => told++);
            var threads = new HashSet<int>();
            // Records the thread of every PropertyChanged; the assertion expects them all on the
            // test thread that runs Pump.
            device.PropertyChanged += (s, e) => threads.Add(Thread.CurrentThread.ManagedThreadId);

            Connect(device);

            // The value is readable as soon as Connect returns, while the callback count needs
            // more pumping before it reaches 1.
            Assert.Equal(240.5f, device.GetParameterValue(ParameterId.GeneratorVoltageAB));
            Assert.True(Pump.Until(() => told == 1));
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, Assert.Single(threads));
        }

        [Fact]
        public void SetParameters_WritesAndGivesEachChangeItsOwnError()
        {
            var device = Connect();
            var definitions = device.Product.ParameterDefinitions;
            var readOnly = new ParameterChange(device, definitions[ParameterId.GeneratorVoltageAB], 250f);
            // This passes an int, yet the read-back below is a short, so the value is stored in
            // the parameter's own type. The string in the next change is refused as an invalid
            // value.
            var good = new ParameterChange(device, definitions[ParameterId.ExerciseInterval], (int)CalendarInterval.Monthly);
            var bad = new ParameterChange(device, definitions[ParameterId.ExerciseInterval], "monthly");

            var result = Pump.Complete(cb => device.SetParametersAsync(new[] { readOnly, good, bad }, cb, null));

            // The call as a whole succeeds; each failure lands on its own ParameterChange as the
            // resource string for its ServiceResult.
            Assert.Null(result.Error);
            Assert.Equal(NetworkEngine.GetResourceString(ServiceResult.ParameterReadOnly), readOnly.Error);
            Assert.Null(good.Error);
            Assert.Equal(NetworkEngine.GetResourceString(ServiceResult.ParameterValueInvalid), bad.Error);
            Assert.Equal((short)CalendarInterval.Monthly, device.GetParameterValue(ParameterId.ExerciseInterval));
        }

        [Fact]
        public void DoAction_RunsOnTheServersDeviceAndItsEventReachesKnownEvents()
        {
            var device = Connect();

            var result = Pump.Complete(cb => device.DoActionAsync(DeviceAction.Start, cb, null));

            Assert.Null(result.Error);
            // Assert.Single needs Device.KnownEvents to hold only this test's event.
            var deviceEvent = Assert.Single(Device.KnownEvents);
            Assert.Same(device, deviceEvent.Device);
            Assert.Equal(DeviceEventId.EngineStarted, deviceEvent.Id);
        }

        [Fact]
        public void SetPassword_ChangesItOnTheServerAndForTheNextConnect()
        {
            var device = Connect();
            var newHash = Device.CreatePasswordHash("new secret");

            var result = Pump.Complete(cb => device.SetPasswordAsync(newHash, cb, null));

            Assert.Null(result.Error);
            Assert.Equal(newHash, device.PasswordHash);
            // The simulated device's hash changes too, so the next connect must use the new hash.
            Assert.Equal(newHash, _generator.PasswordHash);
        }

        [Fact]
        public void SetEmailSettings_StoresThemAndNamesTheDevice()
        {
            var device = Connect();

            var result = Pump.Complete(cb => device.SetEmailSettingsAsync(new EmailSettings { Enabled = true, RecipientList = "tech@example.com", Description = "Pump house" }, cb, null));

            Assert.Null(result.Error);
            Assert.Equal("tech@example.com", device.EmailSettings.RecipientList);
            Assert.Equal("Pump house", _generator.EmailSettings.Description);
            // The description becomes the device's name.
            Assert.Equal("Pump house", device.Name);
        }

        /// <summary>
        /// Mono's WCF never faults the channel when the server goes, so only the ping finds it; the
        /// test fires the device's ping timer once at once, and the ping waits out the binding's
        /// one-minute send time-out.
        /// </summary>
        [Fact]
        public void LostServer_PingFailsAndTheDeviceDisconnects()
        {
            var device = Connect();
            _server.Stop();
            // Reads the private timer by its field name; renaming the field breaks this test.
            var timer = (DispatcherTimer)typeof(HostedDevice).GetField("_serverPresentTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(device);
            // Stopping on the first tick makes the ping run once, and the 1 ms interval makes it
            // run at once.
            timer.Tick += (s, e) => timer.Stop();
            timer.Interval = TimeSpan.FromMilliseconds(1);

            // The ping's error is a time-out (shown as the lost connection) or, at times under
            // Mono, the failed write itself.
            Assert.True(Pump.Until(() => device.LastError != null, 90000));
            // The device then reports a lost connection, not an ordinary disconnect.
            Assert.Equal(DeviceConnectionState.ConnectionLost, device.ConnectionState);
        }

        [Fact]
        public void TestServerConnection_ReturnsTheClientAddressTheServerSees()
        {
            Assert.Equal("127.0.0.1", HostedDevice.TestServerConnection());
        }
    }
}
