using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing Measurement System.
/// </summary>
public enum MeasurementSystem {
	English = 0x0,
	Metric = 0x1,
}
}
