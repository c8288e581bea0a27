using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing MPAC Baud Rate.
/// </summary>
public enum MpacBaudRate {
	Bps9600 = 0x0,
	Bps19200 = 0x1,
	Bps57600 = 0x2,
}
}
