/*
 * Genset states for an Apm603, each pinned to an explicit integer from 0 through 10.
 */
namespace Brivetia.SiteTech.Identifiers
{
    public enum Apm603GensetState
    {
        None = 0,
        Init = 1,
        Fault = 2,
        Stop = 3,
        AutoStandby = 4,
        AutoRun = 5,
        ManualRun = 6,
        AutoCooling = 7,
        AutoWarming = 8,
        ManualCooling = 9,
        ManualWarming = 10
    }
}
