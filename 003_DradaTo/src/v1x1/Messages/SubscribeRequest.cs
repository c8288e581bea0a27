/*
 * Holds Int32 options at bytes 0–3 and an Int32 minimum interval at 4–7, then ObjectParameterValue
 * records from byte 8 with no count prefix in front of them.
 */
using System;
using DradaTo.Common.Fields;
using DradaTo.Common;

namespace DradaTo.v1x1.Messages
{
    public class SubscribeRequest : Message
    {
        public Int32 Options;
        public Int32 MinimumInterval;
        public ObjectParameterValue[] Parameters;
        
        public SubscribeRequest()
        {
            Add(new FixedField(0, 3, "Options", typeof(Int32)));
            Add(new FixedField(4, 7, "MinimumInterval", typeof(Int32)));
            Add(new VariableLengthField("Parameters", typeof(ObjectParameterValue[])));
            
            InitFields();
        }
    }
}
