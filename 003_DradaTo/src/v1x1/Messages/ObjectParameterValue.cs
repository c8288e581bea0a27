/*
 * Pairs a ushort object id (bytes 0–1), an Int16 parameter id (2–3) and a ushort quality (4–5)
 * with a raw-byte ParameterValue from byte 6, whose own length prefix decides where the record
 * ends.
 */
using System;
using DradaTo.Common.Fields;
using DradaTo.Common;
using System.Collections.Generic;

namespace DradaTo.v1x1.Messages
{
    public class ObjectParameterValue : Message
    {
        public ushort ObjectId;
        public Int16 ParameterId;
        public ushort Quality;
        
        /// <summary>
        /// A negative length prefix leaves Value unread but still skips that many bytes.
        /// </summary>
        public ParameterValue<byte[]> Value;

        private static  List<MessageField> fields = new List<MessageField>{

            new FixedField(0, 1, "ObjectId", typeof(ushort)),
            new FixedField(2, 3, "ParameterId", typeof(Int16)),
            new FixedField(4, 5, "Quality", typeof(ushort), "Quality as defined in OPC.  See the OpcQuality enum in PDI"),
            new VariableLengthField("Value", typeof(ParameterValue<byte[]>)),
        };
        
        public ObjectParameterValue() : base(fields)
        {
        }
    }
}
