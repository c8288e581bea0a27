using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// Security Group
    /// </summary>
	public enum SecGrp
	{
		/// <summary>
		/// Implicit values 0 to 3 in increasing order; these differ from UserType, where Operator
		/// is 0.
		/// </summary>
		User, 
		Operator,
		Distributor,
		Factory
	}
}
