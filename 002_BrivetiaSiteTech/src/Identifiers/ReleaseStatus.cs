/*
 * Release status of a build, from None 0 to Production 3.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	public enum ReleaseStatus
	{
		None = 0,
		Engineering = 1,
		Beta = 2,
		Production = 3
	}
}
