using Ionic.Zip;
using Brivetia.SiteTech.Identifiers.Resources;
using Brivetia.SiteTech.Utilities.ExtensionMethods;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing Measurement System.
/// </summary>
public enum MeasurementSystem {
	English = 0x0,
	Metric = 0x1,
}
}
