using System.Windows;
using Brivetia.SiteTech.Network;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// Edits a copy of DebugSettings.Instance in a property grid; OK makes the copy the instance
    /// and saves it (which raises DebugSettings.Changed), Cancel drops it.
    /// </summary>
    public partial class DebugSettingsWindow : Window
    {
        readonly DebugSettings _settings = (DebugSettings)DebugSettings.Instance.Clone();

        public DebugSettingsWindow()
        {
            InitializeComponent();
            SettingsGrid.SelectedObject = _settings;
        }

        void OkButton_Click(object sender, RoutedEventArgs e)
        {
            DebugSettings.Instance = _settings;
            _settings.Save();
            DialogResult = true;
        }
    }
}
