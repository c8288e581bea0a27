/*
 * Error window for fatal failures: closing it by either route shuts the whole application down.
 * Show Error swaps the large face for the read-only error text, which sits in the same grid cell.
 */
using System;
using System.Windows;

namespace Brivetia.SiteTech.UI.Windows
{
    /// <summary>
    /// Interaction logic for FatalException.xaml
    /// </summary>
    public partial class FatalExceptionWindow
    {
        public FatalExceptionWindow()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            Application.Current.Shutdown();
        }

        private void ShowError_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            frownyFace.Visibility = System.Windows.Visibility.Hidden;
            txtError.Visibility = System.Windows.Visibility.Visible;
        }
    }
}
