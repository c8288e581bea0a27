/*
 * User levels 0 to 2; UserMax, with value 3, equals the number of levels.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	public enum UserType
	{
        Operator = 0, 
		Distributor = 1, 
		Factory = 2, 
		UserMax = 3		
	}
}
