/*
 * Stages of a component firmware update, in ushort values, ending in Success or Failure.
 */
namespace DradaTo.Constants {
    public enum UpdateComponentFirmwareStatus : ushort {
        SendingToComponent = 0,
        RebootingComponent = 1,
        WaitingForRebootOfComponent = 2,
        Success = 3,
        Failure = 4,
    }
}
