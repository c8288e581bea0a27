using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	/// <summary>
	/// PTC level sensor input. 
	/// </summary>

	public enum SensorCoolantLevel
	{
		/// <summary>
		/// Explicit 0 and 1, so PtcSensor is the default.
		/// </summary>
		PtcSensor = 0, 
		LevelSwitch = 1
	}
}
