/*
 * Base type for a message field: it holds the field's name, value type and description, and turns
 * a byte slice into a value of that type.
 */
using System;

namespace DradaTo.Common.Fields
{
    [System.Diagnostics.DebuggerDisplay("MessageField {FieldName}")]
    public abstract class MessageField
    {
        public string FieldName;
        public Type FieldType;
        public string Description;
        public Message Parent;

        public abstract object GetDefaultValue();

        protected MessageField(string fieldName, Type fieldType, string description)
        {
            FieldName = fieldName;
            FieldType = fieldType;
            Description = description;
        }

        /// <summary>
        /// Enums are read as their underlying integer, so the result is that boxed integer, not the
        /// enum. Types with a Binary reader come first, then Message types, then message arrays;
        /// anything else throws with the type and bytes in Data.
        /// </summary>
        public object ParseFieldBytes(byte[] bytes, int start, int count)
        {
            var type = FieldType;
            if (FieldType.IsEnum)
                type = Enum.GetUnderlyingType(FieldType);
            if (Binary.Readers.ContainsKey(type))
                return Binary.Readers[type](bytes, start, count);

            if (Message.IsMessage(type))
                return Message.CreateFromBytes(type, bytes, start, count);

            if (Message.IsMessageArray(type))
                return Message.ParseMessageArray(this, bytes, start, count).ParsedValue;

            var ex = new Exception("Could not parse bytes into type");
            ex.Data["Type"] = type;
            ex.Data["Bytes"] = bytes;
            throw ex;
        }

        /// <summary>
        /// Used when the slice length is unknown. Only Message types and message arrays are
        /// handled, and the array case receives the whole buffer length as its count.
        /// </summary>
        public ParseResult ParseUnknownLength(byte[] bytes, int start)
        {
            var type = FieldType;

            if (Message.IsMessage(type))
                return Message.CreateFromBytesUnknownLength(FieldType, bytes,start);

            if (Message.IsMessageArray(type))
                return Message.ParseMessageArray(this, bytes, start, bytes.Length);

            var ex = new Exception("Could not parse bytes into type");
            ex.Data["Type"] = type;
            ex.Data["Bytes"] = bytes;
            throw ex;
        }
    }
}
