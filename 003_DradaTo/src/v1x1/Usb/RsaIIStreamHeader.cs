/*
 * Uses the same 12-byte layout as TcpStreamHeaderPreamble: a UInt64 signature at bytes 0–7 and a
 * UInt32 protocol version at 8–11, registered with Add before InitFields runs.
 */
using System;
using DradaTo.Common;
using DradaTo.Common.Fields;

namespace DradaTo.v1x1.Usb
{
    public class RsaIIStreamHeader : Message
    {
        /// <summary>
        /// Compared with the signatures in RalvadexConstants to tell host from device.
        /// </summary>
        public UInt64 Signature;
        /// <summary>
        /// Occupies the four bytes at 8–11, read as UInt32.
        /// </summary>
        public uint ProtocolVersion;

        public RsaIIStreamHeader()
        {
            Add(new FixedField(0, 7, "Signature", typeof(UInt64), "A number that identifies the sender as implementing a given side of the Power Device Protocol."));
            Add(new FixedField(8, 11, "ProtocolVersion", typeof(UInt32), "The version of the Power Device Protocol."));
            
            InitFields();
        }
    }
}
