using Ionic.Zip;
using Brivetia.SiteTech.Identifiers.Resources;
using Brivetia.SiteTech.Utilities.ExtensionMethods;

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
