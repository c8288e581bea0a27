using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// System/Utility source.
    /// </summary>
	public enum SourceEnum
	{
        /// <summary>
        /// System
        /// </summary>
        Source1 = 1,
        
        /// <summary>
        /// Utility
        /// </summary>
        Source2 = 0
	}
}
