/*
 * Pre-lube modes, numbered implicitly from None 0 to Continuous 3.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	public enum PreLubeMode
	{
		None, 
		PriorToStart, 
		Cyclic, 
		Continuous	
	}
}
