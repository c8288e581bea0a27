/*
 * Three fixed fields (object id, parameter id and quality) come first, in the order of the Add
 * calls. They are followed by a value with no length field, so Read hands Value every byte left
 * after them.
 */
using System;
using DradaTo.Common;
using DradaTo.Common.Fields;

namespace DradaTo.v1x1.Messages
{
    public class ComponentUpdateParameterValue : Message
    {
        public UInt16 ObjectId;
        public Int16 ParameterId;
        public UInt16 Quality;
        public ParameterValue<byte[]> Value;

        public ComponentUpdateParameterValue()
        {
            Add(new FixedField(0, 1, "ObjectId", typeof(UInt16)));
            Add(new FixedField(2, 3, "ParameterId", typeof(Int16)));
            Add(new FixedField(4, 5, "Quality", typeof(UInt16), "Quality as defined in OPC.  See the OpcQuality enum in PDI"));
            Add(new VariableLengthField("Value", typeof(ParameterValue<byte[]>)));
            InitFields();
        }
    }
}
