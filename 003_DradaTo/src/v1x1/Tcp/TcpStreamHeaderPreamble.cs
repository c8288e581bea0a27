/*
 * Reads just the 12 leading bytes shared with TcpStreamHeader, a UInt64 signature and a UInt32
 * protocol version, so both can be checked before the full 576-byte header is taken.
 */
using System;
using DradaTo.Common;
using DradaTo.Common.Fields;

namespace DradaTo.v1x1.Tcp
{
    public class TcpStreamHeaderPreamble : Message
    {
        /// <summary>
        /// Compared with RalvadexHostSignature or RalvadexDeviceSignature to tell which side is sending.
        /// </summary>
        public UInt64 Signature;
        /// <summary>
        /// uint is UInt32, matching the four bytes at 8–11.
        /// </summary>
        public uint ProtocolVersion;

        public TcpStreamHeaderPreamble()
        {
            Add(new FixedField(0, 7, "Signature", typeof(UInt64), "A number that identifies the sender as implementing a given side of the Power Device Protocol."));
            Add(new FixedField(8, 11, "ProtocolVersion", typeof(UInt32), "The version of the Power Device Protocol."));
            
            InitFields();
        }
    }
}
