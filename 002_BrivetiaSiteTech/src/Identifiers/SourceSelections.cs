using System;
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

// ReSharper disable once CheckNamespace
namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// Source Selections for parameters that take None, source 1 (utility), 
    /// and/or source 2 (generator). The None Value 0 should not be used.
    /// </summary>
    [Flags]
	public enum SourceSelections
	{
        /// <summary>
        /// Flags: 3 means both sources; 0 is defined only so the flags type has an empty value.
        /// </summary>
        None=0,
        Source1 = 1,
        Source2 = 2
	}
}
