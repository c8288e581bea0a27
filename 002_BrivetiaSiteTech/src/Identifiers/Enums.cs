namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// Represents the application types of the ATS.
    /// </summary>
    public enum ApplicationType
    {
        /// <summary>
        /// None.
        /// </summary>
        None = 0,

        /// <summary>
        /// Optimized for marine application.
        /// </summary>
        Marine = 1,

        /// <summary>
        /// Optimized for mobile application.
        /// </summary>
        Mobile = 2,

        /// <summary>
        /// Optimized for stationary application.
        /// </summary>
        Stationary = 3,
    }

    /// <summary>
    /// Represents the ATS use cases.
    /// </summary>
    public enum AtsLoadControlMode
    {
        /// <summary>
        /// None.
        /// </summary>
        None = 0,

        /// <summary>
        /// ATS Use Case, "Time Based".
        /// </summary>
        TimeBased = 1,

        /// <summary>
        /// ATS Use Case, "Current Based".
        /// </summary>
        CurrentBased = 2,
    }

    /// <summary>
    /// Represents the ATS load control manual mode.
    /// </summary>
    public enum AtsManualMode
    {
        /// <summary>
        /// Source Autoselect with override.
        /// </summary>
        AutoOverride = 0,

        /// <summary>
        /// TDED CTL Mode.
        /// </summary>
        NonAutomatic = 1,
    }

    /// <summary>
    /// Represents the authentication status bit field.
    /// </summary>
    /// <remarks>
    /// MacMismatch will be combined with one or more other flags.
    /// </remarks>
    [System.Flags]
    public enum AuthenticationStatus
    {
        /// <summary>
        /// Not set.
        /// </summary>
        None = 0x00,

        /// <summary>
        /// Is authenticated.
        /// </summary>
        IsAuthenticated = 0x01,

        /// <summary>
        /// MAC mismatch.
        /// </summary>
        MacMismatch = 0x02,
    }

    /// <summary>
    /// BatteryChargerCurve indicates which portion of the battery charging cycle is currently in effect.
    /// </summary>
    public enum BatteryChargerCurve
    {
        /// <summary>
        /// Values 0 to 7 fill a 3-bit range. NotAvailable takes the highest value, 7.
        /// </summary>
        ChargerCurveIdle = 0,
        ChargerCurveBulk = 1,
        ChargerCurveAbsorption = 2,
        ChargerCurveFloat = 3,
        ChargerCurveEqualize = 4,
        ChargerCurveRefreshCycle = 5,
        ChargerCurveBatteryRecovery = 6,
        ChargerCurveNotAvailable = 7
    }

    /// <summary>
    /// Battery Charger Device Id's.
    /// </summary>
    public enum BatteryChargerDeviceId
    {
        /// <summary>
        /// The IDs are zero-based: BatteryChargerDevice1 is 0 and BatteryChargerDevice4 is 3.
        /// Subtract one when converting a 1-based device number.
        /// </summary>
        BatteryChargerDevice1 = 0,
        BatteryChargerDevice2 = 1,
        BatteryChargerDevice3 = 2,
        BatteryChargerDevice4 = 3
    }

    /// <summary>
    /// BatteryChargerLineState
    /// </summary>
    public enum BatteryChargerLineState
    {
        /// <summary>
        /// Values 0 to 3 fill a 2-bit range. NotAvailable takes the highest value, 3.
        /// </summary>
        ChargerLinePowerDisconnected = 0,
        ChargerLinePowerConnected = 1,
        ChargerLinePowerError = 2,
        ChargerLinePowerNotAvailable = 3
    }

    /// <summary>
    /// Values 0 through 15 fill a 4-bit range. The reserved members keep the numbering contiguous,
    /// so a raw value from 3 to 12 still maps to a named member. Removing one would leave that
    /// value unnamed.
    /// </summary>
    public enum BatteryChargerState : int
    {
        ChargerIdling = 0,
        ChargerCharging = 1,
        ChargerStandby = 2,
        ChargerReserved3 = 3,
        ChargerReserved4 = 4,
        ChargerReserved5 = 5,
        ChargerReserved6 = 6,
        ChargerReserved7 = 7,
        ChargerReserved8 = 8,
        ChargerReserved9 = 9,
        ChargerReserved10 = 10,
        ChargerReserved11 = 11,
        ChargerReserved12 = 12,
        /// <summary>
        /// BatteryFailure, ChargerFailure and ChargerNotAvailable sit at the top of the range, 13
        /// to 15. Code that treats "value below 3" as a normal state must not also treat the
        /// reserved values as valid.
        /// </summary>
        BatteryFailure = 13,
        ChargerFailure = 14,
        ChargerNotAvailable = 15
    }

    /// <summary>
    /// BatteryChargerSystemVoltage
    /// </summary>
    public enum BatteryChargerSystemVoltage
    {
        /// <summary>
        /// Zero, the default, selects the 12 VDC system.
        /// </summary>
        System12VDC = 0,
        System24VDC = 1
    }

    /// <summary>
    /// BatteryTypology.
    /// </summary>
    public enum BatteryTopology
    {
        /// <summary>
        /// Setting the topology to default; this will automatically set any battery topology value to VRLA.
        /// </summary>
        Default = 0,
        /// <summary>
        /// Default (0) is distinct from VRLA (1) here. The mapping to VRLA described above happens
        /// on the device side, not in this enum.
        /// </summary>
        VRLA = 1,
        AGM = 2,
        Gel = 3,
        NiCd = 4
    }

    /// <summary>
    /// Represents the baud rate.
    /// </summary>
    public enum BaudRate
    {
        /// <summary>
        /// None.
        /// </summary>
        None = 0,

        /// <summary>
        /// 9600 bits persecond.
        /// </summary>
        Bps9600 = 1,

        /// <summary>
        /// 19.2K bits persecond.
        /// </summary>
        Bps19200 = 2,

        /// <summary>
        /// 38.4K bits persecond.
        /// </summary>
        Bps38400 = 3,

        /// <summary>
        /// 57.6K bits persecond.
        /// </summary>
        Bps57600 = 4,

        /// <summary>
        /// 115.2K bits persecond.
        /// </summary>
        Bps115200 = 5,
    }

    /// <summary>
    /// Represents the Prime TCX-L board families.
    /// </summary>
    public enum BoardFamilies
    {
        // Note:
        // All identifiers added in the future must not change in order to remain backwards-compatible.

        /// <summary>
        /// None.
        /// </summary>
        None = 0,

        /// <summary>
        /// Board family "GM31211".
        /// </summary>
        GM31211 = 17,

        /// <summary>
        /// Board family "GM64497".
        /// </summary>
        GM64497 = 18,

        /// <summary>
        /// Board family "GM69560".
        /// </summary>
        GM69560 = 19,

        /// <summary>
        /// Board family "B361590".
        /// </summary>
        B361590 = 20,

        /// <summary>
        /// Board family "GM28824".
        /// </summary>
        GM28824 = 21,

        /// <summary>
        /// Board family "GM35950".
        /// </summary>
        GM35950 = 22,

        /// <summary>
        /// Board family "GM46715".
        /// </summary>
        GM46715 = 23,

        /// <summary>
        /// Board family "GM39556".
        /// </summary>
        GM39556 = 24,

        /// <summary>
        /// Board family "GM47063".
        /// </summary>
        GM47063 = 25,

        /// <summary>
        /// Board family "GM60441".
        /// </summary>
        GM60441 = 31,

        /// <summary>
        /// Board family "GM60443".
        /// </summary>
        GM60443 = 32,

        /// <summary>
        /// Board family "GM49103".
        /// </summary>
        GM49103 = 33,

        /// <summary>
        /// Board family "GM55397".
        /// </summary>
        GM55397 = 34,

        /// <summary>
        /// Board family "GM60215".
        /// </summary>
        GM60215 = 35,

        /// <summary>
        /// Board family "GM59925".
        /// </summary>
        GM59925 = 36,

        /// <summary>
        /// Board family "GM64343".
        /// </summary>
        GM64343 = 37,

        /// <summary>
        /// Board family "GM62865".
        /// </summary>
        GM62865 = 38,

        /// <summary>
        /// Board family "ReservedForDec5000".
        /// </summary>
        ReservedForDec5000 = 39,

        /// <summary>
        /// Board family "ReservedForBatteryCharger"
        /// </summary>
        ReservedForBatteryCharger = 40,

        /// <summary>
        /// Board family "GM70364".
        /// </summary>
        GM70364 = 41,

        /// <summary>
        /// Board family "GM55132".
        /// </summary>
        GM55132 = 42,

        /// <summary>
        /// Board family "GM64079".
        /// </summary>
        GM64079 = 43,

        /// <summary>
        /// Board family "GM77225".
        /// </summary>
        GM77225 = 44,

        /// <summary>
        /// Board family "GM77567".
        /// </summary>
        GM77567 = 47,

        /// <summary>
        /// Board family "GM86789".
        /// </summary>
        GM86789 = 49,

        /// <summary>
        /// Board family "GM86125".
        /// </summary>
        GM86125 = 50,

        /// <summary>
        /// Board family "Dec4000"
        /// </summary>
        ReservedForDec4000 = 64,

    }

    /// <summary>
    /// Inside this namespace, an unqualified Boolean resolves to this enum rather than
    /// System.Boolean. It cannot be used in if conditions without comparing to True or False.
    /// </summary>
    public enum Boolean
    {
        /// <summary>
        /// False = 0, so default(Boolean) is False.
        /// </summary>
        False = 0,
        True = 1
    }

    public enum BusId
    {
        /// <summary>
        /// Zero means the unit is on no bus. Bus numbers match the member values 1 and 2.
        /// </summary>
        Offline = 0,
        Bus1 = 1,
        Bus2 = 2
    }

    /// <summary>
    /// Represents the calendar intervals of executable event schedule.
    /// </summary>
    public enum CalendarInterval
    {
        /// <summary>
        /// Numbering starts at 3. The default value 0, and also 1 and 2, are not named members, so
        /// an uninitialized CalendarInterval is not a valid interval.
        /// </summary>
        Hourly = 3,

        Daily = 4,

        Weekly = 5,

        EveryOtherWeek = 6,

        Monthly = 7
    }

    /// <summary>
    /// Represents the combined state of a value indicating whether a system is being inhibited.
    /// </summary>
    /// <remarks>
    /// Not Used excludes the system ID from the SA's use of the entire alarm. Not applicable to a GSC; alarm reports will never change to Not Used.
    /// </remarks>
    public enum CanNotInhibitedInhibitedNotUsed
    {
        /// <summary>
        /// Alarm is not inhibited.
        /// </summary>
        NotInhibited = 0,

        /// <summary>
        /// Alarm is inhibited (will be ignored by SA).
        /// </summary>
        Inhibited = 1,

        /// <summary>
        /// NotUsed and NotAvailable complete the 2-bit range 0 to 3. Per the remarks above, a GSC
        /// never reports NotUsed.
        /// </summary>
        NotUsed = 2,
        NotAvailable = 3
    }

    /// <summary>
    /// Values to identify the I/O module's analog inputs type.
    /// </summary>
    public enum CanOpenAnComboIoAnInputType
    {
        /// <summary>
        /// Values 2 to 4 are unnamed. Current0To40mA is 5, so raw values in that gap do not map to
        /// a member.
        /// </summary>
        CurrentPlusMinus20mA = 0,

        VoltagePlusMinus10Vdc = 1,

        Current0To40mA = 5
    }

    /// <summary>
    /// Values to identify the I/O module's analog output type.
    /// </summary>
    public enum CanOpenAnComboIoAnOutputType
    {
        /// <summary>
        /// These values match the first two members of CanOpenAnComboIoAnInputType.
        /// </summary>
        CurrentPlusMinus20mA = 0,

        VoltagePlusMinus10Vdc = 1
    }

    /// <summary>
    /// Values to identify the I/O module's part number
    /// </summary>
    public enum CanOpenDigIoPartNumber
    {
        /// <summary>
        /// Zero, the default, selects the first part number, not an "unknown" value.
        /// </summary>
        GM31613391201 = 0,

        IOModule11609000000 = 1,

        IOModule11609000700 = 2
    }

    /// <summary>
    /// Values to identify the I/O module's temperature I/O type.
    /// </summary>
    public enum CanOpenTempIoType
    {
        /// <summary>
        /// Zero, the default, selects PT100.
        /// </summary>
        PT100 = 0,

        Couple = 1
    }

    /// <summary>
    /// Values to identify the I/O module's analog inputs type.
    /// </summary>
    public enum CanOpenTempIoV2AnType
    {
        /// <summary>
        /// Zero, the default, selects current input.
        /// </summary>
        Current = 0,

        Voltage = 1
    }

    /// <summary>
    /// Values to identify the I/O module's temperature I/O type.
    /// </summary>
    public enum CanOpenTempIoV2TempType
    {
        PT100 = 0,

        Couple = 1,

        Resistance = 2
    }

    /// <summary>
    /// Values to identify the I/O module's temperature I/O type.
    /// </summary>
    public enum CanOpenTempIoV2TempTypeWPt1000
    {
        /// <summary>
        /// This shares numbering with CanOpenTempIoV2TempType, except that 0 means PT1000 here
        /// instead of PT100. A raw 0 must be read with the enum that matches the module.
        /// </summary>
        PT1000 = 0,

        Couple = 1,

        Resistance = 2
    }

    /// <summary>
    /// Values to identify the I/O module's part number
    /// </summary>
    public enum CanOpenThermIoPartNumber
    {
        /// <summary>
        /// Zero, the default, selects the first part number, not an "unknown" value.
        /// </summary>
        GM31613391401 = 0,

        IOModule11609000100 = 1
    }

    public enum CanProtocol
    {
        /// <summary>
        /// J1939 is 0, so default(CanProtocol) and an uninitialized field read as J1939, not None.
        /// None is 4, and value 3 has no name.
        /// </summary>
        J1939 = 0,

        SmartCraft1B = 1,

        Nmea2000 = 2,

        /// <summary>
        /// None is deliberately not 0. Test for "no protocol" with this member, never with 0.
        /// </summary>
        None = 4,

        SmartCraft1A = 5,

        SmartCraft2 = 6,

        Mcs5 = 7

    }

    /// <summary>
    /// Values are ordered by progress: 0 is not connected, 1 is connected, and 2 is connected and
    /// configured.
    /// </summary>
    public enum ChargerInstalled
    {
        NotConnected = 0,

        Connected = 1,

        Configured = 2
    }

    /// <summary>
    /// Zero, the default, reads as Off.
    /// </summary>
    public enum ChargerStatus
    {
        Off = 0,

        Float = 1,

        Equalize = 2,

        Deep = 3,

        Erratic = 4
    }

    /// <summary>
    /// Represents values for the "Common Alarm" command that is sent to a GAC-1200.
    /// </summary>
    public enum CommonAlarm1200
    {
        /// <summary>
        /// The v1 numbering differs from CommonAlarm1200v2 from LoadBankControlActive onward. For
        /// example, LoadBankControlActive is 49 here and 50 in v2, and ModbusControlledRdo1On is 84
        /// here and 85 in v2. From RemoteCommonAlarm (106) upward the values match. Pick the enum
        /// that matches the gateway version before casting a raw value.
        /// </summary>
        PreferredSourceAvailable = 34,

        StandbySourceAvailable = 35,

        ContactorInPreferredPosition = 36,

        ContactorInStandbyPosition = 37,

        ContactorInOffPosition = 38,

        ContactorInSource1Position = 39,

        ContactorInSource2Position = 40,

        NotInAuto = 41,

        LoadControlActive = 42,

        ExternalBatteryLow = 43,

        ExerciserActive = 44,

        TestModeActive = 45,

        PeakShaveActive = 46,

        NonEmergencyTransfer = 47,

        LoadBankControlActive = 49,

        InPhaseMonitorSynching = 52,

        Source1UnderVoltage = 54,

        Source1OverVoltage = 55,

        Source1VoltageUnbalanced = 56,

        Source1LossOfPhase = 57,

        Source1PhaseRotationError = 58,

        Source2UnderVoltage = 61,

        Source2OverVoltage = 62,

        Source2VoltageUnbalanced = 63,

        Source2LossOfPhase = 64,

        Source2PhaseRotationError = 65,

        Source2OverFrequency = 66,

        Source2UnderFrequency = 67,

        FailureToAcquireStandby = 68,

        FailureToTransfer = 70,

        ExpansionModuleLostCommunication = 71,

        AuxiliarySwitchFault = 73,

        AuxiliarySwitchOpen = 74,

        ModbusControlledRdo1On = 84,

        ModbusControlledRdo2On = 85,

        ModbusControlledRdo3On = 86,

        ModbusControlledRdo4On = 87,

        RemoteCommonAlarm = 106,

        RemoteMonitorIn1 = 109,

        RemoteMonitorIn2 = 110,

        RemoteMonitorIn3 = 111,

        RemoteMonitorIn4 = 112,

        SystemReady = 120,

        CriticalServiceRequired = 121,

        NonCriticalServiceRequired = 122,

        Source1Available = 124,

        Source2Available = 125,

        ManualTransferWaiting = 166,
    }

    /// <summary>
    /// Represents values for the "Common Alarm" command that is sent to a GAC-1200 Gateway Version 2.
    /// </summary>
    public enum CommonAlarm1200v2
    {
        /// <summary>
        /// Up to NonEmergencyTransfer (47) the values equal CommonAlarm1200. LoadBankControlActive
        /// through ModbusControlledRdo4On are each one higher than in v1, and 106 and above are
        /// unchanged. InServiceDisconnect (247) exists only in the v2 enums.
        /// </summary>
        PreferredSourceAvailable = 34,

        StandbySourceAvailable = 35,

        ContactorInPreferredPosition = 36,

        ContactorInStandbyPosition = 37,

        ContactorInOffPosition = 38,

        ContactorInSource1Position = 39,

        ContactorInSource2Position = 40,

        NotInAuto = 41,

        LoadControlActive = 42,

        ExternalBatteryLow = 43,

        ExerciserActive = 44,

        TestModeActive = 45,

        PeakShaveActive = 46,

        NonEmergencyTransfer = 47,

        LoadBankControlActive = 50,

        InPhaseMonitorSynching = 53,

        Source1UnderVoltage = 55,

        Source1OverVoltage = 56,

        Source1VoltageUnbalanced = 57,

        Source1LossOfPhase = 58,

        Source1PhaseRotationError = 59,

        Source2UnderVoltage = 62,

        Source2OverVoltage = 63,

        Source2VoltageUnbalanced = 64,

        Source2LossOfPhase = 65,

        Source2PhaseRotationError = 66,

        Source2OverFrequency = 67,

        Source2UnderFrequency = 68,

        FailureToAcquireStandby = 69,

        FailureToTransfer = 71,

        ExpansionModuleLostCommunication = 72,

        AuxiliarySwitchFault = 74,

        AuxiliarySwitchOpen = 75,

        ModbusControlledRdo1On = 85,

        ModbusControlledRdo2On = 86,

        ModbusControlledRdo3On = 87,

        ModbusControlledRdo4On = 88,

        RemoteCommonAlarm = 106,

        RemoteMonitorIn1 = 109,

        RemoteMonitorIn2 = 110,

        RemoteMonitorIn3 = 111,

        RemoteMonitorIn4 = 112,

        SystemReady = 120,

        CriticalServiceRequired = 121,

        NonCriticalServiceRequired = 122,

        Source1Available = 124,

        Source2Available = 125,

        ManualTransferWaiting = 166,

        InServiceDisconnect = 247,
    }


    /// <summary>
    /// Represents values for the "Common Alarm" command that is sent to a GAC-1500.
    /// </summary>
    public enum CommonAlarm1500
    {
        /// <summary>
        /// This matches CommonAlarm1200, plus Source1OverFrequency (59), Source1UnderFrequency (60)
        /// and FailureToAcquirePreferred (69). The 1200 enum leaves those values unnamed.
        /// </summary>
        PreferredSourceAvailable = 34,

        StandbySourceAvailable = 35,

        ContactorInPreferredPosition = 36,

        ContactorInStandbyPosition = 37,

        ContactorInOffPosition = 38,

        ContactorInSource1Position = 39,

        ContactorInSource2Position = 40,

        NotInAuto = 41,

        LoadControlActive = 42,

        ExternalBatteryLow = 43,

        ExerciserActive = 44,

        TestModeActive = 45,

        PeakShaveActive = 46,

        NonEmergencyTransfer = 47,

        LoadBankControlActive = 49,

        InPhaseMonitorSynching = 52,

        Source1UnderVoltage = 54,

        Source1OverVoltage = 55,

        Source1VoltageUnbalanced = 56,

        Source1LossOfPhase = 57,

        Source1PhaseRotationError = 58,

        Source1OverFrequency = 59,

        Source1UnderFrequency = 60,

        Source2UnderVoltage = 61,

        Source2OverVoltage = 62,

        Source2VoltageUnbalanced = 63,

        Source2LossOfPhase = 64,

        Source2PhaseRotationError = 65,

        Source2OverFrequency = 66,

        Source2UnderFrequency = 67,

        FailureToAcquireStandby = 68,

        FailureToAcquirePreferred = 69,

        FailureToTransfer = 70,

        ExpansionModuleLostCommunication = 71,

        AuxiliarySwitchFault = 73,

        AuxiliarySwitchOpen = 74,

        ModbusControlledRdo1On = 84,

        ModbusControlledRdo2On = 85,

        ModbusControlledRdo3On = 86,

        ModbusControlledRdo4On = 87,

        RemoteCommonAlarm = 106,

        RemoteMonitorIn1 = 109,

        RemoteMonitorIn2 = 110,

        RemoteMonitorIn3 = 111,

        RemoteMonitorIn4 = 112,

        SystemReady = 120,

        CriticalServiceRequired = 121,

        NonCriticalServiceRequired = 122,

        Source1Available = 124,

        Source2Available = 125,

        ManualTransferWaiting = 166,

    }

    /// <summary>
    /// Represents values for the "Common Alarm" command that is sent to a GAC-1500 Gateway Version 2.
    /// </summary>
    public enum CommonAlarm1500v2
    {
        /// <summary>
        /// This follows the same v2 shift as CommonAlarm1200v2: from LoadBankControlActive (50)
        /// through ModbusControlledRdo4On (88), each value is one higher than in CommonAlarm1500.
        /// </summary>
        PreferredSourceAvailable = 34,

        StandbySourceAvailable = 35,

        ContactorInPreferredPosition = 36,

        ContactorInStandbyPosition = 37,

        ContactorInOffPosition = 38,

        ContactorInSource1Position = 39,

        ContactorInSource2Position = 40,

        NotInAuto = 41,

        LoadControlActive = 42,

        ExternalBatteryLow = 43,

        ExerciserActive = 44,

        TestModeActive = 45,

        PeakShaveActive = 46,

        NonEmergencyTransfer = 47,

        LoadBankControlActive = 50,

        InPhaseMonitorSynching = 53,

        Source1UnderVoltage = 55,

        Source1OverVoltage = 56,

        Source1VoltageUnbalanced = 57,

        Source1LossOfPhase = 58,

        Source1PhaseRotationError = 59,

        Source1OverFrequency = 60,

        Source1UnderFrequency = 61,

        Source2UnderVoltage = 62,

        Source2OverVoltage = 63,

        Source2VoltageUnbalanced = 64,

        Source2LossOfPhase = 65,

        Source2PhaseRotationError = 66,

        Source2OverFrequency = 67,

        Source2UnderFrequency = 68,

        FailureToAcquireStandby = 69,

        FailureToAcquirePreferred = 70,

        FailureToTransfer = 71,

        ExpansionModuleLostCommunication = 72,

        AuxiliarySwitchFault = 74,

        AuxiliarySwitchOpen = 75,

        ModbusControlledRdo1On = 85,

        ModbusControlledRdo2On = 86,

        ModbusControlledRdo3On = 87,

        ModbusControlledRdo4On = 88,

        RemoteCommonAlarm = 106,

        RemoteMonitorIn1 = 109,

        RemoteMonitorIn2 = 110,

        RemoteMonitorIn3 = 111,

        RemoteMonitorIn4 = 112,

        SystemReady = 120,

        CriticalServiceRequired = 121,

        NonCriticalServiceRequired = 122,

        Source1Available = 124,

        Source2Available = 125,

        ManualTransferWaiting = 166,

        InServiceDisconnect = 247,
    }


    /// <summary>
    /// Represents values for the "Common Alarm" command that is sent to a GAC-750.
    /// </summary>
    public enum CommonAlarm750
    {
        /// <summary>
        /// These values follow the v1 numbering. Only a subset of the 1200/1500 alarms is named
        /// here, so a cast from a raw value may produce an unnamed member.
        /// </summary>
        PreferredSourceAvailable = 34,

        StandbySourceAvailable = 35,

        ContactorInPreferredPosition = 36,

        ContactorInStandbyPosition = 37,

        ContactorInSource1Position = 39,

        ContactorInSource2Position = 40,

        NotInAuto = 41,

        Source1Available = 124,

        Source2Available = 125,
    }

    /// <summary>
    /// Represents values for the "Common Alarm" command that is sent to a GAC-750.
    /// </summary>
    public enum CommonAlarm750v2
    {
        /// <summary>
        /// These values follow the v2 numbering, for example InPhaseMonitorSynching = 53 and
        /// FailureToTransfer = 71, not the v1 numbering used by CommonAlarm750. A raw value must be
        /// cast to the enum matching the gateway version.
        /// </summary>
        ContactorInPreferredPosition = 36,

        ContactorInStandbyPosition = 37,

        ContactorInOffPosition = 38,

        ContactorInSource1Position = 39,

        ContactorInSource2Position = 40,

        NotInAuto = 41,

        ExerciserActive = 44,

        TestModeActive = 45,

        InPhaseMonitorSynching = 53,

        Source1PhaseRotationError = 59,

        Source2PhaseRotationError = 66,

        FailureToAcquireStandby = 69,

        FailureToTransfer = 71,

        AuxiliarySwitchFault = 74,

        AuxiliarySwitchOpen = 75,

        RemoteCommonAlarm = 106,

        SystemReady = 120,

        Source1Available = 124,

        Source2Available = 125,
    }

    /// <summary>
    /// Component software update status used during an update
    /// operation.
    /// </summary>
    public enum ComponentUpdateStatus : int
    {
        /// <summary>
        /// Record created, service started
        /// </summary>
        ServiceStarted = 0,
        
        /// <summary>
        /// Record created, service started, GSC sending data
        /// </summary>
        SendingToComponent = 1,
        
        /// <summary>
        /// Record created, service started, GSC sending data successful, component still updating
        /// </summary>
        SendSuccessful = 2,
        
        /// <summary>
        /// Record created, service started, component updating
        /// </summary>
        ComponentUpdating = 3,
        
        /// <summary>
        /// Record created, service started, component updated
        /// </summary>
        Success = 4,

        /// <summary>
        /// Failure indication
        /// </summary>
        Failure = -1,

        /// <summary>
        /// Invalid ComponentID
        /// </summary>
        InvalidComponentId = -2,

        Error = 5,

        TimedOut = 6,
    }

    /// <summary>
    /// EventConfigIoDefault defines the Config I/O Defaults for FEAS so generator events can be configured.
    /// </summary>
    public enum ConfigIoDefaultEvents
    {
        /// <summary>
        /// Zero means no default output is assigned to the event.
        /// </summary>
        None = 0,

        CommonOutputOn_Fault = 1,

        CommonOutputOn_Warning = 2,

        Apm603Cmd = 3,
    }

    /// <summary>
    /// EventConfigIoDefaultParams defines the Config IO Parameter Defaults for FEAS so Common Parameters can be configured.
    /// </summary>
    public enum ConfigIoDefaultParams
    {
        /// <summary>
        /// Zero means no parameter default is applied.
        /// </summary>
        None = 0,

        EvtGen_DigitalInputReset = 1,

        Paralleling_LoadEnDigIn = 2,

        Paralleling_DisableSync = 3,

        GenManagement_RemoveFromService = 4,

        GeneratorDiagnostics = 5,
    }

    /// <summary>
    /// Values 0 to 3 come from software and 4 to 7 from a digital input, in the same order: Off,
    /// Auto, TestCheck, Permissive. Subtracting 4 maps a digital-input value to its software
    /// counterpart.
    /// </summary>
    public enum ControlSourceAndStatus
    {
        SoftwareOff = 0,

        SoftwareAuto = 1,

        SoftwareTestCheck = 2,

        SoftwarePermissive = 3,

        DigitalInputOff = 4,

        DigitalInputAuto = 5,

        DigitalInputTestCheck = 6,

        DigitalInputPermissive = 7,

        DeviceToExternal = 8,

        ExternalToDevice = 9,

        Off = 10,

        Start = 11,

        Stop = 12,
    }

    /// <summary>
    /// Values 0 and 1 come from software, and 2 and 3 from a digital input. In both pairs, the even
    /// value means off.
    /// </summary>
    public enum ControlSourceEnable
    {
        SoftwareOff = 0,

        SoftwareOn = 1,

        DigitalInputOff = 2,

        DigitalInputOn = 3,

        Disabled = 4,

        Enabled = 5,

        Off = 6,

        On = 7,
    }

    /// <summary>
    /// Severity values are not ordered by magnitude. Shutdown (0x232) is numerically smaller than
    /// Notice (0x501), so never compare or sort severities with &lt; or &gt;. Compare against the
    /// named members instead.
    /// </summary>
    public enum CustomEventSeverity
    {
        /// <summary>
        /// None is the only zero member, so default(CustomEventSeverity) reads as None.
        /// </summary>
        None = 0x000,

        Notice = 0x501,

        Warning = 0x689,

        Shutdown = 0x232
    }

    /// <summary>
    /// Zero, the default, selects the fastest rate, one second.
    /// </summary>
    public enum DataLoggerSampleRateEnum
    {
        OneSec = 0,

        TenSec = 1,

        OneMin = 2,

        FifteenMin = 3,

        OneHour = 4,

        OneDay = 5
    }

    /// <summary>
    /// Zero, the default, reads as Stopped.
    /// </summary>
    public enum DataLoggerStatusEnum
    {
        /// <summary>
        /// Data logging operation has stopped
        /// </summary>
        Stopped = 0,

        /// <summary>
        /// Data logging operation is running
        /// </summary>
        Started = 1
    }




    /// <summary>
    /// Zero, the default, selects month-date-year ordering.
    /// </summary>
    public enum DateFormat
    {
        MonthDateYear = 0,

        DateMonthYear = 1,
    }

    /// <summary>
    /// Inside this namespace, an unqualified DayOfWeek resolves to this enum, not System.DayOfWeek.
    /// The numbering matches System.DayOfWeek (Sunday = 0), so a cast between the two preserves the
    /// day.
    /// </summary>
    public enum DayOfWeek
    {
        Sunday = 0,
        Monday = 1,
        Tuesday = 2,
        Wednesday = 3,
        Thursday = 4,
        Friday = 5,
        Saturday = 6
    }

    /// <summary>
    /// Numbering starts at 1. Zero, the default of an unset field, names no input function.
    /// </summary>
    public enum Dec6000DigitalInputFunction
    {
        Warning = 1,

        ShutdownTypeA = 2,

        ShutdownTypeB = 3,

        VoltageRaise = 4,

        VoltageLower = 5,

        VarPFMode = 6,

        RemoteShutdown = 7,

        RemoteReset = 8,

        AirDamper = 9,

        LowFuelWarning = 10,

        FieldOverVolts = 11,

        IdleMode = 12,

        BattleMode = 13,

        GroundFault = 14,

        BatteryChargerFault = 15,

        HighOilTemperature = 16,

        LowCoolantLevel = 17,

        LowCoolantTemperature = 18,

        BreakerClosed = 19,

        EnableSynch = 20,

        AfmShutdown = 21,

        KnockShutdown = 22,

        DetonationWarning = 23,

        DetonationShutdown = 24,

        LowFuelShutdown = 25,

        /// <summary>
        /// UtilityBreakerClosed
        /// </summary>
        UtilityBreakerClosed = 26,

        OpenCommand = 27,

        CloseCommand = 28,

        RaiseSpeed = 29,

        LowerSpeed = 30,

        SyncAuto = 31,

        SyncPermissive = 32,

        SyncCheck = 33,

        SyncReset = 34,

        FirstOnEnable = 35,

        FirstOnReset = 36,

        LoadEnable = 37,

        KwBaseloadMode = 38,

        KwRampHoldEnable = 39,

        FrequencyTrimEnable = 40,

        VoltageTrimEnable = 41,

        SystemKwControlEnable = 42,

        SystemKvarControlEnable = 43,

        ExternalKwSetpointEnable = 44,

        ExternalKvarPowerFactorSetpointEnable = 45,

        KvarControlEnable = 46,

        PowerFactorControlEnable = 47,

        ReactiveDroopControlEnable = 48,

        CircuitBreakerCommonFaultReset = 49,

        GenCircuitBreakerOverCurrentTrip = 50,

        VsgDisable = 51,

        LowAmbientTemperature = 52,

        LowAmbientTemperatureOilPrime = 53,
    }

    /// <summary>
    /// DDEC detonation reaction mode.
    /// </summary>
    public enum DetonationReactionMode
    {
        /// <summary>
        /// DSM mode.
        /// </summary>
        DSM = 0,

        /// <summary>
        /// KDM mode.
        /// </summary>
        KDM = 1,
    }

    /// <summary>
    /// Values 8, 9, 15, 16 and 41 to 100 are unnamed. The numbers are sent as-is, so existing
    /// members must keep their values. TestEventLog sits apart at 101.
    /// </summary>
    public enum DeviceAction
    {
        None = 0,

        /// <summary>
        /// Start the device.
        /// </summary>
        Start = 1,

        /// <summary>
        /// Stop the device.
        /// </summary>
        Stop = 2,

        /// <summary>
        /// Reset active faults on the device.
        /// </summary>
        ResetFaults = 3,

        /// <summary>
        /// Reset maintenance records on the device.
        /// </summary>
        ResetMaintenanceRecords = 4,

        /// <summary>
        /// Start peak shave control action on the device.
        /// </summary>
        StartPeakShave = 5,

        /// <summary>
        /// End peak shave control action on the device.
        /// </summary>
        EndPeakShave = 6,

        /// <summary>
        /// Start warmup idle control action on the device.
        /// </summary>
        StartWarmupIdle = 7,

        /// <summary>
        /// Force transfer to off on the device.
        /// </summary>
        ForceTransferToOff = 10,

        /// <summary>
        /// Resume operation of the device.
        /// </summary>
        ResumeOperation = 11,

        /// <summary>
        /// End current time delay action on the device.
        /// </summary>
        EndCurrentTimeDelay = 12,

        /// <summary>
        /// Reset to device defaults on the device.
        /// </summary>
        ResetToDeviceDefaults = 13,

        /// <summary>
        /// Reset all writeable parameters to device defaults on the device.
        /// </summary>
        ResetWriteableParameters = 14,

        /// <summary>
        /// Start loaded exercise action on the device.
        /// </summary>
        StartLoadedExercise = 17,

        /// <summary>
        /// Start unloaded full speed exercise action on the device.
        /// </summary>
        StartUnloadedFullSpeedExercise = 18,

        /// <summary>
        /// Start variable speed exercise action on the device.
        /// </summary>
        StartVariableSpeedExercise = 19,

        /// <summary>
        /// End exercise action on the device.
        /// </summary>
        EndExercise = 20,

        /// <summary>
        /// Start exercise action and reset schedule on the device.
        /// </summary>
        StartExerciseAndResetSchedule = 21,

        /// <summary>
        /// From here on, members carry no documentation comments. They continue the numbering
        /// without gaps from 22 to 40.
        /// </summary>
        SyncControlOff = 22,

        SyncControlAuto = 23,

        SyncControlTestCheck = 24,

        SyncControlPermissive = 25,

        VoltageJogUp = 26,

        VoltageJogDown = 27,

        SpeedJogUp = 28,

        SpeedJogDown = 29,

        BreakerClose = 30,

        BreakerOpen = 31,

        BreakerLoad = 32,

        BreakerUnload = 33,

        ResetKwLoadControlDefaults = 34,

        ResetKvarLoadControlDefaults = 35,

        ForceBusSensingOn = 36,

        ForceBusSensingOff = 37,

        ClearLogFaults = 38,

        StartEcoCycle = 39,

        RemoteReset = 40,

        TestEventLog = 101,

        ClearEmergencyStop = 102,

        ClearForceBusSensing = 103,

        CloseGeneratorMainContactor = 104,

        ForceBusSensing = 105,

        LS_SynchStartKvar = 106,

        LS_SynchStopKvar = 107,

        OpenGeneratorMainContactor = 108,

        ResetParameterDefaults = 109,
    }

    /// <summary>
    /// DeviceAlertLevel - Type of alert that can be sent by a device
    /// </summary>
    public enum DeviceAlertLevel
    {
        /// <summary>
        /// Send a warning alert
        /// </summary>
        Warning = 2,

        /// <summary>
        /// Send a fault alert
        /// </summary>
        Fault = 3,
    }
}
