/*
 * Names the levels a device event can carry, with None as zero.
 */
namespace Brivetia.SiteTech.Identifiers
{
	public enum DeviceEventLevel
	{
		None,
		Status,
		Warning,
		Fault,
		Shutdown,
		Notice,
		SystemStatusChange
	}
}
