/*
 * A fixed UInt16 id followed by a value with no length field. Read gives the value every byte
 * after the id, while ReadAsMuchAsPossible asks the field for its own extent.
 */
using System;
using DradaTo.Common;
using DradaTo.Common.Fields;

namespace DradaTo.v1x1.Messages
{
    public class ParameterChange : Message
    {
        public UInt16 ParameterId;
        public ParameterValue<byte[]> ParameterValue;
        public ParameterChange()
        {
            Add(new FixedField(0,1, "ParameterId", typeof(UInt16), "The ParameterId"));
            Add(new VariableLengthField("ParameterValue", typeof(ParameterValue<byte[]>), "The Parameter's value."));
            InitFields();
        }
    }
}
