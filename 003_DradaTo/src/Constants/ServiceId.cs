/*
 * Service codes are numbered implicitly from None = 0, so Subscribe is 1 and
 * UpdateComponentFirmware is 14; inserting a member shifts every later code.
 */
namespace DradaTo.Constants
{
    public enum ServiceId :ushort
    {
        None = 0,
        Subscribe,
        SetParameters,
        UpdateFirmwareUsingBootloader,
        UpdateFirmware,
        DoAction,
        SetPassword,
        AttachDevice,
        Subscribe2,
        SetParameters2,
        DiscoverObjects,
        SetTime,
        Connected,
        Reset,
        UpdateComponentFirmware
    }
}
