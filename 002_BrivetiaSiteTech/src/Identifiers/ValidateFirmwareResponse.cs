/*
 * Answer to a firmware validation request: None 0, Allowed 1, NotAllowed 2.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    public enum ValidateFirmwareResponse
    {
        None,
        Allowed,
        NotAllowed
    }
}
