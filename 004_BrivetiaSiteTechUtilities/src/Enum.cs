/*
 * Gives enum types one typed, cached entry point for parsing, formatting, listing, counting, range
 * lookup and random picks. A static constructor rejects any T that is not an enum before any
 * member can run. GetValues fills a shared array once, and Count, MinValue, MaxValue, GetNames and
 * GetRandom all read that array, so every query works on the same values.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Brivetia.SiteTech.Utilities;

namespace Brivetia.SiteTech.Utilities
{
    /// <summary>
    /// A framework for working with enums, parsing them, accessing their values and names, or iterating through the set of values.
    /// </summary>
    public static class Enum<T> where T : struct, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Because this is a static constructor, the check runs on first use of any member, and the
        /// thrown exception reaches callers wrapped in a TypeInitializationException.
        /// </summary>
        static Enum()
        {
            if (!typeof(T).IsEnum)
            {
                throw new TypeMismatchException(typeof(T), typeof(System.Enum));
            }
        }

        /// <summary>
        /// -1 marks "not computed yet", since a real count is never negative.
        /// </summary>
        private static int Count_ = -1;
        public static int Count
        {
            get
            {
                if (Count_ < 0)
                {
                    Count_ = GetValues().Length;
                }
                return Count_;
            }
        }

        public static bool IsFlags
        {
            get
            {
                // Passing false skips inherited attributes, and the result is not cached.
                return typeof(T).IsDefined(typeof(FlagsAttribute), false);
            }
        }

        private static T? _MinValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static T MinValue
        {
            get
            {
                if (!_MinValue.HasValue)
                {
                    // Values are compared as decimal so that every underlying type, signed or
                    // unsigned 64-bit, fits on one scale; an enum with no members makes Min throw
                    // InvalidOperationException. For an sbyte enum {A = -3, B = 5}, min is -3m,
                    // which becomes sbyte -3 and then A.
                    IConvertible min = GetValues().Min(v => v.ToDecimal(CultureInfo.InvariantCulture));
                    _MinValue = (T)System.Enum.ToObject(typeof(T), min.ToType(GetUnderlyingType(), CultureInfo.InvariantCulture));
                }
                return _MinValue.Value;
            }
        }

        private static T? _MaxValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static T MaxValue
        {
            get
            {
                if (!_MaxValue.HasValue)
                {
                    // Same decimal round trip as MinValue; for {A = -3, B = 5} this yields B.
                    IConvertible max = GetValues().Max(v => v.ToDecimal(CultureInfo.InvariantCulture));
                    _MaxValue = (T)System.Enum.ToObject(typeof(T), max.ToType(GetUnderlyingType(), CultureInfo.InvariantCulture));
                }
                return _MaxValue.Value;
            }
        }

        #region Parse(...)

        public static T Parse(string value)
        {
            return Parse(value, false);
        }

        public static T Parse(string value, bool ignoreCase)
        {
            try
            {
                return (T)System.Enum.Parse(typeof(T), value, ignoreCase);
            }
            catch (ArgumentException ex)
            {
                // Null input also lands here, because ArgumentNullException derives from
                // ArgumentException; the original is kept as the inner exception.
                throw new ArgumentException(
                    string.Format(Properties.Resources.ErrorCantParseEnumValue, value, typeof(T).FullName),
                    ex);
            }
        }
        #endregion

        #region Format(...)

        public static string Format(T value, string format)
        {
            return System.Enum.Format(typeof(T), value, format);
        }
        #endregion

        #region GetX(...)

        private static T[] Values = null;

        public static T[] GetValues()
        {
            if (Values == null)
            {
                Values = (T[])System.Enum.GetValues(typeof(T));
            }
            // Every caller receives this same array, so changes a caller makes to it are seen by
            // all later calls.
            return Values;
        }

        
        public static string[] GetNames(params T[] values)
        {
            // Only an explicit null selects all values. A call with no arguments passes an empty
            // array and gets back no names.
            if (values == null)
            {
                values = GetValues();
            }

            string[] names =
                values
                .Select(v => System.Enum.GetName(typeof(T), v))
                .ToArray();

            return names;
        }

        public static Type GetUnderlyingType()
        {
            return System.Enum.GetUnderlyingType(typeof(T));
        }
        #endregion

        public static bool IsDefined(object value)
        {
            return System.Enum.IsDefined(typeof(T), value);
        }



        /// <summary>
        /// Return a random enum of specified type, optionally excluding specific enum values.
        /// </summary>
        public static T GetRandom(params T[] excludedValues)
        {
            T[] values = GetValues();
            T value = Collections.RandomItem(values, excludedValues);
            return value;
        }
    }
}
