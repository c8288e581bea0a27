/*
 * Whether a remote test runs loaded (0) or unloaded (1).
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	public enum RemoteTestLoadedEnum
	{
		Loaded, 
		Unloaded
	}
}
