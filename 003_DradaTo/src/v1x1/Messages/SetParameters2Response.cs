/*
 * Response with Int16 service results behind a UInt32 count. ToBytes sets Count from the array
 * length, and Read gives the results every byte after it.
 */
using System;
using DradaTo.Common;
using DradaTo.Common.Fields;

namespace DradaTo.v1x1.Messages
{
    public class SetParameters2Response : Message
    {
        public UInt32 Count;
        public Int16[] ServiceResults;

        public SetParameters2Response()            
        {
            Add(new FieldCountField(0, 3, "Count", "ServiceResults", typeof (UInt32)));
            Add(new VariableLengthField("ServiceResults", typeof (Int16[])));
            InitFields();
        }
    }

}
