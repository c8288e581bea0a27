using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// Source Location
    /// </summary>
	public enum SourceLocation
	{
	    /// <summary>
	    /// Starts at 1, so the default value 0 is not a defined location.
	    /// </summary>
	    Local = 1, 
        Remote = 2
	}
}
