/*
 * Classifies the built-in numeric types and char from one table, SimpleTypes, and answers
 * questions about them by Type or TypeCode: whether a type is integral, unsigned, arithmetic, a
 * valid enum base or implicitly convertible to another, plus its decimal bounds and string
 * parsing. The table is built first, and each predicate reads a hash set derived from it during
 * static initialization. Read-only views of those sets, the TypeCode-to-Type map and the reverse
 * conversion maps are built on first access. Parsing uses each type's own public static
 * TryParse(string, out T), which reflection finds when the type's table row is built and
 * TryParse<T> invokes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivetia.SiteTech.Utilities {

    public static class Types {
        /// <summary>
        /// Static fields initialize in text order, so every field below that reads SimpleTypes must
        /// stay after this one. Each row lists its own type among its implicit targets, which is
        /// what makes IsImplicitlyConvertibleTo(Type) true for a table type and itself. Types
        /// outside the table, such as bool or string, get false from every Type-keyed set lookup.
        /// </summary>
        internal static readonly SimpleTypeInfo[]
        SimpleTypes = new SimpleTypeInfo[] {
            new SimpleTypeInfo(typeof(sbyte)) { IsIntegral = true, IsUnsigned = false, IsArithmetic = true, CanUnderlyEnum = true, IsFloatingPoint = false, ImplicitConversionTargets = new HashSet<Type> { typeof(sbyte), typeof(short), typeof(int), typeof(long), typeof(float), typeof(double), typeof(decimal), } },
            new SimpleTypeInfo(typeof(byte)) { IsIntegral = true, IsUnsigned = true, IsArithmetic = true, CanUnderlyEnum = true, IsFloatingPoint = false, ImplicitConversionTargets = new HashSet<Type> { typeof(byte), typeof(short), typeof(ushort), typeof(int), typeof(uint), typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(decimal), } },
            new SimpleTypeInfo(typeof(short)) { IsIntegral = true, IsUnsigned = false, IsArithmetic = true, CanUnderlyEnum = true, IsFloatingPoint = false, ImplicitConversionTargets = new HashSet<Type> { typeof(short), typeof(int), typeof(long), typeof(float), typeof(double), typeof(decimal), } },
            new SimpleTypeInfo(typeof(ushort)) { IsIntegral = true, IsUnsigned = true, IsArithmetic = true, CanUnderlyEnum = true, IsFloatingPoint = false, ImplicitConversionTargets = new HashSet<Type> { typeof(ushort), typeof(int), typeof(uint), typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(decimal), } },
            new SimpleTypeInfo(typeof(int)) { IsIntegral = true, IsUnsigned = false, IsArithmetic = true, CanUnderlyEnum = true, IsFloatingPoint = false, ImplicitConversionTargets = new HashSet<Type> { typeof(int), typeof(long), typeof(double), typeof(decimal), } },
            new SimpleTypeInfo(typeof(uint)) { IsIntegral = true, IsUnsigned = true, IsArithmetic = true, CanUnderlyEnum = true, IsFloatingPoint = false, ImplicitConversionTargets = new HashSet<Type> { typeof(uint), typeof(long), typeof(ulong), typeof(double), typeof(decimal), } },
            new SimpleTypeInfo(typeof(long)) { IsIntegral = true, IsUnsigned = false, IsArithmetic = true, CanUnderlyEnum = true, IsFloatingPoint = false, ImplicitConversionTargets = new HashSet<Type> { typeof(long), typeof(decimal), } },
            new SimpleTypeInfo(typeof(ulong)) { IsIntegral = true, IsUnsigned = true, IsArithmetic = true, CanUnderlyEnum = true, IsFloatingPoint = false, ImplicitConversionTargets = new HashSet<Type> { typeof(ulong), typeof(decimal), } },
            new SimpleTypeInfo(typeof(char)) { IsIntegral = true, IsUnsigned = true, IsArithmetic = true, CanUnderlyEnum = false, IsFloatingPoint = false, ImplicitConversionTargets = new HashSet<Type> { typeof(char), typeof(ushort), typeof(int), typeof(uint), typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(decimal), } },
            new SimpleTypeInfo(typeof(float)) { IsIntegral = false, IsUnsigned = false, IsArithmetic = true, CanUnderlyEnum = false, IsFloatingPoint = true, ImplicitConversionTargets = new HashSet<Type> { typeof(float), typeof(double), } },
            new SimpleTypeInfo(typeof(double)) { IsIntegral = false, IsUnsigned = false, IsArithmetic = true, CanUnderlyEnum = false, IsFloatingPoint = true, ImplicitConversionTargets = new HashSet<Type> { typeof(double), } },
            new SimpleTypeInfo(typeof(decimal)) { IsIntegral = false, IsUnsigned = false, IsArithmetic = true, CanUnderlyEnum = false, IsFloatingPoint = false, ImplicitConversionTargets = new HashSet<Type> { typeof(decimal), } },
        };

        public static TypeCode ToTypeCode(this Type type)
        {
            // Type.GetTypeCode gives Empty for null and the underlying type's code for an enum.
            // For example, an int-based enum maps to Int32 and then counts as integral in the
            // TypeCode predicates.
            return Type.GetTypeCode(type);
        }
        public static Type ToType(this TypeCode typeCode)
        {
            Type type = null;
            // Every named TypeCode has an entry, and Empty maps to null. A null result therefore
            // comes from Empty or from an undefined value such as (TypeCode)17, for which
            // TryGetValue leaves type at its default.
            TypeCodeToType.TryGetValue(typeCode, out type);
            return type;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<TypeCode, Type> _TypeCodeToType;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<TypeCode, Type> TypeCodeToType
        {
            get
            {
                // The map is built on first read and cached. A reader sees either null or the
                // completed map, because the map is filled in a local before being published.
                if (_TypeCodeToType == null)
                {
                    // Seeds the map with the twelve table types. The six codes added next have no
                    // table row, so none of the Add calls meets a duplicate key.
                    var typeCodeToType = SimpleTypes.ToDictionary(st => st.TypeCode, st => st.Type);
                    // Empty is stored with a null value, so ToType returns null for it through a
                    // found entry rather than a miss.
                    typeCodeToType.Add(TypeCode.Empty, null);
                    typeCodeToType.Add(TypeCode.Object, typeof(object));
                    typeCodeToType.Add(TypeCode.DBNull, typeof(DBNull));
                    typeCodeToType.Add(TypeCode.Boolean, typeof(bool));
                    typeCodeToType.Add(TypeCode.DateTime, typeof(DateTime));
                    typeCodeToType.Add(TypeCode.String, typeof(string));
                    // Volatile.Write publishes the fully built dictionary. Two threads racing here
                    // each build an equal map, and the later write wins.
                    System.Threading.Volatile.Write(ref _TypeCodeToType, typeCodeToType);
                }
                return _TypeCodeToType;
            }
        }

        private static ReadOnlySet<Type> _ReadOnlyIntegerTypes;
        /// <summary>
        /// The table marks char as integral, so IsInteger(typeof(char)) is true, while float,
        /// double and decimal give false.
        /// </summary>
        private static readonly HashSet<Type>
        _IntegerTypes = new HashSet<Type>(SimpleTypes.Where(st => st.IsIntegral).Select(st => st.Type));
        public static bool IsInteger(this Type type)
        {
            return _IntegerTypes.Contains(type);
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static ReadOnlySet<Type> IntegerTypes
        {
            get
            {
                // The read-only view is created on the first read and reused afterwards. IsInteger
                // bypasses it and reads the hash set directly.
                if (_ReadOnlyIntegerTypes == null)
                {
                    _ReadOnlyIntegerTypes = new ReadOnlySet<Type>(_IntegerTypes);
                }
                return _ReadOnlyIntegerTypes;
            }
        }

        private static ReadOnlySet<TypeCode> _ReadOnlyIntegerTypeCodes;
        /// <summary>
        /// Holds the TypeCodes of the same nine integral rows, from SByte through UInt64 plus Char.
        /// </summary>
        private static readonly HashSet<TypeCode>
        _IntegerTypeCodes = new HashSet<TypeCode>(SimpleTypes.Where(st => st.IsIntegral).Select(st => st.TypeCode));
        public static bool IsInteger(this TypeCode typeCode)
        {
            return _IntegerTypeCodes.Contains(typeCode);
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static ReadOnlySet<TypeCode> IntegerTypeCodes
        {
            get
            {
                if (_ReadOnlyIntegerTypeCodes == null)
                {
                    _ReadOnlyIntegerTypeCodes = new ReadOnlySet<TypeCode>(_IntegerTypeCodes);
                }
                return _ReadOnlyIntegerTypeCodes;
            }
        }

        private static ReadOnlySet<Type> _ReadOnlyUnsignedTypes;
        /// <summary>
        /// Holds byte, ushort, uint, ulong and char. The signed types, float, double and decimal
        /// are absent.
        /// </summary>
        private static readonly HashSet<Type>
        _UnsignedTypes = new HashSet<Type>(SimpleTypes.Where(st => st.IsUnsigned).Select(st => st.Type));
        public static bool IsUnsigned(this Type type)
        {
            return _UnsignedTypes.Contains(type);
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static ReadOnlySet<Type> UnsignedTypes
        {
            get
            {
                if (_ReadOnlyUnsignedTypes == null)
                {
                    _ReadOnlyUnsignedTypes = new ReadOnlySet<Type>(_UnsignedTypes);
                }
                return _ReadOnlyUnsignedTypes;
            }
        }
        private static ReadOnlySet<TypeCode> _ReadOnlyUnsignedTypeCodes;
        /// <summary>
        /// Holds the TypeCode counterparts of the unsigned Type set: Byte, UInt16, UInt32, UInt64
        /// and Char.
        /// </summary>
        private static readonly HashSet<TypeCode>
        _UnsignedTypeCodes = new HashSet<TypeCode>(SimpleTypes.Where(st => st.IsUnsigned).Select(st => st.TypeCode));

        public static bool IsUnsigned(this TypeCode typeCode)
        {
            return _UnsignedTypeCodes.Contains(typeCode);
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static ReadOnlySet<TypeCode> UnsignedTypeCodes
        {
            get
            {
                if (_ReadOnlyUnsignedTypeCodes == null)
                {
                    _ReadOnlyUnsignedTypeCodes = new ReadOnlySet<TypeCode>(_UnsignedTypeCodes);
                }
                return _ReadOnlyUnsignedTypeCodes;
            }
        }

        private static ReadOnlySet<Type> _ReadOnlyUnderlyingEnumTypes;
        /// <summary>
        /// Holds the eight integer types but not char. The table marks char integral yet gives it
        /// CanUnderlyEnum = false, so the two sets differ by exactly that one type.
        /// </summary>
        private static readonly HashSet<Type>
        _UnderlyingEnumTypes = new HashSet<Type>(SimpleTypes.Where(st => st.CanUnderlyEnum).Select(st => st.Type));
        public static bool CanUnderlyEnum(this Type type)
        {
            return _UnderlyingEnumTypes.Contains(type);
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static ReadOnlySet<Type> UnderlyingEnumTypes
        {
            get
            {
                if (_ReadOnlyUnderlyingEnumTypes == null)
                {
                    _ReadOnlyUnderlyingEnumTypes = new ReadOnlySet<Type>(_UnderlyingEnumTypes);
                }
                return _ReadOnlyUnderlyingEnumTypes;
            }
        }

        private static ReadOnlySet<Type> _ReadOnlyArithmeticTypes;
        /// <summary>
        /// Every table row is arithmetic, so this set has the same twelve members as SimpleTypes.
        /// </summary>
        private static readonly HashSet<Type>
        _ArithmeticTypes = new HashSet<Type>(SimpleTypes.Where(st => st.IsArithmetic).Select(st => st.Type));
        public static bool IsArithmetic(this Type type)
        {
            var result = _ArithmeticTypes.Contains(type);
            return result;
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static ReadOnlySet<Type> ArithmeticTypes
        {
            get
            {
                if (_ReadOnlyArithmeticTypes == null)
                {
                    _ReadOnlyArithmeticTypes = new ReadOnlySet<Type>(_ArithmeticTypes);
                }
                return _ReadOnlyArithmeticTypes;
            }
        }
        private static ReadOnlySet<TypeCode> _ReadOnlyArithmeticTypeCodes;
        private static readonly HashSet<TypeCode>
        _ArithmeticTypeCodes = new HashSet<TypeCode>(SimpleTypes.Where(st => st.IsArithmetic).Select(st => st.TypeCode));

        public static bool IsArithmetic(this TypeCode typeCode)
        {
            // Unlike the other TypeCode predicates, this one reads through the public read-only
            // wrapper, so its first call also creates ArithmeticTypeCodes.
            return ArithmeticTypeCodes.Contains(typeCode);
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static ReadOnlySet<TypeCode> ArithmeticTypeCodes
        {
            get
            {
                if (_ReadOnlyArithmeticTypeCodes == null)
                {
                    _ReadOnlyArithmeticTypeCodes = new ReadOnlySet<TypeCode>(_ArithmeticTypeCodes);
                }
                return _ReadOnlyArithmeticTypeCodes;
            }
        }

        /// <summary>
        /// Keys are the twelve table types. Each value is the very HashSet held by that row's
        /// ImplicitConversionTargets, not a copy, so both views share one set.
        /// </summary>
        internal static readonly Dictionary<Type, HashSet<Type>>
        ImplicitTypeConversions = SimpleTypes.ToDictionary(st => st.Type, st => st.ImplicitConversionTargets);

        public static bool IsImplicitlyConvertibleTo(this Type sourceType, Type targetType)
        {
            // ContainsKey runs first, so a source outside the table returns false before the
            // indexer could throw. For example, byte to ushort is true, ushort to short is false,
            // and string to string is false.
            var result = ImplicitTypeConversions.ContainsKey(sourceType) && ImplicitTypeConversions[sourceType].Contains(targetType);
            return result;
        }

        private static Dictionary<Type, HashSet<Type>> _ImplicitTypeConversionsByTarget;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static Dictionary<Type, HashSet<Type>> ImplicitTypeConversionsByTarget
        {
            get
            {
                // Inverts ImplicitTypeConversions so that each target type lists every source that
                // converts to it. The map is built on first read and published whole through
                // Volatile.Write.
                if (_ImplicitTypeConversionsByTarget == null)
                {
                    var conversionsByTarget = new Dictionary<Type, HashSet<Type>>();
                    foreach (var sourceTypeInfo in Types.SimpleTypes)
                    {
                        foreach (var targetType in sourceTypeInfo.ImplicitConversionTargets)
                        {
                            if (!conversionsByTarget.ContainsKey(targetType))
                            {
                                conversionsByTarget.Add(targetType, new HashSet<Type>());
                            }
                            // For example, target short collects sbyte, byte and short, because
                            // those are the only rows whose target sets contain short. Target
                            // decimal collects the ten non-floating rows.
                            conversionsByTarget[targetType].Add(sourceTypeInfo.Type);
                        }
                    }
                    System.Threading.Volatile.Write(ref _ImplicitTypeConversionsByTarget, conversionsByTarget);
                }
                return _ImplicitTypeConversionsByTarget;
            }
        }

        /// <summary>
        /// Depends on ImplicitTypeConversions above being initialized first. It mirrors that map
        /// key for key, with each type replaced by its TypeCode.
        /// </summary>
        internal static readonly Dictionary<TypeCode, HashSet<TypeCode>>
        ImplicitTypeCodeConversions = ImplicitTypeConversions.ToDictionary(kvp => kvp.Key.ToTypeCode(), kvp => new HashSet<TypeCode>(kvp.Value.Select(t => t.ToTypeCode())));

        public static bool IsImplicitlyConvertibleTo(this TypeCode source, TypeCode target)
        {
            // The equality test comes first, so any code counts as convertible to itself even
            // outside the table. String to String is true here, while the Type overload returns
            // false for string to string.
            var result = source == target || (ImplicitTypeCodeConversions.ContainsKey(source) && ImplicitTypeCodeConversions[source].Contains(target));
            return result;
        }

        private static Dictionary<TypeCode, HashSet<TypeCode>> _ImplicitTypeCodeConversionsByTarget;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static Dictionary<TypeCode, HashSet<TypeCode>> ImplicitTypeCodeConversionsByTarget
        {
            get
            {
                if (_ImplicitTypeCodeConversionsByTarget == null)
                {
                    var conversionsByTarget = new Dictionary<TypeCode, HashSet<TypeCode>>();
                    foreach (var sourceTypeInfo in Types.SimpleTypes)
                    {
                        foreach (var targetType in sourceTypeInfo.ImplicitConversionTargets)
                        {
                            // Same inversion as the Type-keyed map, but keys and members are
                            // converted through ToTypeCode. For example, Int16 collects SByte,
                            // Byte and Int16.
                            var targetTypeCode = targetType.ToTypeCode();
                            if (!conversionsByTarget.ContainsKey(targetTypeCode))
                            {
                                conversionsByTarget.Add(targetTypeCode, new HashSet<TypeCode>());
                            }
                            conversionsByTarget[targetTypeCode].Add(sourceTypeInfo.Type.ToTypeCode());
                        }
                    }
                    System.Threading.Volatile.Write(ref _ImplicitTypeCodeConversionsByTarget, conversionsByTarget);
                }
                return _ImplicitTypeCodeConversionsByTarget;
            }
        }

        /// <summary>
        /// Each bound converts exactly to decimal, and char.MinValue becomes 0. Float and double
        /// have no entry because their ranges exceed decimal's, so GetMinValue&lt;double&gt;()
        /// throws.
        /// </summary>
        public static readonly Dictionary<Type, decimal>
        MinValues = new Dictionary<Type, decimal> {
            { typeof(int), int.MinValue },
            { typeof(uint), uint.MinValue },
            { typeof(short), short.MinValue },
            { typeof(ushort), ushort.MinValue },
            { typeof(long), long.MinValue },
            { typeof(ulong), ulong.MinValue },
            { typeof(byte), byte.MinValue },
            { typeof(sbyte), sbyte.MinValue },
            { typeof(char), char.MinValue },
            { typeof(decimal), decimal.MinValue },
        };
        /// <summary>
        /// Large bounds still fit in decimal. For example, ulong.MaxValue becomes
        /// 18446744073709551615m and char.MaxValue becomes 65535m.
        /// </summary>
        public static readonly Dictionary<Type, decimal>
        MaxValues = new Dictionary<Type, decimal> {
            { typeof(int), int.MaxValue },
            { typeof(uint), uint.MaxValue },
            { typeof(short), short.MaxValue },
            { typeof(ushort), ushort.MaxValue },
            { typeof(long), long.MaxValue },
            { typeof(ulong), ulong.MaxValue },
            { typeof(byte), byte.MaxValue },
            { typeof(sbyte), sbyte.MaxValue },
            { typeof(char), char.MaxValue },
            { typeof(decimal), decimal.MaxValue },
        };

        public static decimal GetMinValue<T>()
            where T : struct, IComparable, IComparable<T>, IConvertible, IEquatable<T>
        {
            var type = typeof(T);
            // A type that satisfies the constraints but has no entry, such as double or DateTime,
            // throws TypeMismatchException. The exception receives the accepted keys.
            if (!MinValues.ContainsKey(type))
            {
                throw new TypeMismatchException(type, MinValues.Keys);
            }
            return MinValues[type];
        }
        public static decimal GetMaxValue<T>()
            where T : struct, IComparable, IComparable<T>, IConvertible, IEquatable<T>
        {
            var type = typeof(T);
            // Uses the same rule as GetMinValue, against MaxValues, whose keys are the same ten
            // types.
            if (!MaxValues.ContainsKey(type))
            {
                throw new TypeMismatchException(type, MaxValues.Keys);
            }
            return MaxValues[type];
        }

        public static bool IsInteger(this decimal number)
        {
            // A value is integral when truncation toward zero leaves it unchanged. For example,
            // 3.0m gives true, while 2.5m truncates to 2 and -2.5m truncates to -2, so both give
            // false.
            return number == Decimal.Truncate(number);
        }

        public static bool IntegerTryParse(this string s, out decimal result)
        {
            var success = false;
            var tempResult = 0m;
            long signedResult;
            // Long is tried first, through the reflective TryParse<T> below, so negative values
            // take this path. For example, "-1" succeeds here, "18446744073709551615" fails here
            // and succeeds as ulong, and "1.5" fails both, leaving result at 0 with a false
            // return.
            if (s.TryParse(out signedResult))
            {
                success = true;
                tempResult = signedResult;
            }
            else
            {
                ulong unsignedResult;
                if (s.TryParse(out unsignedResult))
                {
                    success = true;
                    tempResult = unsignedResult;
                }
            }
            result = tempResult;
            return success;
        }

        public static bool TryParse<T>(this string s, out T result)
            where T : struct, IComparable, IComparable<T>, IConvertible, IEquatable<T>, IFormattable
        {
            var type = typeof(T);
            // A type without a table row, such as DateTime, which meets the constraints, throws
            // instead of returning false.
            if (!TryParseMethods.ContainsKey(type))
            {
                throw new TypeMismatchException(type, TryParseMethods.Keys);
            }
            result = default(T);
            // Reflection writes an out argument back into the args array, not into the result
            // variable. The parsed value therefore has to be read from args[1] after Invoke
            // returns.
            var args = new object[] { s, result };
            var success = (bool)TryParseMethods[type].Invoke(null, args);
            if (success)
            {
                // On failure, result stays default(T) whatever the callee left in args[1].
                result = (T)args[1];
            }
            return success;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<Type, System.Reflection.MethodInfo> _TryParseMethods;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<Type, System.Reflection.MethodInfo> TryParseMethods
        {
            get
            {
                // The map is built on first read from the rows' cached MethodInfo objects. Its
                // keys are the twelve table types, and these keys also serve as the accepted list
                // in the TryParse<T> exception.
                if (_TryParseMethods == null)
                {
                    _TryParseMethods = SimpleTypes.ToDictionary(st => st.Type, st => st.TryParseMethod);
                }
                return _TryParseMethods;
            }
        }

        public static bool IsNullable(this Type type)
        {
            // The check matches a constructed Nullable, so typeof(int?) is true while typeof(int)
            // and null are false. GetGenericTypeDefinition is reached only after the IsGenericType
            // check, so a non-generic type cannot make it throw.
            return type != null && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>);
        }

        /// <summary>
        /// Describes one table row: the type, its TypeCode, its classification flags, its reflected
        /// TryParse and the set of types it implicitly converts to.
        /// </summary>
        internal class SimpleTypeInfo
        {
            public Type Type;
            public TypeCode TypeCode;
            public bool IsIntegral;
            public bool IsUnsigned;
            public bool IsArithmetic;
            public bool CanUnderlyEnum;
            public bool IsFloatingPoint;
            public System.Reflection.MethodInfo TryParseMethod;
            private HashSet<Type> _ImplicitConversionTargets;

            /// <summary>
            /// Runs during the static initialization of Types, once per table row. GetMethod asks
            /// for the exact signature TryParse(string, ref T), because out parameters are by-ref
            /// in reflection, so overloads taking NumberStyles or IFormatProvider are not matched.
            /// If no such method exists, TryParseMethod is null.
            /// </summary>
            internal SimpleTypeInfo(System.Type type)
            {
                Type = type;
                TypeCode = Types.ToTypeCode(Type);
                TryParseMethod = Type.GetMethod(
                    "TryParse", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static, null, new[] { typeof(String), Type.MakeByRefType() }, null);
            }

            public HashSet<Type> ImplicitConversionTargets
            {
                get
                {
                    // The getter never returns null: an unset row gets an empty set on first read,
                    // and that set is then stored and returned on every later read.
                    if (_ImplicitConversionTargets == null)
                    {
                        _ImplicitConversionTargets = new HashSet<Type>();
                    }
                    return _ImplicitConversionTargets;
                }
                set
                {
                    // Assigning null stores an empty set instead, so readers such as
                    // ImplicitTypeConversionsByTarget can enumerate without a null check.
                    _ImplicitConversionTargets = value ?? new HashSet<Type>();
                }
            }
        }
    }

}
