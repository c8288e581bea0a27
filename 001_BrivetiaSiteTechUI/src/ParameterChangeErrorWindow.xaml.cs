using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Brivetia.SiteTech.Network;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// Lists the parameter changes that failed (those with an Error), one row each with the
    /// device, parameter, value and error. The rows are taken when the window is built, so callers
    /// may clear the errors once it is shown.
    /// </summary>
    public partial class ParameterChangeErrorWindow : Window
    {
        public ParameterChangeErrorWindow(IEnumerable<ParameterChange> changes)
        {
            InitializeComponent();
            ErrorGrid.ItemsSource = changes.Where(c => c.Error != null).Select(c => new
            {
                Device = c.Device != null ? c.Device.Name : null,
                Parameter = c.Definition != null ? c.Definition.Name : null,
                c.Value,
                c.Error,
            }).ToList();
        }

        /// <summary>
        /// Shows the failed changes in a modal window; returns false, showing nothing, when none
        /// failed (or there are no changes).
        /// </summary>
        public static bool ShowErrors(IEnumerable<ParameterChange> changes)
        {
            if (changes == null || !changes.Any(c => c.Error != null))
                return false;
            var window = new ParameterChangeErrorWindow(changes);
            Window owner = Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive) ?? Application.Current?.MainWindow;
            if (owner != null && owner != window && owner.IsVisible)
                window.Owner = owner;
            window.ShowDialog();
            return true;
        }
    }
}
