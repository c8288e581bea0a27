using Ionic.Zip;
using Brivetia.SiteTech.Identifiers.Resources;
using Brivetia.SiteTech.Utilities.ExtensionMethods;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing Open / Closed.
/// </summary>
public enum OpenClosedBoolean {
	Open = 0x0,
	Closed = 0x1,
}
}
