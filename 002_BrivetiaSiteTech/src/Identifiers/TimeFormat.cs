using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// Time Format
    /// </summary>
	public enum TimeFormat
	{
        /// <summary>
        /// Hr12 is 0 and Hr24 is 1.
        /// </summary>
        Hr12, 
        Hr24
	}
}
