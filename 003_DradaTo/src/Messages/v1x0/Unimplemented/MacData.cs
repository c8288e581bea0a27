/*
 * Lays out an Int64 sequence number at bytes 0–7 and an Int32 total length at bytes 8–11, followed
 * by a nested message of the generic type; the fields are added in wire order before InitFields
 * runs.
 */
using DradaTo.Common;
using DradaTo.Common.Fields;
using System;

namespace DradaTo.Messages.v1x0.Unimplemented
{
    [Obsolete("This message was intended to be used with Ralvadex/Tcp, this was never realized", true)]
    internal class MacData<TUnsecuredMessage> : Message
        where TUnsecuredMessage : Message
    {
        public Int64 SequenceNumber;
        public Int32 Length;
        public TUnsecuredMessage UnsecuredMessage;

        public MacData()
        {
            Add(new FixedField(0, 7, "SequenceNumber", typeof(Int64)));
            Add(new TotalLengthField(8, 11, "Length", typeof(Int32)));
            Add(new VariableLengthField("UnsecuredData", typeof(TUnsecuredMessage)));

            InitFields();
        }
    }
}
