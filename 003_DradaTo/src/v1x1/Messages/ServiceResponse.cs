/*
 * Frames a service reply: a UInt32 total length at bytes 0–3, a UInt16 transaction id at 4–5, the
 * response body, then a two-byte ResultId listed after the body. ServiceResponseHeader reads only
 * the six leading bytes with a BinaryReader instead of a field list.
 */
using DradaTo.Common;
using DradaTo.Common.Fields;
using DradaTo.Constants;
using System;
using System.Collections.Generic;
using System.IO;

namespace DradaTo.v1x1.Messages
{
    public class ServiceResponse<TResponseBody> : Message where TResponseBody : Message
    {
        public UInt32 Length;
        public UInt16 TransactionId;
        public TResponseBody ResponseBody;
        public ServiceResult ResultId; //NOT in contiguous byte order

        private static List<MessageField> fields = new List<MessageField>
        {
            new TotalLengthField(0, 3, "Length", typeof (UInt32)),
            new FixedField(4, 5, "TransactionId", typeof(UInt16)),
            new VariableLengthField("ResponseBody", typeof (TResponseBody)),
            new FixedField(2, "ResultId", typeof (ServiceResult))
        };

        public ServiceResponse() : base(fields)
        {
        }
    }

    public class ServiceResponseHeader : Message
    {
        public UInt32 Length;
        public UInt16 TransactionId;
        
        private static List<MessageField> fields = new List<MessageField>
        {
            new FixedField(0, 3, "Length", typeof(UInt32)),
            new FixedField(4, 5, "TransactionId", typeof(UInt16))
        };

        /// <summary>
        /// Reads the six header bytes in little-endian order and reports 6 as consumed; a buffer
        /// with fewer than six bytes past start throws EndOfStreamException.
        /// </summary>
        protected override int ReadAsMuchAsPossible(byte[] bytes, int start)
        {
            var ms = new MemoryStream(bytes, start, bytes.Length - start);
            var br = new BinaryReader(ms);

            this.Length = br.ReadUInt32();
            this.TransactionId = br.ReadUInt16();

            return 6;
        }

        public override void Read(byte[] bytes)
        {
            // Treats the whole array as the header region.
            Read(bytes, 0, bytes.Length);
        }

        public override void Read(byte[] bytes, int start, int count)
        {
            // Only count bytes from start are visible, so the read cannot run past the caller's
            // region.
            var ms = new MemoryStream(bytes, start, count);
            var br = new BinaryReader(ms);

            this.Length = br.ReadUInt32();
            this.TransactionId = br.ReadUInt16();
        }

        public ServiceResponseHeader()
        {
        }
    }
}
