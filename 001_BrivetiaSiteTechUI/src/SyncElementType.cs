using System.ComponentModel;

namespace Brivetia.SiteTech.UI
{
	/// <summary>
	/// Available configurable elements in a GenSet Monitor through Version 6.9.x.
	/// </summary>
	[TypeConverter(typeof(UI.Converters.EnumDescriptionConverter))]
	public enum SyncElementType
	{
		/// <summary>
		/// Voltage match element.
		/// </summary>
		[Description("Voltage Match")]
		VoltageMatch,

		/// <summary>
		/// Phase match element.
		/// </summary>
		[Description("Phase Match")]
		PhaseMatch,

		/// <summary>
		/// Frequency match element.
		/// </summary>
		[Description("Frequency Match")]
		FrequencyMatch,

		/// <summary>
		/// Fail to sync time.
		/// </summary>
		[Description("Fail To Sync Time")]
		FailToSyncTime, // Fail to sync time

		/// <summary>
		/// Dwell time.
		/// </summary>
		[Description("Dwell Time")]
		DwellTime, // Dwell time
    }
    
}
