namespace Brivetia.SiteTech.UI
{
	/// <summary>
	/// Options that enable users to filter parameters by a feature.  For example, users may
	///   want listings to show only read-only, only writeable, only changed or only favorite
	///   parameters.
	/// </summary>
	public enum ParameterFilter
	{
		/// <summary>
		/// Not read-only or writable (not used).
		/// </summary>
		All = 0,

		/// <summary>
		/// Only with read-only access.
		/// </summary>
		ReadOnly = 1,

		/// <summary>
		/// Only with writeable access.
		/// </summary>
		Writeable = 2,

		/// <summary>
		/// Only or already changed.
		/// </summary>
		Changed = 3,

		/// <summary>
		/// Or marked as a 'favorite'
		/// </summary>
		Favorites = 4
	}
}
