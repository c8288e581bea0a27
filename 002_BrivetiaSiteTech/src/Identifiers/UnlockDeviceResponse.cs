using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// Unlock device response.
    /// </summary>
	public enum UnlockDeviceResponse
	{
        /// <summary>
        /// None is 0 and means no response yet; the results follow from 1.
        /// </summary>
        None,
        UnlockSuccess,
        UnlockFail,
        UnlockAlready
	}
}
