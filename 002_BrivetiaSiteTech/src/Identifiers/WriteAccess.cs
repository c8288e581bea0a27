using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// The current write status of a parameter.
    /// </summary>
	public enum WriteAccess
	{
		/// <summary>
		/// None is 0; the write states follow implicitly in declaration order.
		/// </summary>
		None,
		Always,
		Stopped,
		Running,
		Locked,
		Diagnostic,
		Disabled,
		Factory,
		LockedByCommunication,
		LockedByConfiguration,
		LockedByFSCN,
		NotRecalled,
		NotWriteable,
		ReadOnly,
		ReadWrite,
		RoleRestricted,
		User,
		ZoneCore,
	}
}
