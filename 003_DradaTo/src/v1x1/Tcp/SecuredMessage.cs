/*
 * Surrounds an inner message with an Int32 total length at bytes 0–3, an Int32 status at 4–7 and a
 * 16-byte initialization block at 8–23, with the Mac byte array added after the inner message.
 */
using DradaTo.Common;
using DradaTo.Common.Fields;
using System;

namespace DradaTo.v1x1.Tcp
{
    public class SecuredMessage<TUnsecuredMessage> : Message
        where TUnsecuredMessage : Message
    {
        public Int32 Length;
        public Int32 Status;
        public byte[] InitializationBlock;
        public TUnsecuredMessage UnsecuredMessage;
        public byte[] Mac;

        public SecuredMessage()
        {
            Add(new TotalLengthField(0, 3, "Length", typeof(Int32)));
            Add(new FixedField(4, 7, "Status", typeof(Int32)));
            Add(new FixedFieldArray(8, 23, 16, "InitializationBlock", typeof(byte[])));
            Add(new VariableLengthField("UnsecuredMessage", typeof(TUnsecuredMessage)));
            Add(new FixedFieldArray(20, 20, "Mac", typeof(byte[])));

            InitFields();
        }
    }
}
