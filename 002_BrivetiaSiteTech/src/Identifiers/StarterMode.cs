/*
 * Starter modes: Disabled is 0 and SwitchOnStart is 1.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	public enum StarterMode
	{
		Disabled, 
		SwitchOnStart
	}
}
