using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Resources;
using System.Security.Authentication;
using System.ServiceModel;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.Network.Products.ProductSpecificData;
using BootLoaderInfo = DradaTo.v1x1.Messages.BootLoaderInfo;
using BootloaderVersion = DradaTo.v1x1.Messages.BootloaderVersion;
using DradaTo.v1x3.MpacSpecific;
using Xunit;
using StandIn = DradaToDevice.DradaToDevice;

namespace BrivetiaSiteTech.Tests
{
    /// <summary>
    /// RalvadexDevice as the program joins it (Device.AddDevice + ConnectAsync) against the DradaTo
    /// device stand-in: an MPAC-DM 1200 V2 on its board, with a password.
    /// </summary>
    public class RalvadexDeviceTests : IDisposable
    {
        const ushort Board = 0x105;
        /// <summary>
        /// Connect's default password matches this one, so only a call that passes another password
        /// is refused.
        /// </summary>
        readonly StandIn _standIn = new StandIn(0) { Password = "secret", Board = Board };

        public RalvadexDeviceTests()
        {
            Pump.Fresh();
            _standIn.Set((short)ParameterId.Product, U16((int)ProductId.MpacDm1200V2), true);
            // The tests expect these bytes to read back as Version 3.1.2.
            _standIn.Set((short)ParameterId.FirmwareVersion, BitConverter.GetBytes(0x3102), true);
            _standIn.Set((short)ParameterId.GensetSerialNumber, Text("SN-1"));
            // 480.5 and the later 479.25 are exact in float, so the device's double values can be
            // compared with plain equality.
            _standIn.Set((short)ParameterId.Source1VoltageAB, BitConverter.GetBytes(480.5f), true);
            _standIn.Start();
        }

        public void Dispose()
        {
            // SubscribedParameterSet is static, so a test that changes it would otherwise leave
            // the change for the next test.
            Device.SubscribedParameterSet = SubscribedParameterSet.All;
            _standIn.Dispose();
        }

        /// <summary>
        /// The value is cut to 16 bits before it is turned into its two bytes.
        /// </summary>
        static byte[] U16(int value) => BitConverter.GetBytes((ushort)value);

        static byte[] Text(string text) => System.Text.Encoding.ASCII.GetBytes(text);

        /// <summary>
        /// Gives the same resource text the device layer puts into its errors, so assertions can
        /// compare error strings directly.
        /// </summary>
        static string Text(ServiceResult result) => NetworkEngine.GetResourceString(result);

        /// <summary>
        /// Passing an existing device lets a second attempt run on the same Device after a refused
        /// one. The wait ends on either final state and the device is returned without checking
        /// which, so callers assert the state themselves.
        /// </summary>
        Device Connect(string password = "secret", Device device = null)
        {
            // The product starts as None; the tests expect ActualProductId to be filled from what
            // the device reports.
            device = device ?? Device.AddDevice("ralvadex://127.0.0.1:" + _standIn.Port, ProductId.None);
            device.ConnectAsync(Device.CreatePasswordHash(password), false, false);
            Pump.Until(() => device.ConnectionState == DeviceConnectionState.ConnectedNormally || device.ConnectionState == DeviceConnectionState.Disconnected);
            return device;
        }

        [Fact]
        public void Connect_RefusesAWrongPasswordThenReadsTheProduct()
        {
            // A wrong password ends Disconnected, with an InvalidCredentialException as LastError.
            var device = Connect("wrong");
            Assert.Equal(DeviceConnectionState.Disconnected, device.ConnectionState);
            Assert.IsType<InvalidCredentialException>(device.LastError);

            Connect(device: device);
            Assert.Equal(DeviceConnectionState.ConnectedNormally, device.ConnectionState);
            Assert.False(device.IsBootloader);
            Assert.Equal(ProductId.MpacDm1200V2, device.ActualProductId);
            Assert.Equal(new Version(3, 1, 2), device.GetParameterValue(0, ParameterId.FirmwareVersion));
            Assert.Contains(ServiceId.UpdateComponentFirmware, device.SupportedServices);
        }

        [Fact]
        public void Subscription_BringsValuesAndChangesAndIsRenewedForANewSet()
        {
            var device = Connect();
            Assert.Equal("SN-1", device.GetParameterValue(0, ParameterId.GensetSerialNumber));
            Assert.Equal(480.5, device.GetParameterValue(0, ParameterId.Source1VoltageAB));

            // Without the third argument the change reaches the client only through the
            // subscription, so the test polls for it.
            _standIn.Set((short)ParameterId.Source1VoltageAB, BitConverter.GetBytes(479.25f));
            Assert.True(Pump.Until(() => Equals(device.GetParameterValue(0, ParameterId.Source1VoltageAB), 479.25)));

            Device.SubscribedParameterSet = SubscribedParameterSet.RealPowerLoadSharing;
            Assert.True(Pump.Until(() => _standIn.SubscribedSet == (int)SubscribedParameterSet.RealPowerLoadSharing));
        }

        [Fact]
        public void SetParameters_GivesEachChangeTheDevicesResult()
        {
            _standIn.Set((short)ParameterId.SiteDesignation, Text("North"));
            // The device is expected to refuse this parameter as read-only.
            _standIn.Set((short)ParameterId.fanTest_ExerciserInterval, U16(1), true);
            var device = Connect();
            ((MpacSpecificData)device.ProductData).Password = "secret";
            var changes = new List<ParameterChange>
            {
                new ParameterChange(device, device.SupportedParameters[ParameterId.SiteDesignation], "South"),
                new ParameterChange(device, device.SupportedParameters[ParameterId.fanTest_ExerciserInterval], 2L),
                new ParameterChange(device, device.SupportedParameters[ParameterId.Source1AddLoadAmperage], 12.5),
            };

            var result = Pump.Complete(cb => device.SetParametersAsync(changes, cb, null));

            // The operation as a whole reports no error even though two of its changes failed;
            // each failure sits on its own ParameterChange.
            Assert.Null(result.Error);
            Assert.Null(changes[0].Error);
            Assert.Equal(Text(ServiceResult.ParameterReadOnly), changes[1].Error);
            Assert.Equal(Text(ServiceResult.ParameterUnknown), changes[2].Error);
            Assert.True(Pump.Until(() => Equals(device.GetParameterValue(0, ParameterId.SiteDesignation), "South")));
            // Because the product data holds a password, the write goes out as
            // SetParametersWithPassword.
            Assert.Equal((int)ServiceId.SetParametersWithPassword, (int)_standIn.Requests.Last());
        }

        [Fact]
        public void SetParameters_ToADeviceOfProtocol11UsesItsFormsAndReadsAllAgainAfterAUnitsChange()
        {
            _standIn.Subscribe2 = false;
            _standIn.Set((short)ParameterId.Product, U16((int)ProductId.Dec3500), true);
            _standIn.Set((short)ParameterId.MeasurementSystem, U16(0));
            var device = Connect();
            var change = new ParameterChange(device, device.SupportedParameters[ParameterId.MeasurementSystem], 1L);

            Assert.Null(Pump.Complete(cb => device.SetParametersAsync(new[] { change }, cb, null)).Error);

            Assert.Equal(U16(1), _standIn.Get((short)ParameterId.MeasurementSystem));
            // The second Subscribe follows the units change after the completion callback has run,
            // so the test waits for it.
            Assert.True(Pump.Until(() => _standIn.Requests.Count == 3));
            // Expected order: the first subscription, the write, then a full re-subscription.
            Assert.Equal(new[] { "Subscribe", "SetParameters", "Subscribe" }, _standIn.Requests.Select(r => r.ToString()));
        }

        [Fact]
        public void RalvadexFrom_WaitsForTheDeviceToConnect()
        {
            // Binds to port 0 to get a free port from the system, then releases it for the device
            // to listen on.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var device = Device.AddDevice("ralvadex-from://127.0.0.1:" + port, ProductId.None);

            device.ConnectAsync(Device.CreatePasswordHash("secret"), false, false);
            _standIn.Dial(port);

            Assert.True(Pump.Until(() => device.ConnectionState == DeviceConnectionState.ConnectedNormally));
            Assert.Equal(ProductId.MpacDm1200V2, device.ActualProductId);
        }

        [Fact]
        public void DoAction_RunsWhatTheDeviceKnowsAndReportsItsRefusal()
        {
            var device = Connect();

            Assert.Null(Pump.Complete(cb => device.DoActionAsync(DeviceAction.Start, cb, null)).Error);
            Assert.Equal(Text(ServiceResult.FeatureNotSupportedByThisProduct), Pump.Complete(cb => device.DoActionAsync(DeviceAction.StartEcoCycle, cb, null)).Error.Message);
            Assert.Equal(DradaTo.Constants.DeviceAction.Start, Assert.Single(_standIn.Actions));
        }

        [Fact]
        public void Reset_IntoProgrammingModeReconnectsToTheBootloader()
        {
            var device = Connect();

            // After the reset the device comes back as its bootloader. The same product is read,
            // and the reported firmware version is 1.0.0.
            Assert.Null(Pump.Complete(cb => device.ResetAsync(ResetOption.Programming, cb, null)).Error);

            Assert.True(Pump.Until(() => device.IsBootloader && device.ConnectionState == DeviceConnectionState.ConnectedNormally));
            Assert.Equal(ProductId.MpacDm1200V2, device.ActualProductId);
            Assert.Equal(new Version(1, 0, 0), device.GetParameterValue(0, ParameterId.FirmwareVersion));

            // Another board's lookup doesn't change what this device's checks see.
            Assert.Throws<InvalidDataException>(() => device.VerifyFirmwareCompatibility(Image((ushort)MainBoardId.NewAdc2D, 5, 0, 0)));
            // This check is expected to be false for this device.
            Assert.False(DeviceSpecifics.IsAdc2DFileUpgradeValid(device));
        }

        static MemoryStream Image(ushort board, byte major, byte minor, ushort build)
        {
            // The header carries the board and version that the firmware checks read, followed by
            // a zero-filled body.
            var info = new BootLoaderInfo { Version = new BootloaderVersion { Major = major, Minor = minor, BuildNumber = build }, MainboardId = (short)board };
            return new MemoryStream(info.ToBytes().Concat(new byte[40000]).ToArray());
        }

        [Fact]
        public void UpdateFirmware_SendsTheImageWithProgressAndTheDeviceRefusesAnotherBoards()
        {
            var device = Connect();

            var result = Pump.Complete(cb => device.UpdateFirmwareAsync(Image(Board, 3, 2, 7), cb, null));

            Assert.Null(result.Error);
            // Progress stands at 100 once the callback runs; the new version 3.2.7 is then read
            // from the device.
            Assert.Equal(100.0, result.Progress);
            Assert.True(Pump.Until(() => Equals(device.GetParameterValue(0, ParameterId.FirmwareVersion), new Version(3, 2, 7))));
            Assert.Equal(Text(ServiceResult.FirmwareNotCompatible), Pump.Complete(cb => device.UpdateFirmwareAsync(Image(0x204, 4, 0, 0), cb, null)).Error.Message);
        }

        [Fact]
        public void UpdateComponentFirmware_ReportsStatusAndPercentUntilTheEnd()
        {
            var device = Connect();
            var statuses = new List<ComponentUpdateStatus>();
            var percents = new List<double>();

            // The status callback records every status and returns true only for Success; the
            // progress callback records every percent.
            var result = Pump.Complete(cb => device.UpdateComponentFirmware(3, new byte[1000], cb, s => { statuses.Add(s); return s == ComponentUpdateStatus.Success; }, percents.Add));

            Assert.Null(result.Error);
            Assert.True(percents[0] < 100);
            // Progress values must never go down.
            Assert.Equal(percents.OrderBy(p => p), percents);
            Assert.Equal(100.0, result.Progress);
            Assert.Equal(ComponentUpdateStatus.Success, statuses.Last());
            // An empty image is refused with FirmwareWriteFailure.
            Assert.Equal(Text(ServiceResult.FirmwareWriteFailure), Pump.Complete(cb => device.UpdateComponentFirmware(3, new byte[0], cb)).Error.Message);
        }

        [Fact]
        public void FirmwareDec3500Package_ReadsItsManifestAndComponentsAndLeavesTheFileInPlace()
        {
            // A fresh temporary directory keeps the package path unique for each run.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            path = Path.Combine(path, "package.dec3500-fw");
            using (var zip = new Ionic.Zip.ZipFile())
            {
                // The manifest names main.bin as the primary image and io.bin as component 3.
                zip.AddEntry("Manifest.xml", System.Text.Encoding.ASCII.GetBytes("<Manifest Version=\"1.2.3\">\r\n<Firmware FileName=\"main.bin\" IsPrimary=\"True\"/>\r\n<Firmware FileName=\"io.bin\" ComponentId=\"3\"/>\r\n</Manifest>\r\n"));
                zip.AddEntry("main.bin", new byte[] { 1, 2 });
                zip.AddEntry("io.bin", new byte[] { 3 });
                zip.Save(path);
            }

            var package = new FirmwareDec3500Package(path);

            Assert.Equal(new byte[] { 1, 2 }, package.firmwareBytes);
            // Entries is static and holds only the non-primary component.
            Assert.Equal(3, FirmwareDec3500Package.Entries.Single().ComponentId);
            Assert.Equal(new Version(1, 2, 3), package.ValidateFirmwareZipPackage());
            // Reading the package must not move or delete the file.
            Assert.True(File.Exists(path));
        }

        [Fact]
        public void MpacEvents_FillTheLogsFromTheDevice()
        {
            // The tests expect the packed Date (24<<9)|(3<<5)|15 to read as 2024-03-15. They
            // expect Time 90 to read as 01:30, that is, 90 minutes after midnight.
            var logged = new MpacLoggedEventArray
            {
                Events = new[]
                {
                    new MpacLoggedEvent { Date = (24 << 9) | (3 << 5) | 15, Time = 90, EventDescriptionCode = 5, Parameter1 = 7 },
                    new MpacLoggedEvent { Date = (24 << 9) | (3 << 5) | 16, Time = 0, EventDescriptionCode = 6 },
                }
            };
            _standIn.Set((short)ParameterId.AtsControllerClockDateTime, BitConverter.GetBytes(new DateTime(2024, 3, 16, 12, 0, 0).Ticks));
            _standIn.Set((short)ParameterId.MpacLoggedEvents, logged.ToBytes(), true);
            // The test expects event codes 6 and 9 from these bytes. They are sorted before
            // comparing, so their order is not relied on.
            _standIn.Set((short)ParameterId.MpacActiveEvents, new byte[] { 2, 0, 0, 0, 6, 0, 9, 0 }, true);

            var data = (MpacSpecificData)Connect().ProductData;

            Assert.Equal(new[] { new DateTime(2024, 3, 15, 1, 30, 0), new DateTime(2024, 3, 16) }, data.MpacLoggedEvents.Select(e => e.DateAndTime));
            Assert.Equal(new[] { 5, 6 }, data.MpacLoggedEvents.Select(e => (int)e.EventCode));
            Assert.Equal(new[] { 6, 9 }, data.MpacActiveEvents.Select(e => e.EventCode).OrderBy(c => c));
        }

        [Fact]
        public void TestServerConnections_ReachesTheServersLinkForDevices()
        {
            // Reads the device-to-server error text from the network assembly's own resources, so
            // the check does not depend on its wording.
            var deviceError = new ResourceManager("Brivetia.SiteTech.Network.Properties.Resources", typeof(Device).Assembly).GetString("DeviceToOnCueServerTestError");
            // Nothing listens on port 1, so the device link fails and its error appears in the
            // thrown message.
            DebugSettings.Instance.OnCueServerHostName = "127.0.0.1:1";
            Assert.Contains(deviceError, Assert.Throws<CommunicationException>(() => NetworkEngine.TestServerConnections()).Message);

            using (var server = new StandIn(5151))
            {
                server.Start();
                Assert.DoesNotContain(deviceError, Assert.Throws<CommunicationException>(() => NetworkEngine.TestServerConnections()).Message);
            }
        }
    }
}
