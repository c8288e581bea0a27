using Ionic.Zip;
using Brivetia.SiteTech.Identifiers.Resources;
using Brivetia.SiteTech.Utilities.ExtensionMethods;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing OrdrSlctnMode.
/// </summary>
public enum OrdrSlctnMode {
	ManualFixed = 0x0,
	RunTime = 0x1,
	FuelLevel = 0x2,
	Efficiency = 0x3,
	TimeOfDay = 0x4,
}
}
