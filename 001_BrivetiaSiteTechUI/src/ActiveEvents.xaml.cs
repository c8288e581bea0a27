/*
 * Read-only DataGrid for active events, filled only through ActiveEventsSource, which sets
 * ItemsSource to any enumerable.
 */
using System.Collections.Generic;
using System.Collections;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// Interaction logic for ActiveEvents.xaml
    /// </summary>
    public sealed partial class ActiveEvents : DataGrid
    {
        public ActiveEvents()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only; assigning again replaces the rows shown.
        /// </summary>
        public IEnumerable ActiveEventsSource
        {
            set { this.ItemsSource = value; }
        }
    }
}
