using Ionic.Zip;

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
