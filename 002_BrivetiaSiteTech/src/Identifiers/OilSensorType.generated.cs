using Ionic.Zip;
using Brivetia.SiteTech.Identifiers.Resources;
using Brivetia.SiteTech.Utilities.ExtensionMethods;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing Switch or Sender.
/// </summary>
public enum OilSensorType {
	Switch = 0x0,
	Sender = 0x1,
}
}
