/*
 * Extension methods that read integers stored in equal or narrower binary forms and widen them to
 * int, and that assemble a Version from up to four such fields. ReadVersion checks every requested
 * TypeCode before reading anything, then hands each field to ReadInt.
 */
using System;
using System.Linq;
using System.IO;

namespace Brivetia.SiteTech.Utilities
{
  public static class IO
  {
    private static readonly TypeCode[] ReadVersionDefaultTypeCodes = { TypeCode.Int32, TypeCode.Int32 };

    public static int ReadInt(this BinaryReader reader, TypeCode encodedType = TypeCode.Int32)
    {
      reader.VerifyParamNotNull("reader");

      // Codes that the Types table does not list as implicitly convertible to Int32 are rejected
      // before any bytes are consumed.
      if (!Types.IsImplicitlyConvertibleTo(encodedType, TypeCode.Int32))
      {
        throw new TypeMismatchException(encodedType, Types.ImplicitTypeCodeConversionsByTarget[TypeCode.Int32].ToArray());
      }
      
      int result;
      switch (encodedType)
      {
        case TypeCode.Int32:
          result = reader.ReadInt32();
          break;

        case TypeCode.Int16:
          result = reader.ReadInt16();
          break;

        case TypeCode.UInt16:
          result = reader.ReadUInt16();
          break;

        case TypeCode.Byte:
          result = reader.ReadByte();
          break;

        case TypeCode.SByte:
          result = reader.ReadSByte();
          break;

        case TypeCode.Char:
          // ReadChar decodes one character in the reader's encoding, so it may consume more than
          // one byte.
          result = reader.ReadChar();
          break;

        default:
          throw new TypeMismatchException(encodedType);
      }

      return result;
    }

    public static Version ReadVersion(this BinaryReader reader, params TypeCode[] encodedTypes)
    {
      reader.VerifyParamNotNull("reader");

      if (encodedTypes == null || encodedTypes.Length == 0)
      {
        // The default layout is two Int32 fields, read as major then minor.
        encodedTypes = ReadVersionDefaultTypeCodes;
      }

      foreach (var encodedType in encodedTypes)
      {
        if (!Types.IsImplicitlyConvertibleTo(encodedType, TypeCode.Int32))
        {
          throw new TypeMismatchException(encodedType, Types.ImplicitTypeCodeConversionsByTarget[TypeCode.Int32].ToArray());
        }
      }

      Version version = null;
      var values = new int[4];
      // Types beyond the fourth are checked but never read, since a Version holds at most four
      // components.
      int numVals = Math.Min(encodedTypes.Length, values.Length);
      for (int i = 0; i < numVals; ++i)
      {
        values[i] = reader.ReadInt(encodedTypes[i]);
      }

      switch (numVals)
      {
        case 1:
          // A single field gives major.0. Version rejects negative components, so a signed field
          // holding -1 makes the constructor throw ArgumentOutOfRangeException.
          version = new Version(values[0], 0);
          break;

        case 2:
          version = new Version(values[0], values[1]);
          break;

        case 3:
          version = new Version(values[0], values[1], values[2]);
          break;

        case 4:
          version = new Version(values[0], values[1], values[2], values[3]);
          break;

        default:
          throw new InvalidOperationException();
      }

      return version;
    }
  }
}
