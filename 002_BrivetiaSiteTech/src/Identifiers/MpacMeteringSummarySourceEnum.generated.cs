using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing MPAC Metering Summary Source.
/// </summary>
public enum MpacMeteringSummarySourceEnum {
	Source1 = 0x0,
	Source2 = 0x1,
}
}
