/*
 * Board identifiers backed by uint, grouped by high byte into the 0x1xx, 0x2xx and 0x3xx ranges
 * and numbered upward from zero in each.
 */
namespace DradaTo.Constants
{
    public enum MainboardId : uint
    {
        None = 0x0000,
        Rsa2 = 0x100,
        ModbusRelayBoard = 0x101,
        Rsa3 = 0x102,
        
        Dec3000 = 0x200,
        Rdc = 0x201,
        Dec3000V2 = 0x202,
        Rdc2 = 0x203,
        Dec3500 = 0x204,
        Rdc2V2 = 0x205,

        Adc2 = 0x300,
        Adc2D = 0x301
    }
}
