namespace Brivetia.SiteTech.UI
{
	/// <summary>
	/// Represents the degree to which our software licensing has/hasn't been maintained.
	/// </summary>
	internal enum LicenseLevel
	{
		///<summary>
		/// The latest validation was not greater than 15 days ago OR the customer is in grace period.
		///</summary>
		Valid,

		///<summary>
		/// The latest validation was between 15 days ago and 30 days ago. This allows a software
		/// to display a message without do not permit expected functionality like navigating,
		/// editing, or controlling.
		///</summary>
		Notify,

		///<summary>
		/// The latest validation was greater than 30 days ago. This allows a software to display a
		/// message, and prevent functionality like navigating or controlling, however, editing
		/// should still be allowed.
		///</summary>
		Expired,

		///<summary>
		/// The latest validation was greater than 60 days ago. This allows a software to display a
		/// message, and prevent almost all functionality.
		///</summary>
		Locked,
	}
}
