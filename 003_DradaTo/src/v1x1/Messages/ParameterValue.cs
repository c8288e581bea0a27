/*
 * Encodes one value behind a four-byte Int32 length prefix read with BitConverter in the machine's
 * byte order; the next Length bytes become TArrayElement through Binary.Readers, and ToBytes
 * writes Length and Value through Binary.Emitters.
 */
using DradaTo.Common;
using DradaTo.Common.Fields;
using System;
using System.Collections.Generic;
using System.IO;

namespace DradaTo.v1x1.Messages
{
    public class ParameterValue<TArrayElement> : Message
    {
        public Int32 Length;
        public TArrayElement Value;
        
        private static List<MessageField> fields = new List<MessageField>
        {
            new FieldLengthField(0, 3, "Length", "Value", typeof(Int32), "The length in bytes of the Value field; or zero or negative if no value is applicable.  If negative, Value contains a sequence of unused bytes whose length is the absolute value of length."),
            new VariableLengthField("Value", typeof(TArrayElement), "The value of the parameter, or all zeroes if Length is negative")
        };

        public ParameterValue() : base(fields)
        {
        }

        public override byte[] ToBytes()
        {
            var bytes = base.ToBytes();

            MemoryStream ms = new MemoryStream();

            // Emitters are looked up by runtime type, so Value must be non-null here.
            var lengthBytes = Binary.Emitters[Length.GetType()](Length);
            ms.Write(lengthBytes, 0, lengthBytes.Length);

            var innerBytes = Binary.Emitters[Value.GetType()](Value);
            ms.Write(innerBytes, 0, innerBytes.Length);

            return ms.ToArray();
        }

        public override void Read(byte[] bytes, int start, int count)
        {
            var responseLength = BitConverter.ToInt32(bytes, start);

            // A negative prefix returns at once, leaving Length and Value as they were.
            if (responseLength < 0)
                return;

            // A positive length must fit within the smaller of count and the bytes left after
            // start, less the 4-byte prefix; with count 10 and a large buffer, a length of 6
            // passes and 7 throws.
            if (responseLength > 0 && responseLength > Math.Min((long)count, (long)bytes.Length - start) - 4)
                throw new ArgumentOutOfRangeException("bytes", "The value length exceeds the available data.");

            this.Length = responseLength;
            this.Value = (TArrayElement)Binary.Readers[typeof(TArrayElement)](bytes, start + 4, Length);
        }

        protected override int ReadAsMuchAsPossible(byte[] bytes, int start)
        {
            Int32 responseLength = BitConverter.ToInt32(bytes, start);        

            if (responseLength < 0)
                return 4 + Math.Abs(responseLength);
            else
            {
                if (responseLength > 0 && responseLength > (long)bytes.Length - start - 4)
                    throw new ArgumentOutOfRangeException("bytes", "The value length exceeds the available data.");

                this.Length = responseLength;
                this.Value = (TArrayElement)Binary.Readers[typeof(TArrayElement)](bytes, start+4, Length);
                // The return value is the number of bytes consumed, letting the caller move on to
                // the next field.
                return 4 + Length;
            }
        }
    }
}
