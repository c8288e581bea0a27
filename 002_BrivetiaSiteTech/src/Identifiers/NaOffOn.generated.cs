using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing NA / Off / On.
/// </summary>
public enum NaOffOn {
	NA = 0x0,
	Off = 0x1,
	On = 0x2,
}
}
