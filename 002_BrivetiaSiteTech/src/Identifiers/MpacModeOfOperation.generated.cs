using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing MPAC Mode of Operation.
/// </summary>
public enum MpacModeOfOperation {
	GensetToGenset = 0x0,
	GensetToUtility = 0x1,
	UtilityToGensetGenset = 0x2,
	UtilityToUtility = 0x3,
}
}
