/*
 * Unit systems; LocaleSpecified, with value 0, is the first choice.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	public enum UnitsSystem
	{
		LocaleSpecified, 
		Imperial, 
		Metric, 
		Si
	}
}
