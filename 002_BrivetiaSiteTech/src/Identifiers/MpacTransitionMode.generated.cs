using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing MPAC Transition Mode.
/// </summary>
public enum MpacTransitionMode {
	Open = 0x0,
	Programmed = 0x1,
	Closed = 0x2,
	Reserved = 0x3,
}
}
