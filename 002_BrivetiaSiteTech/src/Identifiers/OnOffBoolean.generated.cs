using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing On / Off.
/// </summary>
public enum OnOffBoolean {
	Off = 0x0,
	On = 0x1,
}
}
