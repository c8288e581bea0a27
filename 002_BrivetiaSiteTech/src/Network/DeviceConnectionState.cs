using System.Linq;

namespace Brivetia.SiteTech.Network
{
	/// <summary>
	/// Indicates the state of the connection to the device. 
	/// </summary>
	public enum DeviceConnectionState : int
	{
		/// <summary>
		/// 0 is the default before any state is reported; the numbered values are part of the
		/// contract.
		/// </summary>
		None = 0,

		/// <summary>
		/// Connecting to the device.
		/// </summary>
		Connecting = 1,

		/// <summary>
		/// Reading initial data from the device.
		/// </summary>
		ReadingInitialData = 2,

		/// <summary>
		/// The device is connected and reporting values and events normally.
		/// </summary>
		ConnectedNormally = 3,

		/// <summary>
		/// The device responds but has no other hosted devices.
		/// </summary>
		NoHostedDevice = 4,

		/// <summary>
		/// The connection is not responding. Connection will attempt to
		/// reconnect automatically.
		/// </summary>
		ConnectionLost = 5,

		/// <summary>
		/// Connection is waiting before reconnecting.
		/// </summary>
		WaitingForReconnect = 6,

        /// <summary>
        /// The device is not an Apm603, so it does not have an http server
        /// </summary>
        ConnectionNonApm603 = 7,

        Disconnected = 8,

        /// <summary>
        /// Names the UI reads for the states above.
        /// </summary>
        Connected = ConnectedNormally,
        ConnectionComplete = ConnectedNormally,
        Monitor = ConnectedNormally,
        Ready = ConnectedNormally,
        Offline = Disconnected,
	}
}
