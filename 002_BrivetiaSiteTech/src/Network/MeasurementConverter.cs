using System;
using System.Collections.Generic;
using System.Linq;
using Brivetia.SiteTech.Utilities;

namespace Brivetia.SiteTech.Network
{
    /// <summary>
    /// Perform unit of measure conversions between metric and english.
    /// 
    /// Note that all temperature is specified in Celcius and Farenheight (not Kelvin).
    /// </summary>
    static class MeasurementConverter
    {
        /// <summary>
        /// Ratio is stored as metric per English unit, so ToEnglish divides by it and FromEnglish
        /// multiplies: 100 PSI becomes 689.5 kPa.
        /// </summary>
        private const double PressureKpaPerPsi = 6.895;
        private const double LiquidVolumeLitersPerGallon = 3.78541178;
        /// <summary>
        /// Celsius degrees per Fahrenheit degree, so 212 °F becomes (212 - 32) * 5/9 = 100 °C, and
        /// 100 °C becomes 100 / (5/9) + 32 = 212 °F.
        /// </summary>
        private const double TemperatureDegCelciusPerDegFahrenheit = 5.0 / 9.0;
        private const double TemperatureFahrenheitDegAtZeroDegCelcius = 32.0;

        private const string CompositeUnitSeparator = "/";

        /// <summary>
        /// Each unit string must be unique across both columns, because the lookup below is keyed
        /// by metric and English names together.
        /// </summary>
        private static readonly Conversion[] Conversions = new[]
        {
            new Conversion()
            {
                MetricUnit = "kPa",
                EnglishUnit = "PSI",
                Ratio = PressureKpaPerPsi,
                Offset = 0.0
            },
            new Conversion()
            {
                MetricUnit = "°C",
                EnglishUnit = "°F",
                Ratio = TemperatureDegCelciusPerDegFahrenheit,
                Offset = TemperatureFahrenheitDegAtZeroDegCelcius
            },
            new Conversion()
            {
                MetricUnit = "L",
                EnglishUnit = "Gal",
                Ratio = LiquidVolumeLitersPerGallon,
                Offset = 0.0
            }
        };

        /// <summary>
        /// One table serves both directions; each conversion checks that the unit it finds is on
        /// its own side, so ToEnglish leaves an English unit such as "PSI" unchanged. Keys are
        /// case-sensitive, so "Kpa" does not match "kPa".
        /// </summary>
        private static IDictionary<string, Conversion> ConversionLookup = Conversions.ToDictionary(c => c.MetricUnit).Merge(Conversions.ToDictionary(c => c.EnglishUnit));

        /// <summary>
        /// Convert the given metric unit of measure into english.
        /// 
        /// Note that this looks up the given unit of measure and converts the quantity.
        /// If the given unit of measure is not defined as a valid metric unit of measure
        /// then the quantity and units are returned unchanged.
        /// </summary>
        /// <param name="metricQuantity">The measurement in metric units.</param>
        /// <param name="metricUnitOfMeasure">The nonabbregiated unit of measure (i.e. kPa).</param>
        /// <param name="englishQuantity">The measurement in english units.</param>
        /// <param name="englishUnitOfMeasure">The nonabbregiated unit of measure (i.e. PSI).</param>
        public static void ToEnglish(double metricQuantity, string metricUnitOfMeasure, out double englishQuantity, out string englishUnitOfMeasure)
        {
            string convertedUnit = null;
            double convertedQuantity = 0.0;

            // Get the unit of measure that we are converting and lookup a conversion for it.
            string initialUnitTerm = GetInitialUnit(metricUnitOfMeasure);
            Conversion conversion;
            if (initialUnitTerm != null && ConversionLookup.TryGetValue(initialUnitTerm, out conversion) && conversion.MetricUnit == initialUnitTerm)
            {
                convertedUnit = conversion.EnglishUnit;
                // Divide first, then add the offset: 0 °C gives 0 / (5/9) + 32 = 32 °F.
                convertedQuantity = (metricQuantity / conversion.Ratio) + conversion.Offset;
            }

            // Send back converted variables if a conversion was made.
            Convert(metricQuantity, metricUnitOfMeasure, initialUnitTerm, convertedQuantity, convertedUnit, out englishQuantity, out englishUnitOfMeasure);
        }

        /// <summary>
        /// Convert the given english unit of measure into metric.
        /// 
        /// Note that this looks up the given unit of measure and converts the quantity.
        /// If the given unit of measure is not defined as a valid metric unit of measure
        /// then the quantity and units are returned unchanged.
        /// </summary>
        /// <param name="englishQuantity">The measurement in original units.</param>
        /// <param name="englishUnitOfMeasure">The nonabbregiated unit of measure (i.e. PSI).</param>
        /// <param name="metricQuantity">The measurement in metric units.</param>
        /// <param name="metricUnitOfMeasure">The nonabbregiated unit of measure (i.e. kPa).</param>
        public static void FromEnglish(double englishQuantity, string englishUnitOfMeasure, out double metricQuantity, out string metricUnitOfMeasure)
        {
            string convertedUnit = null;
            double convertedQuantity = 0.0;

            // Get the unit of measure that we are converting and lookup a conversion for it.
            string initialUnitTerm = GetInitialUnit(englishUnitOfMeasure);
            Conversion conversion;
            if (initialUnitTerm != null && ConversionLookup.TryGetValue(initialUnitTerm, out conversion) && conversion.EnglishUnit == initialUnitTerm)
            {
                convertedUnit = conversion.MetricUnit;
                // Subtract the offset before scaling, the exact inverse of ToEnglish. For pressure
                // and volume the offset is zero and only the ratio applies.
                convertedQuantity = (englishQuantity - conversion.Offset) * conversion.Ratio;
            }

            // Send back converted variables if a conversion was made.
            Convert(englishQuantity, englishUnitOfMeasure, initialUnitTerm, convertedQuantity, convertedUnit, out metricQuantity, out metricUnitOfMeasure);
        }

        /// <summary>
        /// Determines if a unit of measure has a defined conversion.
        /// </summary>
        public static bool HasConversion(this string unitOfMeasure)
        {
            // GetInitialUnit returns null only for a null input, which is checked first, so
            // ContainsKey never gets a null key here.
            return unitOfMeasure != null && ConversionLookup.ContainsKey(GetInitialUnit(unitOfMeasure));
        }

        /// <summary>
        /// Gets the initial unit term from the given unit of measure.  
        /// 
        /// E.g. "Kpa/Cycle" would return "Kpa" while "PSI" would return "PSI".
        /// </summary>
        private static string GetInitialUnit(string unitOfMeasure)
        {
            if (unitOfMeasure == null)
            {
                return null;
            }

            // Only the first separator counts, so "kPa/Cycle/Hr" yields "kPa" and the rest of the
            // string is kept.
            int index = unitOfMeasure.IndexOf(CompositeUnitSeparator);

            // If there is no separator then return the entire unit of measure.
            // Otherwise, return up to the first separator.
            return index < 0 ? unitOfMeasure : unitOfMeasure.Substring(0, index);
        }

        private static void Convert(
            double originalQuantity, string originalUnit,
            string initialUnitTerm, double convertedQuantity, string convertedUnit,
            out double outputQuantity, out string outputUnit)
        {
            // A null convertedUnit is the signal that no conversion was found; convertedQuantity
            // is meaningless in that case.
            if (convertedUnit != null)
            {
                outputQuantity = convertedQuantity;
                // The suffix after the initial term is copied as is, so "kPa/Cycle" becomes
                // "PSI/Cycle". Only the leading term is converted; the quantity is not rescaled
                // for the rest of the compound unit.
                outputUnit = convertedUnit + originalUnit.Substring(initialUnitTerm.Length);
            }
            else
            {
                // With no conversion, both the quantity and the unit pass through unchanged,
                // including a null unit.
                outputQuantity = originalQuantity;
                outputUnit = originalUnit;
            }
        }

        /// <summary>
        /// Ratio is metric units per one English unit. Offset is the English value at metric zero.
        /// </summary>
        private class Conversion
        {
            public string MetricUnit { get; set; }

            public string EnglishUnit { get; set; }

            public double Ratio { get; set; }

            public double Offset { get; set; }
        }
    }
}
