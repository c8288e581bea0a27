/*
 * Identifies device products by numeric code. One range runs from 17 to 78 and another from 1000
 * upward. Several names are aliases that share a value with an earlier member, so two names can
 * compare equal.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	public enum ProductId
	{
        /// <summary>
        /// Zero means no product; NONE below is an alias with the same value.
        /// </summary>
        None = 0,

        Rsa1000 = 17,
		Dec3Plus = 18,
        Mpac1000 = 19,
        Dec550 = 20,
        Adc2100 = 21,
        Mpac500 = 22,
        Mpac1500 = 23,
        KBusModbusConverter = 24,
        Mpac550 = 25,
        Mpac750 = 26,

        Mpac1200 = 27,

        ApuCabDevice = 31,

        ApuEngineController = 32,

        AdcRes = 33,

        OnCueNetworkBridge = 34,
        AdcForIndia = 35,
		Rsa2 = 36,
        Dec3000 = 37,
        Rdc = 38,
        Dec5000 = 39,
        BatteryCharger = 40,

        Dec6000 = 41,

        Adc2 = 42,

        ModbusRelayBoard = 43,

        Adc2D = 44,

        DC = 45,

        Vsg = 46,

        Rdc2 = 47,

        DC2 = 48,

        Dec3500 = 49,

        Rsa3 = 50,

        /// <summary>
        /// Codes jump from 50 to 64 here, so 51 to 63 are not defined.
        /// </summary>
        Telys2 = 64,

        MpacDm750 = 65,

        MpacDm1200 = 66,

        MpacDm1500 = 67,

        Dec8000 = 68,

        Apm802 = 69,

        Rdc2v4 = 70,

        Dc2v4 = 71,

        Vsg1v4 = 72,

        SwitchGear = 73,

        Apm603 = 74,

        Apm402 = 75,

        Apm403 = 76,

        MpacDm1200V2 = 77,

        MpacDm1500V2 = 78,

        /// <summary>
        /// This is the only negative code in the enum.
        /// </summary>
        Kpc1000 = -2,

        BrivetiaPowerDeviceProtocolDevice = 1000,
        /// <summary>
        /// These aliases share the numeric value of the member they name, so Enum.ToString on such
        /// a value may return either name.
        /// </summary>
        APM603 = Apm603,
        MPAC_1200 = Mpac1200,
        MPAC_1500 = Mpac1500,
        NONE = None,
        /// <summary>
        /// From 1001 on, codes run upward one by one, except 1011, which no member uses.
        /// </summary>
        A06A = 1001,
        A07A = 1002,
        APM605A = 1003,
        APM605D = 1004,
        APM605E = 1005,
        APM615 = 1006,
        APM805E = 1007,
        Ac3e = 1008,
        AccessoryDisplayInterface = 1009,
        AegisProgrammer = 1010,
        ApmGen4 = 1012,
        BTPNL = 1013,
        BaseEvolution = 1014,
        Comback = 1015,
        CommercialPumpController = 1016,
        DieselInjectorController = 1017,
        GenComposer = 1018,
        Invalid = 1019,
        KSM_EMU2 = 1020,
        LFP_BusMonitor = 1021,
        LFP_MPAC = 1022,
        LSAlternator = 1023,
        MCM = 1024,
        MPACDM_3x50Amp = 1025,
        MPACDM_4x25Amp = 1026,
        Mpac1110 = 1027,
        Mpac1200AV2 = 1028,
        Mpac1200AV2U = 1029,
        Mpac1305 = 1030,
        Mpac1305Lc = 1031,
        Mpac1320 = 1032,
        Mpac1320Lc = 1033,
        Mpac1500A = 1034,
        Mpac1500AV2 = 1035,
        Mpac1500AV2U = 1036,
        MpacDm1200C = 1037,
        MpacDm1500A = 1038,
        MpacStatus = 1039,
        MpacV3 = 1040,
        MpacV4 = 1041,
        PumpController = 1042,
        Rdc2v4Oem = 1043,
        Rdc2v6 = 1044,
        Sd2000Controller = 1045,
        StepSaver = 1046,
        SynchronousDriveGenerator = 1047,
        /// <summary>
        /// This is another alias of Apm603, so three names here equal 74.
        /// </summary>
        Apm603NaGpidd = Apm603,
    }
}
