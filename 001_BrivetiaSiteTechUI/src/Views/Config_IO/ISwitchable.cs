namespace Brivetia.SiteTech.UI.Views.Config_IO
{
	/// <summary>
	/// ISwitchable is used to pass data between pages in the
	/// Configure IO Manager
	/// </summary>
	public interface ISwitchable
	{
		/// <summary>
		/// Given a state, utilize the state
		/// </summary>  
		void UtilizeState(object state);
	}
}
