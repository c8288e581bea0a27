using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// A Tristate boolean.
    /// </summary>
	public enum TristateEnable
	{
        /// <summary>
        /// Off.
        /// </summary>
        Off,

        /// <summary>
        /// On
        /// </summary>
        On,
        
        /// <summary>
        /// Pulsed
        /// </summary>
        Pulsed
	}
}
