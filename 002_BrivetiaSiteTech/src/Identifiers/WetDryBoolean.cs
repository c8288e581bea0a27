using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// True/False Dry/Wet contacts.
    /// </summary>
	public enum WetDryBoolean
	{
		/// <summary>
		/// Dry is 0 and Wet is 1.
		/// </summary>
		Dry, 
		Wet
	}
}
