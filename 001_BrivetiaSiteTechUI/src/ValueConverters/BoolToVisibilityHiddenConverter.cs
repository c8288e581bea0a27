using System.Windows;
using System.Windows.Data;

namespace Brivetia.SiteTech.UI.ValueConverters
{
    /// <summary>
    /// convertes true to visible and false to Hidden
    /// </summary>
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class BoolToVisibilityHiddenConverter : BooleanConverter<Visibility>
    {
        /// <summary>
        /// Hidden keeps the element's layout space when false, unlike Collapsed.
        /// </summary>
        public BoolToVisibilityHiddenConverter() : base(Visibility.Visible, Visibility.Hidden) { }
    }
}
