/*
 * Folds several bound booleans into one with And, Or, Xor or their negations, producing
 * Binding.DoNothing while any input is still unset. Each input after the first is combined into a
 * running result, and the negated forms invert that result at the end.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Brivetia.SiteTech.UI.Properties;
using Brivetia.SiteTech.Utilities;
using System.Globalization;


namespace Brivetia.SiteTech.UI.ValueConverters
{
    [ValueConversion(typeof(bool[]), typeof(bool))]
    public class BooleanBinaryOperationConverter : OneWayMultiValueConverter
    {
        public BooleanBinaryOperationConverter()
            : base()
        {
            Operation = BooleanBinaryOperation.And;
        }
        public BooleanBinaryOperation Operation { get; set; }
        #region IMultiValueConverter Members

        public override object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null or empty array throws; with a single value the loop is skipped, and that
            // value is returned, inverted for Nand and Nor.
            if (values == null || values.Length < 1)
            {
                throw new ArgumentException(Resources.InvalidArgumentArrayEmpty, "values");
            }
            foreach (var value in values)
            {
                // If any binding has no value yet, the target is left as it is instead of casting
                // UnsetValue to bool, which would throw.
                if (value == DependencyProperty.UnsetValue)
                {
                    return Binding.DoNothing;
                }
            }
            bool result = (bool)values[0];
            for (int i = 1; i < values.Length; i++)
            {
                switch (Operation)
                {
                    case BooleanBinaryOperation.Xor:
                    case BooleanBinaryOperation.Xnor:
                        result ^= (bool)values[i];
                        break;
                    case BooleanBinaryOperation.Nand:
                    case BooleanBinaryOperation.And:
                        result &= (bool)values[i];
                        break;
                    case BooleanBinaryOperation.Or:
                    case BooleanBinaryOperation.Nor:
                        result |= (bool)values[i];
                        break;
                }
            }
            // Xnor inverts the XOR chain only for an even count. For example, true,true XORs to
            // false and becomes true, while true,true,true XORs to true and stays true.
            if (Operation == BooleanBinaryOperation.Nand || Operation == BooleanBinaryOperation.Nor
                || (Operation == BooleanBinaryOperation.Xnor && (values.Length % 2) == 0)) 
            { result = !result; }
            return result;
        }

        #endregion //IMultiValueConverter Members
    }
}
