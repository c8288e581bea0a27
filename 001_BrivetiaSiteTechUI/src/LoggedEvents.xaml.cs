/*
 * Read-only DataGrid for logged events; its write-only LoggedEventsSource takes an
 * ObservableCollection, so entries added to that collection later show up without rebinding.
 */
using System.Collections.ObjectModel;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using Brivetia.SiteTech.Network.Products.ProductSpecificData;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// Interaction logic for Loggedevents.xaml
    /// </summary>
    public sealed partial class LoggedEvents : DataGrid
    {
        public LoggedEvents()
        {
            InitializeComponent();
        }

        public ObservableCollection<MpacLoggedEventEntry> LoggedEventsSource
        {
            set { this.ItemsSource = value; }
        }
    }
}
