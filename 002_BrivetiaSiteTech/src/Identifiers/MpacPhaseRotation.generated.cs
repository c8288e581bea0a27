using Ionic.Zip;
using Brivetia.SiteTech.Identifiers.Resources;
using Brivetia.SiteTech.Utilities.ExtensionMethods;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing MPAC Phase Rotation.
/// </summary>
public enum MpacPhaseRotation {
	Disabled = 0x0,
	ABC = 0x1,
	BAC = 0x2,
}
}
