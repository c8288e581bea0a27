/*
 * Drives ModbusDevice over TCP against an in-process ModbusSlave whose register map each test
 * seeds before connecting, then checks what the device read, wrote and logged. xUnit builds a new
 * instance for each test, so the constructor resets shared state with Pump.Fresh and Dispose stops
 * that test's slave. Set and Get map 40001-based register numbers to the slave's zero-based keys
 * under a lock on the register collection. Connect waits until the device is connected or has
 * failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using ModbusSlaveStandIn;
using Xunit;

namespace BrivetiaSiteTech.Tests
{
    /// <summary>
    /// ModbusDevice over Modbus TCP (the NModbus stub) against the stand-in slave (stubs/ModbusSlave),
    /// at the DEC 6000's registers in the catalogue.
    /// </summary>
    public sealed class ModbusDeviceTests : IDisposable
    {
        readonly ModbusSlave _slave = new ModbusSlave();

        public ModbusDeviceTests()
        {
            Pump.Fresh();
        }

        public void Dispose()
        {
            _slave.Stop();
        }

        /// <summary>Sets the stand-in's registers, 40001-based.</summary>
        void Set(int register, params int[] values)
        {
            // For register 41330 the key is 1329, and consecutive values fill consecutive keys, so
            // one call can seed a multi-register record such as an event history slot.
            lock (_slave.Registers)
                for (var i = 0; i < values.Length; i++)
                    _slave.Registers[register - 40001 + i] = (ushort)values[i];
        }

        ushort Get(int register)
        {
            lock (_slave.Registers)
                return _slave.Registers[register - 40001];
        }

        Device Add()
        {
            // The address is built only after Start, from the Port the slave reports;
            // ProductId.None leaves the device to read its product from the slave.
            _slave.Start(0);
            var device = Device.AddDevice("modbus://127.0.0.1:" + _slave.Port + "/1", ProductId.None);
            device.ConnectAsync();
            return device;
        }

        Device Connect()
        {
            var device = Add();
            Assert.True(Pump.Until(() => device.ConnectionState == DeviceConnectionState.ConnectedNormally || device.LastError != null));
            Assert.Null(device.LastError);
            return device;
        }

        [Fact]
        public void Connect_ReadsTheProductAtRegister9998ThenThePolledBlocks()
        {
            // 1800 at 41330 reads back as EngineSpeed 1800.0, and 135 at 41331 as BatteryVoltage
            // 13.5, a register scaled by ten.
            Set(41330, 1800);
            Set(41331, 135);
            lock (_slave.Registers)
                _slave.Registers.Remove(42301 - 40001); // a polled block the slave refuses is skipped
            var device = Connect();
            Assert.Equal(ProductId.Dec6000, device.ActualProductId);
            Assert.Equal(ProductId.Dec6000, device.Product.Id);
            Assert.Equal(1800.0, device.GetParameterValue(ParameterId.EngineSpeed));
            Assert.Equal(13.5, device.GetParameterValue(ParameterId.BatteryVoltage));
        }

        [Fact]
        public void Connect_ToAnUnknownProduct_Fails()
        {
            // 999 at the product register gives no product, so the connect fails with
            // PlatformNotSupportedException and Product stays null.
            Set(40001 + ModbusSlave.ProductIdRegister, 999);
            var device = Add();
            Assert.True(Pump.Until(() => device.LastError != null));
            Assert.IsType<PlatformNotSupportedException>(device.LastError);
            Assert.Null(device.Product);
        }

        [Fact]
        public void Display_UsesTheRegistersPrecisionAndTheDevicesUnits()
        {
            Set(40148, (int)MeasurementSystem.English);
            Set(41318, 90);
            Set(41331, 135);
            var device = Connect();
            // 90 at 41318 with 40148 set to English shows as 90 × 9/5 + 32 = 194 °F, with no
            // decimals, while BatteryVoltage shows two.
            Assert.Equal("194 °F", device.GetParameterDisplayValue(ParameterId.EngineCoolantTemperature));
            Assert.Equal("13.50 V", device.GetParameterDisplayValue(ParameterId.BatteryVoltage));
        }

        [Fact]
        public void SetParameters_WritesSingleAndMultipleRegisters_AndARefusalFailsOnlyItsChange()
        {
            Set(40384, 7); // a neighbour in EngineStartDelay's 13-register write block
            var device = Connect();
            lock (_slave.Registers)
                _slave.Registers.Remove(42006 - 40001); // PhaseMatchWindow's register: the slave refuses it
            var changes = new List<ParameterChange>
            {
                new ParameterChange(device, device.Product.ParameterDefinitions[ParameterId.VoltageMatchWindow], 2.5),
                new ParameterChange(device, device.Product.ParameterDefinitions[ParameterId.EngineStartDelay], 30.0),
                new ParameterChange(device, device.Product.ParameterDefinitions[ParameterId.PhaseMatchWindow], 1.5),
            };
            Pump.Complete(cb => device.SetParametersAsync(changes, cb, null));

            Assert.Null(changes[0].Error);
            // 2.5 is written as 25, the same scale of ten, and the 13-register block write for
            // EngineStartDelay leaves its neighbour 40384 still at 7.
            Assert.Equal(25, Get(42001));
            Assert.Equal(2.5, device.GetParameterValue(ParameterId.VoltageMatchWindow));
            Assert.Null(changes[1].Error);
            Assert.Equal(30, Get(40383));
            Assert.Equal(7, Get(40384));
            // The refused register's Modbus exception text lands on that change alone.
            Assert.Equal("Illegal data address", changes[2].Error);
        }

        [Fact]
        public void Actions_WriteTheirRegisters()
        {
            var device = Connect();
            // Start and Stop write 1 and 0 to the same register, 42023; ResetFaults writes 1 to
            // 41309, SyncControlPermissive writes 3 to 42018, and BreakerLoad completes with an
            // error.
            Assert.Null(Pump.Complete(cb => device.DoActionAsync(DeviceAction.Start, cb, null)).Error);
            Assert.Equal(1, Get(42023));
            Assert.Null(Pump.Complete(cb => device.DoActionAsync(DeviceAction.ResetFaults, cb, null)).Error);
            Assert.Equal(1, Get(41309));
            Assert.Null(Pump.Complete(cb => device.DoActionAsync(DeviceAction.SyncControlPermissive, cb, null)).Error);
            Assert.Equal(3, Get(42018));
            Assert.Null(Pump.Complete(cb => device.DoActionAsync(DeviceAction.Stop, cb, null)).Error);
            Assert.Equal(0, Get(42023));
            Assert.NotNull(Pump.Complete(cb => device.DoActionAsync(DeviceAction.BreakerLoad, cb, null)).Error);
        }

        [Fact]
        public void EventHistory_AndActiveAlerts()
        {
            // A slot is four registers: the code in the high byte, then hour and minute, then day
            // and month, then the year. So 14 << 8 | 30 with 5 << 8 | 3 reads as 14:30 on 5 March
            // 2024, and slot 2 starts four registers later at 40879.
            Set(40875, (int)SystemMessageCode.OverSpeed << 8, 14 << 8 | 30, 5 << 8 | 3, 2024); // history slot 1
            Set(41500, 1 << (int)SystemMessageCode.OverSpeed);                                      // its alarm bit
            var device = Connect();
            var overSpeed = Device.KnownEvents.Single(e => e.Device == device);
            Assert.Equal(ParameterId.EngineSpeed, overSpeed.ParameterId);
            Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 0), overSpeed.DateTime);
            Assert.Equal(new[] { overSpeed }, device.ActiveAlerts);

            // Clearing the alarm bit empties ActiveAlerts on a later poll, and a new slot 2 record
            // is picked up without reconnecting.
            Set(41500, 0);
            Assert.True(Pump.Until(() => device.ActiveAlerts.Length == 0));

            Set(40879, (int)SystemMessageCode.OverCurrent << 8, 14 << 8 | 45, 5 << 8 | 3, 2024); // history slot 2
            Assert.True(Pump.Until(() => Device.KnownEvents.Any(e => e.Device == device && e.ParameterId == ParameterId.GeneratorCurrentAverage)));
        }

        [Fact]
        public void StandInStops_ConnectionIsLost()
        {
            var device = Connect();
            _slave.Stop();
            Assert.True(Pump.Until(() => device.ConnectionState == DeviceConnectionState.ConnectionLost));
            Assert.NotNull(device.LastError);
        }
    }
}
