/*
 * Maps a value to one of two booleans depending on whether it counts as blank under the chosen
 * criterion. Non-string values are judged by their ToString text, and null counts as blank under
 * every criterion.
 */
using System;
using System.Windows.Data;
using Brivetia.SiteTech.UI.Properties;

namespace Brivetia.SiteTech.UI.ValueConverters
{
    [ValueConversion(typeof(string), typeof(bool))]
    public class BlankStringToBooleanConverter : OneWayConverter
    {
        #region Constructors

        /// <summary>
        /// By default only null counts as blank and maps to true, so any non-null value maps to
        /// false.
        /// </summary>
        public BlankStringToBooleanConverter()
            : base()
        {
            BlankStringCriterion = BlankStringCriterion.Null;
            BlankStringConversionValue = true;
        }

        #endregion //Constructors

        #region Properties

        public BlankStringCriterion BlankStringCriterion
        { get; set; }
        public bool BlankStringConversionValue
        { get; set; }
        #endregion //Properties

        #region Convert/ConvertBack

        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Starts with the non-blank answer and flips it only if the criterion matches. For
            // example, with NullOrEmpty and the default value, "" gives true and "x" gives false;
            // an unlisted criterion always gives the non-blank answer.
            bool convertedValue = !BlankStringConversionValue;
            string s = null;
            if (value != null)
            {
                s = value.ToString();
            }
            switch (BlankStringCriterion)
            {
                case BlankStringCriterion.Null:
                    if (s == null) { convertedValue = BlankStringConversionValue; }
                    break;
                case BlankStringCriterion.NullOrEmpty:
                    if (string.IsNullOrEmpty(s)) { convertedValue = BlankStringConversionValue; }
                    break;
                case BlankStringCriterion.NullEmptyOrWhitespace:
                    if (string.IsNullOrWhiteSpace(s)) { convertedValue = BlankStringConversionValue; }
                    break;
            }
            return convertedValue;
        }

        #endregion //Convert/ConvertBack
    }
}
