/*
 * A field that takes a set number of bytes, given either as a byte count or as an inclusive start
 * and end index.
 */
using System;

namespace DradaTo.Common.Fields
{
    public class FixedField : MessageField
    {
        public int ByteCount;
        public FixedField(int startByteIndex, int endByteIndex, string fieldName, Type fieldType, string description = null) : base(fieldName, fieldType, description)
        {
            // Rejects an even end index: 0 to 3 passes and gives ByteCount 4, while 0 to 2 throws.
            if (endByteIndex % 2 == 0)
                throw new Exception("Byte End Index was divisible by two, check your spec!");
            ByteCount = 1 + (endByteIndex - startByteIndex);
        }

        public FixedField(int byteCount, string fieldName, Type fieldType, string description = null) : base(fieldName, fieldType, description)
        {
            ByteCount = byteCount;
        }

        public override object GetDefaultValue()
        {
            if (FieldType.IsArray)
            {
                throw new Exception("Array's shouldn't be used on FixedField, use FixedFieldArray Instead");
            }

            // Value types default to zero, e.g. 0, an enum's zero value or DateTime.MinValue;
            // reference types that aren't messages, such as string, throw.
            if (FieldType.IsValueType)
                return Activator.CreateInstance(FieldType);

            if (Message.IsMessage(FieldType))
                return Message.CreateFromType(FieldType);

            throw new Exception("Could not determine default for " + FieldType.Name);
        }
    }
}
