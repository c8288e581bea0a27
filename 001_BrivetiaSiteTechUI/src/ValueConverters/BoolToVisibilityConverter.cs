using System.Windows;
using System.Windows.Data;

namespace Brivetia.SiteTech.UI.ValueConverters
{
    /// <summary>
    /// convertes true to visible and false to collapsed
    /// </summary>
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class BoolToVisibilityConverter : BooleanConverter<Visibility>
    {
        /// <summary>
        /// Collapsed removes the element from layout when false.
        /// </summary>
        public BoolToVisibilityConverter() : base(Visibility.Visible, Visibility.Collapsed) { }


    }
}
