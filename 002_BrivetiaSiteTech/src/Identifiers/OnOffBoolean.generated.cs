using Ionic.Zip;
using Brivetia.SiteTech.Identifiers.Resources;
using Brivetia.SiteTech.Utilities.ExtensionMethods;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing On / Off.
/// </summary>
public enum OnOffBoolean {
	Off = 0x0,
	On = 0x1,
}
}
