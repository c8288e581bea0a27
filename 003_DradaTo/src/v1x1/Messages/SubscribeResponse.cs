/*
 * Holds one count-prefixed ParameterArray of ObjectParameterValue records, each with an object id,
 * parameter id, quality and a length-prefixed raw value.
 */
using DradaTo.Common;
using DradaTo.Common.Fields;
using System.Collections.Generic;

namespace DradaTo.v1x1.Messages
{
    public class SubscribeResponse : Message
    {
        public ParameterArray<ObjectParameterValue> ParameterValues;

        static List<MessageField> fields = new List<MessageField>
        {
            new VariableLengthField("ParameterValues", typeof(ParameterArray<ObjectParameterValue>))
        };

        public SubscribeResponse() : base(fields)
        {
        }
    }
}
