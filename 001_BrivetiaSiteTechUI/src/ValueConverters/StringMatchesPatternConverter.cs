/*
 * Converts a string to a bool by testing it against a regex. The regex is the binding's converter
 * parameter when that is a string, otherwise the Pattern property.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Data;

namespace Brivetia.SiteTech.UI.ValueConverters
{
  [ValueConversion(typeof(string), typeof(bool))]
  public class StringMatchesPatternConverter : OneWayConverter
  {
    public StringMatchesPatternConverter()
    {
      Pattern = ".*";
      ValueIfMatched = true;
    }

    public string Pattern { get; set; }

    public bool ValueIfMatched { get; set; }

    public override object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
    {
      var regex = new Regex(parameter as string ?? Pattern);
      var text = value as string;
      // A null or non-string value counts as unmatched. With the default ".*" pattern, "abc" gives
      // true and null gives false. Setting ValueIfMatched to false inverts both results.
      return ValueIfMatched == (text != null && regex.IsMatch(text));
    }
  }
}
