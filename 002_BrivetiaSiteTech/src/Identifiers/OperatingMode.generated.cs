using Ionic.Zip;
using Brivetia.SiteTech.Identifiers.Resources;
using Brivetia.SiteTech.Utilities.ExtensionMethods;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing Standby / Prime Setting.
/// </summary>
public enum OperatingMode {
	Standby = 0x0,
	Prime = 0x1,
}
}
