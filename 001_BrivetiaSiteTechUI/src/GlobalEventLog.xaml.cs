/*
 * Shows every entry of Device.KnownEvents in a grid, grouped by ActiveInverse and sorted by
 * ActiveInverse and then by ControllerOnTime, newest first. A thread-pool timer re-runs the view's
 * filter, sort and grouping every two seconds while the control is loaded, and the control pauses
 * it on unload.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Brivetia.SiteTech.Network;
using System.Threading;

namespace Brivetia.SiteTech.UI
{
	/// <summary>
	/// Interaction logic for GlobalEventLog.xaml
	/// </summary>
	public sealed partial class GlobalEventLog : DataGrid
	{
        private readonly CollectionViewSource collectionViewSource;
        private Timer timer;

		/// <summary>
		/// Constructor
		/// </summary>
        public GlobalEventLog()
		{
			InitializeComponent();
            collectionViewSource = FindResource("MyView") as CollectionViewSource;
            collectionViewSource.Source = Device.KnownEvents;

            // The timer callback runs on a pool thread, so it passes the refresh to the UI thread
            // through BeginInvoke.
            timer = new Timer(state =>
            Dispatcher.BeginInvoke(new Action(() =>
            {
                collectionViewSource.View.Refresh();
            })), null, 0, 2000); //force refresh every two seconds.
            // Restarting on Loaded resumes the refreshes that Unloaded paused.
            Loaded += (s, e) => timer.Change(0, 2000);
            Unloaded += (s, e) => timer.Change(Timeout.Infinite, Timeout.Infinite);


            // Group / sort on Active event first!!
            collectionViewSource.SortDescriptions.Clear();
            collectionViewSource.GroupDescriptions.Add(new PropertyGroupDescription("ActiveInverse"));
            collectionViewSource.SortDescriptions.Add(new SortDescription("ActiveInverse", ListSortDirection.Ascending));
            collectionViewSource.SortDescriptions.Add(new SortDescription("ControllerOnTime", ListSortDirection.Descending));

            collectionViewSource.View.Refresh();
		}
    }
}
