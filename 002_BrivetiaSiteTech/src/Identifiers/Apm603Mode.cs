/*
 * Apm603 modes with explicit integer codes 0 through 5; Stop and Stopped are separate values.
 */
namespace Brivetia.SiteTech.Identifiers
{
    public enum Apm603Mode
    {
        Off = 0,
        Auto = 1,
        Run = 2,
        ApmModeOn = 3,
        Stop = 4,
        Stopped = 5,
    }
}
