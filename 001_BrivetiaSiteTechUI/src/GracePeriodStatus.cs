namespace Brivetia.SiteTech.UI
{
	/// <summary>
	/// Represents the state of the licensing grace period.
	/// </summary>
	internal enum GracePeriodStatus
	{
		/// <summary>
		/// Members carry no explicit values, so numbering follows declaration order.
		/// </summary>
		Eligible,
		InUse,
		Expired,
	}
}
