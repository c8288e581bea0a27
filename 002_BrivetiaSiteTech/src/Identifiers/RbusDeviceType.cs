/*
 * Device types on the Rbus with explicit codes; the numbering has gaps, so values such as 6 to 15
 * are not named.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	public enum RbusDeviceType
	{
        Invalid = 0, 
        SinglePhaseAts = 1, 
        ThreePhaseAts = 2, 
        CompatibilityAtsInterface = 3, 
        RemoteBatteryMonitor = 4,
        Pim = 5, 
        PowerGeneratingDevice = 16, 
        LoadControl = 21, 
        AutomaticParallelingModule = 37,
	}
}
