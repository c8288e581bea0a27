/*
 * Frames a service call as a UInt32 total length at bytes 0–3, a UInt16 transaction id at 4–5, the
 * ServiceId at 6–7 and the request body after. ServiceRequestHeader holds the same first eight
 * bytes as plain fixed fields with no body, so they can be read before the body type is known.
 */
using System;
using System.Collections.Generic;
using DradaTo.Common;
using DradaTo.Common.Fields;
using DradaTo.Constants;

namespace DradaTo.v1x1.Messages
{
    public class ServiceRequest<TRequestBody> : Message where TRequestBody : Message
    {
        public UInt32 Length;
        public UInt16 TransactionId;
        public ServiceId ServiceId;
        public TRequestBody RequestBody;

        /// <summary>
        /// Each closed generic type gets its own static list, so typeof(TRequestBody) matches the
        /// type argument.
        /// </summary>
        private static List<MessageField> fields = new List<MessageField>
        {
            new TotalLengthField(0, 3, "Length", typeof (UInt32)),
            new FixedField(4, 5, "TransactionId", typeof (UInt16)),
            new FixedField(6, 7, "ServiceId", typeof (ServiceId)),
            new VariableLengthField("RequestBody", typeof (TRequestBody)),
        };

        public ServiceRequest() : base(fields)
        {
        }
    }


    public class ServiceRequestHeader : Message
    {
        public UInt32 Length;
        public UInt16 TransactionId;
        public ServiceId ServiceId;

        private static List<MessageField> fields = new List<MessageField>
        {
            new FixedField(0, 3, "Length", typeof (UInt32)),
            new FixedField(4, 5, "TransactionId", typeof (UInt16)),
            new FixedField(6, 7, "ServiceId", typeof (ServiceId))
        };

        public ServiceRequestHeader() : base(fields)
        {
        }
    }
}
