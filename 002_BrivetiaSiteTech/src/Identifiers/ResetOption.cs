using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// A reset option that can be passed to a Reset Service.
    /// </summary>
	public enum ResetOption
	{
        /// <summary>
        /// Do nothing
        /// </summary>
        None = 0, 

        /// <summary>
        /// Unlock crypto lock, 
        /// </summary>
        Normal,

        /// <summary>
        /// Does the equivalent of a "Set Standard Defaults". Caution: this will clear the
        /// dealer passwords.
        /// </summary>
        Programming
	}
}
