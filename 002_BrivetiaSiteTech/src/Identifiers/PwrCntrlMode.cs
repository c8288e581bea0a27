using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// LSD power control modes.
    /// </summary>
	public enum PwrCntrlMode
	{
		/// <summary>
		/// Starts at 1 and the rest follow implicitly, so no member maps to 0 and a default value
		/// is not a defined mode.
		/// </summary>
		NoLoad = 1, 
		UnloadRamp, 
		UnloadSharingRamp, 
		SharingRamp, 
		Sharing,
		BaseloadRamp, 
		Baseload, 
		SystemRamp, 
		System, 
	}
}
