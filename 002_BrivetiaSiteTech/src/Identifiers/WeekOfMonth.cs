/*
 * Week in a month, starting at First 1, so 0 has no name; Last is 5.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	public enum WeekOfMonth
	{
		First = 1, 
		Second, 
		Third, 
		Fourth, 
		Last
	}
}
