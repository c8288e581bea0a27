using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// Status return of current synchronizing mode.
    /// </summary>
	public enum SyncModeStatus
	{
        /// <summary>
        /// Same numbers as SyncModePlus, so one enum can be cast to the other member for member.
        /// </summary>
        Invalid = 0,
        Off = 1,
        Passive = 2, 
        Check = 3, 
        Active = 4,
        DeadField = 5
	}
}
