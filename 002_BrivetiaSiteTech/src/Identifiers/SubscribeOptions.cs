using System;
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// This serves as a set of bit flags so multiple options can be 
    /// ORed together.
    /// </summary>
    [Flags]
    public enum SubscribeOptions
    {
        /// <summary>
        /// Flags: 3 asks for both parameters and alerts; 0 asks for neither.
        /// </summary>
        None = 0,
        PublishAllParameters = 1,
        PublishAllAlerts = 2
    }
}
