using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing Open / Closed.
/// </summary>
public enum OpenClosedBoolean {
	Open = 0x0,
	Closed = 0x1,
	ClosedFalse = 0x2,
	OffState = 0x3,
	OnState = 0x4,
	OpenTrue = 0x5,
}
}
