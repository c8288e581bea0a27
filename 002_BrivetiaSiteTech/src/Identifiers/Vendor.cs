using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// Device Vendor Organization.
    /// </summary>
	public enum Vendor
	{
        /// <summary>
        /// None is 0; the company has a single fixed vendor number.
        /// </summary>
        None = 0, 
        BrivetiaCompany = 7728,
	}
}
