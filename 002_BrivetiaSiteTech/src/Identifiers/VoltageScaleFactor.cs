/*
 * Voltage scale factors coded as single bits 1, 2 and 4, not by their multiplier.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	public enum VoltageScaleFactor
	{
        x1 = 1, 
        x10 = 2, 
        x100 = 4
	}
}
