/*
 * Measurement units for a value, with implicit codes from None 0 to Percent 7.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	public enum UnitsMeasurement
	{
		None, 
        Celsius,
		Kpa, 
		Liters, 
        LitersPerHour, 
        Voltage, 
        Ampere,
        Percent,
	}
}
