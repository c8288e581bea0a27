/*
 * A fixed-size field holding an array: ByteCount covers the whole array, and ElementCount sets how
 * many elements the default value has.
 */
using System;

namespace DradaTo.Common.Fields
{
    public class FixedFieldArray : FixedField
    {
        public int ElementCount;
        public FixedFieldArray(int startByteIndex, int endByteIndex, int elementCount, string fieldName, Type fieldType, string description = null) : base(startByteIndex, endByteIndex, fieldName, fieldType, description)
        {
            ElementCount = elementCount;
        }

        public FixedFieldArray(int byteCount, int elementCount, string fieldName, Type fieldType, string description = null) : base(byteCount, fieldName, fieldType, description)
        {
            ElementCount = elementCount;
        }

        public override object GetDefaultValue()
        {
            if (FieldType.IsArray)
            {
                var convert = FieldType.GetElementType();
                // Each slot gets Activator.CreateInstance of the element type, so ElementCount 3
                // of ushort gives {0,0,0}; an element type with no parameterless constructor, such
                // as string, throws.
                var array = Array.CreateInstance(convert, ElementCount);
                for (int i = 0; i < array.Length; i++)
                {
                    array.SetValue(Activator.CreateInstance(convert),i);
                }
                return array;
            }
            throw new Exception("Could not determine default for " + FieldType.Name);
        }
    }
}
