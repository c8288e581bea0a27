using System.Collections.Generic;

namespace Brivetia.SiteTech.Network
{
	#region DeviceEventsChangedHandler
	/// <summary>
	/// A delegate for events that are produced by devices.
	/// </summary>
	public delegate void DeviceEventsChangedHandler(IList<DeviceEvent> newEvents, 
		IList<DeviceEvent> activeAlerts);
	#endregion
}
