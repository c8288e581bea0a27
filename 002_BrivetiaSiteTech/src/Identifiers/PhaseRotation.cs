/*
 * Phase rotation choices: Disabled is 0, ABC 1, CBA 2.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	public enum PhaseRotation
	{
		Disabled, 
		ABC, 
		CBA
	}
}
