namespace Brivetia.SiteTech.Identifiers {
    using System;
    using System.Linq;

    /// <summary>
    /// Low bank of separate group of digital inputs
    /// </summary>
    public enum DigitalInput64Event : long {
        /// <summary>
        ///  No event has occurred
        /// </summary>
        None = 0,

        /// <summary>
        ///  Remote device reset
        /// </summary>
        RemoteReset = 520159411,

        /// <summary>
        /// The members from here to DroopSharingEnabled share their names with members of
        /// DigitalInputEvent but carry different numbers. Map between the two enums by name, never
        /// by casting the value.
        /// </summary>
        StandaloneOperation = 520159636,

        LoadEnable = 520159637,

        BaseloadMode = 520159638,

        SystemControlMode = 520159639,

        SystemSyncMode = 520159640,

        EnableTrims = 520159641,

        DroopSharingEnabled = 520159823,

        /// <summary>
        ///  Battery charger fault warning
        /// </summary>
        BatteryChargerFaultWarning = 520224773,

        /// <summary>
        ///  Ground fault detection input became active
        /// </summary>
        GroundFaultInputWarning = 520224789,

        /// <summary>
        ///  Configurable digital input became active
        /// </summary>
        AuxiliaryInputWarning = 520224791,

        /// <summary>
        ///  Fuel tank leak input became active
        /// </summary>
        FuelTankLeakWarning = 520224803,

        /// <summary>
        ///  Reserve oil empty warning
        /// </summary>
        ReserveOilEmptyWarning = 520225021,

        /// <summary>
        ///  Unit enclosure intrusion detection input became active
        /// </summary>
        CabinetIntrusionAlarmWarning = 520225023,

        /// <summary>
        ///  Diesel particulate filter issue warning
        /// </summary>
        DieselParticulateFilterWarning = 520225195,

        /// <summary>
        ///  Engine fluid leak detection warning
        /// </summary>
        EngineFluidLeakWarning = 520225196,

        /// <summary>
        ///  Exhaust gas recirculation (EGR) system issue warning
        /// </summary>
        EgrSystemFaultWarning = 520225197,

        /// <summary>
        ///  Configurable auxiliary input became active
        /// </summary>
        AuxiliaryInputShutdown = 520355863,

        /// <summary>
        ///  Fuel tank leak input became active
        /// </summary>
        FuelTankLeakShutdown = 520355875,

        /// <summary>
        ///  Diesel particulate filter (OBD software service needed) shutdown
        /// </summary>
        DieselParticulateFilterShutdown = 520356267,

        /// <summary>
        ///  Exhaust gas recirculation (EGR) system issue shutdown
        /// </summary>
        EgrSystemFaultShutdown = 520356269,

        /// <summary>
        /// The name matches DigitalInputEvent.ChicagoCodeActive, but the number differs. Convert
        /// between the two only through the name.
        /// </summary>
        ChicagoCodeActive = 520421398,

        IdleStartCommandIssued = 520421605,

        SynchronizationDisabled = 520421789,

        EnableGeneratorManagement = 520421808,

        BattleModeEnabled = 520421830,

        WaitToStartActive = 520421970,

        /// <summary>
        ///  Engine Oil Pressure, Shorted High, Warning event
        /// </summary>
        EngineOilPressureShortedHighWarning = 4733104422913,

        /// <summary>
        ///  Engine Oil Pressure, Shorted High, Shutdown event
        /// </summary>
        EngineOilPressureShortedHighShutdown = 4733104553985,

        /// <summary>
        ///  Engine Oil Pressure, Shorted Low, Shutdown event
        /// </summary>
        EngineOilPressureShortedLowShutdown = 4733121331201,

        /// <summary>
        ///  Engine Oil Pressure, Open Circuit shutdown
        /// </summary>
        EngineOilPressureOpenCircuitShutdown = 4733138108417,

        /// <summary>
        ///  Engine Oil Pressure, Low, Warning event
        /// </summary>
        EngineOilPressureLowWarning = 4733356081153,

        /// <summary>
        ///  Engine Oil Pressure, Low, Shutdown event
        /// </summary>
        EngineOilPressureLowShutdown = 4733356212225,

        /// <summary>
        ///  Engine Coolant Temperature, Shorted High, Warning event
        /// </summary>
        EngineCoolantTemperatureShortedHighWarning = 4737399390209,

        /// <summary>
        ///  Engine Coolant Temperature, Shorted High, Shutdown event
        /// </summary>
        EngineCoolantTemperatureShortedHighShutdown = 4737399521281,

        /// <summary>
        ///  Engine Coolant Temperature, Shorted Low, Warning event
        /// </summary>
        EngineCoolantTemperatureShortedLowWarning = 4737416167425,

        /// <summary>
        ///  Engine Coolant Temperature, Shorted Low, Shutdown event
        /// </summary>
        EngineCoolantTemperatureShortedLowShutdown = 4737416298497,

        /// <summary>
        ///  Engine Coolant Temperature, Open Circuit, Warning event
        /// </summary>
        EngineCoolantTemperatureOpenCircuitWarning = 4737432944641,

        /// <summary>
        ///  Engine Coolant Temperature, Open Circuit, Shutdown event
        /// </summary>
        EngineCoolantTemperatureOpenCircuitShutdown = 4737433075713,

        /// <summary>
        ///  Engine Coolant Temperature, High, Warning event
        /// </summary>
        EngineCoolantTemperatureHighWarning = 4737617494017,

        /// <summary>
        ///  Engine Coolant Temperature, High, Shutdown event
        /// </summary>
        EngineCoolantTemperatureHighShutdown = 4737617625089,

        /// <summary>
        ///  Engine Coolant Temperature, Low, Warning event
        /// </summary>
        EngineCoolantTemperatureLowWarning = 4737651048449,

        /// <summary>
        ///  Engine Coolant Temperature, Low, Shutdown event
        /// </summary>
        EngineCoolantTemperatureLowShutdown = 4737651179521,

        /// <summary>
        ///  Engine Oil Level, Shorted High, Warning event
        /// </summary>
        EngineOilLevelShortedHighWarning = 4741694357505,

        /// <summary>
        ///  Engine Oil Level, Shorted High, Shutdown event
        /// </summary>
        EngineOilLevelShortedHighShutdown = 4741694488577,

        /// <summary>
        ///  Engine Oil Level, Shorted Low, Warning event
        /// </summary>
        EngineOilLevelShortedLowWarning = 4741711134721,

        /// <summary>
        ///  Engine Oil Level, Shorted Low, Shutdown event
        /// </summary>
        EngineOilLevelShortedLowShutdown = 4741711265793,

        /// <summary>
        ///  Engine Oil Level, Open Circuit, Warning event
        /// </summary>
        EngineOilLevelOpenCircuitWarning = 4741727911937,

        /// <summary>
        ///  Engine Oil Level, Open Circuit, Shutdown event
        /// </summary>
        EngineOilLevelOpenCircuitShutdown = 4741728043009,

        /// <summary>
        ///  Engine Oil Level, High, Warning event
        /// </summary>
        EngineOilLevelHighWarning = 4741912461313,

        /// <summary>
        ///  Engine Oil Level, High, Shutdown event
        /// </summary>
        EngineOilLevelHighShutdown = 4741912592385,

        /// <summary>
        ///  Engine Oil Level, Low, Warning event
        /// </summary>
        EngineOilLevelLowWarning = 4741946015745,

        /// <summary>
        ///  Engine Oil Level, Low, Shutdown event
        /// </summary>
        EngineOilLevelLowShutdown = 4741946146817,

        /// <summary>
        ///  Engine Coolant Level, Shorted High, Warning event
        /// </summary>
        EngineCoolantLevelShortedHighWarning = 4745989324801,

        /// <summary>
        ///  Engine Coolant Level, Shorted High, Shutdown event
        /// </summary>
        EngineCoolantLevelShortedHighShutdown = 4745989455873,

        /// <summary>
        ///  Engine Coolant Level, Shorted Low, Warning event
        /// </summary>
        EngineCoolantLevelShortedLowWarning = 4746006102017,

        /// <summary>
        ///  Engine Coolant Level, Shorted Low, Shutdown event
        /// </summary>
        EngineCoolantLevelShortedLowShutdown = 4746006233089,

        /// <summary>
        ///  Engine Coolant Level, Open Circuit, Warning event
        /// </summary>
        EngineCoolantLevelOpenCircuitWarning = 4746022879233,

        /// <summary>
        ///  Engine Coolant Level, Open Circuit, Shutdown event
        /// </summary>
        EngineCoolantLevelOpenCircuitShutdown = 4746023010305,

        /// <summary>
        ///  Engine Coolant Level, High, Warning event
        /// </summary>
        EngineCoolantLevelHighWarning = 4746207428609,

        /// <summary>
        ///  Engine Coolant Level, High, Shutdown event
        /// </summary>
        EngineCoolantLevelHighShutdown = 4746207559681,

        /// <summary>
        ///  Engine Coolant Level, Low, Warning event
        /// </summary>
        EngineCoolantLevelLowWarning = 4746240983041,

        /// <summary>
        ///  Engine Coolant Level, Low, Shutdown event
        /// </summary>
        EngineCoolantLevelLowShutdown = 4746241114113,

        /// <summary>
        ///  Engine Fuel Level, Critically High event
        /// </summary>
        EngineFuelLevelCriticallyHighWarning = 4750233960449,

        /// <summary>
        ///  Engine Fuel Level, Shorted High, Warning event
        /// </summary>
        EngineFuelLevelShortedHighWarning = 4750284292097,

        /// <summary>
        ///  Engine Fuel Level, Shorted High, Shutdown event
        /// </summary>
        EngineFuelLevelShortedHighShutdown = 4750284423169,

        /// <summary>
        ///  Engine Fuel Level, Shorted Low, Warning event
        /// </summary>
        EngineFuelLevelShortedLowWarning = 4750301069313,

        /// <summary>
        ///  Engine Fuel Level, Shorted Low, Shutdown event
        /// </summary>
        EngineFuelLevelShortedLowShutdown = 4750301200385,

        /// <summary>
        ///  Engine Fuel Level, Open Circuit, Warning event
        /// </summary>
        EngineFuelLevelOpenCircuitWarning = 4750317846529,

        /// <summary>
        ///  Engine Fuel Level, Open Circuit, Shutdown event
        /// </summary>
        EngineFuelLevelOpenCircuitShutdown = 4750317977601,

        /// <summary>
        ///  Engine Fuel Level, High, Warning event
        /// </summary>
        EngineFuelLevelHighWarning = 4750502395905,

        /// <summary>
        ///  Engine Fuel Level, High, Shutdown event
        /// </summary>
        EngineFuelLevelHighShutdown = 4750502526977,

        /// <summary>
        ///  Engine Fuel Level, Low, Warning event
        /// </summary>
        EngineFuelLevelLowWarning = 4750535950337,

        /// <summary>
        ///  Engine Fuel Level, Low, Shutdown event
        /// </summary>
        EngineFuelLevelLowShutdown = 4750536081409,

        /// <summary>
        ///  Fuel Delivery Pressure, Shorted High, Warning event
        /// </summary>
        FuelPressureShortedHighWarning = 4767464161281,

        /// <summary>
        ///  Fuel Delivery Pressure, Shorted High, Shutdown event
        /// </summary>
        FuelPressureShortedHighShutdown = 4767464292353,

        /// <summary>
        ///  Fuel Delivery Pressure, Shorted Low, Warning event
        /// </summary>
        FuelPressureShortedLowWarning = 4767480938497,

        /// <summary>
        ///  Fuel Delivery Pressure, Shorted Low, Shutdown event
        /// </summary>
        FuelPressureShortedLowShutdown = 4767481069569,

        /// <summary>
        ///  Fuel Delivery Pressure, Open Circuit, Warning event
        /// </summary>
        FuelPressureOpenCircuitWarning = 4767497715713,

        /// <summary>
        ///  Fuel Delivery Pressure, Open Circuit, Shutdown event
        /// </summary>
        FuelPressureOpenCircuitShutdown = 4767497846785,

        /// <summary>
        ///  Fuel Delivery Pressure, High, Warning event
        /// </summary>
        FuelPressureHighWarning = 4767682265089,

        /// <summary>
        ///  Fuel Delivery Pressure, High, Shutdown event
        /// </summary>
        FuelPressureHighShutdown = 4767682396161,

        /// <summary>
        ///  Fuel Delivery Pressure, Low, Warning event
        /// </summary>
        FuelPressureLowWarning = 4767715819521,

        /// <summary>
        ///  Fuel Delivery Pressure, Low, Shutdown event
        /// </summary>
        FuelPressureLowShutdown = 4767715950593,

        /// <summary>
        ///  Engine Coolant Pressure, Shorted High, Warning event
        /// </summary>
        CoolantPressureShortedHighWarning = 4784644030465,

        /// <summary>
        ///  Engine Coolant Pressure, Shorted High, Shutdown event
        /// </summary>
        CoolantPressureShortedHighShutdown = 4784644161537,

        /// <summary>
        ///  Engine Coolant Pressure, Shorted Low, Warning event
        /// </summary>
        CoolantPressureShortedLowWarning = 4784660807681,

        /// <summary>
        ///  Engine Coolant Pressure, Shorted Low, Shutdown event
        /// </summary>
        CoolantPressureShortedLowShutdown = 4784660938753,

        /// <summary>
        ///  Engine Coolant Pressure, Open Circuit, Warning event
        /// </summary>
        CoolantPressureOpenCircuitWarning = 4784677584897,

        /// <summary>
        ///  Engine Coolant Pressure, Open Circuit, Shutdown event
        /// </summary>
        CoolantPressureOpenCircuitShutdown = 4784677715969,

        /// <summary>
        ///  Engine Coolant Pressure, High, Warning event
        /// </summary>
        CoolantPressureHighWarning = 4784862134273,

        /// <summary>
        ///  Engine Coolant Pressure, High, Shutdown event
        /// </summary>
        CoolantPressureHighShutdown = 4784862265345,

        /// <summary>
        ///  Engine Coolant Pressure, Low, Warning event
        /// </summary>
        CoolantPressureLowWarning = 4784895688705,

        /// <summary>
        ///  Engine Coolant Pressure, Low, Shutdown event
        /// </summary>
        CoolantPressureLowShutdown = 4784895819777,

        /// <summary>
        ///  Engine Oil Temperature, Shorted High, Warning event
        /// </summary>
        LubeOilTemperatureShortedHighWarning = 4788938997761,

        /// <summary>
        ///  Engine Oil Temperature, Shorted High, Shutdown event
        /// </summary>
        LubeOilTemperatureShortedHighShutdown = 4788939128833,

        /// <summary>
        ///  Engine Oil Temperature, Shorted Low, Warning event
        /// </summary>
        LubeOilTemperatureShortedLowWarning = 4788955774977,

        /// <summary>
        ///  Engine Oil Temperature, Shorted Low, Shutdown event
        /// </summary>
        LubeOilTemperatureShortedLowShutdown = 4788955906049,

        /// <summary>
        ///  Engine Oil Temperature, Open Circuit, Warning event
        /// </summary>
        LubeOilTemperatureOpenCircuitWarning = 4788972552193,

        /// <summary>
        ///  Engine Oil Temperature, Open Circuit, Shutdown event
        /// </summary>
        LubeOilTemperatureOpenCircuitShutdown = 4788972683265,

        /// <summary>
        ///  Engine Oil Temperature, High, Warning event
        /// </summary>
        LubeOilTemperatureHighWarning = 4789157101569,

        /// <summary>
        ///  Engine Oil Temperature, High, Shutdown event
        /// </summary>
        LubeOilTemperatureHighShutdown = 4789157232641,

        /// <summary>
        ///  Engine Oil Temperature, Low, Warning event
        /// </summary>
        LubeOilTemperatureLowWarning = 4789190656001,

        /// <summary>
        ///  Engine Oil Temperature, Low, Shutdown event
        /// </summary>
        LubeOilTemperatureLowShutdown = 4789190787073,

        CrankcasePressureHighShutdown = 4793452199937,

        /// <summary>
        ///  Total Exhaust Left Temperature, Shorted High, Warning event
        /// </summary>
        ExhaustTemperatureShortedHighWarning = 4806118866945,

        /// <summary>
        ///  Total Exhaust Left Temperature, Shorted High, Shutdown event
        /// </summary>
        ExhaustTemperatureShortedHighShutdown = 4806118998017,

        /// <summary>
        ///  Total Exhaust Left Temperature, Shorted Low, Warning event
        /// </summary>
        ExhaustTemperatureShortedLowWarning = 4806135644161,

        /// <summary>
        ///  Total Exhaust Left Temperature, Shorted Low, Shutdown event
        /// </summary>
        ExhaustTemperatureShortedLowShutdown = 4806135775233,

        /// <summary>
        ///  Total Exhaust Left Temperature, Open Circuit, Warning event
        /// </summary>
        ExhaustTemperatureOpenCircuitWarning = 4806152421377,

        /// <summary>
        ///  Total Exhaust Left Temperature, Open Circuit, Shutdown event
        /// </summary>
        ExhaustTemperatureOpenCircuitShutdown = 4806152552449,

        /// <summary>
        ///  Total Exhaust Left Temperature, High, Warning event
        /// </summary>
        ExhaustTemperatureHighWarning = 4806336970753,

        /// <summary>
        ///  Total Exhaust Left Temperature, High, Shutdown event
        /// </summary>
        ExhaustTemperatureHighShutdown = 4806337101825,

        /// <summary>
        ///  Total Exhaust Left Temperature, Low, Warning event
        /// </summary>
        ExhaustTemperatureLowWarning = 4806370525185,

        /// <summary>
        ///  Total Exhaust Left Temperature, Low, Shutdown event
        /// </summary>
        ExhaustTemperatureLowShutdown = 4806370656257,

        EngineLowOilPressureSwitchLowShutdown = 4823550525441,

        /// <summary>
        ///  Engine Sea Water Pressure, Shorted High, Warning event
        /// </summary>
        EngineSeawaterPressureShortedHighWarning = 4844773572609,

        /// <summary>
        ///  Engine Sea Water Pressure, Shorted High, Shutdown event
        /// </summary>
        EngineSeawaterPressureShortedHighShutdown = 4844773703681,

        /// <summary>
        ///  Engine Sea Water Pressure, Shorted Low, Warning event
        /// </summary>
        EngineSeawaterPressureShortedLowWarning = 4844790349825,

        /// <summary>
        ///  Engine Sea Water Pressure, Shorted Low, Shutdown event
        /// </summary>
        EngineSeawaterPressureShortedLowShutdown = 4844790480897,

        /// <summary>
        ///  Engine Sea Water Pressure, Open Circuit, Warning event
        /// </summary>
        EngineSeawaterPressureOpenCircuitWarning = 4844807127041,

        /// <summary>
        ///  Engine Sea Water Pressure, Open Circuit, Shutdown event
        /// </summary>
        EngineSeawaterPressureOpenCircuitShutdown = 4844807258113,

        /// <summary>
        ///  Engine Sea Water Pressure, High, Warning event
        /// </summary>
        EngineSeawaterPressureHighWarning = 4844991676417,

        /// <summary>
        ///  Engine Sea Water Pressure, High, Shutdown event
        /// </summary>
        EngineSeawaterPressureHighShutdown = 4844991807489,

        /// <summary>
        ///  Engine Sea Water Pressure, Low, Warning event
        /// </summary>
        EngineSeawaterPressureLowWarning = 4845025230849,

        /// <summary>
        ///  Engine Sea Water Pressure, Low, Shutdown event
        /// </summary>
        EngineSeawaterPressureLowShutdown = 4845025361921,

        /// <summary>
        ///  Enclosure temperature is high
        /// </summary>
        EnclosureTemperatureHighWarning = 4862171545601,

        /// <summary>
        ///  Enclosure temperature is high
        /// </summary>
        EnclosureTemperatureHighShutdown = 4862171676673,

        /// <summary>
        ///  Engine Electronic Fuel Shutoff Valve (FSO) 1, Control, Shorted High event
        /// </summary>
        ECUFuelShutoffValve1ControlShortedHighWarning = 4926377951233,

        /// <summary>
        ///  Engine Intake Manifold #1 Pressure, Shorted High, Warning event
        /// </summary>
        BoostPressureShortedHighWarning = 4934967885825,

        /// <summary>
        /// This value is larger than Int32.MaxValue (2147483647), as are the sensor events above
        /// it. The enum therefore needs its long base type, and a cast to int would give a
        /// different number.
        /// </summary>
        ColdStartIgnitionDelay = 6369956987014,

        GensetFuelTypeOK = 7396437065729,

        /// <summary>
        /// This is the last member. The value order here differs from the order in
        /// DigitalInputEvent, so neither enum can be used as an index into the other.
        /// </summary>
        GeneratorParallelingBreaker = 20405910110342,
    }

    /// <summary>
    /// Defines the possible Digital I/O event definitions
    /// </summary>
    public enum DigitalInputEvent {
        /// <summary>
        ///  No event has occurred
        /// </summary>
        None = 0,

        /// <summary>
        ///  Remote device reset
        /// </summary>
        RemoteReset = 63923,

        /// <summary>
        ///  Battery charger fault warning
        /// </summary>
        BatteryChargerFaultWarning = 64005,

        /// <summary>
        ///  Ground fault detection input became active
        /// </summary>
        GroundFaultInputWarning = 64021,

        /// <summary>
        ///  Configurable digital input became active
        /// </summary>
        AuxiliaryInputWarning = 64023,

        /// <summary>
        ///  Fuel tank leak input became active
        /// </summary>
        FuelTankLeakWarning = 64035,

        /// <summary>
        ///  Reserve oil empty warning
        /// </summary>
        ReserveOilEmptyWarning = 64253,

        /// <summary>
        ///  Unit enclosure intrusion detection input became active
        /// </summary>
        CabinetIntrusionAlarmWarning = 64255,        

        /// <summary>
        ///  Configurable auxiliary input became active
        /// </summary>
        AuxiliaryInputShutdown = 64535,

        /// <summary>
        ///  Fuel tank leak input became active
        /// </summary>
        FuelTankLeakShutdown = 64547,

        /// <summary>
        /// Members here are listed by value, not grouped by meaning, so the order differs from
        /// DigitalInputEvent64.
        /// </summary>
        ChicagoCodeActive = 64790,

        IdleStartCommandIssued = 64997,

        StandaloneOperation = 129428,

        LoadEnable = 129429,

        BaseloadMode = 129430,

        SystemControlMode = 129431,

        SystemSyncMode = 129432,

        EnableTrims = 129433,

        /// <summary>
        ///  Diesel particulate filter issue warning
        /// </summary>
        DieselParticulateFilterWarning = 129707,

        /// <summary>
        /// Same name as in DigitalInputEvent64. Values in this enum are unique; a duplicate number
        /// would make Enum.GetName return either name.
        /// </summary>
        EngineFluidLeakWarning = 129708,

        /// <summary>
        ///  Exhaust gas recirculation (EGR) system issue warning
        /// </summary>
        EgrSystemFaultWarning = 129709,

        /// <summary>
        ///  Diesel particulate filter (OBD software service needed) shutdown
        /// </summary>
        DieselParticulateFilterShutdown = 130219,

        /// <summary>
        ///  Exhaust gas recirculation (EGR) system issue shutdown
        /// </summary>
        EgrSystemFaultShutdown = 130221,

        SynchronizationDisabled = 130461,

        EnableGeneratorManagement = 130480,

        BattleModeEnabled = 130502,

        DroopSharingEnabled = 194895,

        WaitToStartActive = 195922,

        /// <summary>
        ///  Engine Oil Pressure, Shorted High, Warning event
        /// </summary>
        EngineOilPressureShortedHighWarning = 72227329,

        /// <summary>
        ///  Engine Oil Pressure, Shorted High, Shutdown event
        /// </summary>
        EngineOilPressureShortedHighShutdown = 72227841,

        /// <summary>
        ///  Engine Oil Pressure, Shorted Low, Shutdown event
        /// </summary>
        EngineOilPressureShortedLowShutdown = 72229889,

        /// <summary>
        ///  Engine Oil Pressure, Open Circuit shutdown
        /// </summary>
        EngineOilPressureOpenCircuitShutdown = 72231937,

        /// <summary>
        ///  Engine Oil Pressure, Low, Warning event
        /// </summary>
        EngineOilPressureLowWarning = 72258049,

        /// <summary>
        ///  Engine Oil Pressure, Low, Shutdown event
        /// </summary>
        EngineOilPressureLowShutdown = 72258561,

        /// <summary>
        ///  Engine Coolant Temperature, Shorted High, Warning event
        /// </summary>
        EngineCoolantTemperatureShortedHighWarning = 72292865,

        /// <summary>
        ///  Engine Coolant Temperature, Shorted High, Shutdown event
        /// </summary>
        EngineCoolantTemperatureShortedHighShutdown = 72293377,

        /// <summary>
        ///  Engine Coolant Temperature, Shorted Low, Warning event
        /// </summary>
        EngineCoolantTemperatureShortedLowWarning = 72294913,

        /// <summary>
        ///  Engine Coolant Temperature, Shorted Low, Shutdown event
        /// </summary>
        EngineCoolantTemperatureShortedLowShutdown = 72295425,

        /// <summary>
        ///  Engine Coolant Temperature, Open Circuit, Warning event
        /// </summary>
        EngineCoolantTemperatureOpenCircuitWarning = 72296961,

        /// <summary>
        ///  Engine Coolant Temperature, Open Circuit, Shutdown event
        /// </summary>
        EngineCoolantTemperatureOpenCircuitShutdown = 72297473,

        /// <summary>
        ///  Engine Coolant Temperature, High, Warning event
        /// </summary>
        EngineCoolantTemperatureHighWarning = 72319489,

        /// <summary>
        ///  Engine Coolant Temperature, High, Shutdown event
        /// </summary>
        EngineCoolantTemperatureHighShutdown = 72320001,

        /// <summary>
        ///  Engine Coolant Temperature, Low, Warning event
        /// </summary>
        EngineCoolantTemperatureLowWarning = 72323585,

        /// <summary>
        ///  Engine Coolant Temperature, Low, Shutdown event
        /// </summary>
        EngineCoolantTemperatureLowShutdown = 72324097,

        /// <summary>
        ///  Engine Oil Level, Shorted High, Warning event
        /// </summary>
        EngineOilLevelShortedHighWarning = 72358401,

        /// <summary>
        ///  Engine Oil Level, Shorted High, Shutdown event
        /// </summary>
        EngineOilLevelShortedHighShutdown = 72358913,

        /// <summary>
        ///  Engine Oil Level, Shorted Low, Warning event
        /// </summary>
        EngineOilLevelShortedLowWarning = 72360449,

        /// <summary>
        ///  Engine Oil Level, Shorted Low, Shutdown event
        /// </summary>
        EngineOilLevelShortedLowShutdown = 72360961,

        /// <summary>
        ///  Engine Oil Level, Open Circuit, Warning event
        /// </summary>
        EngineOilLevelOpenCircuitWarning = 72362497,

        /// <summary>
        ///  Engine Oil Level, Open Circuit, Shutdown event
        /// </summary>
        EngineOilLevelOpenCircuitShutdown = 72363009,

        /// <summary>
        ///  Engine Oil Level, High, Warning event
        /// </summary>
        EngineOilLevelHighWarning = 72385025,

        /// <summary>
        ///  Engine Oil Level, High, Shutdown event
        /// </summary>
        EngineOilLevelHighShutdown = 72385537,

        /// <summary>
        ///  Engine Oil Level, Low, Warning event
        /// </summary>
        EngineOilLevelLowWarning = 72389121,

        /// <summary>
        ///  Engine Oil Level, Low, Shutdown event
        /// </summary>
        EngineOilLevelLowShutdown = 72389633,

        /// <summary>
        ///  Engine Coolant Level, Shorted High, Warning event
        /// </summary>
        EngineCoolantLevelShortedHighWarning = 72423937,

        /// <summary>
        ///  Engine Coolant Level, Shorted High, Shutdown event
        /// </summary>
        EngineCoolantLevelShortedHighShutdown = 72424449,

        /// <summary>
        ///  Engine Coolant Level, Shorted Low, Warning event
        /// </summary>
        EngineCoolantLevelShortedLowWarning = 72425985,

        /// <summary>
        ///  Engine Coolant Level, Shorted Low, Shutdown event
        /// </summary>
        EngineCoolantLevelShortedLowShutdown = 72426497,

        /// <summary>
        ///  Engine Coolant Level, Open Circuit, Warning event
        /// </summary>
        EngineCoolantLevelOpenCircuitWarning = 72428033,

        /// <summary>
        ///  Engine Coolant Level, Open Circuit, Shutdown event
        /// </summary>
        EngineCoolantLevelOpenCircuitShutdown = 72428545,

        /// <summary>
        ///  Engine Coolant Level, High, Warning event
        /// </summary>
        EngineCoolantLevelHighWarning = 72450561,

        /// <summary>
        ///  Engine Coolant Level, High, Shutdown event
        /// </summary>
        EngineCoolantLevelHighShutdown = 72451073,

        /// <summary>
        ///  Engine Coolant Level, Low, Warning event
        /// </summary>
        EngineCoolantLevelLowWarning = 72454657,

        /// <summary>
        ///  Engine Coolant Level, Low, Shutdown event
        /// </summary>
        EngineCoolantLevelLowShutdown = 72455169,

        /// <summary>
        ///  Engine Fuel Level, Critically High event
        /// </summary>
        EngineFuelLevelCriticallyHighWarning = 72483329,

        /// <summary>
        ///  Engine Fuel Level, Shorted High, Warning event
        /// </summary>
        EngineFuelLevelShortedHighWarning = 72489473,

        /// <summary>
        ///  Engine Fuel Level, Shorted High, Shutdown event
        /// </summary>
        EngineFuelLevelShortedHighShutdown = 72489985,

        /// <summary>
        ///  Engine Fuel Level, Shorted Low, Warning event
        /// </summary>
        EngineFuelLevelShortedLowWarning = 72491521,

        /// <summary>
        ///  Engine Fuel Level, Shorted Low, Shutdown event
        /// </summary>
        EngineFuelLevelShortedLowShutdown = 72492033,

        /// <summary>
        ///  Engine Fuel Level, Open Circuit, Warning event
        /// </summary>
        EngineFuelLevelOpenCircuitWarning = 72493569,

        /// <summary>
        ///  Engine Fuel Level, Open Circuit, Shutdown event
        /// </summary>
        EngineFuelLevelOpenCircuitShutdown = 72494081,

        /// <summary>
        ///  Engine Fuel Level, High, Warning event
        /// </summary>
        EngineFuelLevelHighWarning = 72516097,

        /// <summary>
        ///  Engine Fuel Level, High, Shutdown event
        /// </summary>
        EngineFuelLevelHighShutdown = 72516609,

        /// <summary>
        ///  Engine Fuel Level, Low, Warning event
        /// </summary>
        EngineFuelLevelLowWarning = 72520193,

        /// <summary>
        ///  Engine Fuel Level, Low, Shutdown event
        /// </summary>
        EngineFuelLevelLowShutdown = 72520705,

        /// <summary>
        ///  Fuel Delivery Pressure, Shorted High, Warning event
        /// </summary>
        FuelPressureShortedHighWarning = 72751617,

        /// <summary>
        ///  Fuel Delivery Pressure, Shorted High, Shutdown event
        /// </summary>
        FuelPressureShortedHighShutdown = 72752129,

        /// <summary>
        ///  Fuel Delivery Pressure, Shorted Low, Warning event
        /// </summary>
        FuelPressureShortedLowWarning = 72753665,

        /// <summary>
        ///  Fuel Delivery Pressure, Shorted Low, Shutdown event
        /// </summary>
        FuelPressureShortedLowShutdown = 72754177,

        /// <summary>
        ///  Fuel Delivery Pressure, Open Circuit, Warning event
        /// </summary>
        FuelPressureOpenCircuitWarning = 72755713,

        /// <summary>
        ///  Fuel Delivery Pressure, Open Circuit, Shutdown event
        /// </summary>
        FuelPressureOpenCircuitShutdown = 72756225,

        /// <summary>
        ///  Fuel Delivery Pressure, High, Warning event
        /// </summary>
        FuelPressureHighWarning = 72778241,

        /// <summary>
        ///  Fuel Delivery Pressure, High, Shutdown event
        /// </summary>
        FuelPressureHighShutdown = 72778753,

        /// <summary>
        ///  Fuel Delivery Pressure, Low, Warning event
        /// </summary>
        FuelPressureLowWarning = 72782337,

        /// <summary>
        ///  Fuel Delivery Pressure, Low, Shutdown event
        /// </summary>
        FuelPressureLowShutdown = 72782849,

        /// <summary>
        ///  Engine Coolant Pressure, Shorted High, Warning event
        /// </summary>
        CoolantPressureShortedHighWarning = 73013761,

        /// <summary>
        ///  Engine Coolant Pressure, Shorted High, Shutdown event
        /// </summary>
        CoolantPressureShortedHighShutdown = 73014273,

        /// <summary>
        ///  Engine Coolant Pressure, Shorted Low, Warning event
        /// </summary>
        CoolantPressureShortedLowWarning = 73015809,

        /// <summary>
        ///  Engine Coolant Pressure, Shorted Low, Shutdown event
        /// </summary>
        CoolantPressureShortedLowShutdown = 73016321,

        /// <summary>
        ///  Engine Coolant Pressure, Open Circuit, Warning event
        /// </summary>
        CoolantPressureOpenCircuitWarning = 73017857,

        /// <summary>
        ///  Engine Coolant Pressure, Open Circuit, Shutdown event
        /// </summary>
        CoolantPressureOpenCircuitShutdown = 73018369,

        /// <summary>
        ///  Engine Coolant Pressure, High, Warning event
        /// </summary>
        CoolantPressureHighWarning = 73040385,

        /// <summary>
        ///  Engine Coolant Pressure, High, Shutdown event
        /// </summary>
        CoolantPressureHighShutdown = 73040897,

        /// <summary>
        ///  Engine Coolant Pressure, Low, Warning event
        /// </summary>
        CoolantPressureLowWarning = 73044481,

        /// <summary>
        ///  Engine Coolant Pressure, Low, Shutdown event
        /// </summary>
        CoolantPressureLowShutdown = 73044993,

        /// <summary>
        ///  Engine Oil Temperature, Shorted High, Warning event
        /// </summary>
        LubeOilTemperatureShortedHighWarning = 73079297,

        /// <summary>
        ///  Engine Oil Temperature, Shorted High, Shutdown event
        /// </summary>
        LubeOilTemperatureShortedHighShutdown = 73079809,

        /// <summary>
        ///  Engine Oil Temperature, Shorted Low, Warning event
        /// </summary>
        LubeOilTemperatureShortedLowWarning = 73081345,

        /// <summary>
        ///  Engine Oil Temperature, Shorted Low, Shutdown event
        /// </summary>
        LubeOilTemperatureShortedLowShutdown = 73081857,

        /// <summary>
        ///  Engine Oil Temperature, Open Circuit, Warning event
        /// </summary>
        LubeOilTemperatureOpenCircuitWarning = 73083393,

        /// <summary>
        ///  Engine Oil Temperature, Open Circuit, Shutdown event
        /// </summary>
        LubeOilTemperatureOpenCircuitShutdown = 73083905,

        /// <summary>
        ///  Engine Oil Temperature, High, Warning event
        /// </summary>
        LubeOilTemperatureHighWarning = 73105921,

        /// <summary>
        ///  Engine Oil Temperature, High, Shutdown event
        /// </summary>
        LubeOilTemperatureHighShutdown = 73106433,

        /// <summary>
        ///  Engine Oil Temperature, Low, Warning event
        /// </summary>
        LubeOilTemperatureLowWarning = 73110017,

        /// <summary>
        ///  Engine Oil Temperature, Low, Shutdown event
        /// </summary>
        LubeOilTemperatureLowShutdown = 73110529,

        CrankcasePressureHighShutdown = 73171969,

        /// <summary>
        ///  Total Exhaust Left Temperature, Shorted High, Warning event
        /// </summary>
        ExhaustTemperatureShortedHighWarning = 73341441,

        /// <summary>
        ///  Total Exhaust Left Temperature, Shorted High, Shutdown event
        /// </summary>
        ExhaustTemperatureShortedHighShutdown = 73341953,

        /// <summary>
        ///  Total Exhaust Left Temperature, Shorted Low, Warning event
        /// </summary>
        ExhaustTemperatureShortedLowWarning = 73343489,

        /// <summary>
        ///  Total Exhaust Left Temperature, Shorted Low, Shutdown event
        /// </summary>
        ExhaustTemperatureShortedLowShutdown = 73344001,

        /// <summary>
        ///  Total Exhaust Left Temperature, Open Circuit, Warning event
        /// </summary>
        ExhaustTemperatureOpenCircuitWarning = 73345537,

        /// <summary>
        ///  Total Exhaust Left Temperature, Open Circuit, Shutdown event
        /// </summary>
        ExhaustTemperatureOpenCircuitShutdown = 73346049,

        /// <summary>
        ///  Total Exhaust Left Temperature, High, Warning event
        /// </summary>
        ExhaustTemperatureHighWarning = 73368065,

        /// <summary>
        ///  Total Exhaust Left Temperature, High, Shutdown event
        /// </summary>
        ExhaustTemperatureHighShutdown = 73368577,

        /// <summary>
        ///  Total Exhaust Left Temperature, Low, Warning event
        /// </summary>
        ExhaustTemperatureLowWarning = 73372161,

        /// <summary>
        ///  Total Exhaust Left Temperature, Low, Shutdown event
        /// </summary>
        ExhaustTemperatureLowShutdown = 73372673,

        EngineLowOilPressureSwitchLowShutdown = 73634817,

        /// <summary>
        ///  Engine Sea Water Pressure, Shorted High, Warning event
        /// </summary>
        EngineSeawaterPressureShortedHighWarning = 73931265,

        /// <summary>
        ///  Engine Sea Water Pressure, Shorted High, Shutdown event
        /// </summary>
        EngineSeawaterPressureShortedHighShutdown = 73931777,

        /// <summary>
        ///  Engine Sea Water Pressure, Shorted Low, Warning event
        /// </summary>
        EngineSeawaterPressureShortedLowWarning = 73933313,

        /// <summary>
        ///  Engine Sea Water Pressure, Shorted Low, Shutdown event
        /// </summary>
        EngineSeawaterPressureShortedLowShutdown = 73933825,

        /// <summary>
        ///  Engine Sea Water Pressure, Open Circuit, Warning event
        /// </summary>
        EngineSeawaterPressureOpenCircuitWarning = 73935361,

        /// <summary>
        ///  Engine Sea Water Pressure, Open Circuit, Shutdown event
        /// </summary>
        EngineSeawaterPressureOpenCircuitShutdown = 73935873,

        /// <summary>
        ///  Engine Sea Water Pressure, High, Warning event
        /// </summary>
        EngineSeawaterPressureHighWarning = 73957889,

        /// <summary>
        ///  Engine Sea Water Pressure, High, Shutdown event
        /// </summary>
        EngineSeawaterPressureHighShutdown = 73958401,

        /// <summary>
        ///  Engine Sea Water Pressure, Low, Warning event
        /// </summary>
        EngineSeawaterPressureLowWarning = 73961985,

        /// <summary>
        ///  Engine Sea Water Pressure, Low, Shutdown event
        /// </summary>
        EngineSeawaterPressureLowShutdown = 73962497,

        /// <summary>
        ///  Enclosure temperature is high
        /// </summary>
        EnclosureTemperatureHighWarning = 74220033,

        /// <summary>
        ///  Enclosure temperature is high
        /// </summary>
        EnclosureTemperatureHighShutdown = 74220545,

        /// <summary>
        ///  Engine Electronic Fuel Shutoff Valve (FSO) 1, Control, Shorted High event
        /// </summary>
        ECUFuelShutoffValve1ControlShortedHighWarning = 75176449,

        /// <summary>
        ///  Engine Intake Manifold #1 Pressure, Shorted High, Warning event
        /// </summary>
        BoostPressureShortedHighWarning = 75307521,

        /// <summary>
        /// The name and meaning match DigitalInputEvent64.ColdStartIgnitionDelay, but the value
        /// differs. A cast between the two enums yields an undefined or wrong member.
        /// </summary>
        ColdStartIgnitionDelay = 97255046,

        GensetFuelTypeOK = 112914689,

        /// <summary>
        /// This value fits in an int, unlike most sensor events above, so DigitalInputEvent keeps
        /// the default int base type.
        /// </summary>
        GeneratorParallelingBreaker = 311426694,
    }

    /// <summary>
    /// Defines the ways the UI can modify the behavior of the PC3.3
    /// </summary>
    public enum DoActionWithArguments {
        /// <summary>
        /// No action specified
        /// </summary>
        None = 0,

        /// <summary>
        /// Zero is None, so a default-initialized DoActionWithArguments requests no action.
        /// </summary>
        AdjustNonWritable = 1,

        RebootDevice = 2,

        LockDevice = 3,
        
        UnlockDevice = 4,

        DoUnlock = 5,

        UpdateEngineHours = 6,
    }

    /// <summary>
    /// Defined ECU FSO valve commands.
    /// </summary>
    public enum ECUFuelShutoffValveControl {
        // Do not change values - specified per RP1210.
        Open = 000,
        /// <summary>
        /// C# has no octal literals, so leading zeros are ignored and 001 is decimal 1. The values
        /// must stay as specified, because they are exchanged with the ECU.
        /// </summary>
        Closed = 001,
        NotAvailable = 002,
    }

    /// <summary>
    /// Fuel type
    /// </summary>
    public enum ECUFuelType {
        /// <summary>
        /// Leading zeros are decimal in C#, which is why 008 and 009 compile and equal 8 and 9.
        /// </summary>
        None = 000,     // used for non-CM870

        Gas = 001,
        Methanol = 002,
        Ethanol = 003,
        Diesel = 004,
        LPG = 005,
        CNG = 006,
        Propane = 007,
        Electric = 008,
        BiGas = 009,
        BiMethanol = 010,
        BiEthanol = 011,
        BiLPG = 012,
        BiCNG = 013,
        BiPropane = 014,
        BiElectric = 015,
        BiMix = 016,
        HybGas = 017,
        HybEthanol = 018,
        HybDiesel = 019,
        HybElectric = 020,
        HybMix = 021,
        HybRegen = 022,
        /// <summary>
        /// 032 is decimal 32, not octal 26. Values 23 to 31 belong to no member, so a received
        /// value in that range will not match any name.
        /// </summary>
        NotAvailable = 032,
    }

    /// <summary>
    /// Model of ECM
    /// </summary>
    public enum EcmModel {
        /// <summary>
        /// Before selection is made
        /// </summary>
        NotSelected = 0,

        /// <summary>
        /// Option unselected
        /// </summary>
        NoEcm = 1,

        /// <summary>
        /// Detroit Diesel
        /// </summary>
        DdcEcm = 14,
        
        /// <summary>
        /// John Deere
        /// </summary>
        DeereEcm = 33,
        
        /// <summary>
        /// Volvo
        /// </summary>
        VolvoEcm = 61,
        
        /// <summary>
        /// Scania
        /// </summary>
        ScaniaEcm = 68,
        
        /// <summary>
        /// Brivetia Diesel
        /// </summary>
        BrivetiaDieselDSeriesEcm = 85,
        
        /// <summary>
        /// Brivetia Gas
        /// </summary>
        BrivetiaGasESeriesEcm = 114,

        /// <summary>
        /// Doosan
        /// </summary>
        DoosanEcm = 115,

        /// <summary>
        /// MotoTron
        /// </summary>
        MotoTronEcm = 128,

        /// <summary>
        /// Gaseous ECM
        /// </summary>
        BrivetiaApecsEcm = 153,
        
        /// <summary>
        /// Gaseous ECM
        /// </summary>
        BrivetiaGasISeriesEcm = 253,

        /// <summary>
        /// Adaptive Digital Engine Control
        /// </summary>
        AdecEcm = 254,
        
        /// <summary>
        /// Virtual ECM - not a physical ECM, but some DPC1-02 software running on PC.
        /// </summary>
        Vecm = 255,

        /// <summary>
        /// This is out of numeric order, between 153 and 253. Any new value must still be checked
        /// against every member here, because the compiler allows duplicate values.
        /// </summary>
        BrivetiaGasRSeriesEcm = 200,
    }

    /// <summary>
    /// Emission equipment on a Scania ECM
    /// </summary>
    public enum EmissionEquipment {
        /// <summary>
        /// Zero is None, so an unset field means no emission equipment.
        /// </summary>
        None = 0,
        Deere_Tier4_SCR = 1,
        Deere_Tier4_DPF = 2,
        Deere_Tier4_SCR_DPF = 3,
        Scania_IMO_Tier3_SCR = 4
    }

    /// <summary>
    /// Defines whether a feature is enabled or disabled
    /// </summary>
    public enum EnableDisableBoolean {
        /// <summary>
        /// Disable is 0, so default(EnableDisableBoolean) is Disable.
        /// </summary>
        Disable = 0,
        
        Enable = 1,
    }

    /// <summary>
    /// To specify if a memory swap should be enabled/loaded
    /// </summary>
    public enum EnabledLoadedEnum {
        /// <summary>
        /// Enabled is 0, so an uninitialized field reads as Enabled rather than Loaded.
        /// </summary>
        Enabled = 0,

        Loaded = 1,
    }

    /// <summary>
    /// Defined Operating States in Dual ECU
    /// </summary>
    public enum EngOperatingStates {
        /// <summary>
        /// The value sent for Stopped and Running can arrive as 15, per the comment, so a raw 15
        /// must be read with NA in mind and not only as a distinct state.
        /// </summary>
        Stopped = 0,            // Both ECUs off (remember, CM sees as 15 and converts)                          
        PreStart = 1,           // Stop / Prestart (From LT)                                                    
        Starting = 2,           // Starting (From LT)                                                              
        WarmUp = 3,             // Max Speed (from HT)                                                        
        Running = 4,            // Both ECUs on (remember, CM sees as 15 and converts)                     
        CoolDown = 5,           // Power to HT is being Shutdown by LT                                        
        Stopping = 6,           // Engine/gen is stopping                                                        
        PostRun = 7,            // Power to HT is being Shutdown by LT                                        
        /// <summary>
        /// Values 8 to 14 are reserved. Keep them, so that a received value in that range still
        /// maps to a named member.
        /// </summary>
        Reserved1 = 8,          // -                                                                                
        Reserved2 = 9,          // -                                                                                
        Reserved3 = 10,         // -                                                                                
        Reserved4 = 11,         // -                                                                                
        Reserved5 = 12,         // -                                                                                
        Reserved6 = 13,         // -                                                                                
        Reserved7 = 14,         // -                                                                                
        /// <summary>
        /// NA is 15, the largest value that fits in four bits. The two cases in the comment depend
        /// on which ECUs are present.
        /// </summary>
        NA = 15                 // If LT ECU only = 15. If no LT ECU = 0 (see above).
    }

    /// <summary>
    /// Defined startng aid enable commands.
    /// </summary>
    public enum EngineStartEnable1 {
        // Do not change values - specified per RP1210.
        StartingAidOFF = 00,
        /// <summary>
        /// These values must stay as listed, because they are exchanged with the ECU. Reserved is 2
        /// and NotAvailable is 3, so all four two-bit values are named.
        /// </summary>
        StartingAidOn = 01,
        Reserved = 02,
        NotAvailable = 03,
    }

    /// <summary>
    /// Event severities
    /// </summary>
    public enum EventSeverity {
        /// <summary>
        /// Values rise with severity, so a numeric comparison such as severity &gt;= Warning
        /// selects warnings and faults. Renumbering would change such comparisons.
        /// </summary>
        Notice = 0,
        Warning = 1,
        Fault = 2
    }

    /// <summary>
    /// Exercise modes.
    /// </summary>
    public enum ExerciseMode {
        /// <summary>
        /// Equivalent to "no exercise."
        /// </summary>
        None,

        /// <summary>
        /// Start, run up to normal governed speed, stop on schedule.
        /// </summary>
        UnloadedFullSpeed,

        /// <summary>
        /// Run backpressured but unloaded cycle to take away carbon, stop on schedule.
        /// </summary>
        UnloadedCycle,

        // REMOTE: run while loaded.
        LoadedFullSpeed,

        /// <summary>
        /// Start, run up to at least 1200 RPM, stop on schedule.
        /// </summary>
        EcoExerciseCycle
    }

    /// <summary>
    /// Selects calculation method
    /// </summary>
    public enum ExerciserInterval {

        /// <summary>
        /// Occurs on the first/second/third/fourth/last instance of a specified weekday.
        /// </summary>
        DayOfMonthOccurrence,

        /// <summary>
        /// Occurs at a consistent day interval (every other day, every three days, etc.)
        /// </summary>
        Day,

        /// <summary>
        /// Occurs at a consistent week interval (every week, every other week, etc.)
        /// </summary>
        Week,

        /// <summary>
        /// Occurs at a consistent month interval (every month, every other month, etc.)
        /// </summary>
        Month,
    }

    /// <summary>
    /// Selects the source for exerciser schedule configuration or status
    /// </summary>
    public enum ExerciserSchedulerSourceEnum {
        /// <summary>
        /// Skip configure/status for 1st/only exerciser scheduler source
        /// </summary>
        Source1 = 0,

        /// <summary>
        /// First skip configure/status for 2nd exerciser scheduler source
        /// </summary>
        Source2 = 1,
    }

    /// <summary>
    /// Exhaust system regeneration state detected by the ECU
    /// </summary>
    public enum ExhaustSystemRegenState {
        /// <summary>
        /// No regeneration is needed
        /// </summary>
        NotNeeded = 0,

        /// <summary>
        /// Low regeneration level needed, no engine shut down implications.
        /// </summary>
        NeededLowLevel = 1,

        /// <summary>
        /// Moderate regeneration level needed, no engine shut down implications.
        /// </summary>
        NeededModerateLevel = 2,

        /// <summary>
        /// High regeneration level needed, prevent system shutdown by initiating a stationary regen.
        /// </summary>
        NeededHighLevel = 3,

        /// <summary>
        /// Very high regeneration level needed, perform stationary or forced regen.
        /// </summary>
        NeededVeryHighLevel = 4,

        /// <summary>
        /// Regen needs service - contact service.
        /// </summary>
        NeededServiceLevel = 5,

        /// <summary>
        /// Ecm supports this message, but does not track this regeneration state.
        /// </summary>
        NotAvailable = 7,
    }

    /// <summary>
    /// Board providing extra IO and features.
    /// </summary>
    public enum ExpansionBoard {
        None = 0,
        Standard = 1,
        Power = 2,
    }

    /// <summary>
    /// Which file type to export
    /// </summary>
    public enum Export {
        None = 0,
        PersonalityProfile = 1,
        CfgIo = 2,
        ConfigIo = CfgIo,
    }

    /// <summary>
    /// Specifies the type of external analog bias signal in use.
    /// </summary>
    public enum ExternalBiasType {

        /// <summary>
        /// No external bias signal configured; internally force output to zero level
        /// </summary>
        NoBias = 0, 

        /// <summary>
        /// Positive-only input: 0V = no bias; 5V = full bias
        /// </summary>
        ZeroToFive,

        /// <summary>
        /// Positive and negative input: -5V = minimum bias; 0V = no bias; 5V = maximum bias
        /// </summary>
        NegFiveToFive,

        /// <summary>
        /// Positive-only input: 0V = no bias; 10V = full bias
        /// </summary>
        ZeroToTen,

        /// <summary>
        /// Positive and negative input: -10V = minimum bias; 0V = no bias; 10V = maximum bias
        /// </summary>
        NegTenToTen,
    }

    /// <summary>
    /// Level of fault detail - used for event history pruning levels
    /// </summary>
    public enum FaultDetails {
        /// <summary>
        /// Values mark levels used for pruning event history. Reordering or renumbering changes
        /// which events a given level keeps.
        /// </summary>
        NotAFault = 0,
        EmergencyShutdown = 1,
        HotFastShutdown = 2,
        CoolShutdown = 3,
        SoftSlowShutdown = 4,
        HardTrip = 5,
        SoftTrip = 6,
        /// <summary>
        /// SoftUnload is the highest value. Code that loops up to a maximum level must be updated
        /// if a member is added after it.
        /// </summary>
        SoftUnload = 7
    }

    /// <summary>
    /// Status of firmware load.
    /// </summary>
    public enum FirmwareLoadStatus {
        /// <summary>
        /// System is idle; load not in progress.
        /// </summary>
        None = 000,

        /// <summary>
        /// Tramsmission of new firmware is in progress.
        /// </summary>
        InProgress = 001,

        /// <summary>
        /// Transmission and confirmation of new firmware was successful.
        /// </summary>
        Success = 002,

        /// <summary>
        /// One of the packets did not make sense/was rejected.
        /// </summary>
        InvalidPacket = 003,

        /// <summary>
        /// Firmware image file did not pass the CRC test at the target system.
        /// </summary>
        InvalidFileCrc = 004
    }

    /// <summary>
    /// Firmware update status
    /// </summary>
    public enum FirmwareUpdateStatus {
        /// <summary>
        /// None is 0, so a default status means no update is running.
        /// </summary>
        None = 0,
        Programming = 1,
        Verifying = 2,
        Restarting = 3,
    }

    /// <summary>
    /// For IO7's first on logic
    /// </summary>
    public enum FirstOnStatus {
        /// <summary>
        /// Offline is 0, so a default-initialized status reads as offline, not as a winner.
        /// </summary>
        Offline = 0,
        IAmWinner = 1,
        AnotherIsWinner = 2,
        AWinnerIsDeclared = 3,
    }

    /// <summary>
    /// J1587 FMI
    /// </summary>
    public enum Fmi {
        // Do not change values - specified in J1587.
        CriticallyHigh = 000,
        /// <summary>
        /// The values are fixed by J1587, and leading zeros are decimal. 019 is 19.
        /// </summary>
        CriticallyLow = 001,
        Erratic = 002,
        ShortedHigh = 003,
        ShortedLow = 004,
        OpenCircuit = 005,
        GroundedCircuit = 006,
        MechanicalSystemNotResponding = 007,
        AbnormalFrequency = 008,
        AbnormalUpdateRate = 009,
        AbnormalRateOfChange = 010,
        RootCauseUnknown = 011,
        DeviceOutOfOrder = 012,
        OutOfCalibration = 013,
        SpecialInstructions = 014,
        SlightlyHigh = 015,
        High = 016,
        SlightlyLow = 017,
        Low = 018,
        ErroneousDataReceived = 019,
        /// <summary>
        /// Values 20 to 26 have no member. A received FMI in that range will not match a name and
        /// must be handled as an undefined value.
        /// </summary>
        NotSupported = 027,
        Unavailable = 028,
        Available = 029,
        OK = 030,
        NotApplicable = 031
    }

    /// <summary>
    /// Defines the resolution of the scale at which Hz are reported.
    /// </summary>
    public enum FrequencyScaleFactor {
        /// <summary>
        /// x1000 is 0, so an unset scale factor reads as x1000. A raw frequency is read differently
        /// under each scale, so the factor must be known before a value is shown.
        /// </summary>
        x1000 = 0,
        x100 = 1,
    }

    /// <summary>
    /// Defines the possible fuel types - must correspond to <see cref="GensetFuelType"/> below!
    /// </summary>
    public enum FuelType {
        /// <summary>
        /// The values must match GensetFuelType member for member, because values are converted
        /// between the two. For example, Diesel is 3 in both and Unknown is 15 in both. Changing
        /// one enum without the other breaks that mapping.
        /// </summary>
        NaturalGas = 0,
        
        LiquidPropane = 1,
        
        Gasoline = 2,
        
        Diesel = 3,
        
        /// <summary>
        /// This is 15 here and GensetFuelType.Unknown is also 15. The names differ, so map by
        /// value, not by name.
        /// </summary>
        UnknownUndefined = 15
    }

    /// <summary>
    /// Defines the possible gaseous fuel types
    /// </summary>
    public enum GasFuelType {
        /// <summary>
        /// There are no explicit values, so NG is 0 and LP is 1. Reordering the members changes the
        /// stored numbers.
        /// </summary>
        NG,
        
        LP,
    }

    /// <summary>
    /// Fuel level gauge styles that the RDC3500 uses for remote displays
    /// </summary>
    public enum GaugeType {
        /// <summary>
        /// The values are sent to the remote display. Keep them as they are when adding styles, and
        /// use a new number for a new style.
        /// </summary>
        HalfGauge = 0,
        
        FullGauge = 1,
        
        VerticalGauge = 2,
        
        Tile = 3,
    }

    /// <summary>
    /// Genset management control mode.
    /// </summary>
    public enum GenMgtControlMode {
        /// <summary>
        /// Invalid is 0, so a default-initialized mode is recognizable as unset.
        /// </summary>
        Invalid = 0,
        ManualFixed = 1,
        RunTime = 2,
        FuelLevel = 3
    }

    /// <summary>
    /// Generator state - very high-level state info - see <see cref="GensetState"/> for more detail.
    /// </summary>
    public enum GeneratorState {
        /// <summary>
        /// Genset controller is not initialized.
        /// </summary>
        Initialization = 0,
        
        /// <summary>
        /// Genset controller is in Stop mode - genset does not respond to starting commands, and will 
        /// fault shutdown if trying to start.
        /// </summary>
        Off = 1,
        
        /// <summary>
        /// Genset controller is in Auto mode, and ready to respond to the starting criteria.
        /// </summary>
        Auto = 2,
        
        /// <summary>
        /// The value order follows the run sequence from Off to Run. Cooldown and FaultShutdown
        /// come after it.
        /// </summary>
        Starting = 3,
        
        /// <summary>
        /// Genset has started.
        /// </summary>
        Idle = 4,
        
        /// <summary>
        /// Genset has started and has reached rated speed for accelerated engines.
        /// </summary>
        Run = 5,
        
        /// <summary>
        /// Cooldown sits between Run and FaultShutdown. Code that tests ranges such as state &gt;=
        /// Starting would include it.
        /// </summary>
        Cooldown = 6,
        
        /// <summary>
        /// A fault or safety has occurred and the unit has shut down.
        /// </summary>
        FaultShutdown = 7,

        Cycling = 8,

        GeneratorRunning = 9,

        GeneratorState = 10,

        Loaded = 11,

        Loading = 12,

        Offline = 13,

        Ready = 14,

        ReadyToLoad = 15,

        Running = 16,

        Started = 17,

        Stopping = 18,

        Unloading = 19,

        Warmup = 20,
    }

    /// <summary>
    /// Defines the possible fuel types
    /// </summary>
    public enum GensetFuelType {
        /// <summary>
        /// NaturalGas to Diesel take implicit values 0 to 3. Their order must match FuelType, or
        /// conversions between the two enums will name the wrong fuel.
        /// </summary>
        NaturalGas,
        
        LiquidPropane,
        
        Gasoline,
        
        Diesel,
        
        /// <summary>
        /// This is set explicitly to 15 to match FuelType.UnknownUndefined. Values 4 to 14 are
        /// unnamed.
        /// </summary>
        Unknown = 15
    }

    /// <summary>
    /// Genset models supported by RDC2
    /// </summary>
    public enum GensetModel {
        /// <summary>
        /// Other is 0, so an unset or unrecognized model reads as Other. Model numbers are
        /// consecutive, so a new model takes 33.
        /// </summary>
        Other = 0,
        Model14KW = 1,
        Model20KW = 2,
        Model48RCL = 3,
        Model6VSG48V = 4,
        Model6VSG36V = 5,
        Model6VSG24V = 6,
        Model38RCL = 7,
        Model24RCL = 8,
        Model30RCLH = 9,
        Model45RCLH = 10,
        Model8RESV = 11,
        Model10RESV = 12,
        Model12RESV = 13,
        Model30RCL = 14,
        Model36RCL = 15,
        Model60RCL = 16,
        Model60RCLH = 17,
        Model130RCLGB = 18,
        Model38RCLA = 19,
        Model38RCLB = 20,
        Model48RCLA = 21,
        Model48RCLB = 22,
        Model60RCLA = 23,
        Model24RCLA = 24,
        Model30RCLA = 25,
        Model38RCLC = 26,
        Model48RCLC = 27,
        Model60RCLB = 28,
        Model40RCL = 29,
        Model26RCA0 = 30,
        Model26RCAA = 31,
        Model24RCA = 32,
        None = 33,
    }

    /// <summary>
    /// Defines the possible states for a generator
    /// </summary>
    public enum GensetState {
        /// <summary>
        /// Stopped, ECU powered off.
        /// </summary>
        Off = 0,
        
        /// <summary>
        /// Attempting to crank engine.
        /// </summary>
        CrankOn = 1,
        
        /// <summary>
        /// Waiting between start attempts.
        /// </summary>
        CrankPause = 2,
        
        /// <summary>
        /// Engine is running, maybe synchronized with grid, but not serving load.
        /// </summary>
        Idle = 3,
        
        /// <summary>
        /// Engine is running and generator is supplying power to the load.
        /// </summary>
        Running = 4,
        
        /// <summary>
        /// Engine running but unloaded during cool-down period.
        /// </summary>
        CoolDown = 5,
        
        /// <summary>
        /// Return the engine to minimum speed and open main
        /// </summary>
        Stopping = 6,

        /// <summary>
        /// Values from here on have no description. Each value is exchanged as a number, so
        /// existing numbers must not change.
        /// </summary>
        Shutdown = 7,

        PerformingLoadedTest = 8,

        PerformingUnloadedTest = 9,

        PerformingVariableSpeedExercise = 10,

        PerformingLoadedExercise = 11,

        FuelPriming = 12,

        EcmPowered = 13,

        FaultCoolDown = 14,

        /// <summary>
        /// Standby is 15, after FaultCoolDown. The numbers do not follow the order in which the
        /// states are passed through.
        /// </summary>
        Standby = 15,

        Preheat = 16,

        PerformingUnloadedFullSpeedExercise = 17,

        PerformingFullSpeedDiagnostics = 18,

        Unloading = 19,

        StoppedByGeneratorManagement = 20,

        Synchronizing = 21,

        ProtectiveRelayTrippedContactor = 22,

        StartDelay = 23,

        StationaryRegen = 24,

        Choke = 25,

        /// <summary>
        /// PerformingEcoCycle is the highest value. Add new states after it to keep earlier numbers
        /// fixed.
        /// </summary>
        PerformingEcoCycle = 26,

        AutoOffMode = 27,

        Cranking = 28,

        Fault = 29,

        GeneratorReady = 30,

        Low_Speed_Run_1 = 31,

        Low_Speed_Run_2 = 32,

        Low_Speed_Run_3 = 33,

        Low_Speed_Run_4 = 34,

        Low_Speed_Run_5 = 35,

        Low_Speed_Run_6 = 36,

        RunningFromAuto = 37,

        RunningFromCyclingToStart = 38,

        RunningFromExercise = 39,

        RunningFromOffToCool = 40,

        RunningFromRemote = 41,

        ShutdownFromActive = 42,
    }

    /// <summary>
    /// Genset states, as given by RDC2
    /// </summary>
    public enum GensetSuperstate {
        /// <summary>
        /// UnknownUndefined is 0, so a default or unset value reads as unknown.
        /// </summary>
        UnknownUndefined = 0,
        Init = 1,
        Fault = 2,
        StopOff = 3,
        AutoStandby = 4,
        AutoRun = 5,
        ManualRun = 6,
        AutoCooldown = 7,
        AutoWarming = 8,
        ManCooldown = 9,
        ManWarmup = 10,
        ManStarterEngaged = 11,
        ManCranking = 12,
        ManCrankPause = 13,
        AutoStarterEngaged = 14,
        AutoCranking = 15,
        AutoCrankPause = 16,
        ManWaitToStart = 17,
        AutoWaitToStart = 18,
        AutoRunLoadSharing = 19,
        AutoCommLossFirstOn = 20,
        AutoFirstOn = 21,
        AutoRunOffline = 22,
        AutoSynching = 23,
        AutoRunSystemLoadControl = 24,
        AutoRunSystemSync = 25,
        AutoRunTransitioning = 26,
        StoppedByGenMgmt = 27,
        EcmPowered = 28,
        FaultStopped = 29,
        FaultStopping = 30,
        ManRunLoadSharing = 31,
        ManCommLossFirstOn = 32,
        ManFirstOn = 33,
        ManRunOffline = 34,
        ManSynching = 35,
        ManRunSystemLoadControl = 36,
        ManRunSystemSync = 37,
        ManRunTransitioning = 38,
        /// <summary>
        /// This is a placeholder name for value 39. Keep it so that the numbers after it stay
        /// fixed.
        /// </summary>
        ManRunUndefined2 = 39,
        StoppedOff = 40,
        Stopping = 41,
        Cooldown = 42,
        Cranking = 43,
        DeviceUnavailable = 44,
        Disabled = 45,
        DynamicRetransfer = 46,
        DynamicRetransfer_Inphase = 47,
        DynamicRetransfer_Speed = 48,
        DynamicRetransfer_Teleprotection = 49,
        EmergencyStop = 50,
        ForceTransferToGenerator = 51,
        ForceTransferToUtility = 52,
        GensetCompatibilityIssue = 53,
        Idle = 54,
        Loaded = 55,
        ModeSelect = 56,
        Normal = 57,
        Off = 58,
        P1PacketCommunicationFailure = 59,
        P1Reset = 60,
        Paralleled = 61,
        Prealarm = 62,
        ProgrammedTransitionSequence_StopToGenerator = 63,
        ProgrammedTransitionSequence_StopToNetwork = 64,
        ProgrammedTransitionSequence_StopToUtility = 65,
        Recruiting = 66,
        Running = 67,
        ShutdownLockout = 68,
        Standby = 69,
        Startup = 70,
        Stopped = 71,
        Synchronizing = 72,
        TransferLimited = 73,
        TransferredToBypass_ProgrammedTransition = 74,
        TransferredToBypass_TransferInhibit = 75,
        TransferredToBypass_TransferLimited = 76,
        TransferredToGenerator = 77,
        TransferredToMain = 78,
        TransferredToUtility = 79,
        Warmup = 80,
    }

    /// <summary>
    /// Governor response options.
    /// </summary>
    public enum GovernorResponseOptions {
        /// <summary>
        /// Normal is 0, so an unset option means normal response.
        /// </summary>
        Normal = 0,
        Stiff = 1,
    }

    /// <summary>
    /// Which file type to import
    /// </summary>
    public enum Import {
        /// <summary>
        /// The values match Export for the same file types, so 1 and 2 name the same file in both
        /// directions.
        /// </summary>
        None = 0,
        PersonalityProfile = 1,
        CfgIo = 2,
    }

    /// <summary>
    /// Accepted is 0. A default-initialized status therefore reads as accepted even when nothing
    /// was imported.
    /// </summary>
    public enum ImportStatus {
        Accepted = 0,
        Rejected = 1,
        NotInRightState = 2
    }

    /// <summary>
    /// Controller inhibit status
    /// </summary>
    public enum InhibitStatusEnum {
        /// <summary>
        /// NotInhibited is 0, so a default status means no inhibit.
        /// </summary>
        NotInhibited = 0,
        UserInhibited = 1,
        /// <summary>
        /// This is kept at 2 even though it is deprecated, so that SystemFaultInhibited stays at 3.
        /// </summary>
        LowExhaustTempInhibited = 2, // deprecated
        SystemFaultInhibited = 3
    }

    public enum InhibitType {
        /// <summary>
        /// Members after NoInhibit name the engine condition that the inhibit applies to. Values
        /// are numbered in sequence from 0.
        /// </summary>
        NoInhibit = 0,
        EngineNotRunning = 1,
        EngineRotating = 2,
        EngineRunning = 3,
        VoltsHzOk = 4
    }

    /// <summary>
    /// Values start at 98, not 0, so default(InputEvent1200) is 0, which has no name. The values
    /// 107 and 108 are absent here but present in InputEvent1500.
    /// </summary>
    public enum InputEvent1200 {             
          NoInput                = 98,
          Undefined              = 99,
          /// <summary>
          /// The same number means the same event across InputEvent750, InputEvent1200 and
          /// InputEvent1500. Keep shared values aligned when editing any one of them.
          /// </summary>
          ForcedTransferToOff    = 100,
          PeakShaveMode          = 101,
          InhibitTransfer        = 102,
          RemoteEndTimeDelay     = 103,
          RemoteTest             = 104,
          LowBatteryVoltage      = 105,
          RemoteCommonAlarm      = 106,
          RemoteMonitorIn1       = 109,
          RemoteMonitorIn2       = 110,
          RemoteMonitorIn3       = 111,
          RemoteMonitorIn4       = 112,
          ServiceDisconnect      = 113,
    }

    /// <summary>
    /// This is the InputEvent1200 set plus 107 and 108. The values match for shared names, so a
    /// cast from InputEvent1200 keeps the meaning.
    /// </summary>
    public enum InputEvent1500 {
        NoInput              = 98,
        Undefined            = 99,
        ForcedTransferToOff  = 100,
        PeakShaveMode        = 101,
        InhibitTransfer      = 102,
        RemoteEndTimeDelay   = 103,
        RemoteTest           = 104,
        LowBatteryVoltage    = 105,
        RemoteCommonAlarm    = 106,
        BypassContactorDisable = 107,
        ThreeSourceSystemDisable = 108,
        RemoteMonitorIn1     = 109,
        RemoteMonitorIn2     = 110,
        RemoteMonitorIn3     = 111,
        RemoteMonitorIn4     = 112,
        ServiceDisconnect    = 113,          
    }

    /// <summary>
    /// This holds only a subset of the shared numbers. Values such as 100 or 105 from the larger
    /// sets have no name here.
    /// </summary>
    public enum InputEvent750 {
        NoInput           = 98,
        Undefined         = 99,
        InhibitTransfer   = 102,
        RemoteTest        = 104,
        RemoteCommonAlarm = 106,
    }

    /// <summary>
    /// Each option is a single bit, so options combine with bitwise OR. None is 0; HasFlag(None) is
    /// therefore always true, and an empty set must be tested with == None instead.
    /// </summary>
    [Flags]
    public enum InstalledOptions {
        None = 0x0,
        ManualSpeedAdjust = 0x1,
        GlowPlugSupport = 0x2,
        FaaApplication = 0x4,
        VsgTelecom = 0x8,
        BattleMode = 0x10,
        VoltageSelectorSwitch = 0x20,
        FuelSelectSwitch = 0x40,
        FuelLevelSender = 0x80,
        FuelLeakSwitch = 0x100,
        Lloyds = 0x200,
        IsolatedStarterControlEnabled = 0x400,
        /// <summary>
        /// The highest bit used is 0x800. A new option needs the next free power of two, 0x1000,
        /// not the next integer.
        /// </summary>
        WaitToStartControlEnabled = 0x800,
    }

    public enum IoAnalogFunction {
        None = 0,
        UseAsAnalogInput = 1,
        UseAsDigitalInput = 2
    }

    public enum IoFunction {
        None = 0,
        UseAsASystemEvent = 1
    }

    public enum IoType {
        None = 0,
        AnalogResistiveInput = 1,
        AnalogVoltageInput = 2,
        DigitalInput = 3,
        DigitalOutput = 4
    }

    public enum IsolationType {
        NonIsolated = 0,
        Isolated = 1
    }

    /// <summary>
    /// Optional/new features supported by the server
    /// </summary>
    [Flags]
    public enum RalvadexSupportedFeatures {
        /// <summary>
        /// This is a bit set. Support is tested with a bitwise AND, so a new feature needs the next
        /// power of two, 0x2.
        /// </summary>
        None        = 0x0,

        Subscribe2  = 0x1
    }

    /// <summary>
    /// Defines the types of control modes that the genset can be put into.
    /// </summary>
    public enum KvarControlMode {
        /// <summary>
        /// Internal regulation by itself to control kvar setpoint whether driving itself (through load changes)
        /// or not driving anything.
        /// </summary>
        KvarOffline,

        /// <summary>
        /// There are no explicit values, so the numbers follow declaration order from KvarOffline
        /// at 0. Inserting a member shifts every value after it.
        /// </summary>
        KvarControl,

        KvarSharing,

        KvarSystemControl,

        PowerFactorControl,

        OnUtility
    }

    /// <summary>
    /// Defines the control modes that the genset can be put into.
    /// </summary>
    public enum KwControlMode {
        /// <summary>
        /// Internal regulation by itself to control kw setpoint whether driving itself (through frequency changes)
        /// or not driving anything.
        /// </summary>
        KwDroop,

        /// <summary>
        /// Internal regulation by itself to control kw setpoint based on external VDT and VDC voltage trim inputs.
        /// This mode allows the unit to adjust its kw setpoint based on the load management controller's needs.
        /// </summary>
        KwBaseload,

        /// <summary>
        /// System control with grid frequency reference for loadshare and dynamic loadshare via external VDT signal.
        /// </summary>
        KwSharing,

        /// <summary>
        /// System control with grid frequency reference for loadshare and dynamic loadshare via external VDT signal.
        /// Additionally keep track of local load and feed that back to load management for better load sharing.
        /// </summary>
        KwExternalSystemControl,

        /// <summary>
        /// Internal regulation by itself to control kw for unloading purposes
        /// Don't allow full unloading and only allow positive kw output (import down to zero kw).
        /// </summary>
        KwUnload,
    }

    /// <summary>
    /// Supported languages for a panel.
    /// </summary>
    public enum Language {
        /// <summary>
        /// The values are stored and sent as numbers. New languages take 5 onward, and the existing
        /// numbers stay fixed.
        /// </summary>
        English = 0,
        French = 1,
        Spanish = 2,
        Dutch = 3,
        German = 4,
    }

    public enum LeadLag {
        /// <summary>
        /// Lead is 0, so an unset value reads as Lead.
        /// </summary>
        Lead = 0,
        Lag = 1
    }

    /// <summary>
    /// Defines loading direction for reactive power (kVAR).
    /// </summary>
    public enum LeadingLagging {

        /// <summary>
        /// Unit is feeding VARs into the Grid.
        /// </summary>
        Leading = 1,

        /// <summary>
        /// Unit is receiving VARs from the Grid.
        /// </summary>
        Lagging = 2,
    }

    /// <summary>
    /// Defines loading direction for reactive power (kVAR) in the NGC series genset manager.
    /// </summary>
    public enum LeadingLaggingNgc {

        /// <summary>
        /// Unit is feeding VARs into the Grid.
        /// </summary>
        Leading = 0,

        /// <summary>
        /// Unit is receiving VARs from the Grid.
        /// </summary>
        Lagging = 1,
    }

    /// <summary>
    /// Off is 0, so a default start mode is Off. MasterSwitch uses different numbers for the same
    /// names, so convert between them by name.
    /// </summary>
    public enum LocalStartMode {
        Off = 0,
        Auto = 1,
        Run = 2
    }

    /// <summary>
    /// Processor-on-main-board identifier
    /// </summary>
    public enum MainBoardId {
        /// <summary>
        ///  Reserved
        /// </summary>
        None = 0x000,

        /// <summary>
        ///  RSA, DC load 120/240V load sharing switchgear
        /// </summary>
        Rsa2 = 0x100,

        /// <summary>
        ///  Modbus-only RSA2, dry contacts in and out - modbus comms port
        /// </summary>
        ModbusRelayBoard = 0x101,

        /// <summary>
        ///  RSA, DC load 120/240V load sharing switchgear V3
        /// </summary>
        Rsa3 = 0x102,

        /// <summary>
        ///  Decision Maker, DC load steady 13.6V switchgear with AC sensing
        /// </summary>
        Dec3000 = 0x200,

        /// <summary>
        ///  RDC, DC load 120V generator controller with direct silicon 480 controlled pullin
        /// </summary>
        Rdc = 0x201,

        /// <summary>
        ///  Decision Maker 3000 v2 steady 13.6V switchgear with AC sensing.
        /// </summary>
        Dec3000V2 = 0x202,

        /// <summary>
        ///  RDC2, auto-ranged DC load generator controller with direct silicon 480 controlled pullin
        /// </summary>
        Rdc2 = 0x203,

        /// <summary>
        ///  Decision Maker or RDC 3500 v2 steady 13.6V switchgear with AC sensing.
        /// </summary>
        Dec3500 = 0x204,

        /// <summary>
        ///  RDC2, auto-ranged DC load generator controller with direct silicon 480 controlled pullin
        /// </summary>
        Rdc2V2 = 0x205,

        /// <summary>
        ///  RDC2, ACAC load generator controller with direct silicon 480 controlled pullin
        /// </summary>
        Rdc2v2Plus = 0x206,

        /// <summary>
        ///  RDC2 V4, auto-ranged DC load generator controller with direct silicon 480 controlled pullin
        /// </summary>
        Rdc2V4 = 0x210,

        /// <summary>
        ///  Multi-Genset Paralleling Control Advanced (MPAC) Application Module, MPAC-AM V1 red soldermask blue PCB
        /// </summary>
        Adc2 = 0x300,

        /// <summary>
        ///  Multi-Genset Paralleling Control Advanced, Application Module, MPAC-AM 
        /// </summary>
        Adc2D = 0x301,

        /// <summary>
        ///  Multi-Genset Paralleling Control Advanced, Interface Module, MPAC-DM v1 Hardware
        /// </summary>
        MpacDm = 0x103,

        /// <summary>
        ///  Genset Manager 402, Interface Module, GM402 v1 Hardware - this followed the MPAC-DM V1 HW
        /// </summary>
        Apm402 = 0x211,

        /// <summary>
        ///  Genset Manager 402, Interface Module, GM402 v1 Hardware
        /// </summary>
        Apm402UIFLcd = 0x212,

        /// <summary>
        /// RDC2, auto-ranged DC load generator controller with direct silicon 480 controlled pullin with LCD capacity
        /// </summary>
        Rdc2V4Lcd = 0x213,

        /// <summary>
        ///  Multi-Genset Paralleling Control Advanced(MPAC) MPAC-I/O, 8 DI, 8 AI, 3 Relay (2A 2C)
        /// </summary>
        Octopus = 0x104,

        /// <summary>
        ///  Multi-Genset Paralleling Control Advanced(MPAC), Interface Module, MPAC-DM v2 Hardware
        /// </summary>
        MpacDmV2 = 0x105,

        /// <summary>
        ///  Decision Maker or RDC 3500 RTC board: small, silver, no 440/575/600 option
        /// </summary>
        Dec3500Rtc = 0x207,

        /// <summary>
        ///  Multi-Genset Paralleling Control Advanced, Application Module, MPAC-AM
        /// </summary>
        NewAdc2D = 0x302,
    }

    /// <summary>
    /// Defines the position of the master control switch
    /// </summary>
    public enum MasterSwitch {
        /// <summary>
        /// Error is 0, so an unread or default switch position shows as Error and not as Off.
        /// </summary>
        Error = 0,
        
        Auto = 1,
        
        Off = 2,
        
        Run = 3,
    }

    /// <summary>
    /// Matlab enum mappings to DLL.
    /// </summary>
    public enum MatlabEngineSequencerState {
        /// <summary>
        /// Only Invalid has an explicit value. The rest count up from it, so Stopped is 1 and
        /// StoppedWithEcmPower is 13. Inserting or reordering members shifts every value after the
        /// change.
        /// </summary>
        Invalid = 0,
        Stopped,
        Standby,
        ShutDown,
        WaitToStart,
        PeriodicLube,
        PreLubing,
        StarterEngaged,
        Cranking,
        CrankPause,
        Running,
        CoolDown,
        Stopping,
        StoppedWithEcmPower,
    }
}
