/*
 * Exception thrown when a value's Type or TypeCode is not among those expected. Each constructor
 * formats its message through a private MakeMessage overload using resource strings. When the
 * expected list is null or empty, the message names only the actual type or code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivetia.SiteTech.Utilities.Properties;

namespace Brivetia.SiteTech.Utilities
{
  public class TypeMismatchException : ApplicationException
  {
    /// <summary>
    /// The cast on null selects the IEnumerable&lt;Type&gt; overload of MakeMessage, which would
    /// otherwise be ambiguous with the (Type, Type) overload.
    /// </summary>
    public TypeMismatchException(Type type, Exception innerException = null)
      : base(MakeMessage(type, (IEnumerable<Type>)null), innerException)
    { }

    public TypeMismatchException(Type type, Type expectedType, Exception innerException = null)
      : base(MakeMessage(type, expectedType), innerException)
    {
    }

    public TypeMismatchException(Type type, IEnumerable<Type> expectedTypes, Exception innerException = null)
      : base(MakeMessage(type, expectedTypes), innerException)
    {
    }

    public TypeMismatchException(TypeCode typeCode, params TypeCode[] expectedTypeCodes)
      : base(MakeMessage(typeCode, (IEnumerable<TypeCode>)expectedTypeCodes))
    { }

    private static string MakeMessage(Type type, Type expectedType)
    {
      string msgTypeStr = type.Name;
      string msgExpectedTypeStr = expectedType.Name;

      // Names are escalated until they differ. Foo in namespaces A and B becomes A.Foo and B.Foo,
      // and identical full names from different assemblies fall back to assembly-qualified names.
      if (msgTypeStr == msgExpectedTypeStr)
      {
        msgTypeStr = type.FullName;
        msgExpectedTypeStr = expectedType.FullName;

        if (msgTypeStr == msgExpectedTypeStr)
        {
          msgTypeStr = type.AssemblyQualifiedName;
          msgExpectedTypeStr = expectedType.AssemblyQualifiedName;
        }
      }

      return string.Format(Resources.ErrorTypeMismatchType, msgTypeStr, msgExpectedTypeStr);
    }

    private static string MakeMessage(TypeCode typeCode, IEnumerable<TypeCode> expectedTypeCodes)
    {
      string msg;

      // With no expected codes the message names only the actual code; otherwise the expected
      // names are joined with the resource list separator.
      if (expectedTypeCodes == null || expectedTypeCodes.Count() == 0)
      {
        msg = string.Format(Resources.ErrorTypeCodeMismatch, typeCode);
      }
      else
      {
        string msgExpectedTypes = string.Join(
          Resources.ListSeparator,
          Enum<TypeCode>.GetNames(expectedTypeCodes.ToArray())
        );

        msg = string.Format(Resources.ErrorTypeCodesMismatch, typeCode, msgExpectedTypes);
      }

      return msg;
    }

    private static string MakeMessage(Type type, IEnumerable<Type> expectedTypes)
    {
      string msgTypeStr = type.Name;
      string msg = string.Empty;
      if (expectedTypes == null || expectedTypes.Count() == 0)
      {
        msg = string.Format(Resources.ErrorTypeMismatch, msgTypeStr);
      }
      else
      {
        string msgExpectedTypes = string.Join(
          Resources.ListSeparator,
          expectedTypes.Select(t => t.Name).ToArray()
        );

        msg = string.Format(Resources.ErrorTypeMismatchTypes, msgTypeStr, msgExpectedTypes);
      }

      return msg;
    }
  }
}
