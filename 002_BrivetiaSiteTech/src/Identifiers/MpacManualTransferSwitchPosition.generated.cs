using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing MPAC Manual Transfer Switch Position.
/// </summary>
public enum MpacManualTransferSwitchPosition {
	Auto = 0x0,
	Manual = 0x1,
}
}
