/*
 * Response carrying Int16 result ids after a UInt32 count, which ToBytes fills from the array
 * length. Read ignores the count and gives the ids every remaining byte.
 */
using System;
using System.Collections.Generic;
using DradaTo.Common;
using DradaTo.Common.Fields;

namespace DradaTo.Messages.v1x0
{
    public class SetParametersResponse : Message
    {
        public UInt32 Count;
        public Int16[] ResultIds;

        public SetParametersResponse() : base(fields)
        {
        }

        /// <summary>
        /// A static initializer runs before any instance constructor, so declaring it below the
        /// constructor still hands the base a finished list.
        /// </summary>
        private static List<MessageField> fields = new List<MessageField>
                                           {
                                               new FieldCountField(0, 3, "Count", "ResultIds", typeof(UInt32)),
                                               new VariableLengthField("ResultIds", typeof(Int16[]))
                                           };
    }
}
