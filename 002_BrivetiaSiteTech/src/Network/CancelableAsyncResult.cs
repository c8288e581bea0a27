using System;

namespace Brivetia.SiteTech.Network
{
	#region ICancelableAsyncResult
	/// <summary>
	/// Represents a method call that has been initiated through one of the 
	/// async connector proxies generated from the WCF services contracts.
	/// This is basically a "standard" async result except with the ability to cancel.
	/// </summary>
	public interface ICancelableAsyncResult
	{
		/// <summary>
		/// User-supplied context data.
		/// </summary>
		object AsyncState { get; }

		/// <summary>
		/// True if the operation is completed.
		/// </summary>
		bool IsCompleted { get; }

		/// <summary>
		/// Estimated percentage of completeness on 
		/// CancelableCallback operations, or 0.0 to 100.0.
		/// Does not apply to other services.
		/// </summary>
		double Progress { get; }

		/// <summary>
		/// The thing that caused the operation to fail, or null if no error.
		/// </summary>
		Exception Error { get; }

		/// <summary>
		/// Cancels the operation.
		/// </summary>
		void Cancel();
	}
	#endregion

	#region CancelableAsyncCallback

	/// <summary>
	/// A delegate to handle async callbacks from an async proxy object.
	/// </summary>
	public delegate void CancelableAsyncCallback(ICancelableAsyncResult ar);

  #endregion
}
