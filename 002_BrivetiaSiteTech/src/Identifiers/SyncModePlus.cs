using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// Synchronizing Mode Plus.
    /// </summary>
	public enum SyncModePlus
	{
        /// <summary>
        /// Invalid 0 and Off 1, so a default value is Invalid rather than Off; the values match
        /// SyncModeStatus.
        /// </summary>
        Invalid = 0,
        Off = 1,
		Passive = 2, 
		Check = 3, 
		Active = 4,
        DeadField = 5     
	}
}
