/*
 * Lays out a fixed 576-byte stream header: a UInt64 signature at 0–7, a UInt32 protocol version at
 * 8–11, an eight-byte BootLoaderInfo at 12–19 and four-byte feature flags at 20–23. These are
 * followed by 40 reserved bytes, a 20-byte password hash at 64–83 and 492 more bytes up to 575.
 * The first 12 bytes match TcpStreamHeaderPreamble and the first 64 match UsbStreamHeader.
 */
using System;
using System.Collections.Generic;
using DradaTo.Common;
using DradaTo.Common.Fields;
using DradaTo.Constants;
using DradaTo.v1x1.Messages;

namespace DradaTo.v1x1.Tcp
{
    /// <summary>
    /// Prelimiary definition for special header used on tcp communications
    /// </summary>
    public class TcpStreamHeader : Message
    {
        public UInt64 Signature;
        public UInt32 ProtocolVersion;
        public BootLoaderInfo BootloaderInfo;
        /// <summary>
        /// The enum's default int backing fills the four bytes at 20–23.
        /// </summary>
        public RalvadexSupportedFeatures SupportedFeatures;

        public byte[] ReservedBytes;

        public byte[] PasswordHash;

        /// <summary>
        /// These 492 bytes, from 84 through 575, bring the header to 576 bytes.
        /// </summary>
        public byte[] MoreReservedSpace;

        static List<MessageField> fields = new List<MessageField>
        {
            new FixedField(0, 7, "Signature", typeof(UInt64), "A number that identifies the sender as implementing a given side of the Power Device Protocol."),
            new FixedField(8, 11, "ProtocolVersion", typeof(UInt32), "The version of the Power Device Protocol."),
            new FixedField(12, 19, "BootloaderInfo", typeof(BootLoaderInfo), "For a device, when its bootloader is communicating this describes the product and its bootloader.  For a device, when the application is communicating, or for a host, this is all zeroes and doesn't apply."),
            new FixedField(20, 23, "SupportedFeatures", typeof(RalvadexSupportedFeatures), "Indicates whether certain features are supported by the endpoint.  The values are listed in PDI in the RalvadexSupportedFeatures enum"),
            new FixedFieldArray(24, 63, 40, "ReservedBytes", typeof(byte[]), "All zeroes; reserved."),
            new FixedFieldArray(64, 83, 20, "PasswordHash", typeof(byte[]), "Not sure of the reason for the existence of this space."),
            new FixedFieldArray(84, 575, 492, "MoreReservedSpace", typeof(byte[]), "Not sure of the reason for the existence of this space.")
        };

        public TcpStreamHeader() : base(fields)
        {
        }
    }
}
