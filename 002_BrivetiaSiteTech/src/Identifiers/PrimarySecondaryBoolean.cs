using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// Primary/Secondary enumeration.
    /// </summary>
	public enum PrimarySecondaryBoolean
	{
		/// <summary>
		/// Primary is 0 and Secondary is 1 by declaration order.
		/// </summary>
		Primary, 
		Secondary
	}
}
