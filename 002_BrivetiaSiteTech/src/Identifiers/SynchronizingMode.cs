/*
 * Synchronizing modes with explicit codes, from Off 0 to Permissive 3.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	public enum SynchronizingMode
	{
        Off = 0, 
        Auto = 1,
        CheckTest = 2,
        Permissive = 3
	}
}
