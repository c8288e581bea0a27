using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing MPAC Contactor Position.
/// </summary>
public enum MpacContactorPosition {
	Off = 0x0,
	Source1 = 0x1,
	Source2 = 0x2,
	Source1Source2 = 0x3,
}
}
