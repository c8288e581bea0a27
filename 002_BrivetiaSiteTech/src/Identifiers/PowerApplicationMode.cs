/*
 * Power application mode with explicit codes: Standby 0, Prime 1.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	public enum PowerApplicationMode
	{
		Standby = 0, 
		Prime = 1
	}
}
