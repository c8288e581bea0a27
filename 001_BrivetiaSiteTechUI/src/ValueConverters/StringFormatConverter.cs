/*
 * Formats the values of a multibinding into one string with string.Format, using a Format template
 * that can be written as XAML content. The setter turns placeholder tokens into line breaks and
 * spaces so that the template can sit inside element text. Convert returns the formatted string.
 * If any value is still unset, it returns the raw template in the designer, or Binding.DoNothing
 * at run time.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using Brivetia.SiteTech.UI.Properties;

namespace Brivetia.SiteTech.UI.ValueConverters
{
  /// <summary>
  /// This converter mimics the behaviour of String.Format method, using a multibinding.
  /// The values passed to the convert method in the "values" array and used to format and return a value.
  /// </summary>
  [ContentProperty("Format")]
  [TrimSurroundingWhitespace]
  [ValueConversion(typeof(object[]), typeof(string))]
  public class StringFormatConverter : OneWayMultiValueConverter
  {
    private string _Format = string.Empty;
    public string Format
    {
      get { return _Format; }
      set
      {
        // Null is rejected so that Format is never null. The default is an empty string.
        if(value == null)
        {
          throw new ArgumentNullException("Format");
        }
        _Format = value;

        // Whitespace-only templates skip this processing and are kept as given. For example, "Line
        // one [linefeed] Line two[sp]" becomes "Line one\nLine two ". Because [sp] is replaced
        // after Trim, its space survives.
        if(!string.IsNullOrWhiteSpace(_Format))
        {
          // Supports the use of "[linefeed]" and "[sp]" tokens to represent line breaks and spaces respectively.
          // This is so that it can be used inside element tags and through binding.
          _Format = _Format.Replace(LinefeedToken, "\n")
            .Replace("\n ", "\n")
            .Replace(" \n", "\n")
            .Trim()
            .Replace(SpaceToken, " ");
        }
      }
    }

    public const string LinefeedToken = "[linefeed]";
    public const string SpaceToken = "[sp]";

    /// <summary>
    /// Converts the values in the array passed in using the Format string established.
    /// </summary>
    /// <param name="values">The array of values to format.</param>
    /// <param name="targetType">Unused.</param>
    /// <param name="parameter">Unused.</param>
    /// <param name="culture">The culture to apply in formatting.</param>
    /// <returns>Returned string formatted.</returns>
    public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
      // An empty array passes this check, and it formats only if the template has no placeholders.
      if(values == null)
      {
        throw new ArgumentException(Resources.InvalidArgumentArrayEmpty, "values");
      }

      object result = null;
      foreach(object value in values)
      {
        // Test for unset binding, this sets the entire string to empty if any value is unset.
        if((value == DependencyProperty.UnsetValue))
        {
          // work around to allow value binding in the designer
          if((bool) DesignerProperties.IsInDesignModeProperty.GetMetadata(typeof (DependencyObject)).DefaultValue)
          {
            result = Format;
          }
          else
          {
            // DoNothing leaves the target property's current value unchanged.
            result = Binding.DoNothing;
          }
          break;
        }
      }

      // A null result here means no value was unset.
      if (result == null)
      {
        result = string.Format(culture, Format, values);
      }

      return result;
    }
  }
}
