/*
 * Service disconnect switch positions with explicit codes 0 to 2.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	public enum ServiceDisconnectPosition
	{
		Off = 0, 
		SourceE = 1, 
		HoldPosition = 2
	}
}
