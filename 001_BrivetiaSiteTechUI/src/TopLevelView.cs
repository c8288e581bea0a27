namespace Brivetia.SiteTech.UI
{
	/// <summary>
	/// Indicates the top-level view is in use, for example, for saving state.
	/// </summary>
	public enum TopLevelView
	{
		/// <summary>
		/// The one device view that our product has been known for.
		/// </summary>
		DeviceView,

		/// <summary>
		/// Show every detected device in a grid (not 'one at a time').
		/// </summary>
		MultideviceParametersView,

		/// <summary>
		/// Show the several 'gauges view' (associated parameters from one or more devices) for ease
		///   of metering.
		/// </summary>
		Gauges,

		/// <summary>
		/// Edit and configure playing voltage, phase, frequency, time, and dwell time parameters.
		/// </summary>
		Sync,

		/// <summary>
		/// Load sharing for real power (kW)
		/// </summary>
		RealPowerLoadShare,

		/// <summary>
		/// Load sharing for reactive power (kVAR)
		/// </summary>
		ReactivePowerLoadShare,
	}
}
