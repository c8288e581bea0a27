/*
 * Names raw values 0 and 1 as the two CAN protocol choices.
 */
namespace Brivetia.SiteTech.Identifiers
{
    public enum Apm603CanProtocol
    {
        J1939Protocol = 0,
        CanOpen = 1
    }
}
