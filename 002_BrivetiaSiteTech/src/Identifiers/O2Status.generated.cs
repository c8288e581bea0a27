using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing Oxygen (O2) sensor status.
/// </summary>
public enum O2Status {
	Rich = 0x0,
	Ideal = 0x1,
	Lean = 0x2,
	NotAvailable = 0x3,
}
}
