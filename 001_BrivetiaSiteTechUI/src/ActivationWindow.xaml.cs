/*
 * Shows a dialog with an activation code box and a DeviceName property that callers can set or
 * bind. Only the OK button sets a true dialog result, so any other way of closing makes ShowDialog
 * return false.
 */
using System.Windows;


namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// Interaction logic for ActivationWindow.xaml
    /// </summary>
    public partial class ActivationWindow : Window
    {
        #region Constructor

        public ActivationWindow()
        {
            this.Icon = App.GetAppIcon();
            InitializeComponent();
            // This call must follow InitializeComponent, which assigns the ActivationCode field.
            ActivationCode.Focus();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Device name property
        /// </summary>
        public string DeviceName
        {
            // DeviceName reads as an empty string until it is set, because the property is
            // registered with that default.
            get { return (string)GetValue(DeviceNameProperty); }
            set { SetValue(DeviceNameProperty, value); }
        }
        /// <summary>
        /// Device name DP
        /// </summary>
        public static readonly System.Windows.DependencyProperty DeviceNameProperty =
            System.Windows.DependencyProperty.Register("DeviceName", typeof(string), typeof(
            ActivationWindow), new FrameworkPropertyMetadata(""));
    
        #endregion

        #region Event Handlers

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // DialogResult can only be set when the window was opened with ShowDialog; otherwise
            // WPF throws InvalidOperationException.
            DialogResult = true;
            this.Close();
        }
        #endregion

    }
}
