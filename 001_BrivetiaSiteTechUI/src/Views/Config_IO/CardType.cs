namespace Brivetia.SiteTech.UI.Views.Config_IO
{
	/// <summary>
	/// Types of cards.
	/// </summary>
	public enum CardType
	{
		/// <summary>
		/// None selected or not one of the below
		/// </summary>
		None = 0,

		/// <summary>
		/// Output Card
		/// </summary>
		OutputCard,

		/// <summary>
		/// Operational Card
		/// </summary>
		OpCard,

		/// <summary>
		/// Input Card
		/// </summary>
		InputCard
	}
}
