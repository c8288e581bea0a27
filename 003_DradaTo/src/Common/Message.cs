/*
 * Base class for protocol messages: it maps a subclass's fields onto an ordered list of field
 * descriptors, encodes them in list order and parses them back. Field values are read and written
 * by name through compiled expression delegates, which are cached per concrete type. Before any
 * output, length, count and total-length fields are recomputed from the data they describe. Nested
 * messages and message arrays are handled by recursion. Parsing either works within a given byte
 * count, sizing a variable field from its linked length field or from what trailing fixed fields
 * leave, or reads as much as each field needs.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using DradaTo.Common.Fields;

namespace DradaTo.Common
{
    /// <summary>
    /// Subclasses declare fields whose names match the descriptors in Fields. Get and Set reach
    /// those fields by name, so a descriptor with no matching field fails when its accessor is
    /// built.
    /// </summary>
    public abstract class Message
    {
        #region Reflection Cache
        /// <summary>
        /// Untyped accessors take the base type, so one cached delegate shape serves every
        /// subclass.
        /// </summary>
        private delegate object MessageFieldGetter(Message instance);

        private delegate void MessageFieldSetter(Message instance, object value);

        /// <summary>
        /// Maps each concrete message type, then each field name, to a compiled setter. Set builds
        /// the setters lazily, and they are shared by all instances and threads; the getter cache
        /// below works the same way for Get.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, ConcurrentDictionary<string, MessageFieldSetter>> fieldSetters =
            new ConcurrentDictionary<Type, ConcurrentDictionary<string, MessageFieldSetter>>();

        private static readonly ConcurrentDictionary<Type, ConcurrentDictionary<string, MessageFieldGetter>> fieldGetters =
           new ConcurrentDictionary<Type, ConcurrentDictionary<string, MessageFieldGetter>>();

        #endregion

        /// <summary>
        /// Field descriptors in wire order. Both encoding and parsing walk this list front to back,
        /// so its order is the byte layout.
        /// </summary>
        public List<MessageField> Fields;

        public Message()
        {
            Fields = new List<MessageField>();
        }

        /// <summary>
        /// The same list object may be passed by every instance of a subclass, so its descriptors
        /// and the links InitFields sets on them are shared. Unlike Add, this path assigns no
        /// Parent.
        /// </summary>
        public Message(List<MessageField> fields)
        {
            Fields = fields;
            InitFields();
        }

        /// <summary>
        /// Sets the back-reference before appending. Subclasses call Add for each field and then
        /// InitFields, because links between fields are resolved only there.
        /// </summary>
        protected void Add(MessageField field)
        {
            field.Parent = this;
            Fields.Add(field);
        }

        /// <summary>
        /// Fixed fields add their declared ByteCount, while variable fields are encoded in order to
        /// measure them, so a nested message counts its full encoding. For example, fixed sizes of
        /// 2 and 4 plus a 10-byte array give 16.
        /// </summary>
        public int ByteCount
        {
            get
            {
                int c = 0;
                foreach (MessageField f in Fields)
                {
                    if (f is FixedField)
                    {
                        c += (f as FixedField).ByteCount;
                    }
                }
                foreach (MessageField f in Fields)
                {
                    if (f is VariableLengthField)
                    {
                        c += GetBytes(f.FieldType, Get(f)).Length;
                    }
                }
                                
                return c;
            }
        }

        /// <summary>
        /// Resets every field to its descriptor's default, then links each length or count field to
        /// the variable field it names, in both directions. Read depends on LengthField and ToBytes
        /// depends on TargetField. A target name not found in Fields throws from GetMessageField,
        /// and a target that is not a VariableLengthField fails the cast.
        /// </summary>
        protected void InitFields()
        {
            foreach (MessageField mf in Fields)
            {
                Set(mf, mf.GetDefaultValue());
                if (mf is FieldLengthField)
                {
                    FieldLengthField lengthField = mf as FieldLengthField;
                    lengthField.TargetField = (VariableLengthField) GetMessageField(lengthField.TargetFieldName);
                    lengthField.TargetField.LengthField = lengthField;
                }

                if (mf is FieldCountField)
                {
                    FieldCountField countField = mf as FieldCountField;
                    countField.TargetField = (VariableLengthField) GetMessageField(countField.TargetFieldName);
                    countField.TargetField.CountField = countField;
                }
            }
        }

        /// <summary>
        /// Linear search by name; if names repeat, the first match wins.
        /// </summary>
        public MessageField GetMessageField(string name)
        {
            foreach (var mf in Fields)
            {
                if (mf.FieldName == name)
                {
                    return mf;
                }
            }
            throw new Exception("Message field not found, check your field definitions");
        }

        public static bool IsMessage(Type type)
        {
            return typeof (Message).IsAssignableFrom(type);
        }

        /// <summary>
        /// Array covariance makes this true for an array of any Message subclass, such as
        /// ParameterChange[], not only for Message[].
        /// </summary>
        internal static bool IsMessageArray(Type type)
        {
            return typeof (Message[]).IsAssignableFrom(type);
        }

        /// <summary>
        /// Needs a public parameterless constructor. The subclass constructor is what builds
        /// Fields, so an instance made here is ready for Read.
        /// </summary>
        public static Message CreateFromType(Type type)
        {
            ConstructorInfo emptyConstructor = type.GetConstructor(Type.EmptyTypes);                      
            var msg = emptyConstructor.Invoke(new object[] {}) as Message;           
            return msg;
        }

        /// <summary>
        /// Works in three passes. First it refreshes the virtual fields. Then it encodes every
        /// field while summing the total size. Finally it re-encodes the length, count and
        /// total-length fields with their final values and writes all bytes in Fields order.
        /// </summary>
        public virtual byte[] ToBytes()
        {
            UpdateVirtualFields();
            Stack<MessageField> delayed = new Stack<MessageField>();

            Dictionary<MessageField, byte[]> bytes = new Dictionary<MessageField, byte[]>(Fields.Count);
            int current = 0;
            foreach (MessageField field in Fields)
            {
                // The size of these fields is counted now so the running total includes them, but
                // their bytes are stored only in the second pass.
                if (field is FieldLengthField || field is TotalLengthField || field is FieldCountField)
                {
                    delayed.Push(field);
                    var emittedBytes = GetBytes(field.FieldType, Get(field));
                    current += emittedBytes.Length;
                }
                else
                {
                    var emittedBytes = GetBytes(field.FieldType, Get(field));
                    // Add throws if the same descriptor appears twice in Fields.
                    bytes.Add(field, emittedBytes);
                    current += emittedBytes.Length;
                }
            }

            // A Stack enumerates the last pushed item first, so delayed fields are finalized in
            // reverse declaration order. Each one reads only data settled in the first pass.
            foreach (MessageField field in delayed)
            {
                if (field is FieldLengthField)
                {
                    // The target's bytes come from the first pass. The target therefore must not
                    // itself be a delayed field, or this lookup throws KeyNotFoundException.
                    UpdateFieldLengthField(field as FieldLengthField, bytes[(field as FieldLengthField).TargetField].Length);
                } 
                if( field is FieldCountField)
                {
                    UpdateCountField(field as FieldCountField, GetFieldElementCount((field as FieldCountField).TargetField));
                }
                if( field is TotalLengthField)
                {
                    // current is the whole message length including this field. For example, a
                    // 4-byte total field followed by 12 bytes of data gives 16.
                    UpdateTotalLengthField(field as TotalLengthField, current);
                }
                bytes[field] = GetBytes(field.FieldType, Get(field));
            }

            // Bytes are written in Fields order, so delayed fields land at their declared
            // positions.
            MemoryStream stream = new MemoryStream();
            foreach (MessageField field in Fields)
            {
                stream.Write(bytes[field], 0, bytes[field].Length);
            }
            return stream.ToArray();
        }


        /// <summary>
        /// Chooses an encoder by type: enums by their underlying type, then the Binary.Emitters
        /// table, then nested messages and message arrays. Anything else throws, with the type and
        /// the value stored in Data.
        /// </summary>
        private static byte[] GetBytes(Type type, object obj)
        {
            if (type.IsEnum)
            {
                return GetBytes(Enum.GetUnderlyingType(type), obj);
            }
            if (Binary.Emitters.ContainsKey(type))
            {
                return Binary.Emitters[type](obj);
            }
            if (IsMessage(type))
            {
                return (obj as Message).ToBytes();
            }
            if (IsMessageArray(type))
            {
                return MessageArrayToBytes(obj as Message[]);
            }

            Exception ex = new Exception("Could not convert type to object.");
            ex.Data["Type"] = type;
            ex.Data["Object"] = obj;
            throw ex;
        }

        /// <summary>
        /// Joins each element's full encoding with no separator or prefix; an empty array gives
        /// zero bytes.
        /// </summary>
        private static byte[] MessageArrayToBytes(Message[] messages)
        {
            MemoryStream stream = new MemoryStream();
            foreach (var message in messages)
            {
                var bytes = message.ToBytes();
                stream.Write(bytes, 0, bytes.Length);
            }
            return stream.ToArray();
        }

        public virtual void Read(byte[] bytes)
        {
            Read(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Walks Fields in order. pos is the absolute offset, and read counts the bytes consumed
        /// inside the window of count bytes that begins at start.
        /// </summary>
        public virtual void Read(byte[] bytes, int start, int count)
        {
            int pos = start;
            int read = 0;
            foreach (MessageField field in Fields)
            {
                // Checked only before each field; a pos exactly equal to start + count still
                // passes.
                if (pos > start + count)
                {
                    throw new ParseException("Not enough bytes to read into structure! I'm still hungry!");
                }

                if (field is FixedField)
                {
                    var mf = (FixedField) field;
                    Set(field, field.ParseFieldBytes(bytes, pos, mf.ByteCount));
                    pos += mf.ByteCount;
                    read += mf.ByteCount;
                }
                else
                {
                    if (field is VariableLengthField)
                    {
                        VariableLengthField vmf = field as VariableLengthField;
                        // Relies on the linked length field appearing earlier in Fields, so that
                        // it already holds the value parsed in this pass.
                        if (vmf.LengthField != null)
                        {
                            int size = Convert.ToInt32(Get(vmf.LengthField));
                            // Rejects a negative length or one larger than what remains of the
                            // window. For example, with count 20 and 8 bytes read, at most 12 are
                            // allowed.
                            if (size < 0 || size > count - read)
                            {
                                throw new ParseException("Not enough bytes to read into structure! I'm still hungry!");
                            }
                            Set(field, field.ParseFieldBytes(bytes, pos, size));
                            pos += size;
                            read += size;
                            continue;
                        }
                    }
                    // A variable field without a length field is sized by subtraction, which works
                    // only when every field after it is fixed; count fields are not consulted. For
                    // example, with count 20, 4 bytes read and trailing fixed fields of 2 and 4
                    // bytes, the field gets 20 - 4 - 6 = 10 bytes.
                    if (IsLast(field) || RemainingFieldsAreFixed(field))
                    {
                        int size = (count - read);
                        int lastMessageSize = size - RemainingLengthAfter(field);
                        Set(field, field.ParseFieldBytes(bytes, pos, lastMessageSize));
                        pos += lastMessageSize;
                        read += lastMessageSize;
                    }
                    else
                    {   //read was unsuccessful.
                        throw new Exception("Field was not parsed successfully.");
                    }
                }
            }
        }
        public static Message CreateFromBytes(Type type, byte[] bytes, int start, int count)
        {
            Message msg = CreateFromType(type);
            msg.Read(bytes, start, count);
            return msg;
        }

        /// <summary>
        /// Used where the message length is not known ahead of time. It returns the message
        /// together with the number of bytes its fields consumed.
        /// </summary>
        public static ParseResult CreateFromBytesUnknownLength(Type type, byte[] bytes, int start)
        {
            Message msg = CreateFromType(type);
            int bytesRead = msg.ReadAsMuchAsPossible(bytes, start);
            return new ParseResult (msg, bytesRead);
        }


        /// <summary>
        /// Like Read, but bounded only by the end of the array. A variable field uses its linked
        /// length field if it has one; otherwise the field finds its own extent through
        /// ParseUnknownLength.
        /// </summary>
        protected virtual int ReadAsMuchAsPossible(byte[] bytes, int start)
        {
            int read = 0;
            int pos = start;
            foreach (MessageField field in Fields)
            {
                if (pos > bytes.Length)
                {
                    throw new ParseException("Not enough bytes to read into structure! I'm still hungry!");
                }

                if (field is FixedField)
                {
                    var mf = (FixedField)field;
                    Set(field, field.ParseFieldBytes(bytes, pos, mf.ByteCount));
                    pos += mf.ByteCount;
                    read += mf.ByteCount;
                } else {
                    // Any field that is not fixed is treated as variable length here, so other
                    // descriptor kinds fail this cast.
                    VariableLengthField vmf = (VariableLengthField)field;
                    if (vmf.LengthField != null)
                    {
                        int size = Convert.ToInt32(Get(vmf.LengthField));
                        if (size < 0 || size > bytes.Length - pos)
                        {
                            throw new ParseException("Not enough bytes to read into structure! I'm still hungry!");
                        }
                        Set(vmf, vmf.ParseFieldBytes(bytes, pos, size));
                        pos += size;
                        read += size;
                        continue;
                    }

                    ParseResult parseResult = vmf.ParseUnknownLength(bytes, pos);
                    Set(field, parseResult.ParsedValue);
                    pos += parseResult.BytesRead;
                    read += parseResult.BytesRead;
                }                
            }
            return read;
        }



        /// <summary>
        /// Parses consecutive elements of the field's element type until count bytes are consumed.
        /// The result holds an object[], which Set copies into a typed array. The last element may
        /// end past count, and the returned length is what was actually read.
        /// </summary>
        internal static ParseResult ParseMessageArray(MessageField field, byte[] bytes, int start, int count)
        {
            List<object> parsedMessages = new List<object>();
            Type innerType = field.FieldType.GetElementType();
            int pos = start;
            int read = 0;
            while (read < count)
            {
                ParseResult incidentalResult = CreateFromBytesUnknownLength(innerType, bytes, pos);
                parsedMessages.Add(incidentalResult.ParsedValue);
                pos += incidentalResult.BytesRead;
                read += incidentalResult.BytesRead;
            }
            return new ParseResult(parsedMessages.ToArray(), read);
        }




        /// <summary>
        /// Two messages are equal when they encode to the same bytes. Encoding refreshes the
        /// virtual fields of both as a side effect.
        /// </summary>
        public static bool operator ==(Message left, Message right)
        {            
            if (ReferenceEquals(left, right))
            {
                return true;
            }
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
            {
                return false;
            }
            return left.ToBytes().SequenceEqual(right.ToBytes());
        }

        public static bool operator !=(Message left, Message right)
        {
            return !(left == right);
        }

        public bool HasTotalLengthField()
        {
            foreach (var mf in Fields)
            {
                if (mf is TotalLengthField)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the first total-length field, but only if no variable field comes before it, so
        /// that its offset from the message start does not depend on data.
        /// </summary>
        public TotalLengthField GetTotalLengthField()
        {
            foreach (var mf in Fields)
            {
                if (mf is VariableLengthField)
                {
                    throw new Exception("Variable length field was encountered before Length field");
                }
                if (mf is TotalLengthField)
                {
                    return mf as TotalLengthField;
                }

            }
            throw new Exception("Message did not contain a length field.");
        }

        /// <summary>
        /// Sums the sizes of all fields after the given one. It assumes they are all fixed, which
        /// Read has checked through RemainingFieldsAreFixed or IsLast.
        /// </summary>
        private int RemainingLengthAfter(MessageField field)
        {
            int size = 0;
            int index = 1 + Fields.IndexOf(field);
            for (int i = index; i < Fields.Count; i++)
            {
                var mf = Fields[i] as FixedField;
                size += mf.ByteCount;
            }
            return size;
        }

        private bool RemainingFieldsAreFixed(MessageField field)
        {
            int index = 1 + Fields.IndexOf(field);
            for (int i = index; i < Fields.Count; i++)
            {
                if (!(Fields[i] is FixedField))
                {
                    return false;
                }
            }
            return true;
        }

        private bool IsLast(MessageField field)
        {
            return Fields.Last() == field;
        }      

        /// <summary>
        /// Recomputes count, length and total-length values from the current data, and recurses
        /// into nested messages and message arrays, so a later encode or readout shows consistent
        /// values.
        /// </summary>
        private void UpdateVirtualFields()
        {
            foreach (MessageField field in Fields)
            {
                if (field is FieldCountField)
                {
                    var fcf = field as FieldCountField;
                    UpdateCountField(fcf, GetFieldElementCount(fcf.TargetField));
                }
                if (field is FieldLengthField)
                {
                    var flf = field as FieldLengthField;
                    UpdateFieldLengthField(flf, GetBytes(flf.TargetField.FieldType, Get(flf.TargetField)).Length);
                }
                if (field is TotalLengthField)
                {
                    var tlf = field as TotalLengthField;
                    // ByteCount encodes the variable fields, so nested messages refresh their own
                    // virtual fields during this call.
                    UpdateTotalLengthField(tlf, ByteCount);
                }
                if (IsMessage(field.FieldType))
                {
                    (Get(field) as Message).UpdateVirtualFields();
                }
                if (IsMessageArray(field.FieldType))
                {
                    var messages = Get(field) as Message[];
                    foreach (var message in messages)
                    {
                        message.UpdateVirtualFields();
                    }
                }
            }
        }
        /// <summary>
        /// Convert.ChangeType yields a boxed value of the field's exact type. The compiled setter
        /// needs this because it unboxes; for example, int 16 becomes a boxed UInt32 16 for a
        /// UInt32 field.
        /// </summary>
        private void UpdateTotalLengthField(TotalLengthField mf, int totalByteCount)
        {
            Set(mf, Convert.ChangeType(totalByteCount, mf.FieldType));
        }

        private void UpdateCountField(FieldCountField cf, int fieldElementCount)
        {
            Set(cf, Convert.ChangeType(fieldElementCount, cf.FieldType));
        }

        private int GetFieldElementCount(MessageField arrayField)
        {
            return (Get(arrayField) as Array).Length;
        }

        private void UpdateFieldLengthField(FieldLengthField fieldLengthField, int byteCount)
        {

            Set(fieldLengthField, Convert.ChangeType(byteCount, fieldLengthField.FieldType));
        }

        /// <summary>
        /// Builds a getter on first use for each concrete type and field name, then reuses it. If
        /// two threads miss at the same time, both compile, and the later store wins.
        /// </summary>
        public object Get(MessageField field)
        {
            var setters = fieldGetters.GetOrAdd(GetType(), type => new ConcurrentDictionary<string, MessageFieldGetter>());
            var propName = field.FieldName;
            MessageFieldGetter getter;
            if (!setters.TryGetValue(propName, out getter))
            {
                //cache miss - build expression then cache
                getter = BuildMessageGetter(field, GetType());
                setters[propName] = getter;
            }

            return getter(this);
        }

        public void Set(MessageField field, object value)
        {
            object castedValue = value;
            //if we are dealing with messages, then casting to message is not going to work
            if (IsMessageArray(field.FieldType)) {                
                var valueArray = (Array)value; //cast to array
                var arrayCopy = Array.CreateInstance(field.FieldType.GetElementType(), valueArray.Length); //copy array
                Array.Copy(valueArray, arrayCopy, valueArray.Length);
                castedValue = arrayCopy; //assign copy to field
            }

            var setters = fieldSetters.GetOrAdd(GetType(), type => new ConcurrentDictionary<string, MessageFieldSetter>());
            var propName = field.FieldName;
            MessageFieldSetter setter;
            if (!setters.TryGetValue(propName, out setter))
            {
                //cache miss - build expression then cache
                setter = BuildMessageSetter(field, GetType());
                setters[propName] = setter;
            }

            // field set - invocation is all that's required at runtime
            setter(this, castedValue);
        }

        /// <summary>
        /// Compiles instance =&gt; (object)((msgType)instance).Name, which boxes value types.
        /// </summary>
        private MessageFieldGetter BuildMessageGetter(MessageField msgField, Type msgType)
        {
            var instance = Expression.Parameter(typeof(Message), "instance");

            var fieldGetter = Expression.Field(Expression.Convert(instance, msgType), msgField.FieldName);
            var convert = Expression.Convert(fieldGetter, typeof (object));

            Expression<MessageFieldGetter> expr = Expression.Lambda<MessageFieldGetter>(convert, instance);
            return expr.Compile();
        }

        /// <summary>
        /// Compiles (instance, value) =&gt; ((msgType)instance).Name = (FieldType)value. For value
        /// types this conversion is an unbox, so value must already be of the exact field type.
        /// </summary>
        private MessageFieldSetter BuildMessageSetter(MessageField msgField, Type msgType)
        {
            var instance = Expression.Parameter(typeof (Message), "instance");
            var value = Expression.Parameter(typeof (object), "value");

            var fieldSetter = Expression.Field( Expression.Convert(instance, msgType), msgField.FieldName);                       
            var convert = Expression.Convert(value, msgField.FieldType);

            var assign =
                Expression.Lambda<MessageFieldSetter>(
                    Expression.Assign(fieldSetter, convert),
                    instance, value);
            return assign.Compile();
        }

        #region Debugging

        /// <summary>
        /// Same traversal as DebugWrite; returns the total encoded size.
        /// </summary>
        public int OldDebugWrite(int pad=0, int current=0)
        {
            UpdateVirtualFields();
            int newOffset = 0;

            foreach (MessageField f in Fields)
            {
                if (IsMessage(f.FieldType))
                {
                    int size = ((Get(f) as Message).OldDebugWrite(pad + 1, current));
                    current += size;
                    newOffset += size;
                } else if (IsMessageArray(f.FieldType))
                {
                    Message[] messages = Get(f) as Message[];
                    foreach (var m in messages)
                    {
                        int size = m.OldDebugWrite(pad + 1, current);
                        newOffset += size;
                        current += size;                     
                    }
                } else {
                    int size = GetBytes(f.FieldType, Get(f)).Length;
                    current += size;                    
                    newOffset += size;
                }
            }
            return newOffset;
        }

        /// <summary>
        /// Returns this message's encoded size by summing leaf field sizes and recursing into
        /// nested messages and array elements, advancing current as the absolute offset.
        /// </summary>
        public int DebugWrite(int pad=0, int current=0)
        {
            UpdateVirtualFields();
            int newOffset = 0;

            foreach (MessageField f in Fields)
            {
                if (IsMessage(f.FieldType))
                {
                    int size = ((Get(f) as Message).DebugWrite(pad + 1, current));
                    current += size;
                    newOffset += size;
                }
                else if (IsMessageArray(f.FieldType))
                {
                    Message[] messages = Get(f) as Message[];
                    foreach (var m in messages)
                    {
                        int size = m.DebugWrite(pad + 2, current);
                        newOffset += size;
                        current += size;

                    }
                }
                else {
                    int size = GetBytes(f.FieldType, Get(f)).Length;
                    current += size;
                    newOffset += size;
                }
            }
            return newOffset;
        }


        /// <summary>
        /// Byte arrays become hex strings; any other value is returned unchanged.
        /// </summary>
        private object DebugWriteFormatValue(MessageField messageField)
        {
            object value = Get(messageField);
            if (value is byte[])
            {
                return Binary.ToHex((byte[]) value);
            }
            return value;
        }

        /// <summary>
        /// Builds num copies of c; zero or a negative number gives an empty string.
        /// </summary>
        private string Pad(char c, int num)
        {
            string s = "";
            for (int i = 0; i < num; i++)
            {
                s += c;
            }
            return s;
        }

        /// <summary>
        /// Finds the longest name among leaf fields, descending into nested messages and array
        /// elements. Fields that hold messages are not counted, because the readout prints only
        /// leaf names.
        /// </summary>
        public int MaximumFieldNameLength()
        {
            UpdateVirtualFields();
            int greatest = 0;
            foreach (MessageField f in Fields)
            {
                if (IsMessage(f.FieldType))
                {
                    int len = (Get(f) as Message).MaximumFieldNameLength();
                    if (greatest < len)
                    {
                        greatest = len;
                    }
                }
                else if (IsMessageArray(f.FieldType))
                {
                    foreach (var m in Get(f) as Message[])
                    {
                        int len = m.MaximumFieldNameLength();
                        if (greatest < len)
                        {
                            greatest = len;
                        }
                    }
                }
                else if (f.FieldName.Length > greatest)
                {
                    greatest = f.FieldName.Length;
                }
            }
            return greatest;
        }

        /// <summary>
        /// Produces one line per leaf field: '&gt;' repeated depth times, the name and a colon,
        /// padded to maxLen + 6 columns, then the field's bytes in hex. maxLen is computed once at
        /// the top and passed down so nested lines align. For example, with maxLen 10 at depth 1,
        /// "&gt;Count: " is padded to 16 characters.
        /// </summary>
        public string ToByteReadout(int depth = 0, int maxLen = 0)
        {
            UpdateVirtualFields();
            if(maxLen == 0)
            {
                maxLen = MaximumFieldNameLength();
            }
            string read = "";
            foreach (MessageField f in Fields)
            {
                if (IsMessage(f.FieldType))
                {
                    read += (Get(f) as Message).ToByteReadout(depth + 1, maxLen);
                }
                else if (IsMessageArray(f.FieldType))
                {
                    foreach (var m in Get(f) as Message[])
                    {
                        read += m.ToByteReadout(depth + 1, maxLen);
                    }
                }
                else {
                    read += (Pad('>', depth) + f.FieldName + ": ").PadRight(maxLen + 6);
                    string hex = Binary.ToHex(GetBytes(f.FieldType, Get(f)));
                    // Any '-' separators in the hex text become spaces.
                    read += hex.Replace("-", " ") + Environment.NewLine;
                }
                
            }
            return read;
        }
        #endregion

        public bool HasCountField()
        {
            foreach (var mf in Fields)
            {
                if (mf is FieldCountField)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Follows the same rule as GetTotalLengthField: the count field must come before every
        /// variable field.
        /// </summary>
        public FieldCountField GetCountField()
        {
            foreach (var mf in Fields)
            {
                if (mf is VariableLengthField)
                {
                    throw new Exception("Variable length field was encountered before Count field");
                }
                if (mf is FieldCountField)
                {
                    return mf as FieldCountField;
                }
            }
            throw new Exception("Message did not contain a count field.");
        }
    }

    /// <summary>
    /// The constructor leaves both context fields null.
    /// </summary>
    public class ParseException : Exception
    {
        public Message MessageThatCausedException;
        public MessageField MessageFieldThatCausedException;
        public ParseException(string description)
            : base(description)
        {
        }
    }

    /// <summary>
    /// Holds the value produced by a parse plus the number of bytes it consumed, so callers can
    /// advance their offset.
    /// </summary>
    public class ParseResult
    {
        public object ParsedValue;
        public int BytesRead;
        public ParseResult(object parsedValue, int bytesRead)
        {
            this.ParsedValue = parsedValue;
            this.BytesRead = bytesRead;
        }
    }
}
