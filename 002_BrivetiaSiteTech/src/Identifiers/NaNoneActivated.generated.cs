using Ionic.Zip;
using Brivetia.SiteTech.Identifiers.Resources;
using Brivetia.SiteTech.Utilities.ExtensionMethods;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing NA / None / Activated.
/// </summary>
public enum NaNoneActivated {
	NA = 0x0,
	None = 0x1,
	Activated = 0x2,
}
}
