/*
 * Adds nothing to FixedField, so it differs only by its type. Both constructors pass straight
 * through, and only the range one checks the end index.
 */
using System;

namespace DradaTo.Common.Fields
{
    public class TotalLengthField : FixedField
    {
        public TotalLengthField(int startByteIndex, int endByteIndex, string fieldName, Type fieldType, string description = null) : base(startByteIndex, endByteIndex, fieldName, fieldType, description)
        {
        }

        public TotalLengthField(int byteCount, string fieldName, Type fieldType, string description = null) : base(byteCount, fieldName, fieldType, description)
        {
        }
    }
}
