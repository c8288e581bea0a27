/*
 * A counted array: an Int32 count at bytes 0–3, tied by name to the Elements field, then the
 * elements back to back; the new() constraint lets instances of T be constructed.
 */
using DradaTo.Common;
using DradaTo.Common.Fields;
using System;
using System.Collections.Generic;

namespace DradaTo.v1x1.Messages
{
    public class ParameterArray<T> : Message where T : Message, new()
    {
        public Int32 ElementCount;
        public T[] Elements;

        public override void Read(byte[] bytes)
        {
            base.Read(bytes);
        }

        public override void Read(byte[] bytes, int start, int count)
        {
            base.Read(bytes, start, count);
        }

        protected override int ReadAsMuchAsPossible(byte[] bytes, int start)
        {
            return base.ReadAsMuchAsPossible(bytes, start);
        }

        /// <summary>
        /// Because the list is static in a generic class, one list exists per closed type, so
        /// typeof(T[]) names the right element type each time.
        /// </summary>
        private static List<MessageField> fields = new List<MessageField>
        {
            new FieldCountField(0, 3, "ElementCount", "Elements", typeof(Int32), "The number of elements in the array."),
            new VariableLengthField("Elements", typeof(T[]), "The content of the array.")
        };

        public ParameterArray() : base(fields) { 
        }
    }
}
