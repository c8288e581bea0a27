using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing Standby / Prime Setting.
/// </summary>
public enum OperatingMode {
	Standby = 0x0,
	Prime = 0x1,
}
}
