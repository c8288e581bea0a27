/*
 * Lets check boxes inside a ComboBox add or remove items from the selection one at a time,
 * reporting each change through the standard SelectionChanged event.
 */
using System.Windows.Controls;
using System.Windows;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// Class that is a ComboBox which allows for multiple selection.
    /// </summary>
    public sealed partial class MultiselectComboBox : ComboBox
    {
        /// <summary>
        /// Initializes a new <see cref="MultiselectComboBox"/>.
        /// </summary>
        public MultiselectComboBox()
        {
            InitializeComponent();
        }

        private void OnChecked(object sender, RoutedEventArgs e)
        {
            // The check box's DataContext is reported as the single added item, with nothing
            // removed; mouse capture is then released.
            RaiseEvent(new SelectionChangedEventArgs(SelectionChangedEvent, new object[0], new[] { ((CheckBox)sender).DataContext }));
            System.Windows.Input.Mouse.Capture(null);
        }

        private void OnUnchecked(object sender, RoutedEventArgs e)
        {
            // Mirror of OnChecked: the item is reported as removed.
            RaiseEvent(new SelectionChangedEventArgs(SelectionChangedEvent, new[] { ((CheckBox)sender).DataContext }, new object[0]));
            System.Windows.Input.Mouse.Capture(null);
        }
    }
}
