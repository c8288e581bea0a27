/*
 * Argument guards for strings, and a non-throwing string-to-type conversion built on
 * TypeDescriptor converters.
 */
using System;
using System.ComponentModel;
using Brivetia.SiteTech.Utilities.Properties;

namespace Brivetia.SiteTech.Utilities
{
  public static class Strings
  {
    public static void VerifyParamNotNullOrEmpty(this string parameter, string parameterName)
    {
      parameter.VerifyParamNotNull(parameterName);

      // Only the exact empty string fails here. A string such as " " passes, unlike the whitespace
      // check below.
      if (parameter == string.Empty)
      {
        throw new ArgumentException(Resources.ErrorParameterIsEmptyString, parameterName);
      }
    }

    public static void VerifyParamNotNullOrWhitespace(this string parameter, string parameterName)
    {
      parameter.VerifyParamNotNull(parameterName);

      // Whitespace-only input reuses the empty-string message.
      if (string.IsNullOrWhiteSpace(parameter))
      {
        throw new ArgumentException(Resources.ErrorParameterIsEmptyString, parameterName);
      }
    }

    public static bool ConvertTo<T>(this string str, out T newObject)
    {
      bool success = false;

      newObject = default(T);

      if (str != null)
      {
        var converter = TypeDescriptor.GetConverter(typeof(T));
        if (converter != null && converter.CanConvertFrom(typeof(string)))
        {
          try
          {
            // On failure this returns false with newObject left at default. Failures are
            // unsupported conversions, bad casts, and exceptions whose inner exception is a
            // FormatException, which is how some converters report unparseable text. Any other
            // exception propagates through throw;, keeping its stack trace.
            newObject = (T)converter.ConvertFromString(str);
            success = true;
          }
          catch (NotSupportedException) { }
          catch (InvalidCastException) { }
          catch (Exception ex) { if (!(ex.InnerException is FormatException)) throw; }
        }
      }
      return success;
    }
  }
}
