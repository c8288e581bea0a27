/*
 * Request carrying ParameterChange messages behind a UInt32 count, which ToBytes sets from
 * Changes.Length. Each element is encoded in full, one after another.
 */
using System;
using DradaTo.Common;
using DradaTo.Common.Fields;

namespace DradaTo.v1x1.Messages
{
    public class SetParametersRequest : Message
    {
        public UInt32 Count;
        public ParameterChange[] Changes;

        public SetParametersRequest()
        {
            Add(new FieldCountField(0, 3, "Count", "Changes", typeof (UInt32)));
            Add(new VariableLengthField("Changes", typeof (ParameterChange[])));
            InitFields();
        }
    }
}
