using System;

namespace Brivetia.SiteTech.Network.Annotations
{
    /// <summary>
    /// Which parts of a symbol are used implicitly.
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default and Itself share 1; WithMembers is 3, that is Itself plus Members.
        /// </summary>
        Default = 1,
        Itself = 1,
        Members = 2,
        WithMembers = 3
    }
}
