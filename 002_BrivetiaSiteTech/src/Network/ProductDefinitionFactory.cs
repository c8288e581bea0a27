/*
 * The product and parameter catalogue behind Product: which products the program knows, the legacy
 * parameter definitions they share, the display names of device events, the write-access
 * overrides and the Modbus register maps. It is data only; every entry comes from what the code
 * reads or writes:
 *  - products: the ProductId members that 001/002 name (DeviceSpecifics, Device, MockDevice,
 *    MpacSpecificData, Dec550Specifics, the UI views), named after the product label table of
 *    Apm603Identifiers; an equivalent product (DeviceSpecifics.EquivalentProducts) uses the entry
 *    of its standard product through Device.SetProduct and has none of its own;
 *  - parameters: the ids that each product's code reads or writes, grouped below with the code
 *    that needs them; the APM603 uses the next-gen catalogue (Apm603Identifiers.SupportedParameters.cs) instead;
 *  - type codes: those MockDevice.SetParametersAsync accepts for anything writable; enum-valued
 *    parameters carry a ParameterEnum of their enum (entries are its members);
 *  - Modbus maps: ModbusDevice serves the DEC 550 and DEC 6000 (the only products with read blocks
 *    in Dec550Specifics.GetModbusSubscriptionDataBlocks). Registers are in 4xxxx form and lie in
 *    those blocks; a register that Dec550Specifics names (conversions, CurrentTimeRegister, the
 *    action registers of GetModbusDeviceAction, API number + 40001) holds what it names there;
 *    the others are placed in the block whose comment names them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brivetia.SiteTech.Identifiers;

namespace Brivetia.SiteTech.Network
{
    /// <summary>
    /// Builds the catalogue that Product's static fields hold. Product calls each method once, in
    /// its static field order; a repeated parameter in one product, or a repeated (Id, ObjectId)
    /// pair among the legacy definitions, fails Product's type initializer.
    /// </summary>
    internal static partial class ProductDefinitionFactory
    {
        #region Products

        // DeviceSpecifics.PostDisconnectParameters: identity kept across a disconnect, on every product
        private static readonly ParameterId[] Identity =
        {
            ParameterId.Vendor, ParameterId.Product, ParameterId.FirmwareVersion, ParameterId.GensetModelNumber, ParameterId.GensetModelNumberSelect,
            ParameterId.GensetSpecNumber, ParameterId.GensetSerialNumber, ParameterId.AlternatorPartNumber, ParameterId.GensetControllerSerialNumber,
            ParameterId.EnginePartNumber, ParameterId.EngineModelNumber, ParameterId.EngineSerialNumber, ParameterId.EcmSerialNumber
        };

        // MockDevice's tick (written without a check once EngineSpeed exists) and the genset basics
        private static readonly ParameterId[] GensetCore =
        {
            ParameterId.EngineSpeed, ParameterId.GeneratorVoltageAB, ParameterId.BatteryVoltage, ParameterId.GensetControllerTotalOperationTime,
            ParameterId.EngineTotalRunTime, ParameterId.GensetState, ParameterId.EngineCoolantTemperature, ParameterId.MeasurementSystem
        };

        // Navigation panes of every genset but the VSG
        private static readonly ParameterId[] GeneratorFrequency = { ParameterId.GeneratorFrequency };

        // DeviceSpecifics.RemoteExerciseProducts; MockDevice sets it
        private static readonly ParameterId[] RemoteExercise = { ParameterId.ExerciseInterval };

        // MockDevice offers SetPassword when IPAddress exists; RDC and RDC 2 get email settings; MAC has a custom display
        private static readonly ParameterId[] NetworkAddress = { ParameterId.IPAddress, ParameterId.MacAddress };

        // CalibrationWindow (DeviceSpecifics.SupportsCalibration: RDC only)
        private static readonly ParameterId[] RdcCalibration = { ParameterId.MeteredVoltage, ParameterId.MeterCalibration };

        // MockDevice.SetRdc2Parameters / SetVsgParameters names with a fitting ParameterId
        private static readonly ParameterId[] Rbus = { ParameterId.AtsContactorPosition, ParameterId.RbusActive };

        // DeviceSpecifics.GetCustomWriteAccess (RSA 2) and ConvertParameterEnumValue
        private static readonly ParameterId[] Annunciator = { ParameterId.ConnectedGensetProduct, ParameterId.ConnectedAts };

        // DeviceSpecifics.IsAdc2DUpgradeValid / IsAdc2DFileUpgradeValid (a double)
        private static readonly ParameterId[] Adc = { ParameterId.HardwareVersion, ParameterId.EngineOilPressure };

        // Dec550Specifics (register conversions, alarms), ModbusDevice (MeasurementSystem, clock), navigation panes
        private static readonly ParameterId[] Dec =
        {
            ParameterId.GeneratorVoltageBC, ParameterId.GeneratorVoltageCA, ParameterId.GeneratorVoltageAverageLineToLine,
            ParameterId.GeneratorCurrentA, ParameterId.GeneratorCurrentB, ParameterId.GeneratorCurrentC, ParameterId.GeneratorCurrentAverage,
            ParameterId.GeneratorTrueTotalPower, ParameterId.EngineOilPressure, ParameterId.EngineFuelLevel, ParameterId.EngineCoolantLevel,
            ParameterId.LubeOilTemperature, ParameterId.IntakeAirTemperature,
            ParameterId.GensetVoltagePhaseConnection, ParameterId.GensetControllerClockTime, ParameterId.CurrentTransformerRatio,
            ParameterId.EngineStartDelay, ParameterId.EngineCoolDownDelay, ParameterId.GensetLowBatteryVoltageWarningLimit
        };

        // GaugesView: its readings and state, and the bands Device draws them in
        private static readonly ParameterId[] Gauges =
        {
            ParameterId.OptGensetVoltageTotalAvg, ParameterId.OptBatteryVoltage, ParameterId.OptTotalEngineHours, ParameterId.OptEngineSpeed,
            ParameterId.OptGensetFrequency, ParameterId.OptPercentLoad, ParameterId.OptGensetState, ParameterId.OptEngineSpeedLowerRange,
            ParameterId.OptEngineSpeedUpperRange, ParameterId.GensetSystemVoltage, ParameterId.GensetSystemFrequency
        };

        // GensetInfoWindow
        private static readonly ParameterId[] GensetInfo = { ParameterId.SerialNumber, ParameterId.GensetModel };

        // DeviceSpecifics.GetCustomWriteAccess (DEC 3000/APM402/DEC 3500)
        private static readonly ParameterId[] Ecm = { ParameterId.EcmModel };

        // DeviceSpecifics.GetNavigationPaneParameters (DEC 3000)
        private static readonly ParameterId[] Dec3000 = { ParameterId.GeneratorVoltageAverageLineToNeutral };

        // Genset metering of the DEC 3500
        private static readonly ParameterId[] Dec3500 =
        {
            ParameterId.GeneratorCurrentAverage, ParameterId.GeneratorTrueTotalPower, ParameterId.EngineOilPressure
        };

        // Dec550Specifics' DEC 6000 synchronizer / load-control blocks and actions
        private static readonly ParameterId[] Paralleling =
        {
            ParameterId.VoltageMatchWindow, ParameterId.VoltageMatchGain, ParameterId.VoltageMatchReset, ParameterId.SyncFrequencyWindow,
            ParameterId.FrequencyMatchGain, ParameterId.PhaseMatchWindow, ParameterId.PhaseMatchGain, ParameterId.PhaseMatchReset,
            ParameterId.DwellTime, ParameterId.FailToSyncDelay, ParameterId.SyncModeInAuto, ParameterId.ForceBusSensing, ParameterId.SyncBusVoltage,
            ParameterId.SyncGensetVoltage, ParameterId.SyncBusFrequency, ParameterId.SyncGensetFrequency, ParameterId.SyncGenBusPhaseDifference,
            ParameterId.SyncTimeRemaining, ParameterId.RealPowerSharingGain, ParameterId.RealPowerSharingReset, ParameterId.FrequencyTrimGain,
            ParameterId.FrequencyTrimReset, ParameterId.RealPowerBaseloadSetpoint, ParameterId.RealPowerRampRate, ParameterId.PercentKwLoad,
            ParameterId.SpeedBias, ParameterId.ReactivePowerSharingGain, ParameterId.ReactivePowerSharingReset, ParameterId.VoltageTrimGain,
            ParameterId.VoltageTrimReset, ParameterId.ReactivePowerBaseloadSetpoint, ParameterId.PowerFactorSetting, ParameterId.PercentKvarLoad,
            ParameterId.VoltageBias, ParameterId.SyncMeteringGeneratorState, ParameterId.SyncMeteringCircuitBreakerClosed,
            ParameterId.SyncMeteringSpeedBias, ParameterId.SyncMeteringVoltageBias
        };

        // SyncView and its SyncElement rows (SD 2000), with the gains, resets, dwell time, biases and sync time remaining of Paralleling
        private static readonly ParameterId[] SyncView =
        {
            ParameterId.PhaseDifference, ParameterId.GensetVoltagePercent, ParameterId.BusVoltagePercent, ParameterId.GensetFrequency,
            ParameterId.BusFrequency, ParameterId.PhaseMatch, ParameterId.GensetStateM, ParameterId.AutomaticSynchronizationControlSource,
            ParameterId.AutomaticSynchronizationControlSourceEnable, ParameterId.RemoteProgramming, ParameterId.RemoteProgrammingStatus,
            ParameterId.SynchronizationActive, ParameterId.ForceBusPhaseRotationSensingControl, ParameterId.BaseVoltage, ParameterId.BreakerCloseCommand,
            ParameterId.VoltageWindow, ParameterId.VoltageWithinWindow, ParameterId.PhaseWindow, ParameterId.PhaseWithinWindow,
            ParameterId.FrequencyWindow, ParameterId.FrequencyWithinWindow, ParameterId.DwellTimeRemaining, ParameterId.FailToSyncTime
        };

        // LoadSharingView's meter, adjust and control rows (KSM EMU 2), with the engine speed of GensetCore
        private static readonly ParameterId[] LoadSharing =
        {
            ParameterId.RatedGenLineFrequency, ParameterId.RatedGeneratorVoltage, ParameterId.PercentGenRealPower, ParameterId.GenRealPowerTotal,
            ParameterId.LoadSharingSpeedBias, ParameterId.PercentGenReactivePower, ParameterId.GenReactivePowerTotal, ParameterId.LoadSharingVoltageBias,
            ParameterId.LoadSharePatchData1, ParameterId.LoadSharePatchData2, ParameterId.LoadSharePatchData3,
            ParameterId.ReactiveLoadSharePProportionalGainKW, ParameterId.ReactiveLoadShareProportionalIGainHz,
            ParameterId.ReactiveLoadShareProportionalDGainHz, ParameterId.GeneratorMainCBRelayStatus, ParameterId.Superstate,
            ParameterId.MatlabParallelingState, ParameterId.ControlSourceEnable, ParameterId.ControlSourceAndStatus
        };

        // MpacSpecificData, MpacLogFile and ATS metering
        private static readonly ParameterId[] Mpac =
        {
            ParameterId.AtsControllerClockDateTime, ParameterId.MpacLoggedEvents, ParameterId.MpacActiveEvents, ParameterId.MpacAtsContactorPosition,
            ParameterId.HoursInOperation, ParameterId.HoursInEmergency, ParameterId.NumberOfTransfers, ParameterId.Source1VoltageAB,
            ParameterId.Source1Frequency, ParameterId.Source2VoltageAB, ParameterId.Source2Frequency, ParameterId.ProductNameShort,
            ParameterId.AtsSerialNumber, ParameterId.ControllerFirmwareVersion, ParameterId.AppSoftwareRevision, ParameterId.ControllerSerialNumber,
            ParameterId.ContactorSerialNumber, ParameterId.SiteDesignation, ParameterId.BranchDescription, ParameterId.Location
        };

        // ParameterBox.ApplyPendingChanges (MPAC 1200/1500)
        private static readonly ParameterId[] MpacStartDate = { ParameterId.SystemStartDate };

        // MPAC DM exercise summary, time- and current-based load control views
        private static readonly ParameterId[] MpacDm =
        {
            ParameterId.fanTest_ExerciserEnabled, ParameterId.fanTest_ExerciserLoaded, ParameterId.fanTest_ExerciserInterval,
            ParameterId.fanTest_ExerciserRepeatRate, ParameterId.fanTest_ExerciserStartDate, ParameterId.fanTest_ExerciserStartTime,
            ParameterId.fanTest_ExerciserDuration, ParameterId.fanTest_ExerciseRunning, ParameterId.fanTest_ExerciserSource,
            ParameterId.Source1LcrMode, ParameterId.Source1LcrAddLoadAmperage, ParameterId.Source1LcrRemoveLoadAmperage,
            ParameterId.Source1LcrCountToControl, ParameterId.Source1LcrDisconnectFromSourceTimerBase,
            ParameterId.Source1LcrDisconnectFromSourceTimer1, ParameterId.Source1LcrDisconnectFromSourceTimer2,
            ParameterId.Source1LcrDisconnectFromSourceTimer3, ParameterId.Source1LcrDisconnectFromSourceTimer4,
            ParameterId.Source1LcrDisconnectFromSourceTimer5, ParameterId.Source1LcrDisconnectFromSourceTimer6,
            ParameterId.Source1LcrDisconnectFromSourceTimer7, ParameterId.Source1LcrDisconnectFromSourceTimer8,
            ParameterId.Source1LcrConnectFromSourceTimerBase, ParameterId.Source1LcrConnectFromSourceTimer1,
            ParameterId.Source1LcrConnectFromSourceTimer2, ParameterId.Source1LcrConnectFromSourceTimer3,
            ParameterId.Source1LcrConnectFromSourceTimer4, ParameterId.Source1LcrConnectFromSourceTimer5,
            ParameterId.Source1LcrConnectFromSourceTimer6, ParameterId.Source1LcrConnectFromSourceTimer7,
            ParameterId.Source1LcrConnectFromSourceTimer8, ParameterId.Source2LcrMode, ParameterId.Source2LcrAddLoadAmperage,
            ParameterId.Source2LcrRemoveLoadAmperage, ParameterId.Source2LcrCountToControl, ParameterId.Source2LcrDisconnectFromSourceTimerBase,
            ParameterId.Source2LcrDisconnectFromSourceTimer1, ParameterId.Source2LcrDisconnectFromSourceTimer2,
            ParameterId.Source2LcrDisconnectFromSourceTimer3, ParameterId.Source2LcrDisconnectFromSourceTimer4,
            ParameterId.Source2LcrDisconnectFromSourceTimer5, ParameterId.Source2LcrDisconnectFromSourceTimer6,
            ParameterId.Source2LcrDisconnectFromSourceTimer7, ParameterId.Source2LcrDisconnectFromSourceTimer8,
            ParameterId.Source2LcrConnectFromSourceTimerBase, ParameterId.Source2LcrConnectFromSourceTimer1,
            ParameterId.Source2LcrConnectFromSourceTimer2, ParameterId.Source2LcrConnectFromSourceTimer3,
            ParameterId.Source2LcrConnectFromSourceTimer4, ParameterId.Source2LcrConnectFromSourceTimer5,
            ParameterId.Source2LcrConnectFromSourceTimer6, ParameterId.Source2LcrConnectFromSourceTimer7,
            ParameterId.Source2LcrConnectFromSourceTimer8, ParameterId.TimedDisconnectLcr1FromSource1, ParameterId.TimedDisconnectLcr2FromSource1,
            ParameterId.TimedDisconnectLcr3FromSource1, ParameterId.TimedDisconnectLcr4FromSource1, ParameterId.TimedDisconnectLcr5FromSource1,
            ParameterId.TimedDisconnectLcr6FromSource1, ParameterId.TimedDisconnectLcr7FromSource1, ParameterId.TimedDisconnectLcr8FromSource1,
            ParameterId.TimedDisconnectLcr9FromSource1, ParameterId.TimedDisconnectLcr1FromSource2, ParameterId.TimedDisconnectLcr2FromSource2,
            ParameterId.TimedDisconnectLcr3FromSource2, ParameterId.TimedDisconnectLcr4FromSource2, ParameterId.TimedDisconnectLcr5FromSource2,
            ParameterId.TimedDisconnectLcr6FromSource2, ParameterId.TimedDisconnectLcr7FromSource2, ParameterId.TimedDisconnectLcr8FromSource2,
            ParameterId.TimedDisconnectLcr9FromSource2, ParameterId.NumberOfSource1TimedLcrs, ParameterId.NumberOfSource2TimedLcrs,
            ParameterId.Source1LoadControlMode, ParameterId.Source2LoadControlMode, ParameterId.Source1AddLoadAmperage,
            ParameterId.Source1RemoveLoadAmperage, ParameterId.Source2AddLoadAmperage, ParameterId.Source2RemoveLoadAmperage,
            ParameterId.Source1CurrentBasedLcr1Enabled, ParameterId.Source1CurrentBasedLcr2Enabled, ParameterId.Source1CurrentBasedLcr3Enabled,
            ParameterId.Source1CurrentBasedLcr4Enabled, ParameterId.Source1CurrentBasedLcr5Enabled, ParameterId.Source1CurrentBasedLcr6Enabled,
            ParameterId.Source1CurrentBasedLcr7Enabled, ParameterId.Source1CurrentBasedLcr8Enabled, ParameterId.Source1CurrentBasedLcr9Enabled,
            ParameterId.Source1CurrentBasedLcr1AddPriority, ParameterId.Source1CurrentBasedLcr2AddPriority,
            ParameterId.Source1CurrentBasedLcr3AddPriority, ParameterId.Source1CurrentBasedLcr4AddPriority,
            ParameterId.Source1CurrentBasedLcr5AddPriority, ParameterId.Source1CurrentBasedLcr6AddPriority,
            ParameterId.Source1CurrentBasedLcr7AddPriority, ParameterId.Source1CurrentBasedLcr8AddPriority,
            ParameterId.Source1CurrentBasedLcr9AddPriority, ParameterId.Source1CurrentBasedLcr1RemovePriority,
            ParameterId.Source1CurrentBasedLcr2RemovePriority, ParameterId.Source1CurrentBasedLcr3RemovePriority,
            ParameterId.Source1CurrentBasedLcr4RemovePriority, ParameterId.Source1CurrentBasedLcr5RemovePriority,
            ParameterId.Source1CurrentBasedLcr6RemovePriority, ParameterId.Source1CurrentBasedLcr7RemovePriority,
            ParameterId.Source1CurrentBasedLcr8RemovePriority, ParameterId.Source1CurrentBasedLcr9RemovePriority,
            ParameterId.CurrentBasedAddLcr1ToSource1TimeDelay, ParameterId.CurrentBasedAddLcr2ToSource1TimeDelay,
            ParameterId.CurrentBasedAddLcr3ToSource1TimeDelay, ParameterId.CurrentBasedAddLcr4ToSource1TimeDelay,
            ParameterId.CurrentBasedAddLcr5ToSource1TimeDelay, ParameterId.CurrentBasedAddLcr6ToSource1TimeDelay,
            ParameterId.CurrentBasedAddLcr7ToSource1TimeDelay, ParameterId.CurrentBasedAddLcr8ToSource1TimeDelay,
            ParameterId.CurrentBasedAddLcr9ToSource1TimeDelay, ParameterId.CurrentBasedRemoveLcr1FromSource1TimeDelay,
            ParameterId.CurrentBasedRemoveLcr2FromSource1TimeDelay, ParameterId.CurrentBasedRemoveLcr3FromSource1TimeDelay,
            ParameterId.CurrentBasedRemoveLcr4FromSource1TimeDelay, ParameterId.CurrentBasedRemoveLcr5FromSource1TimeDelay,
            ParameterId.CurrentBasedRemoveLcr6FromSource1TimeDelay, ParameterId.CurrentBasedRemoveLcr7FromSource1TimeDelay,
            ParameterId.CurrentBasedRemoveLcr8FromSource1TimeDelay, ParameterId.CurrentBasedRemoveLcr9FromSource1TimeDelay,
            ParameterId.Source2CurrentBasedLcr1Enabled, ParameterId.Source2CurrentBasedLcr2Enabled, ParameterId.Source2CurrentBasedLcr3Enabled,
            ParameterId.Source2CurrentBasedLcr4Enabled, ParameterId.Source2CurrentBasedLcr5Enabled, ParameterId.Source2CurrentBasedLcr6Enabled,
            ParameterId.Source2CurrentBasedLcr7Enabled, ParameterId.Source2CurrentBasedLcr8Enabled, ParameterId.Source2CurrentBasedLcr9Enabled,
            ParameterId.Source2CurrentBasedLcr1AddPriority, ParameterId.Source2CurrentBasedLcr2AddPriority,
            ParameterId.Source2CurrentBasedLcr3AddPriority, ParameterId.Source2CurrentBasedLcr4AddPriority,
            ParameterId.Source2CurrentBasedLcr5AddPriority, ParameterId.Source2CurrentBasedLcr6AddPriority,
            ParameterId.Source2CurrentBasedLcr7AddPriority, ParameterId.Source2CurrentBasedLcr8AddPriority,
            ParameterId.Source2CurrentBasedLcr9AddPriority, ParameterId.Source2CurrentBasedLcr1RemovePriority,
            ParameterId.Source2CurrentBasedLcr2RemovePriority, ParameterId.Source2CurrentBasedLcr3RemovePriority,
            ParameterId.Source2CurrentBasedLcr4RemovePriority, ParameterId.Source2CurrentBasedLcr5RemovePriority,
            ParameterId.Source2CurrentBasedLcr6RemovePriority, ParameterId.Source2CurrentBasedLcr7RemovePriority,
            ParameterId.Source2CurrentBasedLcr8RemovePriority, ParameterId.Source2CurrentBasedLcr9RemovePriority,
            ParameterId.CurrentBasedAddLcr1ToSource2TimeDelay, ParameterId.CurrentBasedAddLcr2ToSource2TimeDelay,
            ParameterId.CurrentBasedAddLcr3ToSource2TimeDelay, ParameterId.CurrentBasedAddLcr4ToSource2TimeDelay,
            ParameterId.CurrentBasedAddLcr5ToSource2TimeDelay, ParameterId.CurrentBasedAddLcr6ToSource2TimeDelay,
            ParameterId.CurrentBasedAddLcr7ToSource2TimeDelay, ParameterId.CurrentBasedAddLcr8ToSource2TimeDelay,
            ParameterId.CurrentBasedAddLcr9ToSource2TimeDelay, ParameterId.CurrentBasedRemoveLcr1FromSource2TimeDelay,
            ParameterId.CurrentBasedRemoveLcr2FromSource2TimeDelay, ParameterId.CurrentBasedRemoveLcr3FromSource2TimeDelay,
            ParameterId.CurrentBasedRemoveLcr4FromSource2TimeDelay, ParameterId.CurrentBasedRemoveLcr5FromSource2TimeDelay,
            ParameterId.CurrentBasedRemoveLcr6FromSource2TimeDelay, ParameterId.CurrentBasedRemoveLcr7FromSource2TimeDelay,
            ParameterId.CurrentBasedRemoveLcr8FromSource2TimeDelay, ParameterId.CurrentBasedRemoveLcr9FromSource2TimeDelay
        };

        // MPAC DM programmable input/output views (not the 750)
        private static readonly ParameterId[] ExpansionBoards =
        {
            ParameterId.ExpansionBoardIdB, ParameterId.ExpansionBoardIdC, ParameterId.ExpansionBoardIdD, ParameterId.ExpansionBoardIdE
        };

        // MPAC DM common alarms and exerciser schedule views, which compute their ids (CreateMpacDmTableParameters)
        private static readonly ParameterId[] MpacDmTables = Enumerable.Range(5300, 256).Concat(Enumerable.Range(28000, 189)).Select(i => (ParameterId)i).ToArray();

        // MPAC DM programmable input/output views; the V2 models, which none of their product tests match, read these too
        private static readonly ParameterId[] MpacDm750Io =
        {
            ParameterId.ProgrammableInputA4Event, ParameterId.ProgrammableInputA5Event, ParameterId.ProgrammableOutputA4Event,
            ParameterId.ProgrammableOutputA5Event
        };

        // MPAC DM programmable input/output views
        private static readonly ParameterId[] MpacDm1200Io =
        {
            ParameterId.MpacDm1200ProgrammableInputA4Event, ParameterId.MpacDm1200ProgrammableInputA5Event, ParameterId.ExpansionBoardB4Event,
            ParameterId.ExpansionBoardB5Event, ParameterId.ExpansionBoardC4Event, ParameterId.ExpansionBoardC5Event,
            ParameterId.ExpansionBoardD4Event, ParameterId.ExpansionBoardD5Event, ParameterId.ExpansionBoardE4Event,
            ParameterId.ExpansionBoardE5Event, ParameterId.MpacDm1200OutputA4Event, ParameterId.MpacDm1200OutputA5Event,
            ParameterId.MpacDm1200OutputB1Event, ParameterId.MpacDm1200OutputB2Event, ParameterId.MpacDm1200OutputB3Event,
            ParameterId.MpacDm1200OutputB4Event, ParameterId.MpacDm1200OutputB5Event, ParameterId.MpacDm1200OutputB6Event,
            ParameterId.MpacDm1200OutputC1Event, ParameterId.MpacDm1200OutputC2Event, ParameterId.MpacDm1200OutputC3Event,
            ParameterId.MpacDm1200OutputC4Event, ParameterId.MpacDm1200OutputC5Event, ParameterId.MpacDm1200OutputC6Event,
            ParameterId.MpacDm1200OutputD1Event, ParameterId.MpacDm1200OutputD2Event, ParameterId.MpacDm1200OutputD3Event,
            ParameterId.MpacDm1200OutputD4Event, ParameterId.MpacDm1200OutputD5Event, ParameterId.MpacDm1200OutputD6Event,
            ParameterId.MpacDm1200OutputE1Event, ParameterId.MpacDm1200OutputE2Event, ParameterId.MpacDm1200OutputE3Event,
            ParameterId.MpacDm1200OutputE4Event, ParameterId.MpacDm1200OutputE5Event, ParameterId.MpacDm1200OutputE6Event
        };

        // MPAC DM programmable input/output views
        private static readonly ParameterId[] MpacDm1500Io =
        {
            ParameterId.MpacDm1500ProgrammableInputA4Event, ParameterId.MpacDm1500ProgrammableInputA5Event,
            ParameterId.MpacDm1500ExpansionBoardB4Event, ParameterId.MpacDm1500ExpansionBoardB5Event, ParameterId.MpacDm1500ExpansionBoardC4Event,
            ParameterId.MpacDm1500ExpansionBoardC5Event, ParameterId.MpacDm1500ExpansionBoardD4Event, ParameterId.MpacDm1500ExpansionBoardD5Event,
            ParameterId.MpacDm1500ExpansionBoardE4Event, ParameterId.MpacDm1500ExpansionBoardE5Event, ParameterId.MpacDm1500OutputA4Event,
            ParameterId.MpacDm1500OutputA5Event, ParameterId.MpacDm1500OutputB1Event, ParameterId.MpacDm1500OutputB2Event,
            ParameterId.MpacDm1500OutputB3Event, ParameterId.MpacDm1500OutputB4Event, ParameterId.MpacDm1500OutputB5Event,
            ParameterId.MpacDm1500OutputB6Event, ParameterId.MpacDm1500OutputC1Event, ParameterId.MpacDm1500OutputC2Event,
            ParameterId.MpacDm1500OutputC3Event, ParameterId.MpacDm1500OutputC4Event, ParameterId.MpacDm1500OutputC5Event,
            ParameterId.MpacDm1500OutputC6Event, ParameterId.MpacDm1500OutputD1Event, ParameterId.MpacDm1500OutputD2Event,
            ParameterId.MpacDm1500OutputD3Event, ParameterId.MpacDm1500OutputD4Event, ParameterId.MpacDm1500OutputD5Event,
            ParameterId.MpacDm1500OutputD6Event, ParameterId.MpacDm1500OutputE1Event, ParameterId.MpacDm1500OutputE2Event,
            ParameterId.MpacDm1500OutputE3Event, ParameterId.MpacDm1500OutputE4Event, ParameterId.MpacDm1500OutputE5Event,
            ParameterId.MpacDm1500OutputE6Event
        };

        /// <summary>
        /// One entry per product; the APM603 takes every definition of the next-gen catalogue.
        /// </summary>
        internal static SortedList<ProductId, Product> CreateSupportedProducts()
        {
            // Keyed by ProductId, so the finished list is ordered by the enum's values, not by the
            // order of the Add calls below; moving a line changes nothing a reader of the list
            // sees. SortedList.Add throws ArgumentException for a ProductId already present.
            // Product builds this list during its static initialization, so such a slip surfaces
            // as a TypeInitializationException on Product's first use. The group arrays passed
            // below are shared by many lines and are only read, never modified; a change to one
            // group reaches every product that passes it.
            var products = new SortedList<ProductId, Product>();
            // Identity (13 ids) plus Annunciator (2) gives 15 parameters and no metering group at
            // all. Both Annunciator ids, ConnectedGensetProduct and ConnectedAts, are read-only
            // Int16 values decoded through ProductIdEnum, so a raw 0 is shown as "None". Identity
            // brings eight entries writable Always: seven strings and GensetModelNumberSelect. It
            // also brings five read-only ones: Vendor, Product, FirmwareVersion,
            // GensetControllerSerialNumber and EcmSerialNumber. So every writable parameter of
            // this product is an identity entry.
            Add(products, ProductId.Rsa2, "RSA 2", Identity, Annunciator); // DefaultResettableProducts, GetCustomWriteAccess, equivalent of the Modbus Relay Board
            // Same groups in the same order as ProductId.Rsa2, so both products end up with
            // identical 15-entry parameter arrays and differ only in id and display name. Editing
            // Identity or Annunciator changes both products at once, and also every other line
            // that passes those arrays.
            Add(products, ProductId.Rsa3, "RSA 3", Identity, Annunciator); // BoardIdToProductIdMap
            // Identity (13) plus Mpac (20) gives 33 parameters. MpacStartDate is not passed, so
            // SystemStartDate is defined in the legacy table but is not one of this product's
            // parameters; only the ProductId.Mpac1200 and Mpac1500 lines pass it. Mpac brings the
            // two Int16Array event lists and the ATS metering, status and information ids. Of
            // those, only SiteDesignation, BranchDescription and Location are writable (Always, as
            // strings).
            Add(products, ProductId.Mpac500, "MPAC 500", Identity, Mpac); // MpacSpecificData
            // Same two shared groups and so the same 33 parameters, in the same order, as
            // ProductId.Mpac500; only the id and display name differ.
            Add(products, ProductId.Mpac550, "MPAC 550", Identity, Mpac); // MpacSpecificData
            // Same 33 parameters as ProductId.Mpac500. Unlike ProductId.MpacDm750, this line
            // passes none of the MpacDm groups, so the exerciser, load-control, common-alarm and
            // schedule-table ids are not among its parameters.
            Add(products, ProductId.Mpac750, "MPAC 750", Identity, Mpac); // MpacSpecificData
            // Same 33 parameters as ProductId.Mpac500, built from the same Identity and Mpac
            // arrays; only the id and display name differ.
            Add(products, ProductId.Mpac1000, "MPAC 1000", Identity, Mpac); // MpacSpecificData
            // Identity, Mpac and MpacStartDate give 34 parameters. SystemStartDate comes last
            // because SelectMany in Add keeps the argument order. Its definition is a DateTime
            // with WriteAccess.None and 0 after the write access, so it is read-only in the legacy
            // table like the other DateTime definitions.
            Add(products, ProductId.Mpac1200, "MPAC 1200", Identity, Mpac, MpacStartDate); // MpacSpecificData, ParameterBox
            // Same three groups, and so the same 34 parameters in the same order, as
            // ProductId.Mpac1200.
            Add(products, ProductId.Mpac1500, "MPAC 1500", Identity, Mpac, MpacStartDate); // MpacSpecificData, ParameterBox
            // Identity 13, GensetCore 8, Gauges 11, GensetInfo 2, GeneratorFrequency 1 and Dec 19
            // give 54 parameters, with no id shared between groups. In the ProductId.Dec6000 map
            // of CreateCustomModbusAddresses, registers exist for seven of the GensetCore ids (all
            // but GensetState) and for GeneratorFrequency. They also exist for the two Gauges
            // system ids and for all 19 Dec ids. The Identity, GensetInfo and Opt gauge ids have
            // no register there. This product's own map holds only EngineTotalRunTime.
            Add(products, ProductId.Dec550, "DEC 550", Identity, GensetCore, Gauges, GensetInfo, GeneratorFrequency, Dec); // Modbus (Dec550Specifics, ModbusDevice), MockDevice
            // The ProductId.Dec550 groups (54 ids) plus Ecm and Dec3000 give 56, with EcmModel and
            // GeneratorVoltageAverageLineToNeutral appended last. EcmModel is a read-only UInt16
            // decoded through EcmModelEnum. CreateCustomModbusAddresses builds no map for this
            // product, so none of its ids gets a register from this class.
            Add(products, ProductId.Dec3000, "DEC 3000", Identity, GensetCore, Gauges, GensetInfo, GeneratorFrequency, Dec, Ecm, Dec3000); // ProfileProducts, navigation pane, GetCustomWriteAccess, MockDevice; APM402 is its equivalent
            // Identity, GensetCore, Gauges, GensetInfo and GeneratorFrequency (35 ids) plus
            // ExerciseInterval, IPAddress, MacAddress, MeteredVoltage and MeterCalibration give
            // 40. No Dec group is passed, so phase currents, power, the clock and the other Dec
            // readings are absent. MeterCalibration is the only legacy definition with scale 1000
            // and is writable Always; MeteredVoltage beside it is read-only with scale 10.
            Add(products, ProductId.Rdc, "RDC", Identity, GensetCore, Gauges, GensetInfo, GeneratorFrequency, RemoteExercise, NetworkAddress, RdcCalibration); // navigation pane, calibration, MockDevice; DC is its equivalent
            // The ProductId.Dec550 groups (54) plus Paralleling (38) give 92 parameters. Each of
            // the 38 Paralleling ids has a register in this product's map in
            // CreateCustomModbusAddresses, in the blocks from 42001 to 42253, and so does each Dec
            // id. Paralleling shares no member with Dec, GensetCore or Gauges, so the combined set
            // has no repeat for Product to reject.
            Add(products, ProductId.Dec6000, "DEC 6000", Identity, GensetCore, Gauges, GensetInfo, GeneratorFrequency, Dec, Paralleling); // Modbus (Dec550Specifics, ModbusDevice), MockDevice
            // Identity, GensetCore, Gauges, GensetInfo and GeneratorFrequency (35) plus Adc give
            // 37. Adc brings HardwareVersion, a read-only Double, and EngineOilPressure.
            // EngineOilPressure is also a member of Dec and Dec3500, so passing either of those
            // groups here as well would repeat it and fail Product's initializer, as the class
            // summary states.
            Add(products, ProductId.Adc2, "ADC 2", Identity, GensetCore, Gauges, GensetInfo, GeneratorFrequency, Adc); // BoardIdToProductIdMap
            // Same groups, and so the same 37 parameters, as ProductId.Adc2. HardwareVersion is
            // among them as a read-only Double with long.MaxValue after the write access.
            Add(products, ProductId.Adc2D, "ADC 2 D", Identity, GensetCore, Gauges, GensetInfo, GeneratorFrequency, Adc); // Adc2D upgrade checks
            // Identity, GensetCore, Gauges, GensetInfo, RemoteExercise and Rbus give 37
            // parameters. This is the only line with Gauges that leaves out GeneratorFrequency, so
            // Generator Frequency is absent although GensetSystemFrequency from Gauges is present.
            // Rbus brings AtsContactorPosition, decoded through SourceSelectionsEnum (0 None, 1
            // Source 1, 2 Source 2), and the read-only Boolean RbusActive.
            Add(products, ProductId.Vsg, "VSG", Identity, GensetCore, Gauges, GensetInfo, RemoteExercise, Rbus); // navigation pane, MockDevice.SetVsgParameters
            // Same as ProductId.Rdc except that Rbus replaces RdcCalibration: still 40 parameters,
            // with AtsContactorPosition and RbusActive in place of MeteredVoltage and
            // MeterCalibration. NetworkAddress is kept, so IPAddress (an IPv4Address) and
            // MacAddress (a Double) stay in the set, both read-only.
            Add(products, ProductId.Rdc2, "RDC 2", Identity, GensetCore, Gauges, GensetInfo, GeneratorFrequency, RemoteExercise, NetworkAddress, Rbus); // navigation pane, MockDevice.SetRdc2Parameters; DC2 is its equivalent
            // Identity, GensetCore, Gauges, GensetInfo, GeneratorFrequency, Dec3500 and Ecm give
            // 39 parameters, with EcmModel last. All three Dec3500 ids are also members of Dec.
            // Adding Dec to this line would therefore repeat GeneratorCurrentAverage,
            // GeneratorTrueTotalPower and EngineOilPressure, which fails Product's initializer.
            // Without Dec the product has no phase currents, line-to-line voltages or controller
            // clock.
            Add(products, ProductId.Dec3500, "DEC 3500", Identity, GensetCore, Gauges, GensetInfo, GeneratorFrequency, Dec3500, Ecm); // ProfileProducts, GetCustomWriteAccess, MockDevice services
            // Identity (13), Mpac (20), MpacDm, the 445 computed table ids and the four
            // ProgrammableInput/Output A4/A5 ids. The table ids are 256 common-alarm ids from 5300
            // and 189 schedule ids from 28000. ExpansionBoards is not passed, so the
            // ExpansionBoardId parameters are absent here. The four I/O ids decode through
            // InputEvent750Enum (5 keys) and OutputEvent750Enum (18 keys), the smallest of the
            // three event-table pairs.
            Add(products, ProductId.MpacDm750, "MPAC Dm 750", Identity, Mpac, MpacDm, MpacDmTables, MpacDm750Io); // MpacSpecificData, MPAC DM views
            // Adds ExpansionBoards and the 36 MpacDm1200Io ids to the ProductId.MpacDm750 groups
            // and keeps MpacDm750Io as well. The two I/O groups name distinct ParameterId members,
            // so nothing repeats. ProgrammableInputA4Event decodes through InputEvent750Enum (5
            // keys), while MpacDm1200ProgrammableInputA4Event uses InputEvent1200Enum (14 keys).
            // The input events of expansion boards B to E are in MpacDm1200Io with the 1200 table
            // too.
            Add(products, ProductId.MpacDm1200, "MPAC Dm 1200", Identity, Mpac, MpacDm, MpacDmTables, ExpansionBoards, MpacDm750Io, MpacDm1200Io); // MPAC DM views; MPAC DM 1200 V2 is its equivalent
            // Same shape as ProductId.MpacDm1200, with MpacDm1500Io in place of MpacDm1200Io.
            // Those 36 I/O ids decode through InputEvent1500Enum (16 keys, 98 to 113) and
            // OutputEvent1500Enum (65 keys, 32 to 96). MpacDm750Io stays, so the A4/A5 ids with
            // the 750 tables are among its parameters as well.
            Add(products, ProductId.MpacDm1500, "MPAC Dm 1500", Identity, Mpac, MpacDm, MpacDmTables, ExpansionBoards, MpacDm750Io, MpacDm1500Io); // MPAC DM views; MPAC DM 1500 V2 is its equivalent
            // The ProductId.Rdc2 groups minus NetworkAddress give 38 parameters: Identity,
            // GensetCore, Gauges, GensetInfo, GeneratorFrequency, RemoteExercise and Rbus.
            // IPAddress and MacAddress are not among them.
            Add(products, ProductId.Rdc2v4, "RDC 2 4", Identity, GensetCore, Gauges, GensetInfo, GeneratorFrequency, RemoteExercise, Rbus); // RemoteExerciseProducts, FirmwareWindow; VSGv4 and DC2v4 are its equivalents
            // Identity, Paralleling (38) and SyncView (23) give 74 parameters. None of GensetCore,
            // Gauges or GensetInfo is passed, so EngineSpeed, GensetState and the generator
            // voltages are absent. SyncView and Paralleling use different members even where names
            // look alike, such as DwellTime against DwellTimeRemaining and FailToSyncDelay against
            // FailToSyncTime. So the set has no repeats.
            Add(products, ProductId.Sd2000Controller, "SD 2000 Controller", Identity, Paralleling, SyncView); // SyncView
            // Identity (13), GensetCore (8) and LoadSharing (19) give 40 parameters. EngineSpeed
            // comes from GensetCore, not LoadSharing. Gauges and GensetInfo are not passed, so the
            // Opt gauge ids, SerialNumber and GensetModel are absent. LoadSharing holds the only
            // Superstate and MatlabParallelingState ids; they decode through GensetSuperstateEnum
            // (keys 0 to 80) and MatlabParallelingStateEnum (keys 0 to 61).
            Add(products, ProductId.KSM_EMU2, "KSM EMU 2", Identity, GensetCore, LoadSharing); // LoadSharingView
            // Unlike every other line, no shared group is passed. The ids come from
            // Apm603Identifiers.GetSupportedParametersList(), one per definition in that list's
            // order, and Add treats them as one group. Identity is not added, so identity ids are
            // present only if that list has them. If that list ever held an Id twice, the product
            // would carry a repeated parameter and fail Product's initializer.
            // CreateSupportedParameters adds no definition for these ids.
            Add(products, ProductId.Apm603, "Apm 603", Apm603Identifiers.GetSupportedParametersList().Select(d => d.Id).ToArray()); // the next-gen catalogue, Apm603 views
            return products;
        }

        /// <summary>
        /// The params ParameterId[][] argument lets each line above pass any number of group
        /// arrays, kept in call order. A call with no groups would still add the product, with an
        /// empty parameter array. Shared arrays arrive by reference, so this method only reads
        /// them.
        /// </summary>
        private static void Add(SortedList<ProductId, Product> products, ProductId id, string name, params ParameterId[][] groups)
        {
            // SelectMany concatenates the groups in argument order, then each ParameterId is cast
            // to Int16 for Product's constructor. Example: ProductId.Rsa2 yields the 13 Identity
            // ids, then ConnectedGensetProduct and ConnectedAts, 15 shorts in all. The largest
            // computed table id is 28188 (28000 + 9 × 20 + 8), below Int16.MaxValue of 32767.
            // ToArray gives each Product an array of its own. products.Add throws if id is already
            // a key.
            products.Add(id, new Product(id, name, groups.SelectMany(g => g).Select(p => (Int16)p).ToArray()));
        }

        #endregion

        #region Legacy parameters

        /// <summary>
        /// Three keys, 0 to 2. It is internal, so other code in the assembly can reach it. Here it
        /// backs four definitions: Source1LcrMode, Source2LcrMode, Source1LoadControlMode and
        /// Source2LoadControlMode, each writable Always with 2, its largest key, after the write
        /// access. The same holds for every table below. The name string equals the enum type's
        /// name. SortedList orders the keys whatever the initializer order. A repeated key makes
        /// Add throw, which fails this class's static initialization.
        /// </summary>
        internal static readonly ParameterEnum AtsLoadControlModeEnum = new ParameterEnum("AtsLoadControlMode", typeof(AtsLoadControlMode), false, new SortedList<long, string>
        {
            { 0, "None" }, { 1, "Time Based" }, { 2, "Current Based" }
        });

        /// <summary>
        /// Keys start at 3 (Hourly) and run to 7 (Monthly); there is no entry for 0, 1 or 2, so
        /// such a raw value finds no display string in this table. Only ExerciseInterval uses it.
        /// That definition is ConsumerWriteable as well as writable Always and passes 7, the
        /// largest key, after the write access.
        /// </summary>
        private static readonly ParameterEnum CalendarIntervalEnum = new ParameterEnum("CalendarInterval", typeof(CalendarInterval), false, new SortedList<long, string>
        {
            { 3, "Hourly" }, { 4, "Daily" }, { 5, "Weekly" }, { 6, "Every Other Week" }, { 7, "Monthly" }
        });

        /// <summary>
        /// Thirteen keys, 0 to 12. Keys 0 to 3 are the software and 4 to 7 the digital-input off,
        /// auto, test check and permissive states; 8 to 12 are the two transfer directions and
        /// plain off, start and stop. It backs AutomaticSynchronizationControlSource in SyncView
        /// and ControlSourceAndStatus in LoadSharing. Both are writable Always with 12, the largest
        /// key, after the write access. Example: a raw 5 is shown as "Digital Input Auto".
        /// </summary>
        private static readonly ParameterEnum ControlSourceAndStatusEnum = new ParameterEnum("ControlSourceAndStatus", typeof(ControlSourceAndStatus), false, new SortedList<long, string>
        {
            { 0, "Software Off" }, { 1, "Software Auto" }, { 2, "Software Test Check" }, { 3, "Software Permissive" }, { 4, "Digital Input Off" },
            { 5, "Digital Input Auto" }, { 6, "Digital Input Test Check" }, { 7, "Digital Input Permissive" }, { 8, "Device To External" },
            { 9, "External To Device" }, { 10, "Off" }, { 11, "Start" }, { 12, "Stop" }
        });

        /// <summary>
        /// Eight keys, 0 to 7, in four off/on pairs: software, digital input, disabled/enabled and
        /// plain off/on. It backs AutomaticSynchronizationControlSourceEnable in SyncView and
        /// ControlSourceEnable in LoadSharing, both writable Always with 7 after the write access.
        /// A key added above 7 would break the match with the largest key that every enum-valued
        /// definition here shows, unless those two definitions change too.
        /// </summary>
        private static readonly ParameterEnum ControlSourceEnableEnum = new ParameterEnum("ControlSourceEnable", typeof(ControlSourceEnable), false, new SortedList<long, string>
        {
            { 0, "Software Off" }, { 1, "Software On" }, { 2, "Digital Input Off" }, { 3, "Digital Input On" }, { 4, "Disabled" }, { 5, "Enabled" },
            { 6, "Off" }, { 7, "On" }
        });

        /// <summary>
        /// Keys are sparse codes from 0 to 255, and 200 is written after 255. SortedList places 200
        /// between 153 and 253, so lookups and enumeration see ascending order regardless of the
        /// initializer. Key 0 is "Not Selected" and 1 is "No ECM". It backs only the EcmModel
        /// definition: read-only, UInt16 rather than Int16, with 255 after the write access.
        /// </summary>
        private static readonly ParameterEnum EcmModelEnum = new ParameterEnum("EcmModel", typeof(EcmModel), false, new SortedList<long, string>
        {
            { 0, "Not Selected" }, { 1, "No ECM" }, { 14, "Ddc ECM" }, { 33, "Deere ECM" }, { 61, "Volvo ECM" }, { 68, "Scania ECM" },
            { 85, "Brivetia Diesel D Series ECM" }, { 114, "Brivetia Gas E Series ECM" }, { 115, "Doosan ECM" }, { 128, "Moto Tron ECM" },
            { 153, "Brivetia Apecs ECM" }, { 253, "Brivetia Gas I Series ECM" }, { 254, "Adec ECM" }, { 255, "Vecm" },
            { 200, "Brivetia Gas R Series ECM" }
        });

        /// <summary>
        /// Four keys, 0 to 3. Internal and shared: fanTest_ExerciserInterval and the Interval slot
        /// (id + 2) of each of the 21 computed schedule entries all hold this same instance. Each
        /// of those definitions passes 3 after the write access, so editing this table changes 22
        /// definitions at once.
        /// </summary>
        internal static readonly ParameterEnum ExerciserIntervalEnum = new ParameterEnum("ExerciserInterval", typeof(ExerciserInterval), false, new SortedList<long, string>
        {
            { 0, "Day Of Month Occurrence" }, { 1, "Day" }, { 2, "Week" }, { 3, "Month" }
        });

        /// <summary>
        /// Two keys: 0 is "Source 1" and 1 is "Source 2", so the raw value is zero-based while the
        /// label is one-based. The field name differs from its name string and type, which are both
        /// ExerciserSchedulerSourceEnum. It is shared by fanTest_ExerciserSource and the Source
        /// slot (id + 8) of all 21 schedule entries, each writable Always with 1 after the write
        /// access.
        /// </summary>
        internal static readonly ParameterEnum ExerciserSchedulerSourceParameterEnum = new ParameterEnum("ExerciserSchedulerSourceEnum", typeof(ExerciserSchedulerSourceEnum), false, new SortedList<long, string>
        {
            { 0, "Source 1" }, { 1, "Source 2" }
        });

        /// <summary>
        /// Three keys: 0 None, 1 Standard, 2 Power. It backs the four read-only definitions
        /// ExpansionBoardIdB to ExpansionBoardIdE, each with 2 after the write access. Those ids
        /// form the ExpansionBoards group, which only the ProductId.MpacDm1200 and MpacDm1500 lines
        /// pass.
        /// </summary>
        private static readonly ParameterEnum ExpansionBoardEnum = new ParameterEnum("ExpansionBoard", typeof(ExpansionBoard), false, new SortedList<long, string>
        {
            { 0, "None" }, { 1, "Standard" }, { 2, "Power" }
        });

        /// <summary>
        /// Twenty-one keys, 0 to 20, mixing controller phases such as Initialization, Starting and
        /// Cooldown with load states such as Loaded, Loading and Unloading. It backs
        /// SyncMeteringGeneratorState in Paralleling and GensetStateM in SyncView, both read-only
        /// with 20 after the write access. It is a separate table from GensetStateEnum, and the
        /// same raw number decodes differently: 4 is "Idle" here but "Running" there.
        /// </summary>
        private static readonly ParameterEnum GeneratorStateEnum = new ParameterEnum("GeneratorState", typeof(GeneratorState), false, new SortedList<long, string>
        {
            { 0, "Initialization" }, { 1, "Off" }, { 2, "Auto" }, { 3, "Starting" }, { 4, "Idle" }, { 5, "Run" }, { 6, "Cooldown" },
            { 7, "Fault Shutdown" }, { 8, "Cycling" }, { 9, "Generator Running" }, { 10, "Generator State" }, { 11, "Loaded" }, { 12, "Loading" },
            { 13, "Offline" }, { 14, "Ready" }, { 15, "Ready To Load" }, { 16, "Running" }, { 17, "Started" }, { 18, "Stopping" },
            { 19, "Unloading" }, { 20, "Warmup" }
        });

        /// <summary>
        /// Thirty-four keys, 0 to 33. Key 0 is "Other" and 33 is "None", so the no-model value is
        /// the largest key, not 0. Internal; it is shared by GensetModelNumberSelect in Identity
        /// and GensetModel in GensetInfo. Both definitions are ConsumerWriteable and writable
        /// Always, and both pass 33 after the write access.
        /// </summary>
        internal static readonly ParameterEnum GensetModelEnum = new ParameterEnum("GensetModel", typeof(GensetModel), false, new SortedList<long, string>
        {
            { 0, "Other" }, { 1, "14KW" }, { 2, "20KW" }, { 3, "48RCL" }, { 4, "6VSG-48V" }, { 5, "6VSG-36V" }, { 6, "6VSG-24V" }, { 7, "38RCL" },
            { 8, "24RCL" }, { 9, "30RCLH" }, { 10, "45RCLH" }, { 11, "8RESV/8RESVL" }, { 12, "10RESV/10RESVL" }, { 13, "12RESV/12RESVL" },
            { 14, "30RCL" }, { 15, "36RCL" }, { 16, "60RCL" }, { 17, "60RCLH" }, { 18, "130RCLGB" }, { 19, "38RCLA" }, { 20, "38RCLB" },
            { 21, "48RCLA" }, { 22, "48RCLB" }, { 23, "60RCLA" }, { 24, "24RCLA" }, { 25, "30RCLA" }, { 26, "38RCLC" }, { 27, "48RCLC" },
            { 28, "60RCLB" }, { 29, "40RCL" }, { 30, "26RCA-0" }, { 31, "26RCA-A" }, { 32, "24RCA" }, { 33, "None" }
        });

        /// <summary>
        /// Forty-three keys, 0 to 42. Internal; it backs GensetState in GensetCore and
        /// OptGensetState in Gauges. Both are status parameters with 42 after the write access, so
        /// one table decodes both the metered state and the gauge state. Example: a raw 21 is shown
        /// as "Synchronizing" and a raw 0 as "Off".
        /// </summary>
        internal static readonly ParameterEnum GensetStateEnum = new ParameterEnum("GensetState", typeof(GensetState), false, new SortedList<long, string>
        {
            { 0, "Off" }, { 1, "Crank On" }, { 2, "Crank Pause" }, { 3, "Idle" }, { 4, "Running" }, { 5, "Cool Down" }, { 6, "Stopping" },
            { 7, "Shutdown" }, { 8, "Performing Loaded Test" }, { 9, "Performing Unloaded Test" }, { 10, "Performing Variable Speed Exercise" },
            { 11, "Performing Loaded Exercise" }, { 12, "Fuel Priming" }, { 13, "ECM Powered" }, { 14, "Fault Cool Down" }, { 15, "Standby" },
            { 16, "Preheat" }, { 17, "Performing Unloaded Full Speed Exercise" }, { 18, "Performing Full Speed Diagnostics" }, { 19, "Unloading" },
            { 20, "Stopped By Generator Management" }, { 21, "Synchronizing" }, { 22, "Protective Relay Tripped Contactor" }, { 23, "Start Delay" },
            { 24, "Stationary Regen" }, { 25, "Choke" }, { 26, "Performing Eco Cycle" }, { 27, "Auto Off Mode" }, { 28, "Cranking" },
            { 29, "Fault" }, { 30, "Generator Ready" }, { 31, "Low Speed Run 1" }, { 32, "Low Speed Run 2" }, { 33, "Low Speed Run 3" },
            { 34, "Low Speed Run 4" }, { 35, "Low Speed Run 5" }, { 36, "Low Speed Run 6" }, { 37, "Running From Auto" },
            { 38, "Running From Cycling To Start" }, { 39, "Running From Exercise" }, { 40, "Running From Off To Cool" },
            { 41, "Running From Remote" }, { 42, "Shutdown From Active" }
        });

        /// <summary>
        /// Eighty-one keys, 0 to 80, used only by the read-only Superstate definition of
        /// LoadSharing, which passes 80 after the write access. Some labels recur in other tables
        /// under other numbers: "Cooldown" is 42 here but 6 in GeneratorStateEnum. A raw value
        /// therefore has to be decoded with the table its own definition names.
        /// </summary>
        private static readonly ParameterEnum GensetSuperstateEnum = new ParameterEnum("GensetSuperstate", typeof(GensetSuperstate), false, new SortedList<long, string>
        {
            { 0, "Unknown Undefined" }, { 1, "Init" }, { 2, "Fault" }, { 3, "Stop Off" }, { 4, "Auto Standby" }, { 5, "Auto Run" },
            { 6, "Manual Run" }, { 7, "Auto Cooldown" }, { 8, "Auto Warming" }, { 9, "Man Cooldown" }, { 10, "Man Warmup" },
            { 11, "Man Starter Engaged" }, { 12, "Man Cranking" }, { 13, "Man Crank Pause" }, { 14, "Auto Starter Engaged" },
            { 15, "Auto Cranking" }, { 16, "Auto Crank Pause" }, { 17, "Man Wait To Start" }, { 18, "Auto Wait To Start" },
            { 19, "Auto Run Load Sharing" }, { 20, "Auto Comm Loss First On" }, { 21, "Auto First On" }, { 22, "Auto Run Offline" },
            { 23, "Auto Synching" }, { 24, "Auto Run System Load Control" }, { 25, "Auto Run System Sync" }, { 26, "Auto Run Transitioning" },
            { 27, "Stopped By Gen Mgmt" }, { 28, "ECM Powered" }, { 29, "Fault Stopped" }, { 30, "Fault Stopping" }, { 31, "Man Run Load Sharing" },
            { 32, "Man Comm Loss First On" }, { 33, "Man First On" }, { 34, "Man Run Offline" }, { 35, "Man Synching" },
            { 36, "Man Run System Load Control" }, { 37, "Man Run System Sync" }, { 38, "Man Run Transitioning" }, { 39, "Man Run Undefined 2" },
            { 40, "Stopped Off" }, { 41, "Stopping" }, { 42, "Cooldown" }, { 43, "Cranking" }, { 44, "Device Unavailable" }, { 45, "Disabled" },
            { 46, "Dynamic Retransfer" }, { 47, "Dynamic Retransfer Inphase" }, { 48, "Dynamic Retransfer Speed" },
            { 49, "Dynamic Retransfer Teleprotection" }, { 50, "Emergency Stop" }, { 51, "Force Transfer To Generator" },
            { 52, "Force Transfer To Utility" }, { 53, "Genset Compatibility Issue" }, { 54, "Idle" }, { 55, "Loaded" }, { 56, "Mode Select" },
            { 57, "Normal" }, { 58, "Off" }, { 59, "P1 Packet Communication Failure" }, { 60, "P1 Reset" }, { 61, "Paralleled" }, { 62, "Prealarm" },
            { 63, "Programmed Transition Sequence Stop To Generator" }, { 64, "Programmed Transition Sequence Stop To Network" },
            { 65, "Programmed Transition Sequence Stop To Utility" }, { 66, "Recruiting" }, { 67, "Running" }, { 68, "Shutdown Lockout" },
            { 69, "Standby" }, { 70, "Startup" }, { 71, "Stopped" }, { 72, "Synchronizing" }, { 73, "Transfer Limited" },
            { 74, "Transferred To Bypass Programmed Transition" }, { 75, "Transferred To Bypass Transfer Inhibit" },
            { 76, "Transferred To Bypass Transfer Limited" }, { 77, "Transferred To Generator" }, { 78, "Transferred To Main" },
            { 79, "Transferred To Utility" }, { 80, "Warmup" }
        });

        /// <summary>
        /// Fourteen keys from 98 to 113, with 107 and 108 missing; a raw 107 or 108 finds no label
        /// here, although InputEvent1500Enum has both. Labels at shared keys match the 1500 table.
        /// It backs the ten input ids of MpacDm1200Io: the A4 and A5 programmable inputs and
        /// expansion-board inputs B4 to E5. Each is writable Always with 113 after the write
        /// access.
        /// </summary>
        private static readonly ParameterEnum InputEvent1200Enum = new ParameterEnum("InputEvent1200", typeof(InputEvent1200), false, new SortedList<long, string>
        {
            { 98, "No Input" }, { 99, "Undefined" }, { 100, "Forced Transfer To Off" }, { 101, "Peak Shave Mode" }, { 102, "Inhibit Transfer" },
            { 103, "Remote End Time Delay" }, { 104, "Remote Test" }, { 105, "Low Battery Voltage" }, { 106, "Remote Common Alarm" },
            { 109, "Remote Monitor In 1" }, { 110, "Remote Monitor In 2" }, { 111, "Remote Monitor In 3" }, { 112, "Remote Monitor In 4" },
            { 113, "Service Disconnect" }
        });

        /// <summary>
        /// Sixteen keys, 98 to 113 with no gaps. It holds every key of InputEvent1200Enum plus 107
        /// and 108. It backs the ten input ids of MpacDm1500Io, each writable Always with 113 after
        /// the write access.
        /// </summary>
        private static readonly ParameterEnum InputEvent1500Enum = new ParameterEnum("InputEvent1500", typeof(InputEvent1500), false, new SortedList<long, string>
        {
            { 98, "No Input" }, { 99, "Undefined" }, { 100, "Forced Transfer To Off" }, { 101, "Peak Shave Mode" }, { 102, "Inhibit Transfer" },
            { 103, "Remote End Time Delay" }, { 104, "Remote Test" }, { 105, "Low Battery Voltage" }, { 106, "Remote Common Alarm" },
            { 107, "Bypass Contactor Disable" }, { 108, "Three Source System Disable" }, { 109, "Remote Monitor In 1" },
            { 110, "Remote Monitor In 2" }, { 111, "Remote Monitor In 3" }, { 112, "Remote Monitor In 4" }, { 113, "Service Disconnect" }
        });

        /// <summary>
        /// Five keys: 98, 99, 102, 104 and 106, each present with the same label in the 1200 and
        /// 1500 tables. It backs ProgrammableInputA4Event and ProgrammableInputA5Event, writable
        /// Always with 106, the largest key, after the write access. MpacDm750Io, which holds them,
        /// is passed for ProductId.MpacDm750, MpacDm1200 and MpacDm1500 alike.
        /// </summary>
        private static readonly ParameterEnum InputEvent750Enum = new ParameterEnum("InputEvent750", typeof(InputEvent750), false, new SortedList<long, string>
        {
            { 98, "No Input" }, { 99, "Undefined" }, { 102, "Inhibit Transfer" }, { 104, "Remote Test" }, { 106, "Remote Common Alarm" }
        });

        /// <summary>
        /// Sixty-two keys, 0 to 61, whose labels fall into runs that share a prefix such as DF, Off
        /// Synch, FO, NC, LS, BL, SL C, SS and Stop Online. Only the read-only
        /// MatlabParallelingState definition in LoadSharing uses it, with 61 after the write
        /// access.
        /// </summary>
        private static readonly ParameterEnum MatlabParallelingStateEnum = new ParameterEnum("MatlabParallelingState", typeof(MatlabParallelingState), false, new SortedList<long, string>
        {
            { 0, "Check For Run" }, { 1, "All Standby" }, { 2, "A Node Running" }, { 3, "Norm Vltg Rmap Up" }, { 4, "Wait For Vand F" },
            { 5, "DF Check Max Speed" }, { 6, "DF Prep To Close" }, { 7, "DF Close Delay" }, { 8, "DF Close Cb To Dead Bus" },
            { 9, "DF No Longer Valid" }, { 10, "Offline Check If Close Ok" }, { 11, "No Run No Op" }, { 12, "Offline Able To Close" },
            { 13, "Off Synch Synch Init" }, { 14, "Off Synch Synch" }, { 15, "Off Synch Prevent Closing" }, { 16, "Off Synch Dwell Timer" },
            { 17, "Off Synch Close Breaker" }, { 18, "Synch Active" }, { 19, "Dwell Timer Active" }, { 20, "Synch Passive" },
            { 21, "Synch Dwell Timer Passive" }, { 22, "Synch Close Passive" }, { 23, "Synch Close Active" }, { 24, "FO Start Race" },
            { 25, "FO Check Winner" }, { 26, "FO DEC Victory" }, { 27, "FO Agrmnt Reached" }, { 28, "FO Other Node Winner" },
            { 29, "FO Concede Victory" }, { 30, "FO Other Node Agrmnt" }, { 31, "FO Close Breaker" }, { 32, "NC Wait For Close" },
            { 33, "NC Close Delay" }, { 34, "NC Close Breaker" }, { 35, "Online Init Load Cntrl" }, { 36, "Online Cntrl No Load" },
            { 37, "LS Init Ramp" }, { 38, "LS Load Ramp" }, { 39, "LS Load Cntrl" }, { 40, "LS Unload Ramp" }, { 41, "LS Droop" },
            { 42, "BL Init Load Ramp" }, { 43, "BL Load Ramp" }, { 44, "BL Load Cntrl" }, { 45, "BL Unload Ramp" }, { 46, "SL C Init Load Ramp" },
            { 47, "SL C Load Ramp" }, { 48, "SL C Load Cntrl" }, { 49, "SL C Unload Ramp" }, { 50, "SS Init Load Ramp" }, { 51, "SS Load Ramp" },
            { 52, "SS Load Cntrl" }, { 53, "SS Unload Ramp" }, { 54, "Online Go Offline" }, { 55, "Stop Online Check Invalid" },
            { 56, "Stop Online Trip" }, { 57, "Stop Online Wait For Vand F" }, { 58, "Stop Online Check Speed" }, { 59, "Stop Online Ramp Volt" },
            { 60, "Stop Online Ramp Comp" }, { 61, "Synch Synch Off" }
        });

        /// <summary>
        /// Two keys: 0 English and 1 Metric. It backs MeasurementSystem in GensetCore, writable
        /// Always with 1 after the write access. In the ProductId.Dec6000 Modbus map that id sits
        /// at 40148 as a whole-register UInt16 with divider 1, so a raw 1 arrives unscaled and is
        /// shown as "Metric".
        /// </summary>
        private static readonly ParameterEnum MeasurementSystemEnum = new ParameterEnum("MeasurementSystem", typeof(MeasurementSystem), false, new SortedList<long, string>
        {
            { 0, "English" }, { 1, "Metric" }
        });

        /// <summary>
        /// Four keys: 0 Off, 1 Source 1, 2 Source 2 and 3 Source 1 Source 2. It backs
        /// MpacAtsContactorPosition in the Mpac group, read-only with 3 after the write access. It
        /// is separate from SourceSelectionsEnum, which AtsContactorPosition uses and which stops
        /// at 2. The two contactor-position ids therefore decode against different tables, and only
        /// this one has a key for 3.
        /// </summary>
        private static readonly ParameterEnum MpacContactorPositionEnum = new ParameterEnum("MpacContactorPosition", typeof(MpacContactorPosition), false, new SortedList<long, string>
        {
            { 0, "Off" }, { 1, "Source 1" }, { 2, "Source 2" }, { 3, "Source 1 Source 2" }
        });

        /// <summary>
        /// Six keys, 0 to 5, in three pairs: Open/Closed, Closed False/Off State and On State/Open
        /// True. It backs BreakerCloseCommand in SyncView and GeneratorMainCBRelayStatus in
        /// LoadSharing. Both are Int16 rather than Boolean, read-only, with 5 after the write
        /// access, because six states do not fit a Boolean.
        /// </summary>
        private static readonly ParameterEnum OpenClosedBooleanEnum = new ParameterEnum("OpenClosedBoolean", typeof(OpenClosedBoolean), false, new SortedList<long, string>
        {
            { 0, "Open" }, { 1, "Closed" }, { 2, "Closed False" }, { 3, "Off State" }, { 4, "On State" }, { 5, "Open True" }
        });

        /// <summary>
        /// Fifty-eight keys between 32 and 94. Keys 50, 59, 60, 69 and 88 are missing compared with
        /// OutputEvent1500Enum, and labels at shared keys match that table. It backs the 26 output
        /// ids of MpacDm1200Io: A4, A5 and B1 through E6. Each is writable Always with 94, the
        /// largest key, after the write access.
        /// </summary>
        private static readonly ParameterEnum OutputEvent1200Enum = new ParameterEnum("OutputEvent1200", typeof(OutputEvent1200), false, new SortedList<long, string>
        {
            { 32, "No Output" }, { 33, "Undefined" }, { 34, "Preferred Source Available" }, { 35, "Standby Source Available" },
            { 36, "Contactor In Preferred Position" }, { 37, "Contactor In Standby Position" }, { 38, "Contactor In Off Position" },
            { 39, "Contactor In Source 1 Position" }, { 40, "Contactor In Source 2 Position" }, { 41, "Not In Auto" }, { 42, "Load Control Active" },
            { 43, "External Battery Low" }, { 44, "Exerciser Active" }, { 45, "Test Mode Active" }, { 46, "Peak Shave Active" },
            { 47, "Non Emergency Transfer" }, { 48, "Maintenance Mode" }, { 49, "Load Bank Control Active" }, { 51, "Source 2 Start Signal" },
            { 52, "In Phase Monitor Synching" }, { 53, "Common Alarm Active" }, { 54, "Source 1 Under Voltage" }, { 55, "Source 1 Over Voltage" },
            { 56, "Source 1 Voltage Unbalanced" }, { 57, "Source 1 Loss Of Phase" }, { 58, "Source 1 Phase Rotation Error" },
            { 61, "Source 2 Under Voltage" }, { 62, "Source 2 Over Voltage" }, { 63, "Source 2 Voltage Unbalanced" },
            { 64, "Source 2 Loss Of Phase" }, { 65, "Source 2 Phase Rotation Error" }, { 66, "Source 2 Over Frequency" },
            { 67, "Source 2 Under Frequency" }, { 68, "Failure To Acquire Standby" }, { 70, "Failure To Transfer" },
            { 71, "Expansion Module Lost Communication" }, { 72, "Audible Alarm" }, { 73, "Auxiliary Switch Fault" },
            { 74, "Auxiliary Switch Open" }, { 75, "Load Control Out 1 On" }, { 76, "Load Control Out 2 On" }, { 77, "Load Control Out 3 On" },
            { 78, "Load Control Out 4 On" }, { 79, "Load Control Out 5 On" }, { 80, "Load Control Out 6 On" }, { 81, "Load Control Out 7 On" },
            { 82, "Load Control Out 8 On" }, { 83, "Load Control Out 9 On" }, { 84, "Modbus Controlled Rdo 1 On" },
            { 85, "Modbus Controlled Rdo 2 On" }, { 86, "Modbus Controlled Rdo 3 On" }, { 87, "Modbus Controlled Rdo 4 On" },
            { 89, "Common Alarm 2 Active" }, { 90, "Audible Alarm Is Silenced" }, { 91, "Fail To Open Source 1" }, { 92, "Fail To Close Source 1" },
            { 93, "Fail To Open Source 2" }, { 94, "Fail To Close Source 2" }
        });

        /// <summary>
        /// Sixty-five keys, 32 to 96 with no gaps. It ends two keys above OutputEvent1200Enum with
        /// the two breaker-tripped events and also fills that table's five gaps. It backs the 26
        /// output ids of MpacDm1500Io, each writable Always with 96 after the write access.
        /// </summary>
        private static readonly ParameterEnum OutputEvent1500Enum = new ParameterEnum("OutputEvent1500", typeof(OutputEvent1500), false, new SortedList<long, string>
        {
            { 32, "No Output" }, { 33, "Undefined" }, { 34, "Preferred Source Available" }, { 35, "Standby Source Available" },
            { 36, "Contactor In Preferred Position" }, { 37, "Contactor In Standby Position" }, { 38, "Contactor In Off Position" },
            { 39, "Contactor In Source 1 Position" }, { 40, "Contactor In Source 2 Position" }, { 41, "Not In Auto" }, { 42, "Load Control Active" },
            { 43, "External Battery Low" }, { 44, "Exerciser Active" }, { 45, "Test Mode Active" }, { 46, "Peak Shave Active" },
            { 47, "Non Emergency Transfer" }, { 48, "Maintenance Mode" }, { 49, "Load Bank Control Active" }, { 50, "Source 1 Start Signal" },
            { 51, "Source 2 Start Signal" }, { 52, "In Phase Monitor Synching" }, { 53, "Common Alarm Active" }, { 54, "Source 1 Under Voltage" },
            { 55, "Source 1 Over Voltage" }, { 56, "Source 1 Voltage Unbalanced" }, { 57, "Source 1 Loss Of Phase" },
            { 58, "Source 1 Phase Rotation Error" }, { 59, "Source 1 Over Frequency" }, { 60, "Source 1 Under Frequency" },
            { 61, "Source 2 Under Voltage" }, { 62, "Source 2 Over Voltage" }, { 63, "Source 2 Voltage Unbalanced" },
            { 64, "Source 2 Loss Of Phase" }, { 65, "Source 2 Phase Rotation Error" }, { 66, "Source 2 Over Frequency" },
            { 67, "Source 2 Under Frequency" }, { 68, "Failure To Acquire Standby" }, { 69, "Failure To Acquire Preferred" },
            { 70, "Failure To Transfer" }, { 71, "Expansion Module Lost Communication" }, { 72, "Audible Alarm" }, { 73, "Auxiliary Switch Fault" },
            { 74, "Auxiliary Switch Open" }, { 75, "Load Control Out 1 On" }, { 76, "Load Control Out 2 On" }, { 77, "Load Control Out 3 On" },
            { 78, "Load Control Out 4 On" }, { 79, "Load Control Out 5 On" }, { 80, "Load Control Out 6 On" }, { 81, "Load Control Out 7 On" },
            { 82, "Load Control Out 8 On" }, { 83, "Load Control Out 9 On" }, { 84, "Modbus Controlled Rdo 1 On" },
            { 85, "Modbus Controlled Rdo 2 On" }, { 86, "Modbus Controlled Rdo 3 On" }, { 87, "Modbus Controlled Rdo 4 On" },
            { 88, "Three Source System Disable" }, { 89, "Common Alarm 2 Active" }, { 90, "Audible Alarm Is Silenced" },
            { 91, "Fail To Open Source 1" }, { 92, "Fail To Close Source 1" }, { 93, "Fail To Open Source 2" }, { 94, "Fail To Close Source 2" },
            { 95, "Source 1 Breaker Tripped" }, { 96, "Source 2 Breaker Tripped" }
        });

        /// <summary>
        /// Eighteen keys between 32 and 89, all present with the same labels in the 1200 and 1500
        /// tables. It backs ProgrammableOutputA4Event and ProgrammableOutputA5Event, writable
        /// Always with 89, its largest key, after the write access.
        /// </summary>
        private static readonly ParameterEnum OutputEvent750Enum = new ParameterEnum("OutputEvent750", typeof(OutputEvent750), false, new SortedList<long, string>
        {
            { 32, "No Output" }, { 33, "Undefined" }, { 36, "Contactor In Preferred Position" }, { 37, "Contactor In Standby Position" },
            { 39, "Contactor In Source 1 Position" }, { 40, "Contactor In Source 2 Position" }, { 41, "Not In Auto" }, { 44, "Exerciser Active" },
            { 45, "Test Mode Active" }, { 52, "In Phase Monitor Synching" }, { 53, "Common Alarm Active" }, { 58, "Source 1 Phase Rotation Error" },
            { 65, "Source 2 Phase Rotation Error" }, { 68, "Failure To Acquire Standby" }, { 70, "Failure To Transfer" },
            { 73, "Auxiliary Switch Fault" }, { 74, "Auxiliary Switch Open" }, { 89, "Common Alarm 2 Active" }
        });

        /// <summary>
        /// Display names keyed by raw product number. Keys are 0, a run from 17 to 78 with gaps,
        /// -2, and a block from 1000 to 1047 with 1011 absent. SortedList puts -2 first. Internal;
        /// it backs Product, ConnectedGensetProduct and ConnectedAts, each a read-only Int16 with
        /// 1047, the largest key, after the write access. A raw value outside these keys has no
        /// label in this table.
        /// </summary>
        internal static readonly ParameterEnum ProductIdEnum = new ParameterEnum("ProductId", typeof(ProductId), false, new SortedList<long, string>
        {
            { 0, "None" }, { 17, "RSA 1000" }, { 18, "DEC 3 Plus" }, { 19, "MPAC 1000" }, { 20, "DEC 550" }, { 21, "ADC 2100" }, { 22, "MPAC 500" },
            { 23, "MPAC 1500" }, { 24, "K Bus Modbus Converter" }, { 25, "MPAC 550" }, { 26, "MPAC 750" }, { 27, "MPAC 1200" },
            { 31, "APU Cab Device" }, { 32, "APU Engine Controller" }, { 33, "ADC RES" }, { 34, "On Cue Network Bridge" }, { 35, "ADC For India" },
            { 36, "RSA 2" }, { 37, "DEC 3000" }, { 38, "RDC" }, { 39, "DEC 5000" }, { 40, "Battery Charger" }, { 41, "DEC 6000" }, { 42, "ADC 2" },
            { 43, "Modbus Relay Board" }, { 44, "ADC 2 D" }, { 45, "DC" }, { 46, "VSG" }, { 47, "RDC 2" }, { 48, "DC 2" }, { 49, "DEC 3500" },
            { 50, "RSA 3" }, { 64, "Telys 2" }, { 65, "MPAC Dm 750" }, { 66, "MPAC Dm 1200" }, { 67, "MPAC Dm 1500" }, { 68, "DEC 8000" },
            { 69, "Apm 802" }, { 70, "RDC 2 4" }, { 71, "Dc 2 4" }, { 72, "VSG 1 4" }, { 73, "Switch Gear" }, { 74, "Apm 603" }, { 75, "Apm 402" },
            { 76, "Apm 403" }, { 77, "MPAC DM 1200 V2" }, { 78, "MPAC DM 1500 V2" }, { -2, "KPC 1000" },
            { 1000, "Brivetia Power Device Protocol Device" }, { 1001, "A06 A" }, { 1002, "A07 A" }, { 1003, "APM 605 A" }, { 1004, "APM 605 D" },
            { 1005, "APM 605 E" }, { 1006, "APM 615" }, { 1007, "APM 805 E" }, { 1008, "AC 3e" }, { 1009, "Accessory Display Interface" },
            { 1010, "Aegis Programmer" }, { 1012, "Apm Gen 4" }, { 1013, "BTPNL" }, { 1014, "Base Evolution" },
            { 1015, "Comback" }, { 1016, "Commercial Pump Controller" }, { 1017, "Diesel Injector Controller" }, { 1018, "Gen Composer" },
            { 1019, "Invalid" }, { 1020, "KSM EMU 2" }, { 1021, "LFP Bus Monitor" }, { 1022, "LFP MPAC" }, { 1023, "LS Alternator" },
            { 1024, "MCM" }, { 1025, "MPACDM 3x 50 Amp" }, { 1026, "MPACDM 4x 25 Amp" }, { 1027, "MPAC 1110" }, { 1028, "MPAC 1200 AV 2" },
            { 1029, "MPAC 1200 AV 2 U" }, { 1030, "MPAC 1305" }, { 1031, "MPAC 1305 Lc" }, { 1032, "MPAC 1320" }, { 1033, "MPAC 1320 Lc" },
            { 1034, "MPAC 1500 A" }, { 1035, "MPAC 1500 AV 2" }, { 1036, "MPAC 1500 AV 2 U" }, { 1037, "MPAC DM 1200 C" },
            { 1038, "MPAC DM 1500 A" }, { 1039, "MPAC Status" }, { 1040, "MPAC V3" }, { 1041, "MPAC V4" }, { 1042, "Pump Controller" },
            { 1043, "Rdc 2v 4 Oem" }, { 1044, "Rdc 2v 6" }, { 1045, "SD 2000 Controller" }, { 1046, "Step Saver" },
            { 1047, "Synchronous Drive Generator" }
        });

        /// <summary>
        /// Twelve keys, 1 to 12, each labelled "Every n Unit(s)", with no key 0. Internal; it is
        /// shared by fanTest_ExerciserRepeatRate and the Repeat Rate slot (id + 3) of all 21
        /// schedule entries. Each of those 22 definitions is writable Always with 12 after the
        /// write access.
        /// </summary>
        internal static readonly ParameterEnum RepeatRateEnum = new ParameterEnum("RepeatRate", typeof(RepeatRate), false, new SortedList<long, string>
        {
            { 1, "Every 1 Unit" }, { 2, "Every 2 Units" }, { 3, "Every 3 Units" }, { 4, "Every 4 Units" }, { 5, "Every 5 Units" },
            { 6, "Every 6 Units" }, { 7, "Every 7 Units" }, { 8, "Every 8 Units" }, { 9, "Every 9 Units" }, { 10, "Every 10 Units" },
            { 11, "Every 11 Units" }, { 12, "Every 12 Units" }
        });

        /// <summary>
        /// Three keys: 0 None, 1 Source 1, 2 Source 2. It backs only AtsContactorPosition in the
        /// Rbus group, read-only with 2 after the write access. That id belongs to ProductId.Vsg,
        /// Rdc2 and Rdc2v4, the three lines that pass Rbus.
        /// </summary>
        private static readonly ParameterEnum SourceSelectionsEnum = new ParameterEnum("SourceSelections", typeof(SourceSelections), false, new SortedList<long, string>
        {
            { 0, "None" }, { 1, "Source 1" }, { 2, "Source 2" }
        });

        /// <summary>
        /// Four keys: 0 Off, 1 Auto, 2 Check Test, 3 Permissive. It backs SyncModeInAuto, writable
        /// Always with 3 after the write access. In the ProductId.Dec6000 map that id sits at
        /// 42018, the 4xxxx form of action register 2017 (2017 + 40001). That register's off, auto,
        /// test-check and permissive actions are numbered 0 to 3, like these keys.
        /// </summary>
        private static readonly ParameterEnum SynchronizingModeEnum = new ParameterEnum("SynchronizingMode", typeof(SynchronizingMode), false, new SortedList<long, string>
        {
            { 0, "Off" }, { 1, "Auto" }, { 2, "Check Test" }, { 3, "Permissive" }
        });

        /// <summary>
        /// Two keys, 0 and 7728. Internal; it backs only the read-only Vendor definition, which is
        /// UInt16 rather than Int16 and passes 7728, the larger key, after the write access.
        /// </summary>
        internal static readonly ParameterEnum VendorEnum = new ParameterEnum("Vendor", typeof(Vendor), false, new SortedList<long, string>
        {
            { 0, "None" }, { 7728, "Brivetia Company" }
        });

        /// <summary>
        /// Four keys, 0 to 3: two single-phase and two three-phase arrangements. It backs
        /// GensetVoltagePhaseConnection, one of six definitions writable only when Stopped, with 3
        /// after the write access. In the ProductId.Dec6000 map it is a whole-register UInt16 at
        /// 40128 with divider 1.
        /// </summary>
        private static readonly ParameterEnum VoltagePhaseConnectionEnum = new ParameterEnum("VoltagePhaseConnection", typeof(VoltagePhaseConnection), false, new SortedList<long, string>
        {
            { 0, "Single Phase" }, { 1, "Single Phase Dogleg" }, { 2, "Three Phase Wye" }, { 3, "Three Phase Delta" }
        });

        /// <summary>
        /// The legacy parameter table: every parameter of every product except the APM603, at object id 0.
        /// </summary>
        internal static IEnumerable<ParameterDefinition> CreateSupportedParameters()
        {
            // Builds a fresh array of definitions on each call, every one at object id 0, and
            // appends the computed tables lazily. Concat defers the CreateMpacDmTableParameters
            // iterator, so each enumeration of the result yields the same array objects but new
            // table definitions. After the write access comes a number: the enum's largest key for
            // enum-valued ids, 1 for Booleans, 0 for strings, dates and versions, and
            // long.MaxValue for most other numbers. Every definition writable Always or Stopped is
            // String, Boolean, Int16, UInt16, Int32 or Single.
            return new[]
            {
                // Identity
                new ParameterDefinition(ParameterId.Vendor, "Vendor", "Identity", TypeCode.UInt16, VendorEnum, WriteAccess.None, 7728, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Product, "Product", "Identity", TypeCode.Int16, ProductIdEnum, WriteAccess.None, 1047, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.FirmwareVersion, "Firmware Version", "Identity", ExtendedTypeCode.Version, null, WriteAccess.None, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.GensetModelNumber, "Genset Model Number", "Identity", TypeCode.String, null, WriteAccess.Always, 0, 1f, ParameterAttributes.ConsumerWriteable, "", 0),
                new ParameterDefinition(ParameterId.GensetModelNumberSelect, "Genset Model Number Select", "Identity", TypeCode.Int16, GensetModelEnum, WriteAccess.Always, 33, 1f, ParameterAttributes.ConsumerWriteable, "", 0),
                new ParameterDefinition(ParameterId.GensetSpecNumber, "Genset Spec Number", "Identity", TypeCode.String, null, WriteAccess.Always, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.GensetSerialNumber, "Genset Serial Number", "Identity", TypeCode.String, null, WriteAccess.Always, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.AlternatorPartNumber, "Alternator Part Number", "Identity", TypeCode.String, null, WriteAccess.Always, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.GensetControllerSerialNumber, "Genset Controller Serial Number", "Identity", TypeCode.String, null, WriteAccess.None, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.EnginePartNumber, "Engine Part Number", "Identity", TypeCode.String, null, WriteAccess.Always, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.EngineModelNumber, "Engine Model Number", "Identity", TypeCode.String, null, WriteAccess.Always, 0, 1f, ParameterAttributes.ConsumerWriteable, "", 0),
                new ParameterDefinition(ParameterId.EngineSerialNumber, "Engine Serial Number", "Identity", TypeCode.String, null, WriteAccess.Always, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.EcmSerialNumber, "ECM Serial Number", "Identity", TypeCode.String, null, WriteAccess.None, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.HardwareVersion, "Hardware Version", "Identity", TypeCode.Double, null, WriteAccess.None, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                // Engine Metering
                new ParameterDefinition(ParameterId.EngineSpeed, "Engine Speed", "Engine Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 1f, ParameterAttributes.StatusParameter, "RPM", 0),
                new ParameterDefinition(ParameterId.EngineCoolantTemperature, "Engine Coolant Temperature", "Engine Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.StatusParameter, "°C", 0),
                new ParameterDefinition(ParameterId.EngineOilPressure, "Engine Oil Pressure", "Engine Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.StatusParameter, "kPa", 0),
                new ParameterDefinition(ParameterId.EngineFuelLevel, "Engine Fuel Level", "Engine Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 1f, ParameterAttributes.StatusParameter, "%", 0),
                new ParameterDefinition(ParameterId.EngineCoolantLevel, "Engine Coolant Level", "Engine Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 1f, ParameterAttributes.StatusParameter, "%", 0),
                new ParameterDefinition(ParameterId.LubeOilTemperature, "Lube Oil Temperature", "Engine Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.StatusParameter, "°C", 0),
                new ParameterDefinition(ParameterId.IntakeAirTemperature, "Intake Air Temperature", "Engine Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.StatusParameter, "°C", 0),
                new ParameterDefinition(ParameterId.BatteryVoltage, "Battery Voltage", "Engine Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.StatusParameter, "V", 0),
                // Generator Metering
                new ParameterDefinition(ParameterId.GeneratorVoltageAB, "Generator Voltage AB", "Generator Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.StatusParameter, "V", 0),
                new ParameterDefinition(ParameterId.GeneratorVoltageBC, "Generator Voltage BC", "Generator Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.StatusParameter, "V", 0),
                new ParameterDefinition(ParameterId.GeneratorVoltageCA, "Generator Voltage CA", "Generator Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.StatusParameter, "V", 0),
                new ParameterDefinition(ParameterId.GeneratorVoltageAverageLineToLine, "Generator Voltage Average Line To Line", "Generator Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.StatusParameter, "V", 0),
                new ParameterDefinition(ParameterId.GeneratorVoltageAverageLineToNeutral, "Generator Voltage Average Line To Neutral", "Generator Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.StatusParameter, "V", 0),
                new ParameterDefinition(ParameterId.GeneratorCurrentA, "Generator Current A", "Generator Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.StatusParameter, "A", 0),
                new ParameterDefinition(ParameterId.GeneratorCurrentB, "Generator Current B", "Generator Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.StatusParameter, "A", 0),
                new ParameterDefinition(ParameterId.GeneratorCurrentC, "Generator Current C", "Generator Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.StatusParameter, "A", 0),
                new ParameterDefinition(ParameterId.GeneratorCurrentAverage, "Generator Current Average", "Generator Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.StatusParameter, "A", 0),
                new ParameterDefinition(ParameterId.GeneratorFrequency, "Generator Frequency", "Generator Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 100f, ParameterAttributes.StatusParameter, "Hz", 0),
                new ParameterDefinition(ParameterId.GeneratorTrueTotalPower, "Generator True Total Power", "Generator Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 1f, ParameterAttributes.StatusParameter, "W", 0),
                // Genset Status
                new ParameterDefinition(ParameterId.GensetState, "Genset State", "Genset Status", TypeCode.Int16, GensetStateEnum, WriteAccess.None, 42, 1f, ParameterAttributes.StatusParameter, "", 0),
                new ParameterDefinition(ParameterId.GensetControllerTotalOperationTime, "Genset Controller Total Operation Time", "Genset Status", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.RuntimeParameter, "h", 0),
                new ParameterDefinition(ParameterId.EngineTotalRunTime, "Engine Total Run Time", "Genset Status", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.RuntimeParameter, "h", 0),
                new ParameterDefinition(ParameterId.GensetControllerClockTime, "Genset Controller Clock Time", "Genset Status", TypeCode.DateTime, null, WriteAccess.None, 0, 1f, ParameterAttributes.None, "", 0),
                // Genset Settings
                new ParameterDefinition(ParameterId.MeasurementSystem, "Measurement System", "Genset Settings", TypeCode.Int16, MeasurementSystemEnum, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.GensetSystemVoltage, "Genset System Voltage", "Genset Settings", TypeCode.Single, null, WriteAccess.Stopped, long.MaxValue, 1f, ParameterAttributes.None, "V", 0),
                new ParameterDefinition(ParameterId.GensetSystemFrequency, "Genset System Frequency", "Genset Settings", TypeCode.Single, null, WriteAccess.Stopped, long.MaxValue, 1f, ParameterAttributes.None, "Hz", 0),
                new ParameterDefinition(ParameterId.GensetVoltagePhaseConnection, "Genset Voltage Phase Connection", "Genset Settings", TypeCode.Int16, VoltagePhaseConnectionEnum, WriteAccess.Stopped, 3, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.CurrentTransformerRatio, "Current Transformer Ratio", "Genset Settings", TypeCode.UInt16, null, WriteAccess.Stopped, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.EngineStartDelay, "Engine Start Delay", "Genset Settings", TypeCode.Single, null, WriteAccess.Stopped, long.MaxValue, 1f, ParameterAttributes.None, "min", 0),
                new ParameterDefinition(ParameterId.EngineCoolDownDelay, "Engine Cool Down Delay", "Genset Settings", TypeCode.Single, null, WriteAccess.Stopped, long.MaxValue, 1f, ParameterAttributes.None, "min", 0),
                new ParameterDefinition(ParameterId.GensetLowBatteryVoltageWarningLimit, "Genset Low Battery Voltage Warning Limit", "Genset Settings", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 10f, ParameterAttributes.None, "V", 0),
                new ParameterDefinition(ParameterId.EcmModel, "ECM Model", "Genset Settings", TypeCode.UInt16, EcmModelEnum, WriteAccess.None, 255, 1f, ParameterAttributes.None, "", 0),
                // Gauges
                new ParameterDefinition(ParameterId.OptGensetVoltageTotalAvg, "Opt Genset Voltage Total Avg", "Gauges", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.StatusParameter, "V", 0),
                new ParameterDefinition(ParameterId.OptBatteryVoltage, "Opt Battery Voltage", "Gauges", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.StatusParameter, "V", 0),
                new ParameterDefinition(ParameterId.OptTotalEngineHours, "Opt Total Engine Hours", "Gauges", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.RuntimeParameter, "h", 0),
                new ParameterDefinition(ParameterId.OptEngineSpeed, "Opt Engine Speed", "Gauges", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 1f, ParameterAttributes.StatusParameter, "RPM", 0),
                new ParameterDefinition(ParameterId.OptGensetFrequency, "Opt Genset Frequency", "Gauges", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 100f, ParameterAttributes.StatusParameter, "Hz", 0),
                new ParameterDefinition(ParameterId.OptPercentLoad, "Opt Percent Load", "Gauges", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.StatusParameter, "%", 0),
                new ParameterDefinition(ParameterId.OptGensetState, "Opt Genset State", "Gauges", TypeCode.Int16, GensetStateEnum, WriteAccess.None, 42, 1f, ParameterAttributes.StatusParameter, "", 0),
                new ParameterDefinition(ParameterId.OptEngineSpeedLowerRange, "Opt Engine Speed Lower Range", "Gauges", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 1f, ParameterAttributes.None, "RPM", 0),
                new ParameterDefinition(ParameterId.OptEngineSpeedUpperRange, "Opt Engine Speed Upper Range", "Gauges", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 1f, ParameterAttributes.None, "RPM", 0),
                // Genset Information
                new ParameterDefinition(ParameterId.SerialNumber, "Serial Number", "Genset Information", TypeCode.String, null, WriteAccess.Always, 0, 1f, ParameterAttributes.ConsumerWriteable, "", 0),
                new ParameterDefinition(ParameterId.GensetModel, "Genset Model", "Genset Information", TypeCode.Int16, GensetModelEnum, WriteAccess.Always, 33, 1f, ParameterAttributes.ConsumerWriteable, "", 0),
                // Exercise
                new ParameterDefinition(ParameterId.ExerciseInterval, "Exercise Interval", "Exercise", TypeCode.Int16, CalendarIntervalEnum, WriteAccess.Always, 7, 1f, ParameterAttributes.ConsumerWriteable, "", 0),
                // Network
                new ParameterDefinition(ParameterId.IPAddress, "IP Address", "Network", ExtendedTypeCode.IPv4Address, null, WriteAccess.None, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MacAddress, "MAC Address", "Network", TypeCode.Double, null, WriteAccess.None, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                // Calibration
                new ParameterDefinition(ParameterId.MeteredVoltage, "Metered Voltage", "Calibration", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.None, "V", 0),
                new ParameterDefinition(ParameterId.MeterCalibration, "Meter Calibration", "Calibration", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 1000f, ParameterAttributes.None, "", 0),
                // Rbus
                new ParameterDefinition(ParameterId.AtsContactorPosition, "ATS Contactor Position", "Rbus", TypeCode.Int16, SourceSelectionsEnum, WriteAccess.None, 2, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.RbusActive, "Rbus Active", "Rbus", TypeCode.Boolean, null, WriteAccess.None, 1, 1f, ParameterAttributes.None, "", 0),
                // Connected Devices
                new ParameterDefinition(ParameterId.ConnectedGensetProduct, "Connected Genset Product", "Connected Devices", TypeCode.Int16, ProductIdEnum, WriteAccess.None, 1047, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ConnectedAts, "Connected ATS", "Connected Devices", TypeCode.Int16, ProductIdEnum, WriteAccess.None, 1047, 1f, ParameterAttributes.None, "", 0),
                // Synchronizer
                new ParameterDefinition(ParameterId.VoltageMatchWindow, "Voltage Match Window", "Synchronizer", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 10f, ParameterAttributes.None, "%", 0),
                new ParameterDefinition(ParameterId.VoltageMatchGain, "Voltage Match Gain", "Synchronizer", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.VoltageMatchReset, "Voltage Match Reset", "Synchronizer", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.SyncFrequencyWindow, "Sync Frequency Window", "Synchronizer", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "Hz", 0),
                new ParameterDefinition(ParameterId.FrequencyMatchGain, "Frequency Match Gain", "Synchronizer", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.PhaseMatchWindow, "Phase Match Window", "Synchronizer", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 10f, ParameterAttributes.None, "°", 0),
                new ParameterDefinition(ParameterId.PhaseMatchGain, "Phase Match Gain", "Synchronizer", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.PhaseMatchReset, "Phase Match Reset", "Synchronizer", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.DwellTime, "Dwell Time", "Synchronizer", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.FailToSyncDelay, "Fail To Sync Delay", "Synchronizer", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.SyncModeInAuto, "Sync Mode In Auto", "Synchronizer", TypeCode.Int16, SynchronizingModeEnum, WriteAccess.Always, 3, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ForceBusSensing, "Force Bus Sensing", "Synchronizer", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.SyncBusVoltage, "Sync Bus Voltage", "Synchronizer", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 1f, ParameterAttributes.None, "V", 0),
                new ParameterDefinition(ParameterId.SyncGensetVoltage, "Sync Genset Voltage", "Synchronizer", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 1f, ParameterAttributes.None, "V", 0),
                new ParameterDefinition(ParameterId.SyncBusFrequency, "Sync Bus Frequency", "Synchronizer", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 100f, ParameterAttributes.None, "Hz", 0),
                new ParameterDefinition(ParameterId.SyncGensetFrequency, "Sync Genset Frequency", "Synchronizer", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 100f, ParameterAttributes.None, "Hz", 0),
                new ParameterDefinition(ParameterId.SyncGenBusPhaseDifference, "Sync Generator Bus Phase Difference", "Synchronizer", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.None, "°", 0),
                new ParameterDefinition(ParameterId.SyncTimeRemaining, "Sync Time Remaining", "Synchronizer", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                // Real Power Load Control
                new ParameterDefinition(ParameterId.RealPowerSharingGain, "Real Power Sharing Gain", "Real Power Load Control", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.RealPowerSharingReset, "Real Power Sharing Reset", "Real Power Load Control", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.FrequencyTrimGain, "Frequency Trim Gain", "Real Power Load Control", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.FrequencyTrimReset, "Frequency Trim Reset", "Real Power Load Control", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.RealPowerBaseloadSetpoint, "Real Power Baseload Setpoint", "Real Power Load Control", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 10f, ParameterAttributes.None, "%", 0),
                new ParameterDefinition(ParameterId.RealPowerRampRate, "Real Power Ramp Rate", "Real Power Load Control", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 10f, ParameterAttributes.None, "%/s", 0),
                new ParameterDefinition(ParameterId.PercentKwLoad, "Percent kW Load", "Real Power Load Control", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.None, "%", 0),
                new ParameterDefinition(ParameterId.SpeedBias, "Speed Bias", "Real Power Load Control", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 100f, ParameterAttributes.None, "%", 0),
                // Reactive Power Load Control
                new ParameterDefinition(ParameterId.ReactivePowerSharingGain, "Reactive Power Sharing Gain", "Reactive Power Load Control", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ReactivePowerSharingReset, "Reactive Power Sharing Reset", "Reactive Power Load Control", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.VoltageTrimGain, "Voltage Trim Gain", "Reactive Power Load Control", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.VoltageTrimReset, "Voltage Trim Reset", "Reactive Power Load Control", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ReactivePowerBaseloadSetpoint, "Reactive Power Baseload Setpoint", "Reactive Power Load Control", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 10f, ParameterAttributes.None, "%", 0),
                new ParameterDefinition(ParameterId.PowerFactorSetting, "Power Factor Setting", "Reactive Power Load Control", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.PercentKvarLoad, "Percent kVAR Load", "Reactive Power Load Control", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.None, "%", 0),
                new ParameterDefinition(ParameterId.VoltageBias, "Voltage Bias", "Reactive Power Load Control", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 100f, ParameterAttributes.None, "%", 0),
                // Paralleling Status
                new ParameterDefinition(ParameterId.SyncMeteringGeneratorState, "Sync Metering Generator State", "Paralleling Status", TypeCode.Int16, GeneratorStateEnum, WriteAccess.None, 20, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.SyncMeteringCircuitBreakerClosed, "Sync Metering Circuit Breaker Closed", "Paralleling Status", TypeCode.Boolean, null, WriteAccess.None, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.SyncMeteringSpeedBias, "Sync Metering Speed Bias", "Paralleling Status", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 100f, ParameterAttributes.None, "%", 0),
                new ParameterDefinition(ParameterId.SyncMeteringVoltageBias, "Sync Metering Voltage Bias", "Paralleling Status", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 100f, ParameterAttributes.None, "%", 0),
                // Synchronizer: SyncView and its rows
                new ParameterDefinition(ParameterId.PhaseDifference, "Phase Difference", "Synchronizer", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.None, "°", 0),
                new ParameterDefinition(ParameterId.GensetVoltagePercent, "Genset Voltage Percent", "Synchronizer", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.None, "%", 0),
                new ParameterDefinition(ParameterId.BusVoltagePercent, "Bus Voltage Percent", "Synchronizer", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.None, "%", 0),
                new ParameterDefinition(ParameterId.GensetFrequency, "Genset Frequency", "Synchronizer", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 100f, ParameterAttributes.None, "Hz", 0),
                new ParameterDefinition(ParameterId.BusFrequency, "Bus Frequency", "Synchronizer", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 100f, ParameterAttributes.None, "Hz", 0),
                new ParameterDefinition(ParameterId.BaseVoltage, "Base Voltage", "Synchronizer", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "V", 0),
                new ParameterDefinition(ParameterId.PhaseMatch, "Phase Match", "Synchronizer", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 10f, ParameterAttributes.None, "°", 0),
                new ParameterDefinition(ParameterId.VoltageWindow, "Voltage Window", "Synchronizer", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 10f, ParameterAttributes.None, "%", 0),
                new ParameterDefinition(ParameterId.VoltageWithinWindow, "Voltage Within Window", "Synchronizer", TypeCode.Boolean, null, WriteAccess.None, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.PhaseWindow, "Phase Window", "Synchronizer", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 10f, ParameterAttributes.None, "°", 0),
                new ParameterDefinition(ParameterId.PhaseWithinWindow, "Phase Within Window", "Synchronizer", TypeCode.Boolean, null, WriteAccess.None, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.FrequencyWindow, "Frequency Window", "Synchronizer", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "Hz", 0),
                new ParameterDefinition(ParameterId.FrequencyWithinWindow, "Frequency Within Window", "Synchronizer", TypeCode.Boolean, null, WriteAccess.None, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.DwellTimeRemaining, "Dwell Time Remaining", "Synchronizer", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.FailToSyncTime, "Fail To Sync Time", "Synchronizer", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.SynchronizationActive, "Synchronization Active", "Synchronizer", TypeCode.Boolean, null, WriteAccess.None, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ForceBusPhaseRotationSensingControl, "Force Bus Phase Rotation Sensing Control", "Synchronizer", TypeCode.Int16, null, WriteAccess.None, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.AutomaticSynchronizationControlSource, "Automatic Synchronization Control Source", "Synchronizer", TypeCode.Int16, ControlSourceAndStatusEnum, WriteAccess.Always, 12, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.AutomaticSynchronizationControlSourceEnable, "Automatic Synchronization Control Source Enable", "Synchronizer", TypeCode.Int16, ControlSourceEnableEnum, WriteAccess.Always, 7, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.RemoteProgramming, "Remote Programming", "Synchronizer", TypeCode.Boolean, null, WriteAccess.None, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.RemoteProgrammingStatus, "Remote Programming Status", "Synchronizer", TypeCode.Boolean, null, WriteAccess.None, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.GensetStateM, "Genset State M", "Synchronizer", TypeCode.Int16, GeneratorStateEnum, WriteAccess.None, 20, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.BreakerCloseCommand, "Breaker Close Command", "Synchronizer", TypeCode.Int16, OpenClosedBooleanEnum, WriteAccess.None, 5, 1f, ParameterAttributes.None, "", 0),
                // Load Sharing
                new ParameterDefinition(ParameterId.RatedGenLineFrequency, "Rated Gen Line Frequency", "Load Sharing", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 100f, ParameterAttributes.None, "Hz", 0),
                new ParameterDefinition(ParameterId.RatedGeneratorVoltage, "Rated Generator Voltage", "Load Sharing", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 1f, ParameterAttributes.None, "V", 0),
                new ParameterDefinition(ParameterId.PercentGenRealPower, "Percent Gen Real Power", "Load Sharing", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.None, "%", 0),
                new ParameterDefinition(ParameterId.GenRealPowerTotal, "Gen Real Power Total", "Load Sharing", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 1f, ParameterAttributes.None, "kW", 0),
                new ParameterDefinition(ParameterId.LoadSharingSpeedBias, "Load Sharing Speed Bias", "Load Sharing", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 100f, ParameterAttributes.None, "%", 0),
                new ParameterDefinition(ParameterId.PercentGenReactivePower, "Percent Gen Reactive Power", "Load Sharing", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.None, "%", 0),
                new ParameterDefinition(ParameterId.GenReactivePowerTotal, "Gen Reactive Power Total", "Load Sharing", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 1f, ParameterAttributes.None, "kVAR", 0),
                new ParameterDefinition(ParameterId.LoadSharingVoltageBias, "Load Sharing Voltage Bias", "Load Sharing", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 100f, ParameterAttributes.None, "%", 0),
                new ParameterDefinition(ParameterId.LoadSharePatchData1, "Load Share Patch Data 1", "Load Sharing", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.LoadSharePatchData2, "Load Share Patch Data 2", "Load Sharing", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.LoadSharePatchData3, "Load Share Patch Data 3", "Load Sharing", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ReactiveLoadSharePProportionalGainKW, "Reactive Load Share P Proportional Gain kW", "Load Sharing", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ReactiveLoadShareProportionalIGainHz, "Reactive Load Share Proportional I Gain Hz", "Load Sharing", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ReactiveLoadShareProportionalDGainHz, "Reactive Load Share Proportional D Gain Hz", "Load Sharing", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 100f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.GeneratorMainCBRelayStatus, "Generator Main CB Relay Status", "Load Sharing", TypeCode.Int16, OpenClosedBooleanEnum, WriteAccess.None, 5, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Superstate, "Superstate", "Load Sharing", TypeCode.Int16, GensetSuperstateEnum, WriteAccess.None, 80, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MatlabParallelingState, "Matlab Paralleling State", "Load Sharing", TypeCode.Int16, MatlabParallelingStateEnum, WriteAccess.None, 61, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ControlSourceEnable, "Control Source Enable", "Load Sharing", TypeCode.Int16, ControlSourceEnableEnum, WriteAccess.Always, 7, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ControlSourceAndStatus, "Control Source And Status", "Load Sharing", TypeCode.Int16, ControlSourceAndStatusEnum, WriteAccess.Always, 12, 1f, ParameterAttributes.None, "", 0),
                // ATS Status
                new ParameterDefinition(ParameterId.AtsControllerClockDateTime, "ATS Controller Clock Date Time", "ATS Status", TypeCode.DateTime, null, WriteAccess.None, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacAtsContactorPosition, "MPAC ATS Contactor Position", "ATS Status", TypeCode.Int16, MpacContactorPositionEnum, WriteAccess.None, 3, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.HoursInOperation, "Hours In Operation", "ATS Status", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.RuntimeParameter, "h", 0),
                new ParameterDefinition(ParameterId.HoursInEmergency, "Hours In Emergency", "ATS Status", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.RuntimeParameter, "h", 0),
                new ParameterDefinition(ParameterId.NumberOfTransfers, "Number Of Transfers", "ATS Status", TypeCode.Int32, null, WriteAccess.None, long.MaxValue, 1f, ParameterAttributes.RuntimeParameter, "", 0),
                new ParameterDefinition(ParameterId.SystemStartDate, "System Start Date", "ATS Status", TypeCode.DateTime, null, WriteAccess.None, 0, 1f, ParameterAttributes.None, "", 0),
                // Events
                new ParameterDefinition(ParameterId.MpacLoggedEvents, "MPAC Logged Events", "Events", ExtendedTypeCode.Int16Array, null, WriteAccess.None, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacActiveEvents, "MPAC Active Events", "Events", ExtendedTypeCode.Int16Array, null, WriteAccess.None, 0, 1f, ParameterAttributes.None, "", 0),
                // ATS Metering
                new ParameterDefinition(ParameterId.Source1VoltageAB, "Source 1 Voltage AB", "ATS Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.StatusParameter, "V", 0),
                new ParameterDefinition(ParameterId.Source1Frequency, "Source 1 Frequency", "ATS Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 100f, ParameterAttributes.StatusParameter, "Hz", 0),
                new ParameterDefinition(ParameterId.Source2VoltageAB, "Source 2 Voltage AB", "ATS Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 10f, ParameterAttributes.StatusParameter, "V", 0),
                new ParameterDefinition(ParameterId.Source2Frequency, "Source 2 Frequency", "ATS Metering", TypeCode.Single, null, WriteAccess.None, long.MaxValue, 100f, ParameterAttributes.StatusParameter, "Hz", 0),
                // ATS Information
                new ParameterDefinition(ParameterId.ProductNameShort, "Product Name Short", "ATS Information", TypeCode.String, null, WriteAccess.None, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.AtsSerialNumber, "ATS Serial Number", "ATS Information", TypeCode.String, null, WriteAccess.None, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ControllerFirmwareVersion, "Controller Firmware Version", "ATS Information", ExtendedTypeCode.Version, null, WriteAccess.None, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.AppSoftwareRevision, "App Software Revision", "ATS Information", TypeCode.String, null, WriteAccess.None, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ControllerSerialNumber, "Controller Serial Number", "ATS Information", TypeCode.String, null, WriteAccess.None, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ContactorSerialNumber, "Contactor Serial Number", "ATS Information", TypeCode.String, null, WriteAccess.None, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.SiteDesignation, "Site Designation", "ATS Information", TypeCode.String, null, WriteAccess.Always, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.BranchDescription, "Branch Description", "ATS Information", TypeCode.String, null, WriteAccess.Always, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Location, "Location", "ATS Information", TypeCode.String, null, WriteAccess.Always, 0, 1f, ParameterAttributes.None, "", 0),
                // Expansion Boards
                new ParameterDefinition(ParameterId.ExpansionBoardIdB, "Expansion Board ID B", "Expansion Boards", TypeCode.Int16, ExpansionBoardEnum, WriteAccess.None, 2, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ExpansionBoardIdC, "Expansion Board ID C", "Expansion Boards", TypeCode.Int16, ExpansionBoardEnum, WriteAccess.None, 2, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ExpansionBoardIdD, "Expansion Board ID D", "Expansion Boards", TypeCode.Int16, ExpansionBoardEnum, WriteAccess.None, 2, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ExpansionBoardIdE, "Expansion Board ID E", "Expansion Boards", TypeCode.Int16, ExpansionBoardEnum, WriteAccess.None, 2, 1f, ParameterAttributes.None, "", 0),
                // Digital Input
                new ParameterDefinition(ParameterId.ProgrammableInputA4Event, "Programmable Input A4 Event", "Digital Input", TypeCode.Int16, InputEvent750Enum, WriteAccess.Always, 106, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ProgrammableInputA5Event, "Programmable Input A5 Event", "Digital Input", TypeCode.Int16, InputEvent750Enum, WriteAccess.Always, 106, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200ProgrammableInputA4Event, "MPAC DM 1200 Programmable Input A4 Event", "Digital Input", TypeCode.Int16, InputEvent1200Enum, WriteAccess.Always, 113, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200ProgrammableInputA5Event, "MPAC DM 1200 Programmable Input A5 Event", "Digital Input", TypeCode.Int16, InputEvent1200Enum, WriteAccess.Always, 113, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ExpansionBoardB4Event, "Expansion Board B4 Event", "Digital Input", TypeCode.Int16, InputEvent1200Enum, WriteAccess.Always, 113, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ExpansionBoardB5Event, "Expansion Board B5 Event", "Digital Input", TypeCode.Int16, InputEvent1200Enum, WriteAccess.Always, 113, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ExpansionBoardC4Event, "Expansion Board C4 Event", "Digital Input", TypeCode.Int16, InputEvent1200Enum, WriteAccess.Always, 113, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ExpansionBoardC5Event, "Expansion Board C5 Event", "Digital Input", TypeCode.Int16, InputEvent1200Enum, WriteAccess.Always, 113, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ExpansionBoardD4Event, "Expansion Board D4 Event", "Digital Input", TypeCode.Int16, InputEvent1200Enum, WriteAccess.Always, 113, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ExpansionBoardD5Event, "Expansion Board D5 Event", "Digital Input", TypeCode.Int16, InputEvent1200Enum, WriteAccess.Always, 113, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ExpansionBoardE4Event, "Expansion Board E4 Event", "Digital Input", TypeCode.Int16, InputEvent1200Enum, WriteAccess.Always, 113, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ExpansionBoardE5Event, "Expansion Board E5 Event", "Digital Input", TypeCode.Int16, InputEvent1200Enum, WriteAccess.Always, 113, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500ProgrammableInputA4Event, "MPAC DM 1500 Programmable Input A4 Event", "Digital Input", TypeCode.Int16, InputEvent1500Enum, WriteAccess.Always, 113, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500ProgrammableInputA5Event, "MPAC DM 1500 Programmable Input A5 Event", "Digital Input", TypeCode.Int16, InputEvent1500Enum, WriteAccess.Always, 113, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500ExpansionBoardB4Event, "MPAC DM 1500 Expansion Board B4 Event", "Digital Input", TypeCode.Int16, InputEvent1500Enum, WriteAccess.Always, 113, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500ExpansionBoardB5Event, "MPAC DM 1500 Expansion Board B5 Event", "Digital Input", TypeCode.Int16, InputEvent1500Enum, WriteAccess.Always, 113, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500ExpansionBoardC4Event, "MPAC DM 1500 Expansion Board C4 Event", "Digital Input", TypeCode.Int16, InputEvent1500Enum, WriteAccess.Always, 113, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500ExpansionBoardC5Event, "MPAC DM 1500 Expansion Board C5 Event", "Digital Input", TypeCode.Int16, InputEvent1500Enum, WriteAccess.Always, 113, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500ExpansionBoardD4Event, "MPAC DM 1500 Expansion Board D4 Event", "Digital Input", TypeCode.Int16, InputEvent1500Enum, WriteAccess.Always, 113, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500ExpansionBoardD5Event, "MPAC DM 1500 Expansion Board D5 Event", "Digital Input", TypeCode.Int16, InputEvent1500Enum, WriteAccess.Always, 113, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500ExpansionBoardE4Event, "MPAC DM 1500 Expansion Board E4 Event", "Digital Input", TypeCode.Int16, InputEvent1500Enum, WriteAccess.Always, 113, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500ExpansionBoardE5Event, "MPAC DM 1500 Expansion Board E5 Event", "Digital Input", TypeCode.Int16, InputEvent1500Enum, WriteAccess.Always, 113, 1f, ParameterAttributes.None, "", 0),
                // Digital Output
                new ParameterDefinition(ParameterId.ProgrammableOutputA4Event, "Programmable Output A4 Event", "Digital Output", TypeCode.Int16, OutputEvent750Enum, WriteAccess.Always, 89, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.ProgrammableOutputA5Event, "Programmable Output A5 Event", "Digital Output", TypeCode.Int16, OutputEvent750Enum, WriteAccess.Always, 89, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputA4Event, "MPAC DM 1200 Output A4 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputA5Event, "MPAC DM 1200 Output A5 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputB1Event, "MPAC DM 1200 Output B1 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputB2Event, "MPAC DM 1200 Output B2 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputB3Event, "MPAC DM 1200 Output B3 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputB4Event, "MPAC DM 1200 Output B4 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputB5Event, "MPAC DM 1200 Output B5 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputB6Event, "MPAC DM 1200 Output B6 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputC1Event, "MPAC DM 1200 Output C1 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputC2Event, "MPAC DM 1200 Output C2 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputC3Event, "MPAC DM 1200 Output C3 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputC4Event, "MPAC DM 1200 Output C4 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputC5Event, "MPAC DM 1200 Output C5 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputC6Event, "MPAC DM 1200 Output C6 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputD1Event, "MPAC DM 1200 Output D1 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputD2Event, "MPAC DM 1200 Output D2 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputD3Event, "MPAC DM 1200 Output D3 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputD4Event, "MPAC DM 1200 Output D4 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputD5Event, "MPAC DM 1200 Output D5 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputD6Event, "MPAC DM 1200 Output D6 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputE1Event, "MPAC DM 1200 Output E1 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputE2Event, "MPAC DM 1200 Output E2 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputE3Event, "MPAC DM 1200 Output E3 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputE4Event, "MPAC DM 1200 Output E4 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputE5Event, "MPAC DM 1200 Output E5 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1200OutputE6Event, "MPAC DM 1200 Output E6 Event", "Digital Output", TypeCode.Int16, OutputEvent1200Enum, WriteAccess.Always, 94, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputA4Event, "MPAC DM 1500 Output A4 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputA5Event, "MPAC DM 1500 Output A5 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputB1Event, "MPAC DM 1500 Output B1 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputB2Event, "MPAC DM 1500 Output B2 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputB3Event, "MPAC DM 1500 Output B3 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputB4Event, "MPAC DM 1500 Output B4 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputB5Event, "MPAC DM 1500 Output B5 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputB6Event, "MPAC DM 1500 Output B6 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputC1Event, "MPAC DM 1500 Output C1 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputC2Event, "MPAC DM 1500 Output C2 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputC3Event, "MPAC DM 1500 Output C3 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputC4Event, "MPAC DM 1500 Output C4 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputC5Event, "MPAC DM 1500 Output C5 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputC6Event, "MPAC DM 1500 Output C6 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputD1Event, "MPAC DM 1500 Output D1 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputD2Event, "MPAC DM 1500 Output D2 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputD3Event, "MPAC DM 1500 Output D3 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputD4Event, "MPAC DM 1500 Output D4 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputD5Event, "MPAC DM 1500 Output D5 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputD6Event, "MPAC DM 1500 Output D6 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputE1Event, "MPAC DM 1500 Output E1 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputE2Event, "MPAC DM 1500 Output E2 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputE3Event, "MPAC DM 1500 Output E3 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputE4Event, "MPAC DM 1500 Output E4 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputE5Event, "MPAC DM 1500 Output E5 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.MpacDm1500OutputE6Event, "MPAC DM 1500 Output E6 Event", "Digital Output", TypeCode.Int16, OutputEvent1500Enum, WriteAccess.Always, 96, 1f, ParameterAttributes.None, "", 0),
                // Exerciser Summary
                new ParameterDefinition(ParameterId.fanTest_ExerciserEnabled, "Exerciser Enabled", "Exerciser Summary", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.fanTest_ExerciserLoaded, "Exerciser Loaded", "Exerciser Summary", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.fanTest_ExerciserInterval, "Exerciser Interval", "Exerciser Summary", TypeCode.Int16, ExerciserIntervalEnum, WriteAccess.Always, 3, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.fanTest_ExerciserRepeatRate, "Exerciser Repeat Rate", "Exerciser Summary", TypeCode.Int16, RepeatRateEnum, WriteAccess.Always, 12, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.fanTest_ExerciserStartDate, "Exerciser Start Date", "Exerciser Summary", ExtendedTypeCode.DateString, null, WriteAccess.None, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.fanTest_ExerciserStartTime, "Exerciser Start Time", "Exerciser Summary", ExtendedTypeCode.TimeString, null, WriteAccess.None, 0, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.fanTest_ExerciserDuration, "Exerciser Duration", "Exerciser Summary", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "min", 0),
                new ParameterDefinition(ParameterId.fanTest_ExerciseRunning, "Exercise Running", "Exerciser Summary", TypeCode.Boolean, null, WriteAccess.None, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.fanTest_ExerciserSource, "Exerciser Source", "Exerciser Summary", TypeCode.Int16, ExerciserSchedulerSourceParameterEnum, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                // Timed Load Control
                new ParameterDefinition(ParameterId.Source1LcrMode, "Source 1 LCR Mode", "Timed Load Control", TypeCode.Int16, AtsLoadControlModeEnum, WriteAccess.Always, 2, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1LcrAddLoadAmperage, "Source 1 LCR Add Load Amperage", "Timed Load Control", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 10f, ParameterAttributes.None, "A", 0),
                new ParameterDefinition(ParameterId.Source1LcrRemoveLoadAmperage, "Source 1 LCR Remove Load Amperage", "Timed Load Control", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 10f, ParameterAttributes.None, "A", 0),
                new ParameterDefinition(ParameterId.Source1LcrCountToControl, "Source 1 LCR Count To Control", "Timed Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1LcrDisconnectFromSourceTimerBase, "Source 1 LCR Disconnect From Source Timer Base", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source1LcrDisconnectFromSourceTimer1, "Source 1 LCR Disconnect From Source Timer 1", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source1LcrDisconnectFromSourceTimer2, "Source 1 LCR Disconnect From Source Timer 2", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source1LcrDisconnectFromSourceTimer3, "Source 1 LCR Disconnect From Source Timer 3", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source1LcrDisconnectFromSourceTimer4, "Source 1 LCR Disconnect From Source Timer 4", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source1LcrDisconnectFromSourceTimer5, "Source 1 LCR Disconnect From Source Timer 5", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source1LcrDisconnectFromSourceTimer6, "Source 1 LCR Disconnect From Source Timer 6", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source1LcrDisconnectFromSourceTimer7, "Source 1 LCR Disconnect From Source Timer 7", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source1LcrDisconnectFromSourceTimer8, "Source 1 LCR Disconnect From Source Timer 8", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source1LcrConnectFromSourceTimerBase, "Source 1 LCR Connect From Source Timer Base", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source1LcrConnectFromSourceTimer1, "Source 1 LCR Connect From Source Timer 1", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source1LcrConnectFromSourceTimer2, "Source 1 LCR Connect From Source Timer 2", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source1LcrConnectFromSourceTimer3, "Source 1 LCR Connect From Source Timer 3", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source1LcrConnectFromSourceTimer4, "Source 1 LCR Connect From Source Timer 4", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source1LcrConnectFromSourceTimer5, "Source 1 LCR Connect From Source Timer 5", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source1LcrConnectFromSourceTimer6, "Source 1 LCR Connect From Source Timer 6", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source1LcrConnectFromSourceTimer7, "Source 1 LCR Connect From Source Timer 7", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source1LcrConnectFromSourceTimer8, "Source 1 LCR Connect From Source Timer 8", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source2LcrMode, "Source 2 LCR Mode", "Timed Load Control", TypeCode.Int16, AtsLoadControlModeEnum, WriteAccess.Always, 2, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2LcrAddLoadAmperage, "Source 2 LCR Add Load Amperage", "Timed Load Control", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 10f, ParameterAttributes.None, "A", 0),
                new ParameterDefinition(ParameterId.Source2LcrRemoveLoadAmperage, "Source 2 LCR Remove Load Amperage", "Timed Load Control", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 10f, ParameterAttributes.None, "A", 0),
                new ParameterDefinition(ParameterId.Source2LcrCountToControl, "Source 2 LCR Count To Control", "Timed Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2LcrDisconnectFromSourceTimerBase, "Source 2 LCR Disconnect From Source Timer Base", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source2LcrDisconnectFromSourceTimer1, "Source 2 LCR Disconnect From Source Timer 1", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source2LcrDisconnectFromSourceTimer2, "Source 2 LCR Disconnect From Source Timer 2", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source2LcrDisconnectFromSourceTimer3, "Source 2 LCR Disconnect From Source Timer 3", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source2LcrDisconnectFromSourceTimer4, "Source 2 LCR Disconnect From Source Timer 4", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source2LcrDisconnectFromSourceTimer5, "Source 2 LCR Disconnect From Source Timer 5", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source2LcrDisconnectFromSourceTimer6, "Source 2 LCR Disconnect From Source Timer 6", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source2LcrDisconnectFromSourceTimer7, "Source 2 LCR Disconnect From Source Timer 7", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source2LcrDisconnectFromSourceTimer8, "Source 2 LCR Disconnect From Source Timer 8", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source2LcrConnectFromSourceTimerBase, "Source 2 LCR Connect From Source Timer Base", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source2LcrConnectFromSourceTimer1, "Source 2 LCR Connect From Source Timer 1", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source2LcrConnectFromSourceTimer2, "Source 2 LCR Connect From Source Timer 2", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source2LcrConnectFromSourceTimer3, "Source 2 LCR Connect From Source Timer 3", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source2LcrConnectFromSourceTimer4, "Source 2 LCR Connect From Source Timer 4", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source2LcrConnectFromSourceTimer5, "Source 2 LCR Connect From Source Timer 5", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source2LcrConnectFromSourceTimer6, "Source 2 LCR Connect From Source Timer 6", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source2LcrConnectFromSourceTimer7, "Source 2 LCR Connect From Source Timer 7", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source2LcrConnectFromSourceTimer8, "Source 2 LCR Connect From Source Timer 8", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.TimedDisconnectLcr1FromSource1, "Timed Disconnect LCR 1 From Source 1", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.TimedDisconnectLcr2FromSource1, "Timed Disconnect LCR 2 From Source 1", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.TimedDisconnectLcr3FromSource1, "Timed Disconnect LCR 3 From Source 1", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.TimedDisconnectLcr4FromSource1, "Timed Disconnect LCR 4 From Source 1", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.TimedDisconnectLcr5FromSource1, "Timed Disconnect LCR 5 From Source 1", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.TimedDisconnectLcr6FromSource1, "Timed Disconnect LCR 6 From Source 1", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.TimedDisconnectLcr7FromSource1, "Timed Disconnect LCR 7 From Source 1", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.TimedDisconnectLcr8FromSource1, "Timed Disconnect LCR 8 From Source 1", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.TimedDisconnectLcr9FromSource1, "Timed Disconnect LCR 9 From Source 1", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.TimedDisconnectLcr1FromSource2, "Timed Disconnect LCR 1 From Source 2", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.TimedDisconnectLcr2FromSource2, "Timed Disconnect LCR 2 From Source 2", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.TimedDisconnectLcr3FromSource2, "Timed Disconnect LCR 3 From Source 2", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.TimedDisconnectLcr4FromSource2, "Timed Disconnect LCR 4 From Source 2", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.TimedDisconnectLcr5FromSource2, "Timed Disconnect LCR 5 From Source 2", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.TimedDisconnectLcr6FromSource2, "Timed Disconnect LCR 6 From Source 2", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.TimedDisconnectLcr7FromSource2, "Timed Disconnect LCR 7 From Source 2", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.TimedDisconnectLcr8FromSource2, "Timed Disconnect LCR 8 From Source 2", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.TimedDisconnectLcr9FromSource2, "Timed Disconnect LCR 9 From Source 2", "Timed Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.NumberOfSource1TimedLcrs, "Number Of Source 1 Timed LCRs", "Timed Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.NumberOfSource2TimedLcrs, "Number Of Source 2 Timed LCRs", "Timed Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                // Current Based Load Control
                new ParameterDefinition(ParameterId.Source1LoadControlMode, "Source 1 Load Control Mode", "Current Based Load Control", TypeCode.Int16, AtsLoadControlModeEnum, WriteAccess.Always, 2, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2LoadControlMode, "Source 2 Load Control Mode", "Current Based Load Control", TypeCode.Int16, AtsLoadControlModeEnum, WriteAccess.Always, 2, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1AddLoadAmperage, "Source 1 Add Load Amperage", "Current Based Load Control", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 10f, ParameterAttributes.None, "A", 0),
                new ParameterDefinition(ParameterId.Source1RemoveLoadAmperage, "Source 1 Remove Load Amperage", "Current Based Load Control", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 10f, ParameterAttributes.None, "A", 0),
                new ParameterDefinition(ParameterId.Source2AddLoadAmperage, "Source 2 Add Load Amperage", "Current Based Load Control", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 10f, ParameterAttributes.None, "A", 0),
                new ParameterDefinition(ParameterId.Source2RemoveLoadAmperage, "Source 2 Remove Load Amperage", "Current Based Load Control", TypeCode.Single, null, WriteAccess.Always, long.MaxValue, 10f, ParameterAttributes.None, "A", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr1Enabled, "Source 1 Current Based LCR 1 Enabled", "Current Based Load Control", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr2Enabled, "Source 1 Current Based LCR 2 Enabled", "Current Based Load Control", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr3Enabled, "Source 1 Current Based LCR 3 Enabled", "Current Based Load Control", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr4Enabled, "Source 1 Current Based LCR 4 Enabled", "Current Based Load Control", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr5Enabled, "Source 1 Current Based LCR 5 Enabled", "Current Based Load Control", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr6Enabled, "Source 1 Current Based LCR 6 Enabled", "Current Based Load Control", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr7Enabled, "Source 1 Current Based LCR 7 Enabled", "Current Based Load Control", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr8Enabled, "Source 1 Current Based LCR 8 Enabled", "Current Based Load Control", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr9Enabled, "Source 1 Current Based LCR 9 Enabled", "Current Based Load Control", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr1AddPriority, "Source 1 Current Based LCR 1 Add Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr2AddPriority, "Source 1 Current Based LCR 2 Add Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr3AddPriority, "Source 1 Current Based LCR 3 Add Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr4AddPriority, "Source 1 Current Based LCR 4 Add Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr5AddPriority, "Source 1 Current Based LCR 5 Add Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr6AddPriority, "Source 1 Current Based LCR 6 Add Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr7AddPriority, "Source 1 Current Based LCR 7 Add Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr8AddPriority, "Source 1 Current Based LCR 8 Add Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr9AddPriority, "Source 1 Current Based LCR 9 Add Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr1RemovePriority, "Source 1 Current Based LCR 1 Remove Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr2RemovePriority, "Source 1 Current Based LCR 2 Remove Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr3RemovePriority, "Source 1 Current Based LCR 3 Remove Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr4RemovePriority, "Source 1 Current Based LCR 4 Remove Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr5RemovePriority, "Source 1 Current Based LCR 5 Remove Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr6RemovePriority, "Source 1 Current Based LCR 6 Remove Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr7RemovePriority, "Source 1 Current Based LCR 7 Remove Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr8RemovePriority, "Source 1 Current Based LCR 8 Remove Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source1CurrentBasedLcr9RemovePriority, "Source 1 Current Based LCR 9 Remove Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.CurrentBasedAddLcr1ToSource1TimeDelay, "Current Based Add LCR 1 To Source 1 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedAddLcr2ToSource1TimeDelay, "Current Based Add LCR 2 To Source 1 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedAddLcr3ToSource1TimeDelay, "Current Based Add LCR 3 To Source 1 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedAddLcr4ToSource1TimeDelay, "Current Based Add LCR 4 To Source 1 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedAddLcr5ToSource1TimeDelay, "Current Based Add LCR 5 To Source 1 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedAddLcr6ToSource1TimeDelay, "Current Based Add LCR 6 To Source 1 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedAddLcr7ToSource1TimeDelay, "Current Based Add LCR 7 To Source 1 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedAddLcr8ToSource1TimeDelay, "Current Based Add LCR 8 To Source 1 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedAddLcr9ToSource1TimeDelay, "Current Based Add LCR 9 To Source 1 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedRemoveLcr1FromSource1TimeDelay, "Current Based Remove LCR 1 From Source 1 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedRemoveLcr2FromSource1TimeDelay, "Current Based Remove LCR 2 From Source 1 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedRemoveLcr3FromSource1TimeDelay, "Current Based Remove LCR 3 From Source 1 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedRemoveLcr4FromSource1TimeDelay, "Current Based Remove LCR 4 From Source 1 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedRemoveLcr5FromSource1TimeDelay, "Current Based Remove LCR 5 From Source 1 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedRemoveLcr6FromSource1TimeDelay, "Current Based Remove LCR 6 From Source 1 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedRemoveLcr7FromSource1TimeDelay, "Current Based Remove LCR 7 From Source 1 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedRemoveLcr8FromSource1TimeDelay, "Current Based Remove LCR 8 From Source 1 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedRemoveLcr9FromSource1TimeDelay, "Current Based Remove LCR 9 From Source 1 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr1Enabled, "Source 2 Current Based LCR 1 Enabled", "Current Based Load Control", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr2Enabled, "Source 2 Current Based LCR 2 Enabled", "Current Based Load Control", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr3Enabled, "Source 2 Current Based LCR 3 Enabled", "Current Based Load Control", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr4Enabled, "Source 2 Current Based LCR 4 Enabled", "Current Based Load Control", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr5Enabled, "Source 2 Current Based LCR 5 Enabled", "Current Based Load Control", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr6Enabled, "Source 2 Current Based LCR 6 Enabled", "Current Based Load Control", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr7Enabled, "Source 2 Current Based LCR 7 Enabled", "Current Based Load Control", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr8Enabled, "Source 2 Current Based LCR 8 Enabled", "Current Based Load Control", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr9Enabled, "Source 2 Current Based LCR 9 Enabled", "Current Based Load Control", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr1AddPriority, "Source 2 Current Based LCR 1 Add Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr2AddPriority, "Source 2 Current Based LCR 2 Add Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr3AddPriority, "Source 2 Current Based LCR 3 Add Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr4AddPriority, "Source 2 Current Based LCR 4 Add Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr5AddPriority, "Source 2 Current Based LCR 5 Add Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr6AddPriority, "Source 2 Current Based LCR 6 Add Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr7AddPriority, "Source 2 Current Based LCR 7 Add Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr8AddPriority, "Source 2 Current Based LCR 8 Add Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr9AddPriority, "Source 2 Current Based LCR 9 Add Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr1RemovePriority, "Source 2 Current Based LCR 1 Remove Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr2RemovePriority, "Source 2 Current Based LCR 2 Remove Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr3RemovePriority, "Source 2 Current Based LCR 3 Remove Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr4RemovePriority, "Source 2 Current Based LCR 4 Remove Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr5RemovePriority, "Source 2 Current Based LCR 5 Remove Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr6RemovePriority, "Source 2 Current Based LCR 6 Remove Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr7RemovePriority, "Source 2 Current Based LCR 7 Remove Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr8RemovePriority, "Source 2 Current Based LCR 8 Remove Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.Source2CurrentBasedLcr9RemovePriority, "Source 2 Current Based LCR 9 Remove Priority", "Current Based Load Control", TypeCode.Int16, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "", 0),
                new ParameterDefinition(ParameterId.CurrentBasedAddLcr1ToSource2TimeDelay, "Current Based Add LCR 1 To Source 2 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedAddLcr2ToSource2TimeDelay, "Current Based Add LCR 2 To Source 2 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedAddLcr3ToSource2TimeDelay, "Current Based Add LCR 3 To Source 2 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedAddLcr4ToSource2TimeDelay, "Current Based Add LCR 4 To Source 2 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedAddLcr5ToSource2TimeDelay, "Current Based Add LCR 5 To Source 2 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedAddLcr6ToSource2TimeDelay, "Current Based Add LCR 6 To Source 2 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedAddLcr7ToSource2TimeDelay, "Current Based Add LCR 7 To Source 2 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedAddLcr8ToSource2TimeDelay, "Current Based Add LCR 8 To Source 2 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedAddLcr9ToSource2TimeDelay, "Current Based Add LCR 9 To Source 2 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedRemoveLcr1FromSource2TimeDelay, "Current Based Remove LCR 1 From Source 2 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedRemoveLcr2FromSource2TimeDelay, "Current Based Remove LCR 2 From Source 2 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedRemoveLcr3FromSource2TimeDelay, "Current Based Remove LCR 3 From Source 2 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedRemoveLcr4FromSource2TimeDelay, "Current Based Remove LCR 4 From Source 2 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedRemoveLcr5FromSource2TimeDelay, "Current Based Remove LCR 5 From Source 2 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedRemoveLcr6FromSource2TimeDelay, "Current Based Remove LCR 6 From Source 2 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedRemoveLcr7FromSource2TimeDelay, "Current Based Remove LCR 7 From Source 2 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedRemoveLcr8FromSource2TimeDelay, "Current Based Remove LCR 8 From Source 2 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
                new ParameterDefinition(ParameterId.CurrentBasedRemoveLcr9FromSource2TimeDelay, "Current Based Remove LCR 9 From Source 2 Time Delay", "Current Based Load Control", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "s", 0),
            }.Concat(CreateMpacDmTableParameters());
        }

        /// <summary>
        /// The MPAC DM tables whose ids the views compute: CommonAlarmsView's 64 alarms of four ids from 5300 (event name,
        /// audible, alarm 2, alarm 1) and ExerciseScheduleView's 21 schedule entries of nine ids from 28000, typed as the
        /// exerciser summary.
        /// </summary>
        private static IEnumerable<ParameterDefinition> CreateMpacDmTableParameters()
        {
            // Sixty-four alarms of four consecutive ids each give 256 ids, 5300 through 5555. That
            // is exactly the first range of MpacDmTables, Enumerable.Range(5300, 256). Changing
            // the count or the stride here without changing that range would leave products
            // listing ids that have no definition, or definitions that no product lists.
            for (var alarm = 0; alarm < 64; alarm++)
            {
                // Casting the int sum to ParameterId gives the alarm's first id; C# allows the
                // cast whether or not the enum names that value. Example: alarm 0 starts at 5300
                // and alarm 63 at 5300 + 4 × 63 = 5552.
                var id = (ParameterId)(5300 + 4 * alarm);
                // Display names are one-based: alarm 0 becomes "Common Alarm 1" and alarm 63
                // "Common Alarm 64". Each slot below appends its own suffix to this prefix.
                var name = "Common Alarm " + (alarm + 1);
                // Slot 0, the event name: a String writable Always with 0 after the write access,
                // the same shape as every string definition in the legacy table.
                yield return new ParameterDefinition(id, name + " Event Name", "Common Alarm", TypeCode.String, null, WriteAccess.Always, 0, 1f, ParameterAttributes.None, "", 0);
                // Slot 1. Adding an int to an enum value keeps the ParameterId type, so id + 1 is
                // 5301 for alarm 0. Audible is a Boolean writable Always with 1 after the write
                // access.
                yield return new ParameterDefinition(id + 1, name + " Audible", "Common Alarm", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0);
                // Slot 2 carries the "Alarm 2" suffix and slot 3 "Alarm 1", in the order the
                // method summary gives. Alarm 0's Alarm 2 id is 5302.
                yield return new ParameterDefinition(id + 2, name + " Alarm 2", "Common Alarm", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0);
                // Slot 3, the last of the four, with the same Boolean shape as slots 1 and 2.
                // Alarm 63's Alarm 1 id is 5555, the top of the 5300 range.
                yield return new ParameterDefinition(id + 3, name + " Alarm 1", "Common Alarm", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0);
            }
            // Twenty-one schedule entries of nine consecutive ids each give 189 ids, 28000 through
            // 28188. That is the second range of MpacDmTables, Enumerable.Range(28000, 189). The
            // nine slots copy the type code, enum, write access, number and unit of the
            // fanTest_Exerciser summary definitions, in the same order; only the names and the
            // group differ.
            for (var entry = 0; entry < 21; entry++)
            {
                // Entry 0 starts at 28000 and entry 20 at 28000 + 9 × 20 = 28180, so entry 20's
                // Source slot (id + 8) is 28188, the last id of the range.
                var id = (ParameterId)(28000 + 9 * entry);
                // One-based display names again: entry 0 is "Exerciser 1" and entry 20 "Exerciser
                // 21". Their group is "Exerciser Scheduler", while the fanTest summary definitions
                // use "Exerciser Summary".
                var name = "Exerciser " + (entry + 1);
                // Slot 0, Enabled: a Boolean writable Always with 1 after the write access, like
                // fanTest_ExerciserEnabled.
                yield return new ParameterDefinition(id, name + " Enabled", "Exerciser Scheduler", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0);
                // Slot 1, Loaded: the same writable Boolean shape as slot 0, like
                // fanTest_ExerciserLoaded.
                yield return new ParameterDefinition(id + 1, name + " Loaded", "Exerciser Scheduler", TypeCode.Boolean, null, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0);
                // Slot 2 reuses the shared ExerciserIntervalEnum instance with 3, its largest key,
                // after the write access. Entry 0's Interval id is 28002.
                yield return new ParameterDefinition(id + 2, name + " Interval", "Exerciser Scheduler", TypeCode.Int16, ExerciserIntervalEnum, WriteAccess.Always, 3, 1f, ParameterAttributes.None, "", 0);
                // Slot 3 reuses RepeatRateEnum, whose keys run 1 to 12, so a raw 0 finds no label.
                // It passes 12 after the write access.
                yield return new ParameterDefinition(id + 3, name + " Repeat Rate", "Exerciser Scheduler", TypeCode.Int16, RepeatRateEnum, WriteAccess.Always, 12, 1f, ParameterAttributes.None, "", 0);
                // Slot 4, the start date: an ExtendedTypeCode.DateString with WriteAccess.None and
                // 0 after the write access, read-only as in fanTest_ExerciserStartDate. It is not
                // one of the type codes the legacy table makes writable.
                yield return new ParameterDefinition(id + 4, name + " Start Date", "Exerciser Scheduler", ExtendedTypeCode.DateString, null, WriteAccess.None, 0, 1f, ParameterAttributes.None, "", 0);
                // Slot 5, the start time: a read-only TimeString, matching
                // fanTest_ExerciserStartTime.
                yield return new ParameterDefinition(id + 5, name + " Start Time", "Exerciser Scheduler", ExtendedTypeCode.TimeString, null, WriteAccess.None, 0, 1f, ParameterAttributes.None, "", 0);
                // Slot 6, Duration: an Int32 in minutes, writable Always with long.MaxValue after
                // the write access, like fanTest_ExerciserDuration and the other writable Int32
                // definitions.
                yield return new ParameterDefinition(id + 6, name + " Duration", "Exerciser Scheduler", TypeCode.Int32, null, WriteAccess.Always, long.MaxValue, 1f, ParameterAttributes.None, "min", 0);
                // Slot 7, Running: the only read-only Boolean among the nine slots.
                yield return new ParameterDefinition(id + 7, name + " Running", "Exerciser Scheduler", TypeCode.Boolean, null, WriteAccess.None, 1, 1f, ParameterAttributes.None, "", 0);
                // Slot 8, Source: shares ExerciserSchedulerSourceParameterEnum, so a raw 0 is
                // shown as "Source 1" and 1 as "Source 2"; it is writable Always with 1 after the
                // write access.
                yield return new ParameterDefinition(id + 8, name + " Source", "Exerciser Scheduler", TypeCode.Int16, ExerciserSchedulerSourceParameterEnum, WriteAccess.Always, 1, 1f, ParameterAttributes.None, "", 0);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Display names of the device events (DeviceEvent.BuildDisplayName), worded from the member names.
        /// </summary>
        internal static SortedList<DeviceEventId, string> CreateSupportedEvents()
        {
            // Keyed by DeviceEventId, so the list is ordered by the enum's values whatever the
            // order below. A repeated id makes SortedList.Add throw and fails initialization. Most
            // names split the member name at word and digit boundaries, with some short forms in
            // capitals such as ECM, CAN, USB, ATS and CB. For example, EcmCanReceiveFault becomes
            // "ECM CAN Receive Fault" and External5V1High "External 5 V1 High". An id missing from
            // this list gets no name from it.
            return new SortedList<DeviceEventId, string>
            {
                { DeviceEventId.None, "None" },
                { DeviceEventId.ParameterValueAbnormal, "Parameter Value Abnormal" },
                { DeviceEventId.BlockHeaterControl, "Block Heater Control" },
                { DeviceEventId.NotInAuto, "Not In Auto" },
                { DeviceEventId.OverCrank, "Over Crank" },
                { DeviceEventId.BatteryChargerFault, "Battery Charger Fault" },
                { DeviceEventId.LowCrankingVoltage, "Low Cranking Voltage" },
                { DeviceEventId.AirDamper, "Air Damper" },
                { DeviceEventId.EmergencyPowerSystemSupplyingLoad, "Emergency Power System Supplying Load" },
                { DeviceEventId.GeneratorRunning, "Generator Running" },
                { DeviceEventId.Nfpa110AlarmActive, "NFPA 110 Alarm Active" },
                { DeviceEventId.AlarmHornSilenced, "Alarm Horn Silenced" },
                { DeviceEventId.EngineCoolDownActive, "Engine Cool Down Active" },
                { DeviceEventId.EngineStartDelayActive, "Engine Start Delay Active" },
                { DeviceEventId.EngineStartAidActive, "Engine Start Aid Active" },
                { DeviceEventId.SystemReady, "System Ready" },
                { DeviceEventId.RemoteStart, "Remote Start" },
                { DeviceEventId.PublicCanStart, "Public CAN Start" },
                { DeviceEventId.ModbusStart, "Modbus Start" },
                { DeviceEventId.EmergencyStop, "Emergency Stop" },
                { DeviceEventId.AlternatorProtection, "Alternator Protection" },
                { DeviceEventId.GroundFaultInput, "Ground Fault Input" },
                { DeviceEventId.ChicagoCodeActive, "Chicago Code Active" },
                { DeviceEventId.AuxiliaryInput, "Auxiliary Input" },
                { DeviceEventId.CommonWarning, "Common Warning" },
                { DeviceEventId.CommonFault, "Common Fault" },
                { DeviceEventId.RunRelayCoilOverload, "Run Relay Coil Overload" },
                { DeviceEventId.StarterRelayCoilOverload, "Starter Relay Coil Overload" },
                { DeviceEventId.LockedRotor, "Locked Rotor" },
                { DeviceEventId.SpeedSensorFault, "Speed Sensor Fault" },
                { DeviceEventId.ACSensingLost, "AC Sensing Lost" },
                { DeviceEventId.SensorSupplyVoltage, "Sensor Supply Voltage" },
                { DeviceEventId.EngineDerateActive, "Engine Derate Active" },
                { DeviceEventId.InjectorWiringFault, "Injector Wiring Fault" },
                { DeviceEventId.WaterInFuel, "Water In Fuel" },
                { DeviceEventId.FuelTankLeak, "Fuel Tank Leak" },
                { DeviceEventId.LossOfFuel, "Loss Of Fuel" },
                { DeviceEventId.ElectricalMeteringCommunicationLoss, "Electrical Metering Communication Loss" },
                { DeviceEventId.VoltageRegulatorCommunicationLoss, "Voltage Regulator Communication Loss" },
                { DeviceEventId.Tps1HigherThanTps2, "Tps 1 Higher Than Tps 2" },
                { DeviceEventId.Tps1LowerThanTps2, "Tps 1 Lower Than Tps 2" },
                { DeviceEventId.Tps1HighVoltage, "Tps 1 High Voltage" },
                { DeviceEventId.Tps1LowVoltage, "Tps 1 Low Voltage" },
                { DeviceEventId.CannotReachHiLoTps, "Cannot Reach Hi Lo Tps" },
                { DeviceEventId.Tps1Tps2SimulVoltageOutOfRange, "Tps 1 Tps 2 Simul Voltage Out Of Range" },
                { DeviceEventId.OilPressureHigh, "Oil Pressure High" },
                { DeviceEventId.OilPressureLow, "Oil Pressure Low" },
                { DeviceEventId.OpsVoltageHigh, "Ops Voltage High" },
                { DeviceEventId.OpsVoltageLow, "Ops Voltage Low" },
                { DeviceEventId.TipActive, "Tip Active" },
                { DeviceEventId.TipHighVoltage, "Tip High Voltage" },
                { DeviceEventId.TipLowVoltage, "Tip Low Voltage" },
                { DeviceEventId.IatHigherThanExpected2, "Iat Higher Than Expected 2" },
                { DeviceEventId.IatHighVoltage, "Iat High Voltage" },
                { DeviceEventId.IatLowVoltage, "Iat Low Voltage" },
                { DeviceEventId.IatHigherThanExpected1, "Iat Higher Than Expected 1" },
                { DeviceEventId.MapLowVoltage, "Map Low Voltage" },
                { DeviceEventId.MapHighPressure, "Map High Pressure" },
                { DeviceEventId.BpHighPressure, "Bp High Pressure" },
                { DeviceEventId.BpLowPressure, "Bp Low Pressure" },
                { DeviceEventId.EctHigherThanExpected2, "Ect Higher Than Expected 2" },
                { DeviceEventId.EctChtHighVoltage, "Ect Cht High Voltage" },
                { DeviceEventId.EctChtLowVoltage, "Ect Cht Low Voltage" },
                { DeviceEventId.EctHigherThanExpected1, "Ect Higher Than Expected 1" },
                { DeviceEventId.EcmBatteryVoltageHigh, "ECM Battery Voltage High" },
                { DeviceEventId.EcmBatteryVoltageLow, "ECM Battery Voltage Low" },
                { DeviceEventId.SparkRevLimitExceeded, "Spark Rev Limit Exceeded" },
                { DeviceEventId.MaxGovernSpeedOverride, "Max Govern Speed Override" },
                { DeviceEventId.FuelRevLimitExceeded, "Fuel Rev Limit Exceeded" },
                { DeviceEventId.FlashCsumInvalid, "Flash Csum Invalid" },
                { DeviceEventId.InternalEcuFailure, "Internal ECU Failure" },
                { DeviceEventId.RamFailure, "Ram Failure" },
                { DeviceEventId.CrankSyncNoise, "Crank Sync Noise" },
                { DeviceEventId.CrankSignalLost, "Crank Signal Lost" },
                { DeviceEventId.NoCrankSyncAtStart, "No Crank Sync At Start" },
                { DeviceEventId.EcmCommunicationLoss, "ECM Communication Loss" },
                { DeviceEventId.EcmAddressConflict, "ECM Address Conflict" },
                { DeviceEventId.CamSyncNoise, "Cam Sync Noise" },
                { DeviceEventId.CamSignalLost, "Cam Signal Lost" },
                { DeviceEventId.Knock1ExcessiveSignal, "Knock 1 Excessive Signal" },
                { DeviceEventId.Knock1SensorOpen, "Knock 1 Sensor Open" },
                { DeviceEventId.External5V1High, "External 5 V1 High" },
                { DeviceEventId.External5V1Low, "External 5 V1 Low" },
                { DeviceEventId.External5V2High, "External 5 V2 High" },
                { DeviceEventId.External5V2Low, "External 5 V2 Low" },
                { DeviceEventId.MilRelayCoilShortToPower, "Mil Relay Coil Short To Power" },
                { DeviceEventId.MilRelayGroundShort, "Mil Relay Ground Short" },
                { DeviceEventId.MilRelayCoilOpen, "Mil Relay Coil Open" },
                { DeviceEventId.FuelRunOutLongerThanExpected, "Fuel Run Out Longer Than Expected" },
                { DeviceEventId.PrimaryLoopOpen, "Primary Loop Open" },
                { DeviceEventId.PrimaryLoopShorted, "Primary Loop Shorted" },
                { DeviceEventId.StartRelayCoilShortToPower, "Start Relay Coil Short To Power" },
                { DeviceEventId.StartRelayGroundShort, "Start Relay Ground Short" },
                { DeviceEventId.PowerRelayCoilShortToPower, "Power Relay Coil Short To Power" },
                { DeviceEventId.PowerRelayGroundShort, "Power Relay Ground Short" },
                { DeviceEventId.PowerRelayCoilOpen, "Power Relay Coil Open" },
                { DeviceEventId.Ego1Open, "Ego 1 Open" },
                { DeviceEventId.Tps2HighVoltage, "Tps 2 High Voltage" },
                { DeviceEventId.Tps2LowVoltage, "Tps 2 Low Voltage" },
                { DeviceEventId.ClosedLoopHighNg, "Closed Loop High Ng" },
                { DeviceEventId.ClosedLoopLowNg, "Closed Loop Low Ng" },
                { DeviceEventId.AdaptiveLearnHighLpgNG, "Adaptive Learn High Lpg NG" },
                { DeviceEventId.AdaptiveLearnLowLpgNG, "Adaptive Learn Low Lpg NG" },
                { DeviceEventId.ClosedLoopHighLpg, "Closed Loop High Lpg" },
                { DeviceEventId.ClosedLoopLowLpg, "Closed Loop Low Lpg" },
                { DeviceEventId.Ego2Open, "Ego 2 Open" },
                { DeviceEventId.Knock2ExcessiveSignal, "Knock 2 Excessive Signal" },
                { DeviceEventId.Knock2SensorOpen, "Knock 2 Sensor Open" },
                { DeviceEventId.MjDeliveryPressureHigh, "Mj Delivery Pressure High" },
                { DeviceEventId.MjDeliveryPressureLow, "Mj Delivery Pressure Low" },
                { DeviceEventId.MjVoltageSupplyHigh, "Mj Voltage Supply High" },
                { DeviceEventId.MjVoltageSupplyLow, "Mj Voltage Supply Low" },
                { DeviceEventId.MjInternalFault, "Mj Internal Fault" },
                { DeviceEventId.MjCommLost, "Mj Comm Lost" },
                { DeviceEventId.EngineStarted, "Engine Started" },
                { DeviceEventId.EngineStopped, "Engine Stopped" },
                { DeviceEventId.FuelPrimingStarted, "Fuel Priming Started" },
                { DeviceEventId.FuelPrimingStopped, "Fuel Priming Stopped" },
                { DeviceEventId.UsbDeviceConnected, "USB Device Connected" },
                { DeviceEventId.UsbDeviceDisconnected, "USB Device Disconnected" },
                { DeviceEventId.UsbHostConnected, "USB Host Connected" },
                { DeviceEventId.UsbHostDisconnected, "USB Host Disconnected" },
                { DeviceEventId.DefaultParametersLoaded, "Default Parameters Loaded" },
                { DeviceEventId.ParameterChanged, "Parameter Changed" },
                { DeviceEventId.MaintenanceRequired, "Maintenance Required" },
                { DeviceEventId.MaintenanceTimerReset, "Maintenance Timer Reset" },
                { DeviceEventId.ControllerReset, "Controller Reset" },
                { DeviceEventId.FirmwareUpgradeComplete, "Firmware Upgrade Complete" },
                { DeviceEventId.FirmwareUpgradeFault, "Firmware Upgrade Fault" },
                { DeviceEventId.FirmwareUpgradeIntegrityTestFailed, "Firmware Upgrade Integrity Test Failed" },
                { DeviceEventId.FirmwareStartupIntegrityTestFailed, "Firmware Startup Integrity Test Failed" },
                { DeviceEventId.SystemTimerFailed, "System Timer Failed" },
                { DeviceEventId.WatchdogTimerExpired, "Watchdog Timer Expired" },
                { DeviceEventId.InternalFailure, "Internal Failure" },
                { DeviceEventId.FileSystemError, "File System Error" },
                { DeviceEventId.UsbError, "USB Error" },
                { DeviceEventId.PublicCanCommunicationLoss, "Public CAN Communication Loss" },
                { DeviceEventId.GeneratorCommunicationLoss, "Generator Communication Loss" },
                { DeviceEventId.AtsCommunicationError, "ATS Communication Error" },
                { DeviceEventId.MasterCommunicationLoss, "Master Communication Loss" },
                { DeviceEventId.Annunciator1CommunicationLoss, "Annunciator 1 Communication Loss" },
                { DeviceEventId.Annunciator2CommunicationLoss, "Annunciator 2 Communication Loss" },
                { DeviceEventId.Annunciator3CommunicationLoss, "Annunciator 3 Communication Loss" },
                { DeviceEventId.Annunciator4CommunicationLoss, "Annunciator 4 Communication Loss" },
                { DeviceEventId.Annunciator5CommunicationLoss, "Annunciator 5 Communication Loss" },
                { DeviceEventId.OptionBoard1CommunicationLoss, "Option Board 1 Communication Loss" },
                { DeviceEventId.OptionBoard2CommunicationLoss, "Option Board 2 Communication Loss" },
                { DeviceEventId.OptionBoard3CommunicationLoss, "Option Board 3 Communication Loss" },
                { DeviceEventId.OptionBoard4CommunicationLoss, "Option Board 4 Communication Loss" },
                { DeviceEventId.BatteryFault, "Battery Fault" },
                { DeviceEventId.NoACPower, "No AC Power" },
                { DeviceEventId.EventCleared, "Event Cleared" },
                { DeviceEventId.TestEvent, "Test Event" },
                { DeviceEventId.AtsPositionSource1, "ATS Position Source 1" },
                { DeviceEventId.AtsPositionSource2, "ATS Position Source 2" },
                { DeviceEventId.AtsTestActive, "ATS Test Active" },
                { DeviceEventId.AtsTestActiveLoaded, "ATS Test Active Loaded" },
                { DeviceEventId.AtsTestEnded, "ATS Test Ended" },
                { DeviceEventId.AtsTestEndedPrematurely, "ATS Test Ended Prematurely" },
                { DeviceEventId.AtsExerciseActive, "ATS Exercise Active" },
                { DeviceEventId.DiagnosticExerciseActive, "Diagnostic Exercise Active" },
                { DeviceEventId.AtsExerciseActiveLoaded, "ATS Exercise Active Loaded" },
                { DeviceEventId.AtsExerciseEnded, "ATS Exercise Ended" },
                { DeviceEventId.AtsExerciseEndedPrematurely, "ATS Exercise Ended Prematurely" },
                { DeviceEventId.ForcedToAutoMode, "Forced To Auto Mode" },
                { DeviceEventId.EcmModelMismatch, "ECM Model Mismatch" },
                { DeviceEventId.BackupParametersLoaded, "Backup Parameters Loaded" },
                { DeviceEventId.AutoRecovery, "Auto Recovery" },
                { DeviceEventId.RemoteReset, "Remote Reset" },
                { DeviceEventId.DiagnosticEngineTemperatureReached, "Diagnostic Engine Temperature Reached" },
                { DeviceEventId.EcmUnknownFault, "ECM Unknown Fault" },
                { DeviceEventId.EcmTpsiHigh, "ECM Tpsi High" },
                { DeviceEventId.EcmTpsiLow, "ECM Tpsi Low" },
                { DeviceEventId.EcmTpsrHigh, "ECM Tpsr High" },
                { DeviceEventId.EcmTpsrLow, "ECM Tpsr Low" },
                { DeviceEventId.EcmSpark1TimingHigh, "ECM Spark 1 Timing High" },
                { DeviceEventId.EcmSpark1TimingLow, "ECM Spark 1 Timing Low" },
                { DeviceEventId.EcmSpark2TimingHigh, "ECM Spark 2 Timing High" },
                { DeviceEventId.EcmSpark2TimingLow, "ECM Spark 2 Timing Low" },
                { DeviceEventId.EcmInjectorFault, "ECM Injector Fault" },
                { DeviceEventId.EcmMapSensorHigh, "ECM Map Sensor High" },
                { DeviceEventId.EcmMapSensorLow, "ECM Map Sensor Low" },
                { DeviceEventId.EcmCoolantSensorInputHigh, "ECM Coolant Sensor Input High" },
                { DeviceEventId.EcmCoolantSensorInputLow, "ECM Coolant Sensor Input Low" },
                { DeviceEventId.EcmEtcSpringFailure, "ECM Etc Spring Failure" },
                { DeviceEventId.EcmEtcSticking, "ECM Etc Sticking" },
                { DeviceEventId.EcmEtcDriverFault, "ECM Etc Driver Fault" },
                { DeviceEventId.EcmXdrpSensorHigh, "ECM Xdrp Sensor High" },
                { DeviceEventId.EcmXdrpSensorLow, "ECM Xdrp Sensor Low" },
                { DeviceEventId.EcmOxygenSensorInputHigh, "ECM Oxygen Sensor Input High" },
                { DeviceEventId.EcmOxygenSensorInputLow, "ECM Oxygen Sensor Input Low" },
                { DeviceEventId.HighCOFromSensor, "High CO From Sensor" },
                { DeviceEventId.HighCOFromEcm, "High CO From ECM" },
                { DeviceEventId.MissingCOSensor, "Missing CO Sensor" },
                { DeviceEventId.FaultyCOSensor, "Faulty CO Sensor" },
                { DeviceEventId.EcmO2AdaptLimit, "ECM O2 Adapt Limit" },
                { DeviceEventId.EcmO2LimitError, "ECM O2 Limit Error" },
                { DeviceEventId.EcmO2OpenCircuit, "ECM O2 Open Circuit" },
                { DeviceEventId.EcmPowerLimit, "ECM Power Limit" },
                { DeviceEventId.EcmStarterFault, "ECM Starter Fault" },
                { DeviceEventId.BattleSwitchOn, "Battle Switch On" },
                { DeviceEventId.BattleSwitchOff, "Battle Switch Off" },
                { DeviceEventId.VoltageRegulatorInvalidConnection, "Voltage Regulator Invalid Connection" },
                { DeviceEventId.VoltageRegulatorUnknownConnection, "Voltage Regulator Unknown Connection" },
                { DeviceEventId.EcmCoolantSensorRangeHigh, "ECM Coolant Sensor Range High" },
                { DeviceEventId.EcmCanReceiveFault, "ECM CAN Receive Fault" },
                { DeviceEventId.AirFilterDifferentialPressure, "Air Filter Differential Pressure" },
                { DeviceEventId.EcmTemperatureHigh, "ECM Temperature High" },
                { DeviceEventId.PistonCoolingSwitch, "Piston Cooling Switch" },
                { DeviceEventId.WastegateError, "Wastegate Error" },
                { DeviceEventId.LcdInitializationFailed, "Lcd Initialization Failed" },
                { DeviceEventId.LowFuel, "Low Fuel" },
                { DeviceEventId.FuelSpill, "Fuel Spill" },
                { DeviceEventId.MinorFault, "Minor Fault" },
                { DeviceEventId.J1939CanShutdown, "J1939 CAN Shutdown" },
                { DeviceEventId.EcmYellowAlarm, "ECM Yellow Alarm" },
                { DeviceEventId.EcmRedAlarm, "ECM Red Alarm" },
                { DeviceEventId.RemoteStartCommandIssued, "Remote Start Command Issued" },
                { DeviceEventId.IdleStartCommandIssued, "Idle Start Command Issued" },
                { DeviceEventId.VariableSpeedStartCommandIssued, "Variable Speed Start Command Issued" },
                { DeviceEventId.RunButtonAcknowledged, "Run Button Acknowledged" },
                { DeviceEventId.NormalPowerSourceUnavailable, "Normal Power Source Unavailable" },
                { DeviceEventId.AtsExerciseNotScheduled, "ATS Exercise Not Scheduled" },
                { DeviceEventId.AccessoryPowerOverload, "Accessory Power Overload" },
                { DeviceEventId.LoadPriority1Shed, "Load Priority 1 Shed" },
                { DeviceEventId.LoadPriority2Shed, "Load Priority 2 Shed" },
                { DeviceEventId.LoadPriority3Shed, "Load Priority 3 Shed" },
                { DeviceEventId.LoadPriority4Shed, "Load Priority 4 Shed" },
                { DeviceEventId.LoadPriority5Shed, "Load Priority 5 Shed" },
                { DeviceEventId.LoadPriority6Shed, "Load Priority 6 Shed" },
                { DeviceEventId.FuelCrankOverload, "Fuel Crank Overload" },
                { DeviceEventId.AtsFailToTransfer, "ATS Fail To Transfer" },
                { DeviceEventId.AtsPhaseRotationMismatch, "ATS Phase Rotation Mismatch" },
                { DeviceEventId.VerifyDateTimeSetting, "Verify Date Time Setting" },
                { DeviceEventId.MainPowerOverload, "Main Power Overload" },
                { DeviceEventId.AlwaysOn, "Always On" },
                { DeviceEventId.AlwaysOff, "Always Off" },
                { DeviceEventId.OptionBoard2ACommunicationLoss, "Option Board 2 A Communication Loss" },
                { DeviceEventId.OptionBoard2BCommunicationLoss, "Option Board 2 B Communication Loss" },
                { DeviceEventId.OptionBoard2CCommunicationLoss, "Option Board 2 C Communication Loss" },
                { DeviceEventId.GeneratorCircuitBreakerOpen, "Generator Circuit Breaker Open" },
                { DeviceEventId.OverCurrent, "Over Current" },
                { DeviceEventId.ReserveOilEmpty, "Reserve Oil Empty" },
                { DeviceEventId.GensetControllerMismatch, "Genset Controller Mismatch" },
                { DeviceEventId.CabinetIntrusionAlarm, "Cabinet Intrusion Alarm" },
                { DeviceEventId.SystemMessageCode, "System Message Code" },
                { DeviceEventId.GensetParameter, "Genset Parameter" },
                { DeviceEventId.GensetSerialNumberMismatch, "Genset Serial Number Mismatch" },
                { DeviceEventId.CloseButtonAcknowledged, "Close Button Acknowledged" },
                { DeviceEventId.OpenButtonAcknowledged, "Open Button Acknowledged" },
                { DeviceEventId.KeySwitchLocked, "Key Switch Locked" },
                { DeviceEventId.KeySwitchUnlocked, "Key Switch Unlocked" },
                { DeviceEventId.AutoButtonAcknowledged, "Auto Button Acknowledged" },
                { DeviceEventId.OffButtonAcknowledged, "Off Button Acknowledged" },
                { DeviceEventId.MasterSwitchError, "Master Switch Error" },
                { DeviceEventId.MasterSwitchOpen, "Master Switch Open" },
                { DeviceEventId.MasterSwitchToOff, "Master Switch To Off" },
                { DeviceEventId.LoadShedKwOverload, "Load Shed kW Overload" },
                { DeviceEventId.LoadShedUnderFrequency, "Load Shed Under Frequency" },
                { DeviceEventId.EepromWriteFailure, "EEPROM Write Failure" },
                { DeviceEventId.ProtectiveOverVoltage, "Protective Over Voltage" },
                { DeviceEventId.ProtectiveUnderVoltage, "Protective Under Voltage" },
                { DeviceEventId.ProtectiveOverFrequency, "Protective Over Frequency" },
                { DeviceEventId.ProtectiveUnderFrequency, "Protective Under Frequency" },
                { DeviceEventId.ProtectiveReversePower, "Protective Reverse Power" },
                { DeviceEventId.ProtectiveOverPower, "Protective Over Power" },
                { DeviceEventId.ProtectiveLossOfField, "Protective Loss Of Field" },
                { DeviceEventId.ProtectiveOverCurrentVoltageRestraint, "Protective Over Current Voltage Restraint" },
                { DeviceEventId.ShutdownReversePower, "Shutdown Reverse Power" },
                { DeviceEventId.ShutdownOverPower, "Shutdown Over Power" },
                { DeviceEventId.ShutdownLossOfField, "Shutdown Loss Of Field" },
                { DeviceEventId.ShutdownOverCurrentVoltageRestraint, "Shutdown Over Current Voltage Restraint" },
                { DeviceEventId.EcmLoadShedOverTemperature, "ECM Load Shed Over Temperature" },
                { DeviceEventId.AfmEngineStartDelayActive, "Afm Engine Start Delay Active" },
                { DeviceEventId.BreakerTripToShutdownTimeout, "Breaker Trip To Shutdown Timeout" },
                { DeviceEventId.RemoteShutdown, "Remote Shutdown" },
                { DeviceEventId.LoadShedCommon, "Load Shed Common" },
                { DeviceEventId.GeneratorCircuitBreakerClosed, "Generator Circuit Breaker Closed" },
                { DeviceEventId.PgenCommonWarning, "PGen Common Warning" },
                { DeviceEventId.PgenCommonFault, "PGen Common Fault" },
                { DeviceEventId.GeneratorCircuitBreakerOpened, "Generator Circuit Breaker Opened" },
                { DeviceEventId.PgsNotOnline, "PGS Not Online" },
                { DeviceEventId.UtilityCircuitBreakerClosed, "Utility Circuit Breaker Closed" },
                { DeviceEventId.UtilityCircuitBreakerOpened, "Utility Circuit Breaker Opened" },
                { DeviceEventId.PgsDuplicateId, "PGS Duplicate ID" },
                { DeviceEventId.PgsMissingNode, "PGS Missing Node" },
                { DeviceEventId.PgsExtraNode, "PGS Extra Node" },
                { DeviceEventId.AutoSynchDisabled, "Auto Synch Disabled" },
                { DeviceEventId.VoltsFrequencyOkay, "Volts Frequency Okay" },
                { DeviceEventId.SynchFrequencyMatch, "Synch Frequency Match" },
                { DeviceEventId.SynchPhaseMatch, "Synch Phase Match" },
                { DeviceEventId.SynchVoltsMatch, "Synch Volts Match" },
                { DeviceEventId.DeadBusSenseError, "Dead Bus Sense Error" },
                { DeviceEventId.SyncTimeout, "Sync Timeout" },
                { DeviceEventId.FirstOnFault, "First On Fault" },
                { DeviceEventId.CircuitBreakerCloseFault, "Circuit Breaker Close Fault" },
                { DeviceEventId.CircuitBreakerCloseAttemptsFault, "Circuit Breaker Close Attempts Fault" },
                { DeviceEventId.CircuitBreakerOpenFault, "Circuit Breaker Open Fault" },
                { DeviceEventId.CircuitBreakerCurrentFault, "Circuit Breaker Current Fault" },
                { DeviceEventId.CircuitBreakerCommonFault, "Circuit Breaker Common Fault" },
                { DeviceEventId.Contactor, "Contactor" },
                { DeviceEventId.CloseBreaker, "Close Breaker" },
                { DeviceEventId.ExternalBreakerTrip, "External Breaker Trip" },
                { DeviceEventId.DualStarterApplication, "Dual Starter Application" },
                { DeviceEventId.StarterFailureA, "Starter Failure A" },
                { DeviceEventId.StarterFailureB, "Starter Failure B" },
                { DeviceEventId.ControllerSetupWarning, "Controller Setup Warning" },
                { DeviceEventId.PhaseSelectionError, "Phase Selection Error" },
                { DeviceEventId.VoltSelectionError, "Volt Selection Error" },
                { DeviceEventId.FrequencySelectionError, "Frequency Selection Error" },
                { DeviceEventId.KWSelectionError, "KW Selection Error" },
                { DeviceEventId.EepromBlockInitialized, "EEPROM Block Initialized" },
                { DeviceEventId.DateChanged, "Date Changed" },
                { DeviceEventId.StateInitialized, "State Initialized" },
                { DeviceEventId.FrameOverrun, "Frame Overrun" },
                { DeviceEventId.NotConnected, "Not Connected" },
                { DeviceEventId.ConfigErrorModelNumber, "Config Error Model Number" },
                { DeviceEventId.LossOfCommunicationsSecondary, "Loss Of Communications Secondary" },
                { DeviceEventId.ConfigErrorSystemVoltage, "Config Error System Voltage" },
                { DeviceEventId.LossOfCommunicationsAPM, "Loss Of Communications APM" },
                { DeviceEventId.FailureToSynchronize, "Failure To Synchronize" },
                { DeviceEventId.GeneratorMeteringVerified, "Generator Metering Verified" },
                { DeviceEventId.GeneratorMeteringReadingNoCurrent, "Generator Metering Reading No Current" },
                { DeviceEventId.GeneratorMeteringErraticSignal, "Generator Metering Erratic Signal" },
                { DeviceEventId.VerifyingGeneratorMetering, "Verifying Generator Metering" },
                { DeviceEventId.GeneratorMeteringNotVerified, "Generator Metering Not Verified" },
                { DeviceEventId.CbShowsClosedWhenOpen, "CB Shows Closed When Open" },
                { DeviceEventId.CbShowsOpenWhenClosed, "CB Shows Open When Closed" },
                { DeviceEventId.ContactorConnectionsNotDetermined, "Contactor Connections Not Determined" },
                { DeviceEventId.DeterminingContactorConnections, "Determining Contactor Connections" },
                { DeviceEventId.FailedToDetermineContactorConnections, "Failed To Determine Contactor Connections" },
                { DeviceEventId.ContactorConnectionsVerified, "Contactor Connections Verified" },
                { DeviceEventId.LossOfFieldProtectiveRelay, "Loss Of Field Protective Relay" },
                { DeviceEventId.BusCalibrationInaccurate, "Bus Calibration Inaccurate" },
                { DeviceEventId.BusDeadWhenLiveExpected, "Bus Dead When Live Expected" },
                { DeviceEventId.BusLiveWhenDeadExpected, "Bus Live When Dead Expected" },
                { DeviceEventId.CbTripTimeDelay, "CB Trip Time Delay" },
                { DeviceEventId.Ats1CommunicationError, "ATS 1 Communication Error" },
                { DeviceEventId.Ats2CommunicationError, "ATS 2 Communication Error" },
                { DeviceEventId.Ats3CommunicationError, "ATS 3 Communication Error" },
                { DeviceEventId.Ats4CommunicationError, "ATS 4 Communication Error" },
                { DeviceEventId.AdvancedDiagnosticActive, "Advanced Diagnostic Active" },
                { DeviceEventId.AdvancedDiagnosticEnded, "Advanced Diagnostic Ended" },
                { DeviceEventId.VoltageSelectorSwitchPositionChange, "Voltage Selector Switch Position Change" },
                { DeviceEventId.RemoveBreakerTrip, "Remove Breaker Trip" },
                { DeviceEventId.StandaloneOperation, "Standalone Operation" },
                { DeviceEventId.LoadEnable, "Load Enable" },
                { DeviceEventId.BaseloadMode, "Baseload Mode" },
                { DeviceEventId.SystemControlMode, "System Control Mode" },
                { DeviceEventId.SystemSyncMode, "System Sync Mode" },
                { DeviceEventId.EnableTrims, "Enable Trims" },
                { DeviceEventId.StoppedByGeneratorManagement, "Stopped By Generator Management" },
                { DeviceEventId.GensetConfigError, "Genset Config Error" },
                { DeviceEventId.EcmDiagnostic, "ECM Diagnostic" },
                { DeviceEventId.SynchronizationDisabled, "Synchronization Disabled" },
                { DeviceEventId.BatteryCharger1CommLoss, "Battery Charger 1 Comm Loss" },
                { DeviceEventId.BatteryCharger1NotConfigured, "Battery Charger 1 Not Configured" },
                { DeviceEventId.EngineLoadIndication, "Engine Load Indication" },
                { DeviceEventId.BatteryCharger2CommLoss, "Battery Charger 2 Comm Loss" },
                { DeviceEventId.BatteryCharger3CommLoss, "Battery Charger 3 Comm Loss" },
                { DeviceEventId.BatteryCharger4CommLoss, "Battery Charger 4 Comm Loss" },
                { DeviceEventId.BatteryCharger2NotConfigured, "Battery Charger 2 Not Configured" },
                { DeviceEventId.BatteryCharger3NotConfigured, "Battery Charger 3 Not Configured" },
                { DeviceEventId.BatteryCharger4NotConfigured, "Battery Charger 4 Not Configured" },
                { DeviceEventId.StationaryRegenStarted, "Stationary Regen Started" },
                { DeviceEventId.StationaryRegenAborted, "Stationary Regen Aborted" },
                { DeviceEventId.StationaryRegenCompleted, "Stationary Regen Completed" },
                { DeviceEventId.StationaryRegenFailed, "Stationary Regen Failed" },
                { DeviceEventId.DieselParticulateFilter, "Diesel Particulate Filter" },
                { DeviceEventId.EngineFluidLeak, "Engine Fluid Leak" },
                { DeviceEventId.EgrSystemFault, "Egr System Fault" },
                { DeviceEventId.BatteryChargerIdentityConflict, "Battery Charger Identity Conflict" },
                { DeviceEventId.ChargerParameterMismatch, "Charger Parameter Mismatch" },
                { DeviceEventId.EnableGeneratorManagement, "Enable Generator Management" },
                { DeviceEventId.ChargerOutputShorted, "Charger Output Shorted" },
                { DeviceEventId.ChargerOutputReversed, "Charger Output Reversed" },
                { DeviceEventId.DateAndTimeNotSet, "Date And Time Not Set" },
                { DeviceEventId.DateAndTimeIsSet, "Date And Time Is Set" },
                { DeviceEventId.BatteryChargerCommLoss, "Battery Charger Comm Loss" },
                { DeviceEventId.BatteryFailure, "Battery Failure" },
                { DeviceEventId.BatteryChargerFailure, "Battery Charger Failure" },
                { DeviceEventId.IsolatedStarterControl, "Isolated Starter Control" },
                { DeviceEventId.PROverPowerTrip, "PR Over Power Trip" },
                { DeviceEventId.PRReversePowerTrip, "PR Reverse Power Trip" },
                { DeviceEventId.PROverVoltageTrip, "PR Over Voltage Trip" },
                { DeviceEventId.PRUnderVoltageTrip, "PR Under Voltage Trip" },
                { DeviceEventId.PROverFrequencyTrip, "PR Over Frequency Trip" },
                { DeviceEventId.PRUnderFrequencyTrip, "PR Under Frequency Trip" },
                { DeviceEventId.PRReverseVarTrip, "PR Reverse VAR Trip" },
                { DeviceEventId.PROverCurrentVRTrip, "PR Over Current VR Trip" },
                { DeviceEventId.ExhaustBypassValveNotClosed, "Exhaust Bypass Valve Not Closed" },
                { DeviceEventId.ExhaustBypassValveNotOpen, "Exhaust Bypass Valve Not Open" },
                { DeviceEventId.KeepBatteryOn, "Keep Battery On" },
                { DeviceEventId.ExhaustAftertreatmentSystemClogged, "Exhaust Aftertreatment System Clogged" },
                { DeviceEventId.EcmDiagnosticMode, "ECM Diagnostic Mode" },
                { DeviceEventId.BattleModeEnabled, "Battle Mode Enabled" },
                { DeviceEventId.InImoTier2Mode, "In Imo Tier 2 Mode" },
                { DeviceEventId.InImoTier3Mode, "In Imo Tier 3 Mode" },
                { DeviceEventId.RunCircuitOverload, "Run Circuit Overload" },
                { DeviceEventId.CoolantLevelLowLowVoltage, "Coolant Level Low Low Voltage" },
                { DeviceEventId.KnockRetardAtLimit, "Knock Retard At Limit" },
                { DeviceEventId.TurboPressureHighVoltage, "Turbo Pressure High Voltage" },
                { DeviceEventId.TurboPressureLowVoltage, "Turbo Pressure Low Voltage" },
                { DeviceEventId.Can2CommFailure, "CAN 2 Comm Failure" },
                { DeviceEventId.Can2AddressConflictFailure, "CAN 2 Address Conflict Failure" },
                { DeviceEventId.SparkPlug1Failure, "Spark Plug 1 Failure" },
                { DeviceEventId.PowerRelayOffHighVoltage, "Power Relay Off High Voltage" },
                { DeviceEventId.PowerRelayOnLowVoltage, "Power Relay On Low Voltage" },
                { DeviceEventId.HardwareIDFailure, "Hardware ID Failure" },
                { DeviceEventId.CalibrationConfigurationError, "Calibration Configuration Error" },
                { DeviceEventId.ControlOverboost, "Control Overboost" },
                { DeviceEventId.ControlUnderboost1, "Control Underboost 1" },
                { DeviceEventId.TurboPressureActive, "Turbo Pressure Active" },
                { DeviceEventId.UEgo1SenseCellVoltageHigh, "U Ego 1 Sense Cell Voltage High" },
                { DeviceEventId.UEgo1InternalSupplyVoltageLow, "U Ego 1 Internal Supply Voltage Low" },
                { DeviceEventId.UEgo1CalResistorVoltageHigh, "U Ego 1 Cal Resistor Voltage High" },
                { DeviceEventId.UEgo1InternalProcessorFault, "U Ego 1 Internal Processor Fault" },
                { DeviceEventId.UEgo1SenseCellImpedanceHigh, "U Ego 1 Sense Cell Impedance High" },
                { DeviceEventId.UEgo1HeaterSupplyHighVoltage, "U Ego 1 Heater Supply High Voltage" },
                { DeviceEventId.UEgo1HeaterShortGround, "U Ego 1 Heater Short Ground" },
                { DeviceEventId.UEgo1SenseCellSlowWarmup, "U Ego 1 Sense Cell Slow Warmup" },
                { DeviceEventId.FuelTempExtremelyLow, "Fuel Temp Extremely Low" },
                { DeviceEventId.UnableToReachLowerTPS, "Unable To Reach Lower TPS" },
                { DeviceEventId.EnvirotechReceiptLost, "Envirotech Receipt Lost" },
                { DeviceEventId.EgoOpenLazyPostCat, "Ego Open Lazy Post Cat" },
                { DeviceEventId.FuelTempGaseousFuelHigh, "Fuel Temp Gaseous Fuel High" },
                { DeviceEventId.FuelTempGaseousFuelLow, "Fuel Temp Gaseous Fuel Low" },
                { DeviceEventId.AdaptiveLearnHighLpg, "Adaptive Learn High Lpg" },
                { DeviceEventId.AdaptiveLearnLowLpg, "Adaptive Learn Low Lpg" },
                { DeviceEventId.AdaptiveLearnHighNg, "Adaptive Learn High Ng" },
                { DeviceEventId.AdaptiveLearnLowNg, "Adaptive Learn Low Ng" },
                { DeviceEventId.ECU2HighEngineOilPressure, "ECU 2 High Engine Oil Pressure" },
                { DeviceEventId.ECU2LowEngineOilPressure, "ECU 2 Low Engine Oil Pressure" },
                { DeviceEventId.ECU2ShortedHighEngineOilPressure, "ECU 2 Shorted High Engine Oil Pressure" },
                { DeviceEventId.ECU2ShortedLowEngineOilPressure, "ECU 2 Shorted Low Engine Oil Pressure" },
                { DeviceEventId.ECU2IatHigherThanExpected2, "ECU 2 Iat Higher Than Expected 2" },
                { DeviceEventId.ECU2IatHighVoltage, "ECU 2 Iat High Voltage" },
                { DeviceEventId.ECU2IatLowVoltage, "ECU 2 Iat Low Voltage" },
                { DeviceEventId.ECU2MapLowVoltage, "ECU 2 Map Low Voltage" },
                { DeviceEventId.ECU2MapHighPressure, "ECU 2 Map High Pressure" },
                { DeviceEventId.ECU2HighEngineCoolantTemperature, "ECU 2 High Engine Coolant Temperature" },
                { DeviceEventId.ECU2ShortedHighEngineCoolantTemperature, "ECU 2 Shorted High Engine Coolant Temperature" },
                { DeviceEventId.ECU2ShortedLowEngineCoolantTemperature, "ECU 2 Shorted Low Engine Coolant Temperature" },
                { DeviceEventId.ECU2CoolantLevelLowLowVoltage, "ECU 2 Coolant Level Low Low Voltage" },
                { DeviceEventId.ECU2FlashCsumInvalid, "ECU 2 Flash Csum Invalid" },
                { DeviceEventId.ECU2InternalEcuFailure, "ECU 2 Internal ECU Failure" },
                { DeviceEventId.ECU2RamFailure, "ECU 2 Ram Failure" },
                { DeviceEventId.ECU2Ego1Open, "ECU 2 Ego 1 Open" },
                { DeviceEventId.ECU2Knock1ExcessiveSignal, "ECU 2 Knock 1 Excessive Signal" },
                { DeviceEventId.ECU2Knock1SensorOpen, "ECU 2 Knock 1 Sensor Open" },
                { DeviceEventId.ECU2KnockRetardAtLimit, "ECU 2 Knock Retard At Limit" },
                { DeviceEventId.ECU2TurboPressureHighVoltage, "ECU 2 Turbo Pressure High Voltage" },
                { DeviceEventId.ECU2TurboPressureLowVoltage, "ECU 2 Turbo Pressure Low Voltage" },
                { DeviceEventId.ECU2Can2CommFailure, "ECU 2 CAN 2 Comm Failure" },
                { DeviceEventId.ECU2Can2AddressConflictFailure, "ECU 2 CAN 2 Address Conflict Failure" },
                { DeviceEventId.ECU2SparkPlug1Failure, "ECU 2 Spark Plug 1 Failure" },
                { DeviceEventId.ECU2PowerRelayOffHighVoltage, "ECU 2 Power Relay Off High Voltage" },
                { DeviceEventId.ECU2PowerRelayOnLowVoltage, "ECU 2 Power Relay On Low Voltage" },
                { DeviceEventId.ECU2HardwareIDFailure, "ECU 2 Hardware ID Failure" },
                { DeviceEventId.ECU2CalibrationConfigurationError, "ECU 2 Calibration Configuration Error" },
                { DeviceEventId.ECU2ControlOverboost, "ECU 2 Control Overboost" },
                { DeviceEventId.ECU2ControlUnderboost1, "ECU 2 Control Underboost 1" },
                { DeviceEventId.ECU2TurboPressureActive, "ECU 2 Turbo Pressure Active" },
                { DeviceEventId.ECU2UEgo1SenseCellVoltageHigh, "ECU 2 U Ego 1 Sense Cell Voltage High" },
                { DeviceEventId.ECU2UEgo1InternalSupplyVoltageLow, "ECU 2 U Ego 1 Internal Supply Voltage Low" },
                { DeviceEventId.ECU2UEgo1CalResistorVoltageHigh, "ECU 2 U Ego 1 Cal Resistor Voltage High" },
                { DeviceEventId.ECU2UEgo1InternalProcessorFault, "ECU 2 U Ego 1 Internal Processor Fault" },
                { DeviceEventId.ECU2UEgo1SenseCellImpedanceHigh, "ECU 2 U Ego 1 Sense Cell Impedance High" },
                { DeviceEventId.ECU2UEgo1HeaterSupplyHighVoltage, "ECU 2 U Ego 1 Heater Supply High Voltage" },
                { DeviceEventId.ECU2UEgo1HeaterShortGround, "ECU 2 U Ego 1 Heater Short Ground" },
                { DeviceEventId.ECU2UEgo1SenseCellSlowWarmup, "ECU 2 U Ego 1 Sense Cell Slow Warmup" },
                { DeviceEventId.ECU2FuelTempExtremelyLow, "ECU 2 Fuel Temp Extremely Low" },
                { DeviceEventId.ECU2UnableToReachLowerTPS, "ECU 2 Unable To Reach Lower TPS" },
                { DeviceEventId.ECU2EnvirotechReceiptLost, "ECU 2 Envirotech Receipt Lost" },
                { DeviceEventId.ECU2AdaptiveLearnHighLpg, "ECU 2 Adaptive Learn High Lpg" },
                { DeviceEventId.ECU2AdaptiveLearnLowLpg, "ECU 2 Adaptive Learn Low Lpg" },
                { DeviceEventId.ECU2AdaptiveLearnHighNg, "ECU 2 Adaptive Learn High Ng" },
                { DeviceEventId.ECU2AdaptiveLearnLowNg, "ECU 2 Adaptive Learn Low Ng" },
                { DeviceEventId.ECU2ClosedLoopHighNg, "ECU 2 Closed Loop High Ng" },
                { DeviceEventId.ECU2ClosedLoopLowNg, "ECU 2 Closed Loop Low Ng" },
                { DeviceEventId.ECU2EgoOpenLazyPostCat, "ECU 2 Ego Open Lazy Post Cat" },
                { DeviceEventId.ECU2FuelTempGaseousFuelHigh, "ECU 2 Fuel Temp Gaseous Fuel High" },
                { DeviceEventId.ECU2FuelTempGaseousFuelLow, "ECU 2 Fuel Temp Gaseous Fuel Low" },
                { DeviceEventId.ECU2Tps2HighVoltage, "ECU 2 Tps 2 High Voltage" },
                { DeviceEventId.ECU2Tps2LowVoltage, "ECU 2 Tps 2 Low Voltage" },
                { DeviceEventId.ECU2MjDeliveryPressureHigh, "ECU 2 Mj Delivery Pressure High" },
                { DeviceEventId.ECU2MjDeliveryPressureLow, "ECU 2 Mj Delivery Pressure Low" },
                { DeviceEventId.ECU2MjVoltageSupplyHigh, "ECU 2 Mj Voltage Supply High" },
                { DeviceEventId.ECU2MjVoltageSupplyLow, "ECU 2 Mj Voltage Supply Low" },
                { DeviceEventId.ECU2MjInternalFault, "ECU 2 Mj Internal Fault" },
                { DeviceEventId.ECU2MjCommLost, "ECU 2 Mj Comm Lost" },
                { DeviceEventId.ECU2Ego2Open, "ECU 2 Ego 2 Open" },
                { DeviceEventId.ECU2ClosedLoopHighLpg, "ECU 2 Closed Loop High Lpg" },
                { DeviceEventId.ECU2ClosedLoopLowLpg, "ECU 2 Closed Loop Low Lpg" },
                { DeviceEventId.ECU2PowerRelayCoilShortToPower, "ECU 2 Power Relay Coil Short To Power" },
                { DeviceEventId.ECU2PowerRelayGroundShort, "ECU 2 Power Relay Ground Short" },
                { DeviceEventId.ECU2PowerRelayCoilOpen, "ECU 2 Power Relay Coil Open" },
                { DeviceEventId.ECU2J1939CanShutdown, "ECU 2 J1939 CAN Shutdown" },
                { DeviceEventId.ECU2PrimaryLoopOpen, "ECU 2 Primary Loop Open" },
                { DeviceEventId.ECU2PrimaryLoopShorted, "ECU 2 Primary Loop Shorted" },
                { DeviceEventId.ECU2FuelRunOutLongerThanExpected, "ECU 2 Fuel Run Out Longer Than Expected" },
                { DeviceEventId.ECU2CamSyncNoise, "ECU 2 Cam Sync Noise" },
                { DeviceEventId.ECU2CamSignalLost, "ECU 2 Cam Signal Lost" },
                { DeviceEventId.ECU2Tps1HigherThanTps2, "ECU 2 Tps 1 Higher Than Tps 2" },
                { DeviceEventId.ECU2Tps1LowerThanTps2, "ECU 2 Tps 1 Lower Than Tps 2" },
                { DeviceEventId.ECU2Tps1HighVoltage, "ECU 2 Tps 1 High Voltage" },
                { DeviceEventId.ECU2Tps1LowVoltage, "ECU 2 Tps 1 Low Voltage" },
                { DeviceEventId.ECU2CannotReachHiLoTps, "ECU 2 Cannot Reach Hi Lo Tps" },
                { DeviceEventId.ECU2Tps1Tps2SimulVoltageOutOfRange, "ECU 2 Tps 1 Tps 2 Simul Voltage Out Of Range" },
                { DeviceEventId.ECU2TipActive, "ECU 2 Tip Active" },
                { DeviceEventId.ECU2TipHighVoltage, "ECU 2 Tip High Voltage" },
                { DeviceEventId.ECU2TipLowVoltage, "ECU 2 Tip Low Voltage" },
                { DeviceEventId.ECU2IatHigherThanExpected1, "ECU 2 Iat Higher Than Expected 1" },
                { DeviceEventId.ECU2BpHighPressure, "ECU 2 Bp High Pressure" },
                { DeviceEventId.ECU2BpLowPressure, "ECU 2 Bp Low Pressure" },
                { DeviceEventId.ECU2SparkRevLimitExceeded, "ECU 2 Spark Rev Limit Exceeded" },
                { DeviceEventId.ECU2MaxGovernSpeedOverride, "ECU 2 Max Govern Speed Override" },
                { DeviceEventId.ECU2FuelRevLimitExceeded, "ECU 2 Fuel Rev Limit Exceeded" },
                { DeviceEventId.ECU2CrankSyncNoise, "ECU 2 Crank Sync Noise" },
                { DeviceEventId.ECU2CrankSignalLost, "ECU 2 Crank Signal Lost" },
                { DeviceEventId.ECU2NoCrankSyncAtStart, "ECU 2 No Crank Sync At Start" },
                { DeviceEventId.ECU2EcmCommunicationLoss, "ECU 2 ECM Communication Loss" },
                { DeviceEventId.ECU2EcmAddressConflict, "ECU 2 ECM Address Conflict" },
                { DeviceEventId.ECU2External5V1High, "ECU 2 External 5 V1 High" },
                { DeviceEventId.ECU2External5V1Low, "ECU 2 External 5 V1 Low" },
                { DeviceEventId.ECU2MilRelayCoilShortToPower, "ECU 2 Mil Relay Coil Short To Power" },
                { DeviceEventId.ECU2MilRelayGroundShort, "ECU 2 Mil Relay Ground Short" },
                { DeviceEventId.ECU2MilRelayCoilOpen, "ECU 2 Mil Relay Coil Open" },
                { DeviceEventId.ECU2HighBatteryVoltageFromEcm, "ECU 2 High Battery Voltage From ECM" },
                { DeviceEventId.ECU2LowBatteryVoltageFromEcm, "ECU 2 Low Battery Voltage From ECM" },
                { DeviceEventId.ECU2EcmUnknownFault, "ECU 2 ECM Unknown Fault" },
                { DeviceEventId.LowDEFTankLevel, "Low DEF Tank Level" },
                { DeviceEventId.DroopSharingEnabled, "Droop Sharing Enabled" },
                { DeviceEventId.InjectionDisabledWarning, "Injection Disabled Warning" },
                { DeviceEventId.OnCueRemoteReset, "On Cue Remote Reset" },
                { DeviceEventId.WaitToStartActive, "Wait To Start Active" },
                { DeviceEventId.OnCuePasswordChanged, "On Cue Password Changed" },
                { DeviceEventId.CamPositionSensor, "Cam Position Sensor" },
                { DeviceEventId.EctIncorrectRead, "Ect Incorrect Read" },
                { DeviceEventId.LpgCatMonitor, "Lpg Cat Monitor" },
                { DeviceEventId.NgCatMonitor, "Ng Cat Monitor" },
                { DeviceEventId.EcmO2HeaterShortedHigh, "ECM O2 Heater Shorted High" },
                { DeviceEventId.EcmO2HeaterShortedLow, "ECM O2 Heater Shorted Low" },
                { DeviceEventId.FuelControlValveAutozeroFailed, "Fuel Control Valve Autozero Failed" },
                { DeviceEventId.Aftertreatment1OutletO2HeaterShortedHigh, "Aftertreatment 1 Outlet O2 Heater Shorted High" },
                { DeviceEventId.Aftertreatment1OutletO2HeaterShortedLow, "Aftertreatment 1 Outlet O2 Heater Shorted Low" },
                { DeviceEventId.Aftertreatment2OutletO2HeaterShortedHigh, "Aftertreatment 2 Outlet O2 Heater Shorted High" },
                { DeviceEventId.Aftertreatment2OutletO2HeaterShortedLow, "Aftertreatment 2 Outlet O2 Heater Shorted Low" },
                { DeviceEventId.IntakeBackfireDetected, "Intake Backfire Detected" },
                { DeviceEventId.AuxPwm1OpenCircuit, "Aux Pwm 1 Open Circuit" },
                { DeviceEventId.AuxPwm1ShortCircuit, "Aux Pwm 1 Short Circuit" },
                { DeviceEventId.EcuSoftwareError, "ECU Software Error" },
                { DeviceEventId.IgnitionCoil1ShortedHigh, "Ignition Coil 1 Shorted High" },
                { DeviceEventId.IgnitionCoil1ShortedLow, "Ignition Coil 1 Shorted Low" },
                { DeviceEventId.IgnitionCoil2ShortedHigh, "Ignition Coil 2 Shorted High" },
                { DeviceEventId.IgnitionCoil2ShortedLow, "Ignition Coil 2 Shorted Low" },
                { DeviceEventId.IgnitionCoil3ShortedHigh, "Ignition Coil 3 Shorted High" },
                { DeviceEventId.IgnitionCoil3ShortedLow, "Ignition Coil 3 Shorted Low" },
                { DeviceEventId.IgnitionCoil4ShortedHigh, "Ignition Coil 4 Shorted High" },
                { DeviceEventId.IgnitionCoil4ShortedLow, "Ignition Coil 4 Shorted Low" },
                { DeviceEventId.Aftertreatment1IntakeO2SensorPowerShortedHigh, "Aftertreatment 1 Intake O2 Sensor Power Shorted High" },
                { DeviceEventId.Aftertreatment1IntakeO2SensorPowerShortedLow, "Aftertreatment 1 Intake O2 Sensor Power Shorted Low" },
                { DeviceEventId.Aftertreatment1IntakeO2HeaterShortedHigh, "Aftertreatment 1 Intake O2 Heater Shorted High" },
                { DeviceEventId.Aftertreatment1IntakeO2HeaterShortedLow, "Aftertreatment 1 Intake O2 Heater Shorted Low" },
                { DeviceEventId.Aftertreatment1OutletO2SensorShortedHigh, "Aftertreatment 1 Outlet O2 Sensor Shorted High" },
                { DeviceEventId.Aftertreatment1OutletO2SensorShortedLow, "Aftertreatment 1 Outlet O2 Sensor Shorted Low" },
                { DeviceEventId.MapHighVoltage, "Map High Voltage" },
                { DeviceEventId.FuelMixtureValvePositionHighVoltage, "Fuel Mixture Valve Position High Voltage" },
                { DeviceEventId.FuelMixtureValvePositionLowVoltage, "Fuel Mixture Valve Position Low Voltage" },
                { DeviceEventId.ClosedLoopFuelTrimHigh, "Closed Loop Fuel Trim High" },
                { DeviceEventId.ClosedLoopFuelTrimLow, "Closed Loop Fuel Trim Low" },
                { DeviceEventId.TurboWastegateHighVoltage, "Turbo Wastegate High Voltage" },
                { DeviceEventId.TurboWastegateLowVoltage, "Turbo Wastegate Low Voltage" },
                { DeviceEventId.FuelActuatorHighVoltage, "Fuel Actuator High Voltage" },
                { DeviceEventId.FuelActuatorLowVoltage, "Fuel Actuator Low Voltage" },
                { DeviceEventId.FuelActuatorStuck, "Fuel Actuator Stuck" },
                { DeviceEventId.ThrottleActuatorHighVoltage, "Throttle Actuator High Voltage" },
                { DeviceEventId.ThrottleActuatorLowVoltage, "Throttle Actuator Low Voltage" },
                { DeviceEventId.ThrottleActuatorStuck, "Throttle Actuator Stuck" },
                { DeviceEventId.EngineWarmupActive, "Engine Warmup Active" },
                { DeviceEventId.LowSpeedECUDiagnosticModeActive, "Low Speed ECU Diagnostic Mode Active" },
                { DeviceEventId.FuelSystemLearningRequired, "Fuel System Learning Required" },
                { DeviceEventId.CycleTransfer, "Cycle Transfer" },
                { DeviceEventId.ZeroSpeedDetected, "Zero Speed Detected" },
            };
        }

        #endregion

        #region Write access and Modbus

        /// <summary>
        /// No product needs an override of its definitions' write access. (ModbusDevice's clock
        /// synchronization writes GensetControllerClockTime, which is read-only here: a writable
        /// DateTime would make MockDevice.SetParametersAsync throw for the same products.)
        /// </summary>
        internal static NestedSortedList<ProductId, ParameterId, WriteAccess> CreateWriteAccessOverrides()
        {
            // Returns a new, empty list on each call, so nothing is shared between calls and a
            // caller that adds entries changes only its own copy. An override would be keyed first
            // by ProductId and then by ParameterId, the same two-level shape that
            // CreateCustomModbusAddresses fills.
            return new NestedSortedList<ProductId, ParameterId, WriteAccess>();
        }

        /// <summary>
        /// Register maps of the Modbus products. The DEC 550 uses the DEC 6000 map with its own
        /// entries on top (Dec550Specifics.GetProductCustomModbusAddresses); its live block (41314)
        /// is two registers shorter. Offset and length select a bit field (length 0 = the whole
        /// register); the divider scales the raw value. The action registers that hold no setting
        /// (run request, breaker, jogs, load-control defaults, fault reset) stay free. Left out:
        /// FirmwareVersion (its definition is a Version, the header register a string) and the
        /// setting bits that ConvertToDeviceEvent looks up for the parameter-change codes
        /// (40077/40078 bits, 40062-40065), which nothing in the code names.
        /// </summary>
        internal static NestedSortedList<ProductId, ParameterId, CustomModbusAddress> CreateCustomModbusAddresses()
        {
            // Builds maps for two products only: ProductId.Dec550 with one entry and
            // ProductId.Dec6000 with 67. Inner lists are SortedLists keyed by ParameterId, so the
            // ascending register order below only aids reading, and a ParameterId listed twice
            // throws. Dividers scale raw values: BatteryVoltage at 41331 has divider 10, so a raw
            // 138 gives 13.8 V. GeneratorTrueTotalPower's 0.001 turns a raw 25 into 25 / 0.001 =
            // 25000 W. Only SyncMeteringCircuitBreakerClosed uses a bit field (offset 0, length
            // 1). Each UInt32 counter spans two registers, e.g. 41337-41338.
            return new NestedSortedList<ProductId, ParameterId, CustomModbusAddress>
            {
                {
                    ProductId.Dec550, new SortedList<ParameterId, CustomModbusAddress>
                    {
                        { ParameterId.EngineTotalRunTime, new CustomModbusAddress(41339, 0, 0, TypeCode.UInt32, 10f, false) }, // 41339-41340: the DEC 550's live block stops at 41345
                    }
                },
                {
                    ProductId.Dec6000, new SortedList<ParameterId, CustomModbusAddress>
                    {
                        { ParameterId.GensetLowBatteryVoltageWarningLimit, new CustomModbusAddress(40051, 0, 0, TypeCode.Int16, 10f, false) }, // EngineStarter thru LowBatteryVoltage block: LowBatteryVoltage
                        { ParameterId.GensetControllerClockTime, new CustomModbusAddress(40113, 0, 0, (TypeCode)TypeCodeModbus.MonthDayYearHourMinute, 1f, false) }, // date at 40113-40114, time of day at Dec550Specifics.CurrentTimeRegister (40115)
                        { ParameterId.GensetVoltagePhaseConnection, new CustomModbusAddress(40128, 0, 0, TypeCode.UInt16, 1f, false) }, // Dec550Specifics.ConvertTo/FromModbusValue: VoltagePhaseConnection
                        { ParameterId.GensetSystemFrequency, new CustomModbusAddress(40147, 0, 0, TypeCode.UInt16, 1f, false) }, // RatedFrequency thru DC_SystemSetup block: RatedFrequency
                        { ParameterId.MeasurementSystem, new CustomModbusAddress(40148, 0, 0, TypeCode.UInt16, 1f, false) }, // read first by ModbusDevice.ReadParametersAndEvents
                        { ParameterId.CurrentTransformerRatio, new CustomModbusAddress(40205, 0, 0, TypeCode.UInt16, 1f, false) }, // CTRatio thru PTPrimaryRating block: CTRatio
                        { ParameterId.EngineStartDelay, new CustomModbusAddress(40383, 0, 0, TypeCode.UInt16, 1f, false) }, // AutoStartDelay thru FallbackDelta_G4 block: AutoStartDelay (hours:minutes)
                        { ParameterId.GeneratorVoltageAB, new CustomModbusAddress(41314, 0, 0, TypeCode.UInt16, 1f, false) }, // VoltageA, scaled by the factor at 41343
                        { ParameterId.GeneratorVoltageBC, new CustomModbusAddress(41315, 0, 0, TypeCode.UInt16, 1f, false) }, // VoltageB, scaled by the factor at 41343
                        { ParameterId.GeneratorFrequency, new CustomModbusAddress(41316, 0, 0, TypeCode.UInt16, 1f, false) }, // FrequencyA, scaled by the factor at 41343
                        { ParameterId.EngineCoolantTemperature, new CustomModbusAddress(41318, 0, 0, TypeCode.Int16, 1f, false) }, // EngineCoolantTemperature
                        { ParameterId.EngineOilPressure, new CustomModbusAddress(41319, 0, 0, TypeCode.Int16, 1f, false) }, // EngineOilPressure
                        { ParameterId.LubeOilTemperature, new CustomModbusAddress(41320, 0, 0, TypeCode.Int16, 1f, false) }, // LubeOilTemperature
                        { ParameterId.GeneratorVoltageCA, new CustomModbusAddress(41321, 0, 0, TypeCode.UInt16, 1f, false) }, // VoltageC, scaled by the factor at 41343
                        { ParameterId.GeneratorCurrentA, new CustomModbusAddress(41326, 0, 0, TypeCode.UInt16, 1f, false) }, // live readings block
                        { ParameterId.GeneratorCurrentB, new CustomModbusAddress(41327, 0, 0, TypeCode.UInt16, 1f, false) },
                        { ParameterId.GeneratorCurrentC, new CustomModbusAddress(41328, 0, 0, TypeCode.UInt16, 1f, false) },
                        { ParameterId.GeneratorTrueTotalPower, new CustomModbusAddress(41329, 0, 0, TypeCode.Int16, 0.001f, false) }, // kW on the wire, W in the definition
                        { ParameterId.EngineSpeed, new CustomModbusAddress(41330, 0, 0, TypeCode.UInt16, 1f, false) },
                        { ParameterId.BatteryVoltage, new CustomModbusAddress(41331, 0, 0, TypeCode.Int16, 10f, false) },
                        { ParameterId.EngineFuelLevel, new CustomModbusAddress(41332, 0, 0, TypeCode.Int16, 1f, false) },
                        { ParameterId.EngineCoolantLevel, new CustomModbusAddress(41333, 0, 0, TypeCode.Int16, 1f, false) },
                        { ParameterId.IntakeAirTemperature, new CustomModbusAddress(41334, 0, 0, TypeCode.Int16, 1f, false) },
                        { ParameterId.GeneratorVoltageAverageLineToLine, new CustomModbusAddress(41335, 0, 0, TypeCode.UInt16, 1f, false) },
                        { ParameterId.GeneratorCurrentAverage, new CustomModbusAddress(41336, 0, 0, TypeCode.UInt16, 1f, false) },
                        { ParameterId.GensetControllerTotalOperationTime, new CustomModbusAddress(41337, 0, 0, TypeCode.UInt32, 10f, false) }, // 41337-41338
                        { ParameterId.EngineTotalRunTime, new CustomModbusAddress(41346, 0, 0, TypeCode.UInt32, 10f, false) }, // 41346-41347, the two live registers only the DEC 6000 reads
                        { ParameterId.GensetSystemVoltage, new CustomModbusAddress(41406, 0, 0, TypeCode.UInt16, 1f, false) }, // GensetInformation.SystemVoltage (x10 above 600 V)
                        { ParameterId.VoltageMatchWindow, new CustomModbusAddress(42001, 0, 0, TypeCode.UInt16, 10f, false) }, // synchronizer block 42000-42034
                        { ParameterId.VoltageMatchGain, new CustomModbusAddress(42002, 0, 0, TypeCode.UInt16, 100f, false) },
                        { ParameterId.VoltageMatchReset, new CustomModbusAddress(42003, 0, 0, TypeCode.UInt16, 100f, false) },
                        { ParameterId.SyncFrequencyWindow, new CustomModbusAddress(42004, 0, 0, TypeCode.UInt16, 100f, false) },
                        { ParameterId.FrequencyMatchGain, new CustomModbusAddress(42005, 0, 0, TypeCode.UInt16, 100f, false) },
                        { ParameterId.PhaseMatchWindow, new CustomModbusAddress(42006, 0, 0, TypeCode.UInt16, 10f, false) },
                        { ParameterId.PhaseMatchGain, new CustomModbusAddress(42007, 0, 0, TypeCode.UInt16, 100f, false) },
                        { ParameterId.PhaseMatchReset, new CustomModbusAddress(42008, 0, 0, TypeCode.UInt16, 100f, false) },
                        { ParameterId.DwellTime, new CustomModbusAddress(42009, 0, 0, (TypeCode)TypeCodeModbus.Time, 1f, false) }, // minutes:seconds
                        { ParameterId.FailToSyncDelay, new CustomModbusAddress(42010, 0, 0, (TypeCode)TypeCodeModbus.Time, 1f, false) }, // minutes:seconds
                        { ParameterId.SyncBusVoltage, new CustomModbusAddress(42011, 0, 0, TypeCode.UInt16, 1f, false) },
                        { ParameterId.SyncGensetVoltage, new CustomModbusAddress(42012, 0, 0, TypeCode.UInt16, 1f, false) },
                        { ParameterId.SyncBusFrequency, new CustomModbusAddress(42013, 0, 0, TypeCode.UInt16, 100f, false) },
                        { ParameterId.SyncGensetFrequency, new CustomModbusAddress(42014, 0, 0, TypeCode.UInt16, 100f, false) },
                        { ParameterId.SyncGenBusPhaseDifference, new CustomModbusAddress(42015, 0, 0, TypeCode.Int16, 10f, false) },
                        { ParameterId.SyncTimeRemaining, new CustomModbusAddress(42016, 0, 0, (TypeCode)TypeCodeModbus.Time, 1f, false) }, // minutes:seconds
                        { ParameterId.SyncModeInAuto, new CustomModbusAddress(42018, 0, 0, TypeCode.UInt16, 1f, false) }, // action register 2017 (SyncControlOff/Auto/TestCheck/Permissive = 0..3)
                        { ParameterId.ForceBusSensing, new CustomModbusAddress(42034, 0, 0, TypeCode.UInt16, 1f, false) }, // action register 2033 (ForceBusSensingOn/Off = 1/0)
                        { ParameterId.RealPowerSharingGain, new CustomModbusAddress(42050, 0, 0, TypeCode.UInt16, 100f, false) }, // kW load-control block 42050-42072 (actions at 2061, 2065)
                        { ParameterId.RealPowerSharingReset, new CustomModbusAddress(42051, 0, 0, TypeCode.UInt16, 100f, false) },
                        { ParameterId.FrequencyTrimGain, new CustomModbusAddress(42052, 0, 0, TypeCode.UInt16, 100f, false) },
                        { ParameterId.FrequencyTrimReset, new CustomModbusAddress(42053, 0, 0, TypeCode.UInt16, 100f, false) },
                        { ParameterId.RealPowerBaseloadSetpoint, new CustomModbusAddress(42054, 0, 0, TypeCode.UInt16, 10f, false) },
                        { ParameterId.RealPowerRampRate, new CustomModbusAddress(42055, 0, 0, TypeCode.UInt16, 10f, false) },
                        { ParameterId.PercentKwLoad, new CustomModbusAddress(42056, 0, 0, TypeCode.Int16, 10f, false) },
                        { ParameterId.SpeedBias, new CustomModbusAddress(42057, 0, 0, TypeCode.Int16, 100f, false) },
                        { ParameterId.ReactivePowerSharingGain, new CustomModbusAddress(42100, 0, 0, TypeCode.UInt16, 100f, false) }, // kVAR load-control block 42100-42121 (actions at 2115, 2118)
                        { ParameterId.ReactivePowerSharingReset, new CustomModbusAddress(42101, 0, 0, TypeCode.UInt16, 100f, false) },
                        { ParameterId.VoltageTrimGain, new CustomModbusAddress(42102, 0, 0, TypeCode.UInt16, 100f, false) },
                        { ParameterId.VoltageTrimReset, new CustomModbusAddress(42103, 0, 0, TypeCode.UInt16, 100f, false) },
                        { ParameterId.ReactivePowerBaseloadSetpoint, new CustomModbusAddress(42104, 0, 0, TypeCode.UInt16, 10f, false) },
                        { ParameterId.PowerFactorSetting, new CustomModbusAddress(42105, 0, 0, TypeCode.Int16, 100f, false) },
                        { ParameterId.PercentKvarLoad, new CustomModbusAddress(42106, 0, 0, TypeCode.Int16, 10f, false) },
                        { ParameterId.VoltageBias, new CustomModbusAddress(42107, 0, 0, TypeCode.Int16, 100f, false) },
                        { ParameterId.SyncMeteringGeneratorState, new CustomModbusAddress(42250, 0, 0, TypeCode.UInt16, 1f, false) }, // paralleling status block 42250-42261, read by every DEC 6000 set
                        { ParameterId.SyncMeteringCircuitBreakerClosed, new CustomModbusAddress(42251, 0, 1, TypeCode.UInt16, 1f, false) }, // bit 0
                        { ParameterId.SyncMeteringSpeedBias, new CustomModbusAddress(42252, 0, 0, TypeCode.Int16, 100f, false) },
                        { ParameterId.SyncMeteringVoltageBias, new CustomModbusAddress(42253, 0, 0, TypeCode.Int16, 100f, false) },
                        { ParameterId.EngineCoolDownDelay, new CustomModbusAddress(42305, 0, 0, TypeCode.UInt16, 1f, false) }, // Stopping Time thru Minimum Cool-Down Timer block (hours:minutes)
                    }
                },
            };
        }

        #endregion
    }
}
