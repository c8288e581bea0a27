using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing Switch or Sender.
/// </summary>
public enum OilSensorType {
	Switch = 0x0,
	Sender = 0x1,
}
}
