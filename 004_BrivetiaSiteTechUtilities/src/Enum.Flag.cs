/*
 * Gives cached bit-level views of a flags enum T: each value is widened to a ulong by ToUInt64,
 * and the combined mask and the lists of single-bit and multi-bit members are computed on first
 * access and kept in static fields for each closed type T. The static constructor checks T before
 * any other member runs, so the rest of the class can rely on an enum marked as flags with a known
 * underlying TypeCode.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Brivetia.SiteTech.Utilities.Properties;

namespace Brivetia.SiteTech.Utilities
{
  public static class FlagsEnum<T>
      where T : struct, IComparable, IFormattable, IConvertible
  {
    /// <summary>
    /// A failed check here reaches callers as a TypeInitializationException wrapping the thrown
    /// exception, and every later use of FlagsEnum&lt;T&gt; for that T fails the same way.
    /// </summary>
    static FlagsEnum()
    {
      if (!typeof(T).IsEnum)
      {
        throw new TypeMismatchException(typeof(T), typeof(Enum));
      }

      if (!Enum<T>.IsFlags)
      {
        throw new ArgumentException(string.Format(Resources.ErrorNoFlagsAttribute, typeof(T).Name), "T");
      }

      TypeCode = Type.GetTypeCode(Enum.GetUnderlyingType(typeof(T)));
    }

    private static T? AllFlags_;
    private static ulong? AllFlags64_;
    private static List<T> AllSingleFlags_;
    private static List<T> AllMultiFlags_;
    private static TypeCode TypeCode;
    private static ulong AllSingleFlags64;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static T AllFlags
    {
      get
      {
        if (!AllFlags_.HasValue)
        {
          AllFlags_ = (T)Enum.ToObject(typeof(T), AllFlags64);
        }

        return AllFlags_.Value;
      }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static ulong AllFlags64
    {
      get
      {
        if (!AllFlags64_.HasValue)
        {
          // For members 1, 2, 3 and 8 the mask is 11 (0b1011). The nullable field lets a
          // legitimate mask of 0 still count as computed.
          AllFlags64_ = BitMath.Or(Enum<T>.GetValues().Select(val => ToUInt64(val)));
        }

        return AllFlags64_.Value;
      }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static IEnumerable<T> AllSingleFlags
    {
      get
      {
        if (AllSingleFlags_ == null)
        {
          List<T> singleFlags = new List<T>();
          ulong singleFlags64 = 0;
          foreach (T val in Enum<T>.GetValues())
          {
            ulong val64 = ToUInt64(val);
            // Exactly one set bit marks a single flag. From 1, 2, 3 and 8 this keeps 1, 2 and 8. A
            // zero member such as None lands in neither this list nor AllMultiFlags.
            if (BitMath.NumBitsSet(val64) == 1)
            {
              singleFlags.Add(val);
              singleFlags64 |= val64;
            }
          }
          AllSingleFlags64 = singleFlags64;
          AllSingleFlags_ = singleFlags;
        }

        return AllSingleFlags_;
      }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static IEnumerable<T> AllMultiFlags
    {
      get
      {
        if (AllMultiFlags_ == null)
        {
          List<T> multiFlags = new List<T>();
          foreach (T val in Enum<T>.GetValues())
          {
            ulong val64 = ToUInt64(val);
            if (BitMath.NumBitsSet(val64) > 1)
            {
              multiFlags.Add(val);
            }
          }
          AllMultiFlags_ = multiFlags;
        }

        return AllMultiFlags_;
      }
    }

    public static T GetFlags(params T[] exclusions)
    {
      ulong exclusions64 = BitMath.Or(exclusions.Select(val => ToUInt64(val)));
      // Clears the excluded bits from the full mask, so with mask 11, GetFlags(2) yields 9. With
      // no arguments it returns AllFlags.
      ulong flags64 = AllFlags64 & ~exclusions64;

      return (T)Enum.ToObject(typeof(T), flags64);
    }

    public static ulong ToUInt64(T value)
    {
      ulong val64 = 0;

      switch (TypeCode)
      {
        case TypeCode.Int32:
          // Going through UInt32 zero-extends instead of sign-extending, so -1 becomes 0xFFFFFFFF
          // rather than all 64 bits set. The Int16 and SByte cases do the same at 16 and 8 bits,
          // and type codes not listed leave 0.
          val64 = (UInt32)Convert.ToInt32(value);
          break;
        case TypeCode.Byte:
        case TypeCode.UInt16:
        case TypeCode.UInt32:
        case TypeCode.UInt64:
          val64 = Convert.ToUInt64(value);
          break;
        case TypeCode.Int64:
          val64 = (UInt64)Convert.ToInt64(value);
          break;
        case TypeCode.Int16:
          val64 = (UInt16)Convert.ToInt16(value);
          break;
        case TypeCode.SByte:
          val64 = (byte)Convert.ToSByte(value);
          break;
      }

      return val64;
    }

    public static void ValidateSingleFlag(T value)
    {
      // Combined members such as 3, and undefined values, are rejected because only single-bit
      // members are in the list.
      if (!AllSingleFlags.Contains(value))
      {
        throw new ArgumentException(string.Format(Resources.ErrorNotSingleFlag, value, typeof(T).Name), "value");
      }
    }
  }
}
