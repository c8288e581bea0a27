using Ionic.Zip;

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
