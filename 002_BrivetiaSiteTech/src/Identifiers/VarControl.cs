using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// Generate / Absorb
    /// </summary>
	public enum VarControl
	{
		/// <summary>
		/// Absorbing is 0 and Generating is 1.
		/// </summary>
		Absorbing, 
		Generating
	}
}
