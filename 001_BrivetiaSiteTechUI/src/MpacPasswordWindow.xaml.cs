// Window used to enter a password for this device
using System;
using System.Windows;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.Network.Products.ProductSpecificData;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// Interaction logic for MpacPasswordWindow.xaml
    /// </summary>
    public sealed partial class MpacPasswordWindow
    {
        public MpacPasswordWindow()
        {
            InitializeComponent();
            Title = App.SubstituteAppName(Title);
            Icon = App.GetAppIcon();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Stores the password on whichever device is selected in the main window at click
            // time. Its ProductData must be MpacSpecificData, because the as-cast gives null
            // otherwise.
            MpacSpecificData data = App.MainWindow.SelectedDevice.ProductData as MpacSpecificData;
            data.Password = MpacPassword.Password;
            Close();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so the password box has keyboard focus whenever the window
            // comes back to the front.
            MpacPassword.Focus();
        }
    }
}
