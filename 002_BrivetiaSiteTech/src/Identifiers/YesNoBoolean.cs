using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// True/False yes/no enumeration.
    /// </summary>
	public enum YesNoBoolean
	{
		/// <summary>
		/// No is 0 and Yes is 1, matching false and true.
		/// </summary>
		No, 
		Yes
	}
}
