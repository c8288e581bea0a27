/*
 * Services offered over USB; InvalidService is 0 and the rest count up to Screenshot 6.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    public enum UsbServices
    {
        InvalidService,
        Import,
        Export,
        FirmwareUpdate,
        DataLogging,
        ExportSnapshot,
        Screenshot
    }
}
