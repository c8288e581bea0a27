using Ionic.Zip;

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
