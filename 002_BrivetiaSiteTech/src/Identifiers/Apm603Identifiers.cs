/*
 * Builds static lookup tables that pair Apm603EventId values with human-readable labels, plus a
 * small fixed set of parameter definitions. Two device-event tables cover the V208 and V300 sets:
 * the V300 table repeats every V208 pair with identical text and adds twelve more keys. A separate
 * two-entry table holds the common fault and warning events, and the parameter method returns
 * three digital-output definitions built on one shared Off/On value table. The methods share no
 * fields and need no call order; each call builds and returns a new collection, so a caller may
 * change what it gets back without affecting later calls.
 */
using System;
using System.Collections.Generic;

using Brivetia.SiteTech.Network;

namespace Brivetia.SiteTech.Identifiers
{
    public partial class Apm603Identifiers
    {
        /// <summary>
        /// Returns the 57-entry event table for the V208 set; each label is written out by hand
        /// rather than derived from the enum name, so OilPressureLow, for example, shows as "Low
        /// Oil Pressure Warning".
        /// </summary>
        public static SortedList<Apm603EventId, string> GetApm603ConfigIODeviceEventsV208()
        {
            // The capacity of 57 equals the number of pairs below, so the list never has to grow
            // while it is filled. The collection initializer calls Add once per pair, so a
            // repeated key would throw ArgumentException each time the method runs. SortedList
            // keeps keys in the enum's default comparison order, which is the numeric order of the
            // underlying Apm603EventId values. Enumeration therefore follows those numbers, not
            // the order written here: if OverCrankShutdown had a larger underlying value than
            // UnderFrequencyWarning, it would come after it.
            return new SortedList<Apm603EventId, string>(57)
                                   {
                                       {Apm603EventId.OverCrankShutdown, "Over Crank Shutdown"},
                                       {Apm603EventId.UnderFrequencyWarning, "Under Frequency Warning"},
                                       {Apm603EventId.UnderFrequencyShutdown, "Under Frequency Shutdown"},
                                       {Apm603EventId.OverFrequencyWarning, "Over Frequency Warning"},
                                       {Apm603EventId.OverFrequencyShutdown, "Over Frequency Shutdown"},
                                       {Apm603EventId.OverPowerWarning, "Over Power Warning"},
                                       {Apm603EventId.OverPowerShutdown, "Over Power Shutdown"},
                                       {Apm603EventId.LocalEmergencyStopShutdown, "Local Emergency Stop Shutdown"},
                                       {Apm603EventId.RemoteEmergencyStopShutdown, "Remote Emergency Stop Shutdown"},
                                       {Apm603EventId.OverSpeedShutdown, "Over Speed Shutdown"},
                                       {Apm603EventId.LowBatteryVoltageWarning, "Low Battery Voltage Warning"},
                                       {Apm603EventId.HighBatteryVoltageWarning, "High Battery Voltage Warning"},
                                       {Apm603EventId.BatteryChargerFaultWarning, "Battery Charger Fault Warning"},
                                       {Apm603EventId.OilPressureLow, "Low Oil Pressure Warning"},
                                       {Apm603EventId.OilPressureSeverelyLow, "Low Oil Pressure Shutdown"},
                                       {Apm603EventId.CoolantTemperatureHigh, "High Coolant Temperature Warning"},
                                       {Apm603EventId.CoolantTemperatureSeverelyHigh, "High Coolant Temperature Shutdown"},
                                       {Apm603EventId.AlternatorProtectionShutdownL1, "Alternator Protection Shutdown L1"},
                                       {Apm603EventId.AlternatorProtectionShutdownL2, "Alternator Protection Shutdown L2"},
                                       {Apm603EventId.AlternatorProtectionShutdownL3, "Alternator Protection Shutdown L3"},
                                       {Apm603EventId.EmergencyPowerSourceSupplyingPower, "Emergency Power Source Supplying Power"},
                                       {Apm603EventId.NotInAutoAlarm, "Not In Auto Alarm"},
                                       {Apm603EventId.LoadShedOverload, "Load Shed Overload"},
                                       {Apm603EventId.FuelLeakAlarm, "Fuel Leak Alarm"},
                                       {Apm603EventId.LoadShedUnderFrequency, "Load Shed Under Frequency"},
                                       {Apm603EventId.MaintenanceReminder1, "Maintenance Reminder 1"},
                                       {Apm603EventId.WeakCrankingBattery, "Weak Cranking Battery"},
                                       {Apm603EventId.ProtectiveRelayTripOverVoltage, "Protective Relay Trip Over Voltage"},
                                       {Apm603EventId.ProtectiveRelayTripUnderVoltage, "Protective Relay Trip Under Voltage"},
                                       {Apm603EventId.ProtectiveRelayTripOverCurrent, "Protective Relay Trip Over Current"},
                                       {Apm603EventId.ProtectiveRelayTripOverFrequency, "Protective Relay Trip Over Frequency"},
                                       {Apm603EventId.ProtectiveRelayTripUnderFrequency, "Protective Relay Trip Under Frequency"},
                                       {Apm603EventId.ProtectiveRelayTripReversePower, "Protective Relay Trip Reverse Power"},
                                       {Apm603EventId.ProtectiveRelayTripReverseVAR, "Protective Relay Trip Reverse VA R"},
                                       {Apm603EventId.ProtectiveRelayTripOverPower, "Protective Relay Trip Over Power"},
                                       {Apm603EventId.GFCIWarning, "GFR Warning"},
                                       {Apm603EventId.HighFuelLevelWarning, "High Fuel Level Warning"},
                                       {Apm603EventId.LowFuelLevelWarning, "Low Fuel Level Warning"},
                                       {Apm603EventId.CriticallyLowFuelLevelWarning, "Critically Low Fuel Level Warning"},
                                       {Apm603EventId.LowFuelLevelShutdown, "Low Fuel Level Shutdown"},
                                       {Apm603EventId.LowCoolantLevelShutdown, "Low Coolant Level Shutdown"},
                                       {Apm603EventId.LowRtcBatteryVoltage, "Low Rtc Battery Voltage"},
                                       {Apm603EventId.GenOverPowerShutdown, "Gen Over Power Shutdown"},
                                       {Apm603EventId.GenOverPowerWarning, "Gen Over Power Warning"},
                                       {Apm603EventId.CanBatteryCharger1Fault, "CAN Battery Charger 1 Fault"},
                                       {Apm603EventId.CanBatteryCharger2Fault, "CAN Battery Charger 2 Fault"},
                                       {Apm603EventId.UnderspeedShutdown, "Underspeed Shutdown"},
                                       {Apm603EventId.AuxWarning, "Aux Warning"},
                                       {Apm603EventId.AuxShutdown, "Aux Shutdown"},
                                       {Apm603EventId.LowFuelSwitchShutdown, "Low Fuel Switch Shutdown"},
                                       {Apm603EventId.SystemNotReady, "System Not Ready"},
                                       {Apm603EventId.ContinuousUnderFrequencyShutdown, "Continuous Under Frequency Shutdown"},
                                       {Apm603EventId.BreakerOpenWarning, "Breaker Open Warning"},
                                       {Apm603EventId.EngineStalledShutdown, "Engine Stalled Shutdown"},
                                       {Apm603EventId.BreakerFailToOpenWarning, "Breaker Fail To Open Warning"},
                                       {Apm603EventId.BreakerFailToCloseWarning, "Breaker Fail To Close Warning"},
                                       {Apm603EventId.BreakerFailToCloseShutdown, "Breaker Fail To Close Shutdown"}
                                   };
        }

        /// <summary>
        /// Returns the V300 table. Its first 57 pairs match the V208 table key for key and label
        /// for label. It then adds 12 keys: warning and shutdown events for CAN option board inputs
        /// 1 to 4 (eight keys), LowCoolantTemperatureWarning, GeneratorRunning,
        /// OilPressureModeratelyLow and CoolantTemperatureModeratelyHigh, giving 57 + 12 = 69.
        /// </summary>
        public static SortedList<Apm603EventId, string> GetApm603ConfigIODeviceEventsV300()
        {
            // Capacity 69 matches the entry count traced above. Because the shared pairs are
            // written out twice rather than built from the V208 method, a label changed in one
            // table is not changed in the other; keeping them aligned means editing both. The
            // moderately-low and moderately-high entries use a different word order from their
            // older counterparts, for example "Oil Pressure Moderately Low Warning" against "Low
            // Oil Pressure Warning".
            return new SortedList<Apm603EventId, string>(69)
                {
                    {Apm603EventId.OverCrankShutdown, "Over Crank Shutdown"},
                    {Apm603EventId.UnderFrequencyWarning, "Under Frequency Warning"},
                    {Apm603EventId.UnderFrequencyShutdown, "Under Frequency Shutdown"},
                    {Apm603EventId.OverFrequencyWarning, "Over Frequency Warning"},
                    {Apm603EventId.OverFrequencyShutdown, "Over Frequency Shutdown"},
                    {Apm603EventId.OverPowerWarning, "Over Power Warning"},
                    {Apm603EventId.OverPowerShutdown, "Over Power Shutdown"},
                    {Apm603EventId.LocalEmergencyStopShutdown, "Local Emergency Stop Shutdown"},
                    {Apm603EventId.RemoteEmergencyStopShutdown, "Remote Emergency Stop Shutdown"},
                    {Apm603EventId.OverSpeedShutdown, "Over Speed Shutdown"},
                    {Apm603EventId.LowBatteryVoltageWarning, "Low Battery Voltage Warning"},
                    {Apm603EventId.HighBatteryVoltageWarning, "High Battery Voltage Warning"},
                    {Apm603EventId.BatteryChargerFaultWarning, "Battery Charger Fault Warning"},
                    {Apm603EventId.OilPressureLow, "Low Oil Pressure Warning"},
                    {Apm603EventId.OilPressureSeverelyLow, "Low Oil Pressure Shutdown"},
                    {Apm603EventId.CoolantTemperatureHigh, "High Coolant Temperature Warning"},
                    {Apm603EventId.CoolantTemperatureSeverelyHigh, "High Coolant Temperature Shutdown"},
                    {Apm603EventId.AlternatorProtectionShutdownL1, "Alternator Protection Shutdown L1"},
                    {Apm603EventId.AlternatorProtectionShutdownL2, "Alternator Protection Shutdown L2"},
                    {Apm603EventId.AlternatorProtectionShutdownL3, "Alternator Protection Shutdown L3"},
                    {Apm603EventId.EmergencyPowerSourceSupplyingPower, "Emergency Power Source Supplying Power"},
                    {Apm603EventId.NotInAutoAlarm, "Not In Auto Alarm"},
                    {Apm603EventId.LoadShedOverload, "Load Shed Overload"},
                    {Apm603EventId.FuelLeakAlarm, "Fuel Leak Alarm"},
                    {Apm603EventId.LoadShedUnderFrequency, "Load Shed Under Frequency"},
                    {Apm603EventId.MaintenanceReminder1, "Maintenance Reminder 1"},
                    {Apm603EventId.WeakCrankingBattery, "Weak Cranking Battery"},
                    {Apm603EventId.ProtectiveRelayTripOverVoltage, "Protective Relay Trip Over Voltage"},
                    {Apm603EventId.ProtectiveRelayTripUnderVoltage, "Protective Relay Trip Under Voltage"},
                    {Apm603EventId.ProtectiveRelayTripOverCurrent, "Protective Relay Trip Over Current"},
                    {Apm603EventId.ProtectiveRelayTripOverFrequency, "Protective Relay Trip Over Frequency"},
                    {Apm603EventId.ProtectiveRelayTripUnderFrequency, "Protective Relay Trip Under Frequency"},
                    {Apm603EventId.ProtectiveRelayTripReversePower, "Protective Relay Trip Reverse Power"},
                    {Apm603EventId.ProtectiveRelayTripReverseVAR, "Protective Relay Trip Reverse VA R"},
                    {Apm603EventId.ProtectiveRelayTripOverPower, "Protective Relay Trip Over Power"},
                    {Apm603EventId.GFCIWarning, "GFR Warning"},
                    {Apm603EventId.HighFuelLevelWarning, "High Fuel Level Warning"},
                    {Apm603EventId.LowFuelLevelWarning, "Low Fuel Level Warning"},
                    {Apm603EventId.CriticallyLowFuelLevelWarning, "Critically Low Fuel Level Warning"},
                    {Apm603EventId.LowFuelLevelShutdown, "Low Fuel Level Shutdown"},
                    {Apm603EventId.LowCoolantLevelShutdown, "Low Coolant Level Shutdown"},
                    {Apm603EventId.LowRtcBatteryVoltage, "Low Rtc Battery Voltage"},
                    {Apm603EventId.GenOverPowerShutdown, "Gen Over Power Shutdown"},
                    {Apm603EventId.GenOverPowerWarning, "Gen Over Power Warning"},
                    {Apm603EventId.CanBatteryCharger1Fault, "CAN Battery Charger 1 Fault"},
                    {Apm603EventId.CanBatteryCharger2Fault, "CAN Battery Charger 2 Fault"},
                    {Apm603EventId.UnderspeedShutdown, "Underspeed Shutdown"},
                    {Apm603EventId.AuxWarning, "Aux Warning"},
                    {Apm603EventId.AuxShutdown, "Aux Shutdown"},
                    {Apm603EventId.LowFuelSwitchShutdown, "Low Fuel Switch Shutdown"},
                    {Apm603EventId.SystemNotReady, "System Not Ready"},
                    {Apm603EventId.ContinuousUnderFrequencyShutdown, "Continuous Under Frequency Shutdown"},
                    {Apm603EventId.BreakerOpenWarning, "Breaker Open Warning"},
                    {Apm603EventId.EngineStalledShutdown, "Engine Stalled Shutdown"},
                    {Apm603EventId.BreakerFailToOpenWarning, "Breaker Fail To Open Warning"},
                    {Apm603EventId.BreakerFailToCloseWarning, "Breaker Fail To Close Warning"},
                    {Apm603EventId.BreakerFailToCloseShutdown, "Breaker Fail To Close Shutdown"},
                    {Apm603EventId.CanOptionBoardInput1Warning, "CAN Option Board Input 1 Warning"},
                    {Apm603EventId.CanOptionBoardInput2Warning, "CAN Option Board Input 2 Warning"},
                    {Apm603EventId.CanOptionBoardInput3Warning, "CAN Option Board Input 3 Warning"},
                    {Apm603EventId.CanOptionBoardInput4Warning, "CAN Option Board Input 4 Warning"},
                    {Apm603EventId.CanOptionBoardInput1Shutdown, "CAN Option Board Input 1 Shutdown"},
                    {Apm603EventId.CanOptionBoardInput2Shutdown, "CAN Option Board Input 2 Shutdown"},
                    {Apm603EventId.CanOptionBoardInput3Shutdown, "CAN Option Board Input 3 Shutdown"},
                    {Apm603EventId.CanOptionBoardInput4Shutdown, "CAN Option Board Input 4 Shutdown"},
                    {Apm603EventId.LowCoolantTemperatureWarning, "Low Coolant Temperature Warning"},
                    {Apm603EventId.GeneratorRunning, "Generator Running"},
                    {Apm603EventId.OilPressureModeratelyLow, "Oil Pressure Moderately Low Warning"},
                    {Apm603EventId.CoolantTemperatureModeratelyHigh, "Coolant Temperature Moderately High Warning"}
                };
        }

        /// <summary>
        /// Returns the two general events, CommonFault and CommonWarning. Neither key appears in
        /// either versioned table above, so adding these pairs to either of those lists with Add
        /// would not throw for a duplicate key.
        /// </summary>
        public static SortedList<Apm603EventId, string> GetApm603ConfigIODefaultEvents()
        {
            // Capacity 2 matches the two pairs. The comma after the last pair is allowed by C#
            // collection initializer syntax and adds no entry.
            return new SortedList<Apm603EventId, string>(2)
                {
                    {Apm603EventId.CommonFault, "Common Fault"},
                    {Apm603EventId.CommonWarning, "Common Warning"},
                };
        }

        /// <summary>
        /// Builds the three default digital-output parameter definitions. A new array is created on
        /// every call, so replacing an element in the returned array does not change what the next
        /// call returns.
        /// </summary>
        public static ParameterDefinition[] GetConfgiIODefaultParametersList()
        {
            // Standard enum values for Off/On Enum
            var onOffValues = new SortedList<long, string>(2);
            // Keys are long values. With 0 added before 1, the sorted order and the insertion
            // order are the same, so "Off" is enumerated first and "On" second.
            onOffValues.Add(0, "Off");
            // Adding 1 a second time, or any other existing key, would throw ArgumentException
            // because SortedList does not allow duplicate keys.
            onOffValues.Add(1, "On");

            // Wraps the Off/On table in a ParameterEnum named "OnOffBoolean" and tied to
            // typeof(OnOffBoolean). This one solenoidParamEnum is then passed to all three
            // definitions below rather than built once per definition.
            var solenoidParamEnum = new ParameterEnum("OnOffBoolean", typeof(OnOffBoolean), false, onOffValues);

            // The three definitions differ only in their ParameterId and display name:
            // LoadEnableAsOutput as "Load Enable", RemoveForService as "Remove For Service", and
            // SyncDisable as "Sync Disable". Every other argument is the same for all three: the
            // "Digital Output" group text, TypeCode.Int16, solenoidParamEnum, WriteAccess.None,
            // the numeric arguments 1, 1f and 0, ParameterAttributes.None, an empty string and new
            // System.Version(2, 0, 8). The implicitly typed new[] infers ParameterDefinition[]
            // from the elements, so any element added here must also be a ParameterDefinition.
            var configIODeviceParameters = new[]
                                           {
                                               new ParameterDefinition(ParameterId.LoadEnableAsOutput,
                                                                       "Load Enable",
                                                                       "Digital Output",
                                                                       TypeCode.Int16,
                                                                       solenoidParamEnum,
                                                                       WriteAccess.None,
                                                                       1,
                                                                       1f,
                                                                       ParameterAttributes.None,
                                                                       "",
                                                                       0,
                                                                       new System.Version(2, 0, 8)),
                                               new ParameterDefinition(ParameterId.RemoveForService,
                                                                       "Remove For Service",
                                                                       "Digital Output",
                                                                       TypeCode.Int16,
                                                                       solenoidParamEnum,
                                                                       WriteAccess.None,
                                                                       1,
                                                                       1f,
                                                                       ParameterAttributes.None,
                                                                       "",
                                                                       0,
                                                                       new System.Version(2, 0, 8)),
                                               new ParameterDefinition(ParameterId.SyncDisable,
                                                                       "Sync Disable",
                                                                       "Digital Output",
                                                                       TypeCode.Int16,
                                                                       solenoidParamEnum,
                                                                       WriteAccess.None,
                                                                       1,
                                                                       1f,
                                                                       ParameterAttributes.None,
                                                                       "",
                                                                       0,
                                                                       new System.Version(2, 0, 8))
                                           };

            // Unlike the SortedList tables above, the array is not sorted: callers see the
            // definitions in the order written, with LoadEnableAsOutput first and SyncDisable
            // last.
            return configIODeviceParameters;
        }
    }
}
