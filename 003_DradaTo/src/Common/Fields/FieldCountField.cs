/*
 * Names its target field by string and keeps a slot for that VariableLengthField; this class never
 * fills TargetField, and its only constructor applies the end index check.
 */
using System;

namespace DradaTo.Common.Fields
{
    public class FieldCountField : FixedField
    {
        public VariableLengthField TargetField;
        public readonly string TargetFieldName;

        public FieldCountField(int startByteIndex, int endByteIndex, string fieldName, string targetField, Type fieldType, string description = null) : base(startByteIndex, endByteIndex, fieldName, fieldType, description)
        {
            TargetFieldName = targetField;
        }
    }
}
