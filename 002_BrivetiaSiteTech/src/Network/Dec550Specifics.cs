/*
 * Translates values, alarms, commands and register layouts between the application's generic
 * device model and the Modbus register map of the Dec550 and Dec6000 controllers. Reads flow
 * through GetModbusSubscriptionDataBlocks, which chooses which register ranges to poll, and then
 * ConvertFromModbusValue, which scales or remaps each raw value; writes go through
 * ConvertToModbusValue and TryGetModbusWriteBlock. Alarm bits in a polled buffer are tested with
 * IsEventActive and turned into DeviceEvent objects by ConvertToDeviceEvent. Two lookup tables and
 * a read-block cache are static, built on first use and shared by every caller, so each result
 * depends only on its arguments and on Product.CustomModbusAddresses.
 * GetProductCustomModbusAddresses supplies the per-product parameter-to-register map, building the
 * Dec550 map on top of the Dec6000 one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Utilities;

namespace Brivetia.SiteTech.Network
{
    /// <summary>
    /// Holds no instance state; the static tables below are filled lazily and then reused for the
    /// life of the process.
    /// </summary>
    internal static class Dec550Specifics
    {
        public const int ModbusBaseAddress = 40001;
        public const int HighInvalidValue = 32726;
        public const int LowInvalidValue = -32768;
        /// <summary>
        /// 41343 lies inside the 41314 read block that both products poll (41314 + 32 reaches
        /// 41345), so a full subscription read also fetches this register.
        /// </summary>
        public const int VoltageFrequencyScaleFactorRegister = 41343;
        public const int CurrentTimeRegister = 40115;

        /// <summary>
        /// Maps a controller system message code to a fixed DeviceEvent; stays null until
        /// CreateDeviceEventCache runs on the first fallback lookup in ConvertToDeviceEvent.
        /// </summary>
        private static SortedList<SystemMessageCode, DeviceEvent> _deviceEventsBySystemMessageCode;
        /// <summary>
        /// Reverse of the Dec6000 custom address table, keyed by (Register &lt;&lt; 16) | Offset;
        /// built the first time ConvertToDeviceEvent needs to resolve a parameter-change or
        /// abnormal-value code.
        /// </summary>
        private static Dictionary<int, ParameterId> _parameterIdsByModbusAddress;
        /// <summary>
        /// Caches the sorted read-block arrays per product and parameter set, keyed as in
        /// GetModbusSubscriptionDataBlocks; every caller with the same key gets the same array
        /// instance.
        /// </summary>
        private static readonly SortedList<int, ModbusBlock[]> _modbusReadBlockCache = new SortedList<int, ModbusBlock[]>();


        /// <summary>
        /// Rewrites a value from the application's representation into the raw form written to a
        /// register; null values, other products and registers not listed below are returned
        /// unchanged.
        /// </summary>
        public static object ConvertToModbusValue(ProductId productId, int register, object value)
        {
            if (value != null)
            {
                // Both controller products share the same write encoding, so one check covers
                // them.
                if (productId == ProductId.Dec6000 || productId == ProductId.Dec550)
                {
                    switch (register)
                    {
                        // Register 40128 is written as a small code: Delta becomes 1, Wye 2, and
                        // both single-phase variants 3, so the device cannot tell the two
                        // single-phase variants apart. Any other VoltagePhaseConnection value
                        // leaves the enum itself in value.
                        case 40128:
                            // VoltagePhaseConnection
                            switch ((VoltagePhaseConnection)value)
                            {
                                case VoltagePhaseConnection.ThreePhaseDelta:
                                    // Delta
                                    value = 1;
                                    break;

                                case VoltagePhaseConnection.ThreePhaseWye:
                                    // Wye
                                    value = 2;
                                    break;

                                case VoltagePhaseConnection.SinglePhase:
                                case VoltagePhaseConnection.SinglePhaseDogleg:
                                    // SinglePhase
                                    value = 3;
                                    break;
                            }
                            break;

                        // Whatever the caller passes for these two registers, the written value is
                        // always 0.0.
                        case 41414:
                        case 41417:
                            // Temperature Unknown or NA
                            value = 0.0;
                            break;
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Turns a raw register value read from the device into the application's value for the
        /// given parameter. Special registers are handled first and most return at once; the rest
        /// go through metric conversion and, for parameters whose name contains "Delay",
        /// hours/minutes unpacking. The boxed value must already have the type each cast below
        /// expects (int for 40128, double for the scaled registers), or the cast throws.
        /// </summary>
        public static object ConvertFromModbusValue(Device device, ParameterDefinition definition, int register, int voltageFrequencyScaleFactor, object value)
        {
            if (device.Product.Id == ProductId.Dec6000 || device.Product.Id == ProductId.Dec550)
            {
                switch (register)
                {
                    // Raw 1 maps to 3, 2 stays 2 and 3 maps to 0; this is not the inverse of the
                    // integer codes ConvertToModbusValue writes, so the two methods must be
                    // changed together. Unrecognized raw codes are returned as read.
                    case 40128:
                        // VoltagePhaseConnection
                        switch ((int)value)
                        {
                            case 1:
                                // Delta
                                value = 3;
                                break;

                            case 2:
                                // Wye
                                value = 2;
                                break;

                            case 3:
                                // Single Phase
                                value = 0;
                                break;
                        }
                        return value;

                    // These registers share one scale chosen by bits of the voltage/frequency
                    // scale factor. Example: raw 4800 with only bit 0x0002 set is divided by 10,
                    // giving 480.0.
                    case 41314:   // VoltageA
                    case 41315:   // VoltageB
                    case 41321:   // VoltageC
                    case 41322:   // Under speed voltage
                    case 41323:   // Generator synch max dead bus voltage
                    case 41324:   // Generator synch slow flash voltage limit
                    case 41325:   // Generator synch fast flash voltage limit
                        value = (double)value / VoltageScaleFactor(voltageFrequencyScaleFactor);
                        return value;

                    // Frequency uses its own divisor from the same scale-factor word. Example: raw
                    // 60000 with bit 0x0008 clear is divided by 1000, giving 60.0; with that bit
                    // set, raw 6000 / 100 gives the same 60.0.
                    case 41316:   // FrequencyA
                    case 41317:   // Generator synch max dead bus frequency
                        value = (double)value / FrequencyScaleFactor(voltageFrequencyScaleFactor);
                        return value;

                    // The multiplier depends on the system voltage already stored on the device,
                    // not on this reading, so the result can change once that parameter is known.
                    // Example: stored system voltage 4160 and raw 416 give 4160.0; with the stored
                    // value null or at most 600 the raw value is returned as is.
                    case 41406:   // GensetInformation.SystemVoltage
                        {
                            var sysVolt = device.GetParameterValue(0, ParameterId.GensetSystemVoltage);
                            if (sysVolt != null && (double)sysVolt > 600)
                                value = (double)value * 10;
                        }
                        return value;

                    // These registers leave the switch without returning, so they take the same
                    // general path as unlisted registers; being inside 41314–41377 they skip unit
                    // conversion but still pass the "Delay" check.
                    case 41318:   // EngineCoolantTemperature
                    case 41319:   // EngineOilPressure
                    case 41320:   // LubeOilTemperature
                        break;
                }

                // Only double values are candidates for unit conversion; integers and strings pass
                // straight to the "Delay" check.
                if (value is double)
                {
                    // Only convert values coming from the DEC if they're in the user parameter range
                    if ((register < 41314 || register > 41377))
                    {
                        double newVal;
                        string sourceUnit;
                        // Converts zero only to learn which unit ToEnglish reports for the
                        // definition's unit; the converted number itself is not used.
                        MeasurementConverter.ToEnglish(0.0, definition.UnitOfMeasure, out newVal, out sourceUnit);

                        // 'definition' is measured in metric, so convert the DEC value to metric if the device is English
                        if (definition.UnitOfMeasure != sourceUnit)
                        {
                            var currentMeasSys = device.GetParameterValue(0, ParameterId.MeasurementSystem);
                            // Without a stored measurement system the reading cannot be
                            // interpreted, so the value becomes null rather than a possibly wrong
                            // number; a metric device keeps its value unchanged.
                            if (currentMeasSys == null)
                                // Unknown measurement system
                                value = null;
                            else if ((MeasurementSystem)currentMeasSys == MeasurementSystem.English)
                            {
                                // The reading is treated as being in the reported English unit and
                                // converted back to the definition's metric unit, and that metric
                                // number replaces the raw value.
                                MeasurementConverter.FromEnglish((double)value, sourceUnit, out newVal, out sourceUnit);
                                value = newVal;
                            }
                        }
                    }
                }

                // Delay parameters pack hours in the high byte and minutes in the low byte of the
                // register and are returned as total minutes. Example: raw 0x0205 (517) gives
                // hours = 512 / 255 = 2, mins = 5, so 2 * 60 + 5 = 125.0. The value is parsed from
                // its string form, so it must print as an integer.
                if (definition.Name.Contains("Delay"))
                {
                    int hours = (Convert.ToInt32(value.ToString()) & 0xFF00) / 0xFF;

                    int mins = Convert.ToInt32(value.ToString()) & 0xFF;

                    int x = (hours * 60) + mins;

                    value = Convert.ToDouble(x);
                }
            }
            return value;
        }

        /// <summary>
        /// Picks the voltage divisor from the lowest set bit among 0x0001, 0x0002 and 0x0004, in
        /// that order: 0x0001 gives 1, 0x0002 gives 10, 0x0004 gives 100. Example: a word of 0x0006
        /// yields 10 because 0x0002 is tested first. With none of these bits set the divisor stays
        /// 1.
        /// </summary>
        private static int VoltageScaleFactor(int voltageFrequencyScaleFactor)
        {
            int scaleFactor = 1;
            if ((voltageFrequencyScaleFactor & 0x0001) > 0)
                scaleFactor = 1;
            else if ((voltageFrequencyScaleFactor & 0x0002) > 0)
                scaleFactor = 10;
            else if ((voltageFrequencyScaleFactor & 0x0004) > 0)
                scaleFactor = 100;
            return scaleFactor;
        }

        /// <summary>
        /// Bit 0x0008 alone selects the frequency divisor: 100 when set, 1000 otherwise; the
        /// voltage bits have no effect here.
        /// </summary>
        private static int FrequencyScaleFactor(int voltageFrequencyScaleFactor)
        {
            int scaleFactor = 1000;
            if ((voltageFrequencyScaleFactor & 0x0008) > 0)
                scaleFactor = 100;
            return scaleFactor;
        }

        /// <summary>
        /// Fills the code-to-event table used for every message code that ConvertToDeviceEvent does
        /// not decode itself. Each entry fixes the event id, severity, failure mode and, for
        /// value-based alarms, the parameter the alarm refers to; ParameterId.None marks events
        /// tied to no single reading.
        /// </summary>
        private static void CreateDeviceEventCache()
        {
            // Built in a local list and published only when complete, so the static field is never
            // seen half filled; SortedList.Add throws on a repeated code, so each code may appear
            // only once below.
            SortedList<SystemMessageCode, DeviceEvent> deviceEventsBySystemMessageCode = new SortedList<SystemMessageCode, DeviceEvent>(255);

            deviceEventsBySystemMessageCode.Add(SystemMessageCode.EmergencyStop, new DeviceEvent(DeviceEventId.EmergencyStop, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.OverSpeed, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Shutdown, Fmi.High, ParameterId.EngineSpeed));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.OverCrank, new DeviceEvent(DeviceEventId.OverCrank, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.HighCoolantTemperatureShutdown, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Shutdown, Fmi.High, ParameterId.EngineCoolantTemperature));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.OilPressureShutdown, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Shutdown, Fmi.Low, ParameterId.EngineOilPressure));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.LowCoolantTemperature, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Warning, Fmi.Low, ParameterId.EngineCoolantTemperature));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.LowFuelWarning, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Warning, Fmi.Low, ParameterId.EngineFuelLevel));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.HighCoolantTemperatureWarning, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Warning, Fmi.High, ParameterId.EngineCoolantTemperature));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.OilPressureWarning, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Warning, Fmi.Low, ParameterId.EngineOilPressure));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.MasterSwitchNotAuto, new DeviceEvent(DeviceEventId.NotInAuto, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.LowBatteryVoltage, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Warning, Fmi.Low, ParameterId.BatteryVoltage));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.HighBatteryVoltage, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Warning, Fmi.High, ParameterId.BatteryVoltage));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.BatteryChargerFault, new DeviceEvent(DeviceEventId.BatteryChargerFault, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.ChargerCommLoss, new DeviceEvent(DeviceEventId.BatteryChargerCommLoss, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.ChargerParamMismatch, new DeviceEvent(DeviceEventId.ChargerParameterMismatch, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.LossEcmCommunication, new DeviceEvent(DeviceEventId.EcmCommunicationLoss, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.OilPressureLoss, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Shutdown, Fmi.OpenCircuit, ParameterId.EngineOilPressure));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.HighOilTemperatureShutdown, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Shutdown, Fmi.High, ParameterId.LubeOilTemperature));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.CoolantTemperatureLoss, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Shutdown, Fmi.OpenCircuit, ParameterId.EngineCoolantTemperature));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.LowCoolantLevel, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Shutdown, Fmi.Low, ParameterId.EngineCoolantLevel));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.SpeedSensorFault, new DeviceEvent(DeviceEventId.SpeedSensorFault, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.LockedRotor, new DeviceEvent(DeviceEventId.LockedRotor, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.MasterSwitchError, new DeviceEvent(DeviceEventId.MasterSwitchError, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.MasterSwitchOpen, new DeviceEvent(DeviceEventId.MasterSwitchOpen, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.MasterSwitchOff, new DeviceEvent(DeviceEventId.MasterSwitchToOff, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.OverVoltage, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Shutdown, Fmi.High, ParameterId.GeneratorVoltageAverageLineToLine));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.UnderVoltage, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Shutdown, Fmi.Low, ParameterId.GeneratorVoltageAverageLineToLine));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.WeakBattery, new DeviceEvent(DeviceEventId.LowCrankingVoltage, DeviceEventLevel.Warning, Fmi.Low, ParameterId.BatteryVoltage));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.OverFrequency, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Shutdown, Fmi.High, ParameterId.GeneratorFrequency));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.UnderFrequency, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Shutdown, Fmi.Low, ParameterId.GeneratorFrequency));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.LoadShedKWOverload, new DeviceEvent(DeviceEventId.LoadShedKwOverload, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.LoadShedUnderFrequency, new DeviceEvent(DeviceEventId.LoadShedUnderFrequency, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.OverCurrent, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Warning, Fmi.High, ParameterId.GeneratorCurrentAverage));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.InternalFault, new DeviceEvent(DeviceEventId.InternalFailure, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.GroundFault, new DeviceEvent(DeviceEventId.GroundFaultInput, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.EepromWriteFailure, new DeviceEvent(DeviceEventId.EepromWriteFailure, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.CriticalOverVoltage, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Shutdown, Fmi.CriticallyHigh, ParameterId.GeneratorVoltageAverageLineToLine));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.AlternatorProtectionShutdown, new DeviceEvent(DeviceEventId.AlternatorProtection, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.GensetParameterWarning, new DeviceEvent(DeviceEventId.GensetParameter, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.GensetSerialNumberMismatchWarning, new DeviceEvent(DeviceEventId.GensetSerialNumberMismatch, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.GensetSerialNumberMismatchShutdown, new DeviceEvent(DeviceEventId.GensetSerialNumberMismatch, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.ProtectiveRelayOverVoltage, new DeviceEvent(DeviceEventId.ProtectiveOverVoltage, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.ProtectiveRelayUnderVoltage, new DeviceEvent(DeviceEventId.ProtectiveUnderVoltage, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.ProtectiveRelayOverFrequency, new DeviceEvent(DeviceEventId.ProtectiveOverFrequency, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.ProtectiveRelayUnderFrequency, new DeviceEvent(DeviceEventId.ProtectiveUnderFrequency, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.ProtectiveRelayReversePower, new DeviceEvent(DeviceEventId.ProtectiveReversePower, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.ProtectiveRelayOverPower, new DeviceEvent(DeviceEventId.ProtectiveOverPower, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.ProtectiveRelayLossOfField, new DeviceEvent(DeviceEventId.ProtectiveLossOfField, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.ProtectiveRelayOverCurrentVR, new DeviceEvent(DeviceEventId.ProtectiveOverCurrentVoltageRestraint, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.ShutdownReversePower, new DeviceEvent(DeviceEventId.ShutdownReversePower, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.ShutdownOverPower, new DeviceEvent(DeviceEventId.ShutdownOverPower, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.ShutdownLossOfField, new DeviceEvent(DeviceEventId.ShutdownLossOfField, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.ShutdownOverCurrentVR, new DeviceEvent(DeviceEventId.ShutdownOverCurrentVoltageRestraint, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.OilTemperatureLoss, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Shutdown, Fmi.OpenCircuit, ParameterId.LubeOilTemperature));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.HighOilTemperatureWarning, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Warning, Fmi.High, ParameterId.LubeOilTemperature));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.IntakeAirTemperatureLoss, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Shutdown, Fmi.OpenCircuit, ParameterId.IntakeAirTemperature));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.HighIntakeAirTemperatureWarning, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Warning, Fmi.High, ParameterId.IntakeAirTemperature));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.HighIntakeAirTemperatureShutdown, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Shutdown, Fmi.High, ParameterId.IntakeAirTemperature));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.MdecYellowAlarm, new DeviceEvent(DeviceEventId.EcmYellowAlarm, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.MdecRedAlarm, new DeviceEvent(DeviceEventId.EcmRedAlarm, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.LowCoolantTemperatureShutdown, new DeviceEvent(DeviceEventId.ParameterValueAbnormal, DeviceEventLevel.Shutdown, Fmi.Low, ParameterId.EngineCoolantTemperature));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.MdecLoadShedOverTemperature, new DeviceEvent(DeviceEventId.EcmLoadShedOverTemperature, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.MaintenanceReminder, new DeviceEvent(DeviceEventId.MaintenanceRequired, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.DerateActive, new DeviceEvent(DeviceEventId.EngineDerateActive, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.CloseButtonAcknowledged, new DeviceEvent(DeviceEventId.CloseButtonAcknowledged, DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.OpenButtonAcknowledged, new DeviceEvent(DeviceEventId.OpenButtonAcknowledged, DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.KeySwitchLocked, new DeviceEvent(DeviceEventId.KeySwitchLocked, DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.KeySwitchUnlocked, new DeviceEvent(DeviceEventId.KeySwitchUnlocked, DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.AutoButtonAcknowledged, new DeviceEvent(DeviceEventId.AutoButtonAcknowledged, DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.OffButtonAcknowledged, new DeviceEvent(DeviceEventId.OffButtonAcknowledged, DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.RunButtonAcknowledged, new DeviceEvent(DeviceEventId.RunButtonAcknowledged, DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.GeneratorCircuitBreakerClosed, new DeviceEvent(DeviceEventId.GeneratorCircuitBreakerClosed, DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.GeneratorCircuitBreakerOpened, new DeviceEvent(DeviceEventId.GeneratorCircuitBreakerOpened, DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.UtilityCircuitBreakerClosed, new DeviceEvent(DeviceEventId.UtilityCircuitBreakerClosed, DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.UtilityCircuitBreakerOpened, new DeviceEvent(DeviceEventId.UtilityCircuitBreakerOpened, DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.PgsNotOnline, new DeviceEvent(DeviceEventId.PgsNotOnline, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.PgsDuplicateId, new DeviceEvent(DeviceEventId.PgsDuplicateId, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.PgsMissingNode, new DeviceEvent(DeviceEventId.PgsMissingNode, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.PgsExtraNode, new DeviceEvent(DeviceEventId.PgsExtraNode, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.AutoSynchDisabled, new DeviceEvent(DeviceEventId.AutoSynchDisabled, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.VoltsFrequencyOkay, new DeviceEvent(DeviceEventId.VoltsFrequencyOkay, DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.SynchFrequencyMatch, new DeviceEvent(DeviceEventId.SynchFrequencyMatch, DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.SynchPhaseMatch, new DeviceEvent(DeviceEventId.SynchPhaseMatch, DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.SynchVoltsMatch, new DeviceEvent(DeviceEventId.SynchVoltsMatch, DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.BreakerTripToShutdownTimeout, new DeviceEvent(DeviceEventId.BreakerTripToShutdownTimeout, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.DeadBusSenseError, new DeviceEvent(DeviceEventId.DeadBusSenseError, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.FirstOnFault, new DeviceEvent(DeviceEventId.FirstOnFault, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.SyncTimeout, new DeviceEvent(DeviceEventId.SyncTimeout, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.CircuitBreakerCloseFault, new DeviceEvent(DeviceEventId.CircuitBreakerCloseFault, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.CircuitBreakerCloseAttemptsFault, new DeviceEvent(DeviceEventId.CircuitBreakerCloseAttemptsFault, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.CircuitBreakerOpenFault, new DeviceEvent(DeviceEventId.CircuitBreakerOpenFault, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.CircuitBreakerCurrentFault, new DeviceEvent(DeviceEventId.CircuitBreakerCurrentFault, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.ExternalBreakerTrip, new DeviceEvent(DeviceEventId.ExternalBreakerTrip, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.RemoteShutdown, new DeviceEvent(DeviceEventId.RemoteShutdown, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.DualStarterApp, new DeviceEvent(DeviceEventId.DualStarterApplication, DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.StarterAFailure, new DeviceEvent(DeviceEventId.StarterFailureA, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.StarterBFailure, new DeviceEvent(DeviceEventId.StarterFailureB, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.ControllerSetupWarning, new DeviceEvent(DeviceEventId.ControllerSetupWarning, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.PhaseSelectionError, new DeviceEvent(DeviceEventId.PhaseSelectionError, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.VoltSelectionError, new DeviceEvent(DeviceEventId.VoltSelectionError, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.FrequencySelectionError, new DeviceEvent(DeviceEventId.FrequencySelectionError, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.KWSelectionError, new DeviceEvent(DeviceEventId.KWSelectionError, DeviceEventLevel.Shutdown, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.EepromBlockInitialized, new DeviceEvent(DeviceEventId.EepromBlockInitialized, DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.DateChanged, new DeviceEvent(DeviceEventId.DateChanged, DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.StateInitialized, new DeviceEvent(DeviceEventId.StateInitialized, DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None));
            deviceEventsBySystemMessageCode.Add(SystemMessageCode.FrameOverrun, new DeviceEvent(DeviceEventId.FrameOverrun, DeviceEventLevel.Warning, Fmi.NotApplicable, ParameterId.None));

            // Trims the 255-entry starting capacity to the actual entry count before the list is
            // stored in the field.
            deviceEventsBySystemMessageCode.TrimExcess();
            _deviceEventsBySystemMessageCode = deviceEventsBySystemMessageCode;
        }

        /// <summary>
        /// Resolves an active alarm code, together with the setpoint that tripped it, into a
        /// DeviceEvent. InternalFault with a voltage-regulator setpoint and every code in the
        /// nominal-value band up to ACSensingLostMeasurement, plus LossACSensing, are decoded here;
        /// all other codes, and InternalFault with other setpoints, fall back to the static table.
        /// </summary>
        public static DeviceEvent ConvertToDeviceEvent(SystemMessageCode messageCode, AnalogSetpoint setPoint)
        {
            DeviceEventId deviceEventId = DeviceEventId.None;
            DeviceEventLevel level = DeviceEventLevel.Status;
            Fmi fmi = Fmi.NotApplicable;
            ParameterId parameterId = ParameterId.None;

            // Any other setpoint leaves deviceEventId at None, so InternalFault then resolves
            // through the table to InternalFailure at Shutdown level. The two regulator events
            // keep the default Status level.
            if (messageCode == SystemMessageCode.InternalFault)
            {
                switch (setPoint)
                {
                    case AnalogSetpoint.VoltageRegulatorInvalidConnection:
                        deviceEventId = DeviceEventId.VoltageRegulatorInvalidConnection;
                        break;

                    case AnalogSetpoint.VoltageRegulatorUnknownConnection:
                        deviceEventId = DeviceEventId.VoltageRegulatorUnknownConnection;
                        break;
                }
            }
            else if ((messageCode >= SystemMessageCode.GeneratorSetNominalLineToLineRMSVoltage && messageCode <= SystemMessageCode.ACSensingLostMeasurement) || messageCode == SystemMessageCode.LossACSensing)
            {
                // The setpoint fixes severity and failure direction; any other setpoint leaves
                // Status level and Fmi.NotApplicable, yet an event is still returned because
                // deviceEventId is set below.
                switch (setPoint)
                {
                    case AnalogSetpoint.LowWarning:
                        level = DeviceEventLevel.Warning;
                        fmi = Fmi.Low;
                        break;

                    case AnalogSetpoint.HighWarning:
                        level = DeviceEventLevel.Warning;
                        fmi = Fmi.High;
                        break;

                    case AnalogSetpoint.LowShutdown:
                        level = DeviceEventLevel.Shutdown;
                        fmi = Fmi.Low;
                        break;

                    case AnalogSetpoint.HighShutdown:
                        level = DeviceEventLevel.Shutdown;
                        fmi = Fmi.High;
                        break;
                }

                // Loss of AC sensing keeps the severity chosen above but carries no failure
                // direction and no parameter.
                if (messageCode == SystemMessageCode.LossACSensing)
                {
                    deviceEventId = DeviceEventId.ACSensingLost;
                    fmi = Fmi.NotApplicable;
                }
                else
                {
                    // Built only from the Dec6000 table, also for Dec550 devices. The key shift
                    // drops high bits (40077 << 16 does not fit in an int), but because the same
                    // expression builds the lookup keys below, the keys still match. ToDictionary
                    // throws if two parameters share a register and offset.
                    if (_parameterIdsByModbusAddress == null)
                        _parameterIdsByModbusAddress = Product.CustomModbusAddresses[ProductId.Dec6000].ToDictionary(p => ((p.Value.Register << 16) | p.Value.Offset), p => p.Key);

                    int modbusAddress;
                    // Codes before Kw sit at register 40077, offset counted from the start of the
                    // band plus 3. Example: GeneratorSetNominalLineToLineRMSVoltage itself gives
                    // offset 3. This relies on the enum values in each band being consecutive in
                    // register order.
                    if (messageCode < SystemMessageCode.Kw)
                    {
                        deviceEventId = DeviceEventId.ParameterChanged;
                        modbusAddress = ((40077 << 16) | ((((int)messageCode) - (int)SystemMessageCode.GeneratorSetNominalLineToLineRMSVoltage) + 3));
                    }
                    else if (messageCode < SystemMessageCode.RatedRPMBoyShutdown)
                    {
                        // Codes from Kw up to RatedRPMBoyShutdown sit at register 40078 with
                        // offset equal to their distance from Kw, which matches how
                        // GetProductCustomModbusAddresses rolls 40077 offsets above 15 into 40078.
                        deviceEventId = DeviceEventId.ParameterChanged;
                        modbusAddress = ((40078 << 16) | (((int)messageCode) - (int)SystemMessageCode.Kw));
                    }
                    else
                    {
                        // Addition binds tighter than <<, so this is (40062 + distance) << 16: one
                        // register per code with offset 0. Example: RatedRPMBoyShutdown + 2 gives
                        // register 40064, offset 0.
                        deviceEventId = DeviceEventId.ParameterValueAbnormal;
                        modbusAddress = 40062 + (((int)messageCode) - (int)SystemMessageCode.RatedRPMBoyShutdown) << 16;
                    }

                    // The indexer throws KeyNotFoundException if the computed register and offset
                    // has no parameter in the Dec6000 table.
                    parameterId = _parameterIdsByModbusAddress[modbusAddress];
                }
            }

            // Decoded codes never consult the static table, even when the same code also has an
            // entry there.
            if (deviceEventId != DeviceEventId.None)
                return new DeviceEvent(deviceEventId, level, fmi, parameterId);

            // The table is created on the first code that reaches this fallback and reused
            // afterwards.
            if (_deviceEventsBySystemMessageCode == null)
                CreateDeviceEventCache();

            return _deviceEventsBySystemMessageCode.GetValueOrDefault(messageCode);
        }

        /// <summary>
        /// Alarm bits start at buffer index 1499, sixteen per word, bit 0 first. Example: code 35
        /// reads word 1499 + 2 = 1501, bit 3. The buffer must reach that index or the access
        /// throws.
        /// </summary>
        public static bool IsEventActive(SystemMessageCode messageCode, UInt16[] dataBuffer)
        {
            // Each register stores 16 alarms, from lower-order bits to high-order.
            return ((dataBuffer[1499 + ((int)messageCode / 16)] >> ((int)messageCode % 16)) & 1) > 0;
        }

        /// <summary>
        /// Gives the register and value to write for a command. Only Dec6000 has mappings; Dec550,
        /// other products, BreakerLoad/BreakerUnload and any unlisted action all get a default
        /// ModbusDeviceAction, which callers must treat as not supported.
        /// </summary>
        public static ModbusDeviceAction GetModbusDeviceAction(ProductId productId, DeviceAction action)
        {
            switch (productId)
            {
                case ProductId.Dec6000:
                    switch (action)
                    {
                        // These two actions break out of the inner switch and reach the same
                        // default result as unlisted actions.
                        case DeviceAction.BreakerLoad:
                        case DeviceAction.BreakerUnload:
                            break;

                        case DeviceAction.Start: return new ModbusDeviceAction(2022, 1);
                        case DeviceAction.Stop: return new ModbusDeviceAction(2022, 0);
                        case DeviceAction.ResetFaults: return new ModbusDeviceAction(1308, 1);

                        // The four sync-control modes are the values 0 to 3 of one register, so
                        // writing one mode replaces the previous one.
                        case DeviceAction.SyncControlOff: return new ModbusDeviceAction(2017, 0);
                        case DeviceAction.SyncControlAuto: return new ModbusDeviceAction(2017, 1);
                        case DeviceAction.SyncControlTestCheck: return new ModbusDeviceAction(2017, 2);
                        case DeviceAction.SyncControlPermissive: return new ModbusDeviceAction(2017, 3);

                        case DeviceAction.VoltageJogUp: return new ModbusDeviceAction(2115, 1);
                        // Down and up jogs share a register; down writes 65535 where up writes 1,
                        // and speed jogs follow the same pattern.
                        case DeviceAction.VoltageJogDown: return new ModbusDeviceAction(2115, 65535);
                        case DeviceAction.SpeedJogUp: return new ModbusDeviceAction(2065, 1);
                        case DeviceAction.SpeedJogDown: return new ModbusDeviceAction(2065, 65535);

                        case DeviceAction.ResetKwLoadControlDefaults: return new ModbusDeviceAction(2061, 1);
                        case DeviceAction.ResetKvarLoadControlDefaults: return new ModbusDeviceAction(2118, 1);

                        // Close and open use separate registers, each written with 1, while bus
                        // sensing uses one register set to 1 or 0.
                        case DeviceAction.BreakerClose: return new ModbusDeviceAction(2025, 1);
                        case DeviceAction.BreakerOpen: return new ModbusDeviceAction(2024, 1);
                        case DeviceAction.ForceBusSensingOn: return new ModbusDeviceAction(2033, 1);
                        case DeviceAction.ForceBusSensingOff: return new ModbusDeviceAction(2033, 0);
                    }
                    break;
            }
            return new ModbusDeviceAction();
        }

        /// <summary>
        /// Returns the register ranges to poll for a product and parameter set, sorted by
        /// Array.Sort, which needs ModbusBlock to be comparable. Unsupported combinations return
        /// null and are not cached, so they are recomputed on each call. Successful results are
        /// cached and shared, so callers must not modify the array.
        /// </summary>
        public static ModbusBlock[] GetModbusSubscriptionDataBlocks(ProductId productId, SubscribedParameterSet subscribedParameterSet)
        {
            // Packs the parameter set into the high 16 bits and the product into the low 16 bits.
            // Example: set 2 with product 5 gives (2 << 16) | 5 = 131077.
            int key = ((((int)subscribedParameterSet) << 16) | (int)productId);

            ModbusBlock[] blocks;
            if (_modbusReadBlockCache.TryGetValue(key, out blocks))
                return blocks;

            switch (productId)
            {
                case ProductId.Dec550:
                case ProductId.Dec6000:
                    // Dec550 supports only the full set; narrower sets exist for Dec6000 alone.
                    if (subscribedParameterSet != SubscribedParameterSet.All && productId != ProductId.Dec6000)
                        return null;

                    switch (subscribedParameterSet)
                    {
                        case SubscribedParameterSet.All:
                            // The seven 39-register blocks from 40227 end exactly at 40500 (40227
                            // + 7 * 39), each covering three of the 13-register write groups in
                            // TryGetModbusWriteBlock, and the 4-register history slots from 41378
                            // match its 4-register groups.
                            var blockList = new List<ModbusBlock>(60)
                                                {	new ModbusBlock(40113, 30, true),	// Header String, FirmwareVersionString, ConfigurationDate
                                                    new ModbusBlock(40001, 28),			// RequestedRunState thru AIC_Setup
                                                    new ModbusBlock(40033, 19),			// EngineStarter thru LowBatteryVoltage
                                                    new ModbusBlock(40061, 8),			// LowFuelLevel thru HighFuelDelay
                                                    new ModbusBlock(40077, 4),			// PowerUpHour thru StartInterval
                                                    new ModbusBlock(40084, 29),			// PhaseSelection thru BusVoltageMismatch
                                                    new ModbusBlock(40147, 46),			// RatedFrequency thru DC_SystemSetup
                                                    new ModbusBlock(40193, 12),			// OutputVoltageSetPoint thru Var_Adjust
                                                    new ModbusBlock(40205, 3),			// CTRatio thru PTPrimaryRating
                                                    new ModbusBlock(40208, 19),			// RealPowerGain thru KeepInternalAlternatorField
                                                    new ModbusBlock(41516, 21),			// Password001 thru ReactivePowerDemand_G2
                                                    new ModbusBlock(40227, 39),			// PasswordMask thru MI_NumberM
                                                    new ModbusBlock(40266, 39),			// MI_NumberN thru MO_NumberP_AddOnControlledLocked
                                                    new ModbusBlock(40305, 39),			// MO_Select1 thru AuxMotorOperatingMode
                                                    new ModbusBlock(40344, 39),			// AuxMechGainRatio thru VoltageCorrection_G3
                                                    new ModbusBlock(40383, 39),			// AutoStartDelay thru FallbackDelta_G4
                                                    new ModbusBlock(40422, 39),			// FallbackWye_G4 thru InitialPhaseLeader_G4
                                                    new ModbusBlock(40461, 39),			// SpeedBias thru BreakerTripToStandaloneDelay
                                                    new ModbusBlock(40532, 32),			// EventCode_NumberA thru RunTimeSinceLast
                                                    new ModbusBlock(40564, 48),
                                                    new ModbusBlock(40838, 2),			// ModemOutboundConfiguration, ModemInboundConfiguration
                                                    new ModbusBlock(40840, 31),			// EngineRatingType thru UTIL_CTLocation
                                                    new ModbusBlock(40871, 40, true),	// NameTag_INPUTA_DIG1 thru NameTag_OUTPUTB_DIG16 (with Freq_Volt_Scale_Factor)
                                                    new ModbusBlock(40911, 40, true),	// NameTag_OUTPUTB_DIG17 thru NameTag_REMOTEINPUTRG_DIG12 (with Freq_Volt_Scale_Factor)
                                                    new ModbusBlock(40951, 40, true),	// NameTag_REMOTEOUTPUTVV_DIG1 thru NameTag_REMOTEOUTPUTVW_DIG8 (with Freq_Volt_Scale_Factor)
                                                    new ModbusBlock(40991, 40, true),	// NameTag_BITSEPARATEDREMOTEINPUTAA_DIG1 thru NameTag_BITSEPARATEDREMOTEINPUTZZ_DIG9 (with Freq_Volt_Scale_Factor)
                                                    new ModbusBlock(41031, 40, true),	// NameTag_BITSEPARATEDREMOTEINPUTZZ_DIG10 thru NameTag_BITSEPARATEDREMOTEINPUTRR_DIG4 (with Freq_Volt_Scale_Factor)
                                                    new ModbusBlock(41071, 40, true),
                                                    new ModbusBlock(41111, 40, true),
                                                    new ModbusBlock(41151, 40, true),
                                                    new ModbusBlock(41191, 40, true),
                                                    new ModbusBlock(41231, 40, true),
                                                    new ModbusBlock(41271, 25),
                                                    new ModbusBlock(41378, 4),			//   History Slot 0
                                                    new ModbusBlock(41382, 4),			//   History Slot 1
                                                    new ModbusBlock(41386, 4),			//   History Slot 2
                                                    new ModbusBlock(41390, 4),			//   History Slot 3
                                                    new ModbusBlock(41394, 4),			//   History Slot 4
                                                    new ModbusBlock(41398, 4),			//   History Slot 5
                                                    new ModbusBlock(41402, 4),			//   History Slot 6
                                                    new ModbusBlock(41406, 14),			//   History Slot 7a thru 7n
                                                    new ModbusBlock(41500, 16, true),
                                                    new ModbusBlock(41550, 50),
                                                    new ModbusBlock(41600, 50),
                                                    new ModbusBlock(41650, 33),
                                                    new ModbusBlock(42301, 5),			// Stopping Time thru Minimum Cool-Down Timer
                                                    new ModbusBlock(42307, 18),			// Automatic Synchronizer (SYNCDIG): Sync Gen 1 Breaker (via 42322: Xsync Breaker Delay)
                                                    new ModbusBlock(42326, 4),			// Starting Sync Check Relay  (via 42329: Xsync Relay Delay)
                                                    new ModbusBlock(42331, 8),			// Reclose Info (via 42337: Sequential Dual Start Reclose Time Delay)
                                                    new ModbusBlock(42340, 20),			// Monitors (via 42355: Xsync Generator Adjust Upper Dead Bus Frequency)
                                                    new ModbusBlock(42361, 4),			//  Ext. Sync Check Relay (via 42364: Xsync Relay Delay)
                                                    new ModbusBlock(42366, 17),			// Master Sync Status Actuator Bits, CloseAttemptCounter, MSC Maximum Close Attempts, StateNumeric, Parallelization Fault Status Bits

                                                    new ModbusBlock(42401, 5),			// Stopping Time thru Minimum Cool-Down Timer
                                                    new ModbusBlock(42407, 18),			// Automatic Synchronizer (SYNCDIG): Sync Gen 1 Breaker (via 42422: Xsync Breaker Delay)
                                                    new ModbusBlock(42426, 4),			// Starting Sync Check Relay  (via 42429: Xsync Relay Delay)
                                                    new ModbusBlock(42431, 8),			// Reclose Info (via 42437: Sequential Dual Start Reclose Time Delay)
                                                    new ModbusBlock(42440, 20),			// Monitors (via 42455: Xsync Generator Adjust Upper Dead Bus Frequency)
                                                    new ModbusBlock(42461, 4),			//  Ext. Sync Check Relay (via 42464: Xsync Relay Delay)
                                                    new ModbusBlock(42466, 17)			// Master Sync Status Actuator Bits, CloseAttemptCounter, MSC Maximum Close Attempts, StateNumeric, Parallelization Fault Status Bits
                                            };
                            // The shared list is extended per product: Dec550 reads 32 registers
                            // at 41314, Dec6000 reads 34 there plus its own ranges, including the
                            // 42000, 42050, 42100 and 42250 blocks the narrower sets use.
                            switch (productId)
                            {
                                case ProductId.Dec550:
                                    blockList.Add(new ModbusBlock(41314, 32));
                                    break;
                                case ProductId.Dec6000:
                                    blockList.Add(new ModbusBlock(40500, 32));
                                    blockList.Add(new ModbusBlock(41314, 34));
                                    blockList.Add(new ModbusBlock(41741, 42));
                                    blockList.Add(new ModbusBlock(41792, 12));
                                    blockList.Add(new ModbusBlock(42000, 35));
                                    blockList.Add(new ModbusBlock(42050, 23));
                                    blockList.Add(new ModbusBlock(42100, 22));
                                    blockList.Add(new ModbusBlock(42150, 2));
                                    blockList.Add(new ModbusBlock(42200, 16));
                                    blockList.Add(new ModbusBlock(42250, 12));
                                    break;
                            }
                            blocks = blockList.ToArray();
                            break;

                        // Each narrower set polls the run-state block at 40001, the 41314 block,
                        // one function-specific block and the block at 42250.
                        case SubscribedParameterSet.Synchronizing:
                            blocks = new ModbusBlock[]
                                            {	new ModbusBlock(40001, 28, true),
                                                new ModbusBlock(41314, 34, true),
                                                new ModbusBlock(42000, 35, true),
                                                new ModbusBlock(42250, 12, true)
                                            };
                            break;

                        case SubscribedParameterSet.RealPowerLoadSharing:
                            blocks = new ModbusBlock[]
                                            {	new ModbusBlock(40001, 28, true),
                                                new ModbusBlock(41314, 34, true),
                                                new ModbusBlock(42050, 23, true),
                                                new ModbusBlock(42250, 12, true)
                                            };
                            break;

                        case SubscribedParameterSet.ReactivePowerLoadSharing:
                            blocks = new ModbusBlock[]
                                            {	new ModbusBlock(40001, 28, true),
                                                new ModbusBlock(41314, 34, true),
                                                new ModbusBlock(42100, 22, true),
                                                new ModbusBlock(42250, 12, true)
                                            };
                            break;

                        // Unknown parameter sets return without touching the cache.
                        default:
                            return null;
                    }
                    break;
                default:
                    return null;
            }

            // The array is cached before sorting, but the cache holds the same array instance, so
            // the cached copy is sorted too by the time the method returns.
            _modbusReadBlockCache.Add(key, blocks);
            Array.Sort(blocks);
            return blocks;
        }

        /// <summary>
        /// Both controller products keep event history at the same location; any other product gets
        /// null.
        /// </summary>
        public static ModbusEventLocation GetModbusEventHistoryLocation(ProductId productId)
        {
            switch (productId)
            {
                case ProductId.Dec550:
                case ProductId.Dec6000:
                    return new ModbusEventLocation(40871, 100, 4);
            }
            return null;
        }

        #region Modbus Write Blocks
        /// <summary>
        /// Finds the aligned group of registers that must be written together when a write starts
        /// at startingRegister; returns false, with a block whose Register is 0, for products or
        /// registers outside the writable ranges.
        /// </summary>
        public static bool TryGetModbusWriteBlock(ProductId productId, int startingRegister, out ModbusBlock block)
        {
            // Register 0 doubles as the "not found" marker checked by the return statement.
            block = new ModbusBlock(0, 0);
            switch (productId)
            {
                case ProductId.Dec550:
                case ProductId.Dec6000:
                    // From 40227 the groups are 13 registers long (273 registers, exactly 21
                    // groups, up to 40500), and from 40500 they are 16 long. Example: 40245 gives
                    // 40245 - (18 % 13) = 40240, length 13; 40517 gives 40517 - (17 % 16) = 40516,
                    // length 16.
                    if (startingRegister >= 40227 && startingRegister < 40840)
                    {
                        // The last two registers before 40840 form a fixed pair, tested first so
                        // it takes precedence over the 16-register grouping.
                        if (startingRegister >= 40838)
                            block = new ModbusBlock(40838, 2);
                        else if (startingRegister >= 40500)
                            block = new ModbusBlock(startingRegister - ((startingRegister - 40500) % 16), 16);
                        else
                            block = new ModbusBlock(startingRegister - ((startingRegister - 40227) % 13), 13);
                    }
                    else if (startingRegister >= 41378 && startingRegister < 41406)
                        block = new ModbusBlock(startingRegister - ((startingRegister - 41378) % 4), 4);
                    break;
            }
            // Only a block that one of the branches above replaced reports success.
            return block.Register != 0;
        }
        #endregion

        /// <summary>
        /// Builds the parameter-to-register map for a product. Dec550 starts from a copy of the
        /// Dec6000 map with its own entries laid over it; for both controllers, any entry at
        /// register 40077 with a bit offset above 15 is moved into register 40078. Other products
        /// get their stored map as is, or null if none.
        /// </summary>
        public static SortedList<ParameterId, CustomModbusAddress> GetProductCustomModbusAddresses(ProductId productId)
        {
            // Dec550 has no complete map of its own here, so its base is the Dec6000 map.
            var key = productId == ProductId.Dec550 ? ProductId.Dec6000 : productId;
            var targetAddresses = Product.CustomModbusAddresses.GetValueOrDefault(key);

            if (productId == ProductId.Dec550)
            {
                // We clone the Dec6000 list and then override or add any parameters that are in the Dec550 list.
                targetAddresses = new SortedList<ParameterId, CustomModbusAddress>(targetAddresses);
                // Dec550 entries replace Dec6000 entries for the same parameter and add parameters
                // Dec6000 lacks.
                var dec550Addresses = Product.CustomModbusAddresses.GetValueOrDefault(ProductId.Dec550);
                foreach (var addresses in dec550Addresses)
                {
                    if (targetAddresses.ContainsKey(addresses.Key))
                        targetAddresses[addresses.Key] = addresses.Value;
                    else
                        targetAddresses.Add(addresses.Key, addresses.Value);
                }
            }

            // If breaker current addresses are beyond register capacity, update offsets so they roll over into following register
            if (productId == ProductId.Dec6000 || productId == ProductId.Dec550)
            {
                // Changes are collected first and applied after the loop, because setting a
                // SortedList value while enumerating it makes the enumerator throw.
                var breakerCurrentParameters = new SortedList<ParameterId, CustomModbusAddress>();
                foreach (var targetAddress in targetAddresses)
                {
                    var value = targetAddress.Value;
                    // Example: an entry at 40077, offset 18 becomes 40078, offset 2 with length 1,
                    // keeping its type code, divider (as float) and password flag. An entry
                    // already moved on an earlier call is no longer at 40077, so repeated calls
                    // move nothing twice.
                    if (value.Register == 40077 && value.Offset > 15)
                        breakerCurrentParameters.Add(
                            targetAddress.Key,
                            new CustomModbusAddress(40078, value.Offset - 16, 1, value.TypeCode, (float)value.Divider, value.HasPassword)
                        );
                }
                foreach (var breakerCurrentParameter in breakerCurrentParameters)
                    targetAddresses[breakerCurrentParameter.Key] = breakerCurrentParameter.Value;
            }

            // For Dec550 a new list is returned on every call; for other products the list comes
            // from Product.CustomModbusAddresses without a copy being made here, so callers should
            // not modify it.
            return targetAddresses;
        }
    }
}
