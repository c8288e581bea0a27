/*
 * Lays out a 64-byte header identical to the first 64 bytes of TcpStreamHeader: signature,
 * protocol version, bootloader info, feature flags and 40 reserved bytes, with fields added in
 * wire order before InitFields runs.
 */
using System;
using DradaTo.Common;
using DradaTo.Common.Fields;
using DradaTo.Constants;
using DradaTo.v1x1.Messages;

namespace DradaTo.v1x1.Usb
{
    /// <summary>
    /// Used on RsaII and Dec3000 (and probably newer devices) along with
    /// RsaIIStreamHeader, these are the first two USB control transfers that
    /// we receive.
    /// </summary>
    public class UsbStreamHeader : Message
    {
        public UInt64 Signature;
        public uint ProtocolVersion;
        public BootLoaderInfo BootloaderInfo;
        public RalvadexSupportedFeatures SupportedFeatures;
        public byte[] ReservedBits;

        public UsbStreamHeader()
        {
            Add(new FixedField(0, 7, "Signature", typeof(UInt64), "A number that identifies the sender as implementing a given side of the Power Device Protocol."));
            Add(new FixedField(8, 11, "ProtocolVersion", typeof(UInt32), "The version of the Power Device Protocol."));
            // BootLoaderInfo's version, vendor and mainboard id total eight bytes, filling 12–19
            // exactly.
            Add(new FixedField(12, 19, "BootloaderInfo", typeof(BootLoaderInfo), "For a device, when its bootloader is communicating this describes the product and its bootloader.  For a device, when the application is communicating, or for a host, this is all zeroes and doesn't apply."));
            // The enum's default int backing supplies the four bytes at 20–23; bit zero marks
            // Subscribe2.
            Add(new FixedField(20, 23, "SupportedFeatures", typeof(RalvadexSupportedFeatures), "Indicates whether certain features are supported by the endpoint.  The values are listed in PDI in the RalvadexSupportedFeatures enum"));
            // Bytes 24 through 63 inclusive make 40 bytes, ending the header at 64.
            Add(new FixedFieldArray(24, 63, 40, "ReservedBits", typeof(byte[]), "All zeroes; reserved."));

            InitFields();
        }
    }
}
