using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	public enum ProductId
	{
        /// <summary>
        /// Values are sparse and not ordered by size; 28 to 30 and 51 to 63 are unassigned, so
        /// never iterate a range.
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
        /// Negative value, so code that treats product ids as non-negative must handle this member.
        /// </summary>
        Kpc1000 = -2,

        /// <summary>
        /// Set far apart from the device numbering at 1000.
        /// </summary>
        BrivetiaPowerDeviceProtocolDevice = 1000 
    }
}
