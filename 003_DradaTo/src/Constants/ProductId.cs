/*
 * Product codes backed by the default int type. Most lie between 0x11 and 0x40, with gaps such as
 * 0x1C–0x1E and 0x33–0x3F, so those numbers cast to an unnamed value.
 */
namespace DradaTo.Constants
{
    public enum ProductId
    {
        None = 0,
        Rsa1000 = 0x11,
        Dec3Plus = 0x12,
        Mpac1000 = 0x13,
        Dec550 = 0x14,
        Adc2100 = 0x15,
        Mpac500 = 0x16,
        Mpac1500 = 0x17,
        KBusModbusConverter = 0x18,
        Mpac550 = 0x19,
        Mpac750 = 0x1A,
        Mpac1200 = 0x1B,
        ApuCabDevice = 0x1F,
        ApuEngineController = 0x20,
        AdcRes = 0x21,
        OnCueNetworkBridge = 0x22,
        AdcForIndia = 0x23,
        Rsa2 = 0x24,
        Dec3000 = 0x25,
        Rdc = 0x26,
        Dec5000 = 0x27,
        BatteryCharger = 0x28,
        Dec6000 = 0x29,
        Adc2 = 0x2A,
        ModbusRelayBoard = 0x2B,
        Adc2D = 0x2C,
        DC = 0x2D,
        Vsg = 0x2E,
        Rdc2 = 0x2F,
        DC2 = 0x30,
        Dec3500 = 0x31,
        Rsa3 = 0x32,
        Telys2 = 0x40,
        /// <summary>
        /// The signed int backing is what permits this negative code and the 1000 that follows.
        /// </summary>
        Kpc1000 = -2,
        BrivetiaPowerDeviceProtocolDevice = 1000
    }
}
