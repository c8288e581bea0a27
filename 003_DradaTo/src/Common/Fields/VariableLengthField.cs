/*
 * A field with no fixed size, which can be linked to the length field or count field that
 * describes it.
 */
using System;

namespace DradaTo.Common.Fields
{
    public class VariableLengthField : MessageField
    {
        public FieldLengthField LengthField;
        public FieldCountField CountField;

        public VariableLengthField(string fieldName, Type fieldType, string description = null) : base(fieldName, fieldType, description)
        {
        }

        /// <summary>
        /// Arrays default to empty, so a ushort[] field gives a zero-length ushort[], and text to
        /// the empty string; other non-array types that aren't messages throw.
        /// </summary>
        public override object GetDefaultValue()
        {
            if (FieldType.IsArray)
            {
                return Array.CreateInstance(FieldType.GetElementType(), 0);
            }

            if (FieldType == typeof(string))
                return string.Empty;

            if (Message.IsMessage(FieldType))
                return Message.CreateFromType(FieldType);

            throw new Exception("Could not determine default for " + FieldType.Name);
        }
    }
}
