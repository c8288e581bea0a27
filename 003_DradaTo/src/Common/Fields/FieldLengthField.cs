/*
 * A fixed-size field tied by name to a target field; only the name is set here, and TargetField
 * stays null until something assigns it.
 */
using System;

namespace DradaTo.Common.Fields
{
    public class FieldLengthField : FixedField
    {
        public VariableLengthField TargetField;
        public readonly string TargetFieldName;


        public FieldLengthField(int startByteIndex, int endByteIndex, string fieldName, string targetField, Type fieldType, string description = null) : base(startByteIndex, endByteIndex, fieldName, fieldType, description)
        {
            TargetFieldName = targetField;
        }

        /// <summary>
        /// Unlike the range constructor, this one skips FixedField's even end index check.
        /// </summary>
        public FieldLengthField(int byteCount, string fieldName, string targetField, Type fieldType, string description = null) : base(byteCount, fieldName, fieldType, description)
        {
            TargetFieldName = targetField;
        }
    }
}
