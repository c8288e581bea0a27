/*
 * Exercises Device against its built-in demo transport, addressed urn:mock:, the same way the
 * program adds, connects and drives devices. Each test starts with Pump.Fresh, so device numbering
 * and Device.KnownDevices begin empty, and then calls Connect, whose wildcard address takes the
 * next free number. Asynchronous operations are run to their end through Pump.Complete or
 * Pump.Until. The tests cover parameter coverage per product, unit conversion, writes with
 * per-change errors, actions, events and alerts, firmware, password, email, reset and removal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Authentication;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.Network.Products.ProductSpecificData;
using BootLoaderInfo = DradaTo.v1x1.Messages.BootLoaderInfo;
using Xunit;

namespace BrivetiaSiteTech.Tests
{
    /// <summary>
    /// The demo device (urn:mock:), reached through Device as the program adds and connects it.
    /// </summary>
    public class MockDeviceTests
    {
        /// <summary>
        /// Each call on the wildcard urn:mock:* gets the next number, urn:mock:1 and then
        /// urn:mock:2 after a Pump.Fresh. The tests read ConnectionState straight afterwards, so
        /// against the demo device ConnectAsync has finished by the time it returns; a null hash
        /// still connects.
        /// </summary>
        static Device Connect(ProductId product, byte[] passwordHash = null)
        {
            var device = Device.AddDevice("urn:mock:*", product);
            device.ConnectAsync(passwordHash, false, false);
            return device;
        }

        /// <summary>
        /// The definition comes from the device's own product, so only ids that product defines can
        /// be used.
        /// </summary>
        static ParameterChange Change(Device device, ParameterId id, object value)
        {
            return new ParameterChange(device, device.Product.ParameterDefinitions[id], value);
        }

        /// <summary>
        /// The BootLoaderInfo header carries the main board id and major.minor version that
        /// VerifyFirmwareCompatibility checks, and it is followed by 16 zero bytes as the image
        /// body.
        /// </summary>
        static MemoryStream Firmware(MainBoardId board, byte major, byte minor)
        {
            var header = new BootLoaderInfo { MainboardId = (short)board };
            header.Version.Major = major;
            header.Version.Minor = minor;
            return new MemoryStream(header.ToBytes().Concat(new byte[16]).ToArray());
        }

        [Theory]
        [InlineData(ProductId.Rdc2)]
        public void Connects_WithItsParametersFilled(ProductId product)
        {
            Pump.Fresh();
            var first = Connect(product);
            var second = Connect(product);

            Assert.Equal(DeviceConnectionState.ConnectedNormally, first.ConnectionState);
            Assert.Equal(new[] { "urn:mock:1", "urn:mock:2" }, Device.KnownDevices.Select(d => d.Address));
            Assert.Equal(product, first.ActualProductId);
            Assert.Equal(new Version(3, 0), first.GetParameterValue(ParameterId.FirmwareVersion));
            // Every parameter the product defines has a value once connected, not only those one
            // page shows.
            Assert.All(first.Product.ParameterDefinitions.Values, d => Assert.NotNull(first.GetParameterValue(d)));
            // The second device's serial number follows its number, DEMO2, and its Name is taken
            // from that serial.
            Assert.Equal("DEMO2", second.GetParameterValue(ParameterId.GensetSerialNumber));
            Assert.Equal("DEMO2", second.Name);
        }

        [Fact]
        public void MpacDm_HasWhatItsPagesReadAndAV2ModelItsOwnName()
        {
            Pump.Fresh();
            // Common alarms and exerciser schedule, by the ids the views compute; a V2 model's
            // programmable inputs and outputs are the 750's.
            var ids = Enumerable.Range(5300, 256).Concat(Enumerable.Range(28000, 189)).Select(i => (ParameterId)i).Concat(new[]
            {
                ParameterId.ProgrammableInputA4Event, ParameterId.ProgrammableInputA5Event, ParameterId.ProgrammableOutputA4Event, ParameterId.ProgrammableOutputA5Event
            });
            // Range(5300, 256) covers ids 5300 through 5555 and Range(28000, 189) covers 28000
            // through 28188. Each of the five models, V1 and V2 alike, must connect normally and
            // have a value for every one of these ids.
            foreach (var product in new[] { ProductId.MpacDm750, ProductId.MpacDm1200, ProductId.MpacDm1500, ProductId.MpacDm1200V2, ProductId.MpacDm1500V2 })
            {
                var device = Connect(product);
                Assert.Equal(DeviceConnectionState.ConnectedNormally, device.ConnectionState);
                Assert.All(ids, id => Assert.NotNull(device.GetParameterValue(0, id)));
            }

            // The last device added is the MpacDm1500V2, and its product reports its own name
            // rather than its V1 sibling's.
            Assert.Equal("MPAC DM 1500 V2", Device.KnownDevices.Last().Product.Name);
        }

        [Fact]
        public void MpacData_BelongsToItsOwnDevice()
        {
            Pump.Fresh();
            var first = Connect(ProductId.MpacDm1200);
            var second = Connect(ProductId.Mpac1500);

            // Each device's MpacSpecificData points back at that device itself, so two MPAC
            // devices never share one.
            Assert.Same(first, ((MpacSpecificData)first.ProductData).MpacDevice);
            Assert.Same(second, ((MpacSpecificData)second.ProductData).MpacDevice);
        }

        [Fact]
        public void SyncAndLoadSharingProducts_ConnectWithWhatTheirViewsRead()
        {
            Pump.Fresh();
            var views = new[]
            {
                // SyncView and its SyncElement rows
                Tuple.Create(ProductId.Sd2000Controller, new[]
                {
                    ParameterId.PhaseDifference, ParameterId.GensetVoltagePercent, ParameterId.BusVoltagePercent, ParameterId.GensetFrequency,
                    ParameterId.BusFrequency, ParameterId.PhaseMatch, ParameterId.GensetStateM, ParameterId.AutomaticSynchronizationControlSource,
                    ParameterId.AutomaticSynchronizationControlSourceEnable, ParameterId.VoltageBias, ParameterId.SpeedBias, ParameterId.RemoteProgramming,
                    ParameterId.SynchronizationActive, ParameterId.ForceBusPhaseRotationSensingControl, ParameterId.BaseVoltage, ParameterId.BreakerCloseCommand,
                    ParameterId.RemoteProgrammingStatus, ParameterId.VoltageWindow, ParameterId.VoltageMatchGain, ParameterId.VoltageMatchReset,
                    ParameterId.VoltageWithinWindow, ParameterId.PhaseWindow, ParameterId.PhaseMatchGain, ParameterId.PhaseMatchReset, ParameterId.PhaseWithinWindow,
                    ParameterId.FrequencyWindow, ParameterId.FrequencyMatchGain, ParameterId.FrequencyWithinWindow, ParameterId.DwellTime,
                    ParameterId.DwellTimeRemaining, ParameterId.FailToSyncTime, ParameterId.SyncTimeRemaining
                }),
                // LoadSharingView's meter, adjust and control rows
                Tuple.Create(ProductId.KSM_EMU2, new[]
                {
                    ParameterId.RatedGenLineFrequency, ParameterId.RatedGeneratorVoltage, ParameterId.EngineSpeed, ParameterId.PercentGenRealPower,
                    ParameterId.GenRealPowerTotal, ParameterId.LoadSharingSpeedBias, ParameterId.PercentGenReactivePower, ParameterId.GenReactivePowerTotal,
                    ParameterId.LoadSharingVoltageBias, ParameterId.LoadSharePatchData1, ParameterId.LoadSharePatchData2, ParameterId.LoadSharePatchData3,
                    ParameterId.ReactiveLoadSharePProportionalGainKW, ParameterId.ReactiveLoadShareProportionalIGainHz, ParameterId.ReactiveLoadShareProportionalDGainHz,
                    ParameterId.GeneratorMainCBRelayStatus, ParameterId.Superstate, ParameterId.MatlabParallelingState, ParameterId.ControlSourceEnable,
                    ParameterId.ControlSourceAndStatus
                }),
            };
            foreach (var view in views)
            {
                var device = Connect(view.Item1);
                Assert.Equal(DeviceConnectionState.ConnectedNormally, device.ConnectionState);
                // Product.Id must stay the requested id, so each view reads the product it was
                // built for.
                Assert.Equal(view.Item1, device.Product.Id);
                Assert.All(view.Item2, id => Assert.NotNull(device.GetParameterValue(0, id)));
            }
        }

        [Fact]
        public void Apm603_HasWhatItsManagementPagesRead()
        {
            Pump.Fresh();
            var device = Connect(ProductId.Apm603);

            // Paralleling, Gen Management and Load Management build their rows for this id only.
            Assert.Equal(ProductId.Apm603NaGpidd, device.ActualProductId);
            // Names are built as GsAppsetup + field + index, e.g. GsAppsetupLevelGrouppri_1: 8
            // groups × 6 fields = 48, and 16 loads × 4 fields = 64, plus three fixed ids, 115 in
            // all. Enum.Parse throws ArgumentException for any name ParameterId lacks.
            var genManagement = new[] { "LevelGrouppri_", "LevelGroupcap_", "LevelGroupstopkw_", "LevelGroupstartkw_", "LevelGroupstartimer_", "LevelGroupstopimer_" };
            var loadManagement = new[] { "LoadNamepri_", "LoadNameexlo_", "LoadNamemtime_", "LoadNamepshed_" };
            var ids = Enumerable.Range(1, 8).SelectMany(n => genManagement.Select(f => f + n))
                .Concat(Enumerable.Range(1, 16).SelectMany(n => loadManagement.Select(f => f + n)))
                .Select(name => (ParameterId)Enum.Parse(typeof(ParameterId), "GsAppsetup" + name))
                .Concat(new[] { ParameterId.BusLockPowerFactorPickup, ParameterId.BaseLoadGeneratorsAction, ParameterId.BaseLoadStartHysteresisStatus });
            Assert.All(ids, id => Assert.NotNull(device.GetParameterValue(0, id)));
        }

        [Fact]
        public void AddDevice_RefusesAnAddressTwiceAndAnUnknownOne()
        {
            Pump.Fresh();
            Connect(ProductId.Rdc2);
            // urn:mock:1 is already taken, so the duplicate throws InvalidOperationException. The
            // telnet scheme gives ArgumentException, and neither attempt adds a device.
            Assert.Throws<InvalidOperationException>(() => Device.AddDevice("urn:mock:1", ProductId.Rdc2));
            Assert.Throws<ArgumentException>(() => Device.AddDevice("telnet://host", ProductId.Rdc2));
            Assert.Single(Device.KnownDevices);
        }

        [Fact]
        public void Values_DisplayAndParseInTheUnitsTheDeviceShows()
        {
            Pump.Fresh();
            var device = Connect(ProductId.Rdc2);
            var coolant = device.Product.ParameterDefinitions[ParameterId.EngineCoolantTemperature];

            // The demo device starts in English units: 60 °C shows as 140 °F, and typed text is read as °F.
            Assert.Equal("140.00 °F", device.GetParameterDisplayValue(ParameterId.EngineCoolantTemperature));
            // Bare text is read in the shown units, so 140 °F becomes the stored 60 °C, while text
            // carrying its own unit is taken in that unit. Unparsable text gives null rather than
            // throwing.
            Assert.Equal(60.0, (double)device.ParseDisplayValue(coolant, "140"), 3);
            Assert.Equal(60.0, (double)device.ParseDisplayValue(coolant, "60 °C"), 3);
            Assert.Null(device.ParseDisplayValue(coolant, "warm"));

            // Switching MeasurementSystem to Metric is an ordinary parameter write, and it changes
            // how the same stored 60 is shown.
            Pump.Complete(cb => device.SetParametersAsync(new[] { Change(device, ParameterId.MeasurementSystem, (int)MeasurementSystem.Metric) }, cb, null));
            Assert.Equal("60.00 °C", device.GetParameterDisplayValue(ParameterId.EngineCoolantTemperature));

            // A value already in the target's units passes through unchanged.
            double quantity;
            string units;
            MeasurementConverter.ToEnglish(100, "PSI", out quantity, out units);
            Assert.Equal(Tuple.Create(100.0, "PSI"), Tuple.Create(quantity, units));
            MeasurementConverter.FromEnglish(100, "kPa/Cycle", out quantity, out units);
            Assert.Equal(Tuple.Create(100.0, "kPa/Cycle"), Tuple.Create(quantity, units));
        }

        [Fact]
        public void ParseDisplayValue_TakesAnEnumsEntryNameAndNothingForTextThatNamesNone()
        {
            Pump.Fresh();
            var device = Connect(ProductId.Rdc2);
            var interval = device.Product.ParameterDefinitions[ParameterId.ExerciseInterval];

            // An entry name parses to the enum value widened to long; Yearly matches no entry, so
            // the result is null rather than an exception.
            Assert.Equal((long)CalendarInterval.Monthly, device.ParseDisplayValue(interval, "Monthly"));
            Assert.Null(device.ParseDisplayValue(interval, "Yearly"));
        }

        [Fact]
        public void WritingParameters_StoresThemAndGivesEachRefusedChangeItsError()
        {
            Pump.Fresh();
            var device = Connect(ProductId.Rdc2);
            var watched = 0;
            // The callback counts notifications for GensetModelNumber, so watched shows that the
            // stored change was announced.
            device.AddParameterChangeCallback(ParameterId.GensetModelNumber, () => watched++);
            DebugSettings.Instance.ErrorSimulationEnabled = true;

            var changes = new[]
            {
                Change(device, ParameterId.GensetModelNumber, "20RES"),      // even id: applied
                Change(device, ParameterId.GensetSpecNumber, "X1"),          // odd id: refused by the simulation
                Change(device, ParameterId.GensetControllerSerialNumber, "1"), // read-only
            };
            // The batch as a whole completes without error: refusals are recorded on each
            // ParameterChange instead, and a refused write leaves the old value in place.
            var result = Pump.Complete(cb => Device.SetDevicesParametersAsync(changes, cb, null));

            Assert.Null(result.Error);
            Assert.Null(changes[0].Error);
            Assert.Equal("20RES", device.GetParameterValue(ParameterId.GensetModelNumber));
            Assert.True(watched > 0);
            Assert.NotNull(changes[1].Error);
            Assert.NotEqual("X1", device.GetParameterValue(ParameterId.GensetSpecNumber));
            Assert.Equal(NetworkEngine.GetResourceString(ServiceResult.ParameterReadOnly), changes[2].Error);
            // Each applied write is also logged as a ParameterChanged event carrying the new
            // value.
            Assert.Contains(Device.KnownEvents, e => e.Device == device && e.Id == DeviceEventId.ParameterChanged && Equals(e.NewValue, "20RES"));
        }

        [Fact]
        public void WritingParameters_CutShortByTheConnection_LeavesEachChangeTheError()
        {
            Pump.Fresh();
            var device = Connect(ProductId.Rdc2);
            var changes = new[] { Change(device, ParameterId.GensetModelNumber, "20RES") };
            ICancelableAsyncResult result = null;
            // The write is started, but nothing is pumped before Disconnect. It is still pending
            // when the link drops, and it ends with the exception's message as its change's Error.
            Device.SetDevicesParametersAsync(changes, ar => result = ar, null);
            device.Disconnect(new IOException("The link was lost."));

            Assert.True(Pump.Until(() => result != null));
            Assert.Equal("The link was lost.", changes[0].Error);
        }

        [Fact]
        public void Actions_StartAndStopTheSimulatedGenset()
        {
            Pump.Fresh();
            var device = Connect(ProductId.Rdc2);

            Assert.Null(Pump.Complete(cb => device.DoActionAsync(DeviceAction.StartLoadedExercise, cb, null)).Error);
            // The simulated engine speeds up only as the pump runs, so the test waits for a speed
            // above 3000 instead of checking at once.
            Assert.True(Pump.Until(() => (double)device.GetParameterValue(ParameterId.EngineSpeed) > 3000));
            Assert.Equal(GensetState.PerformingLoadedExercise, device.GetParameterValue(ParameterId.GensetState));

            Pump.Complete(cb => device.DoActionAsync(DeviceAction.Stop, cb, null));
            Assert.True(Pump.Until(() => Equals(device.GetParameterValue(ParameterId.GensetState), GensetState.Standby)));
            Assert.Equal(0.0, device.GetParameterValue(ParameterId.EngineSpeed));
            Assert.Contains(Device.KnownEvents, e => e.Device == device && e.Id == DeviceEventId.EngineStopped);

            // The refusal of ResetFaults comes back as the result's Error, an
            // InvalidOperationException, rather than being thrown.
            Assert.IsType<InvalidOperationException>(Pump.Complete(cb => device.DoActionAsync(DeviceAction.ResetFaults, cb, null)).Error);
        }

        [Fact]
        public void ErrorSimulation_FillsTheEventLogWithAnActiveAlert()
        {
            Pump.Fresh();
            // Set before Connect, since the six events and the battery alert are checked right
            // after connecting.
            DebugSettings.Instance.ErrorSimulationEnabled = true;
            var device = Connect(ProductId.Rdc2);

            Assert.Equal(6, Device.KnownEvents.Count(e => e.Device == device));
            var alert = Assert.Single(device.ActiveAlerts);
            Assert.Equal(ParameterId.BatteryVoltage, alert.ParameterId);
            Assert.True(alert.Active);
            Assert.Equal(1, Device.KnownEvents.Count(e => e.Active));
            // An alert's text is its display name followed by its level, and the same rule gives
            // Engine Started Status for a DeviceEvent built by hand.
            Assert.Equal(alert.DisplayName + " Warning", alert.ToString());
            Assert.Equal("Engine Started Status", new DeviceEvent(DeviceEventId.EngineStarted, DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None).ToString());
        }

        [Fact]
        public void ConfigIoImport_ReportsTheDevicesRefusal()
        {
            Pump.Fresh();
            var device = Connect(ProductId.Apm603);
            var records = new List<ConfigIoRec> { new ConfigIoRec { Prog = "10", Args = new[] { "A" }, Op = "Above", Dst = "B" } };
            // The demo Apm603 refuses the record, so WriteToConfigIoCsv returns false instead of
            // throwing.
            Assert.False(ConfigIoCsv.WriteToConfigIoCsv(device, records, null, ar => { }));
        }

        [Fact]
        public void FirmwareUpdate_ChecksTheImageAndReportsItsSimulatedFailure()
        {
            Pump.Fresh();
            DebugSettings.Instance.ErrorSimulationEnabled = true;
            var device = Connect(ProductId.Rdc2);
            Pump.Until(() => false, 100); // lets the connect's own email-settings operation close first

            // An image for the Rdc board is rejected for an Rdc2 device by a throw, before any
            // update; the matching board's 4.1 header comes back as Version 4.1.0.
            Assert.Throws<InvalidDataException>(() => device.VerifyFirmwareCompatibility(Firmware(MainBoardId.Rdc, 4, 1)));
            var image = Firmware(MainBoardId.Rdc2, 4, 1);
            Assert.Equal(new Version(4, 1, 0), device.VerifyFirmwareCompatibility(image));

            Assert.Null(Pump.Complete(cb => device.UpdateFirmwareAsync(image, cb, null)).Error);
            Assert.Equal(new Version(4, 1, 0), device.GetParameterValue(ParameterId.FirmwareVersion));
            // With error simulation on, the 5.0 image fails with InvalidDataException as the
            // result's Error, and the version stays at the 4.1.0 installed just before.
            Assert.IsType<InvalidDataException>(Pump.Complete(cb => device.UpdateFirmwareAsync(Firmware(MainBoardId.Rdc2, 5, 0), cb, null)).Error);
            Assert.Equal(new Version(4, 1, 0), device.GetParameterValue(ParameterId.FirmwareVersion));
        }

        [Fact]
        public void VerifyFirmwareCompatibility_TakesAnMpacDmBoardsImageForAnMpacDm1200()
        {
            Pump.Fresh();
            var device = Connect(ProductId.MpacDm1200);

            // The MPAC DM board's image is also accepted for the MpacDm1200 model.
            Assert.Equal(new Version(3, 1, 0), device.VerifyFirmwareCompatibility(Firmware(MainBoardId.MpacDm, 3, 1)));
        }

        [Fact]
        public void PasswordChange_RefusesTheOldPasswordAtTheNextConnect()
        {
            Pump.Fresh();
            DebugSettings.Instance.ErrorSimulationEnabled = true;
            var device = Connect(ProductId.Rdc2, Device.CreatePasswordHash("demo"));
            Assert.Equal(DeviceConnectionState.ConnectedNormally, device.ConnectionState);

            Assert.Null(Pump.Complete(cb => device.SetPasswordAsync(Device.CreatePasswordHash("new"), cb, null)).Error);
            // Reconnecting the same device with the old hash after the change puts an
            // InvalidCredentialException in LastError and leaves it unconnected; the new hash then
            // connects.
            device.ConnectAsync(Device.CreatePasswordHash("demo"), false, false);

            Assert.IsType<InvalidCredentialException>(device.LastError);
            Assert.NotEqual(DeviceConnectionState.ConnectedNormally, device.ConnectionState);
            device.ConnectAsync(Device.CreatePasswordHash("new"), false, false);
            Assert.Equal(DeviceConnectionState.ConnectedNormally, device.ConnectionState);
        }

        [Fact]
        public void EmailSettings_AreKept()
        {
            Pump.Fresh();
            var device = Connect(ProductId.Rdc2);

            var settings = new EmailSettings { Enabled = true, RecipientList = "tech@example.com", Description = "Pump house" };
            Assert.Null(Pump.Complete(cb => device.SetEmailSettingsAsync(settings, cb, null)).Error);
            Assert.Same(settings, device.EmailSettings);
        }

        [Fact]
        public void Reset_Completes()
        {
            Pump.Fresh();
            var device = Connect(ProductId.Rdc2);

            Assert.Null(Pump.Complete(cb => device.ResetAsync(ResetOption.Normal, cb, null)).Error);
        }

        [Fact]
        public void RemovingADevice_DisconnectsItForGood()
        {
            Pump.Fresh();
            var device = Connect(ProductId.Rdc2);
            Device removed = null;
            Device.DeviceRemoved += d => removed = d;

            // Removing the device from the KnownDevices collection is itself what raises
            // DeviceRemoved and disconnects the device.
            Device.KnownDevices.Remove(device);

            Assert.Same(device, removed);
            Assert.Equal(DeviceConnectionState.Disconnected, device.ConnectionState);
            // After removal, live readings such as EngineSpeed are gone, while identity values
            // like the serial DEMO1 remain.
            Assert.Null(device.GetParameterValue(ParameterId.EngineSpeed));
            Assert.Equal("DEMO1", device.GetParameterValue(ParameterId.GensetSerialNumber));
        }
    }
}
