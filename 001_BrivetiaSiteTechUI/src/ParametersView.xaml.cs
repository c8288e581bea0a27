/*
 * Shows a grid with one row for each parameter definition used by any known device's product and
 * one column per device, where each cell is a ParameterBox for that device and row. The
 * constructor binds the row list to the grid, records for every known device whether its product
 * is Apm603, subscribes to device-list and main-window events, and adds one column per device. The
 * device-list handler keeps those flags and columns in step. OnDeviceConnectionStateChanged
 * rebuilds the row list from the next-gen or legacy catalogue when the set of products in use
 * changes; it runs on load, after device removal, and when a column's device changes connection
 * state. CollectionViewSource_Filter decides row visibility from the text filter, the main
 * window's access filter and the per-device flags, and several handlers refresh the grid's default
 * view so that filtering runs again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// Interaction logic for ParametersView.xaml
    /// </summary>
    public sealed partial class ParametersView : UserControl
    {
        /// <summary>
        /// Text filter matched against parameter names; it is stored lowercased because
        /// CollectionViewSource_Filter compares it with lowercased names, and an empty value turns
        /// name filtering off.
        /// </summary>
        public string ParmFilter
            {
           get { return _ParmFilter; }
           set { _ParmFilter = value.ToLower(); }
            }
        string _ParmFilter = string.Empty;
        /// <summary>
        /// Maps each device to true when its product is Apm603. These flags choose the next-gen
        /// catalogue for rows and turn on the factory access checks in the filter.
        /// </summary>
        Dictionary<Device, bool> parallelledDevices = new Dictionary<Device, bool>();
        #region [Constructor]
        public ParametersView()
        {
            this.InitializeComponent();
            CollectionViewSource dataSource = (CollectionViewSource)FindResource("DeviceDataSource");
            // The row collection is created by its field initializer, so it already exists here
            // and later changes to it show up in the grid without rebinding.
            dataSource.Source = _mergedParameterDefinitions;
            _dataGrid.DataContext = _mergedParameterDefinitions;
            foreach (Device device in Device.KnownDevices)
            {
                bool useParallelParameters = false;
                if (device.Product != null && device.Product.Id == ProductId.Apm603)
                {
                    useParallelParameters = true;
                }
                else
                {
                    useParallelParameters = false;
                }
                Device parallelledDevice = device;
                parallelledDevices.Add(parallelledDevice, useParallelParameters);
            }
            Device.KnownDevices.CollectionChanged += KnownDevices_CollectionChanged;
            App.MainWindow.ExpandedViewChanged += MainWindow_ExpandedViewChanged;
            App.MainWindow.ParameterFilterChanged += MainWindow_ParameterFilterChanged;

            // Columns are appended after the grid's existing columns in KnownDevices order; later
            // devices arrive through KnownDevices_CollectionChanged.
            AddColumns(Device.KnownDevices);
        }

        void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Resets the shared Device settings for this view before the status bar and rows are
            // refreshed. Because _productsInUse starts empty, the first refresh fills the rows as
            // soon as any device has a product.
            Device.ExclusiveDevice = null;
            Device.SubscribedParameterSet = SubscribedParameterSet.Basic;
            Device.ParameterPollInterval = Device.DefaultUpdateInterval;
            OnDeviceConnectionStateChanged();
        }
        #endregion

        #region Group Expanding and Collapsing
        void MainWindow_ExpandedViewChanged(bool expanded)
        {
            // Only expanders recorded by Expander_Initialized are affected, which is one per group
            // name.
            foreach (var expander in _groupExpanders.Values)
            {
                expander.IsExpanded = expanded;
            }
        }

        void Expander_Initialized(object sender, EventArgs e)
        {
            var expander = (Expander)sender;
            var group = (string)expander.Tag;

            Expander prevExpander;
            // A group's header can be built again, for example after the view is refreshed. The
            // new expander takes over the previous expanded state and replaces it in the map, so
            // the user's choice survives.
            if (_groupExpanders.TryGetValue(group, out prevExpander))
            {
                expander.IsExpanded = prevExpander.IsExpanded;
                _groupExpanders[group] = expander;
            }
            else
            {
                if (DeviceSpecifics.ShouldExpandGroupByDefault(group))
                    expander.IsExpanded = true;

                _groupExpanders.Add(group, expander);
            }
        }
        #endregion

        #region Parameter Filtering
        void MainWindow_ParameterFilterChanged(ParameterFilter filter)
        {
            // The view is refreshed first so rows match the new filter at once. Under the Changed
            // filter, the view also follows pending edits as they are added or removed.
            CollectionViewSource.GetDefaultView(_dataGrid.ItemsSource).Refresh();

            if (filter == ParameterFilter.Changed)
            {
                _oldPendingChangeCount = ParameterBox.PendingChanges.Count;
                ParameterBox.PendingChangesChanged += ParameterBox_PendingChangesChanged;
            }
            else
                ParameterBox.PendingChangesChanged -= ParameterBox_PendingChangesChanged;
        }

        void ParameterBox_PendingChangesChanged()
        {
            // Refreshes only when the number of pending changes differs. Editing a value that is
            // already pending leaves the count, and so the rows, unchanged.
            if (ParameterBox.PendingChanges.Count != _oldPendingChangeCount)
            {
                _oldPendingChangeCount = ParameterBox.PendingChanges.Count;
                CollectionViewSource.GetDefaultView(_dataGrid.ItemsSource).Refresh();
            }
        }
        #endregion

        #region Factory ReadOnly
        /// <summary>
        /// True only for an Apm603 device while locked-parameter checking is on and the product
        /// marks this definition's read access as FDSN. The definition is looked up by Id in the
        /// device's product, so that product must contain it.
        /// </summary>
        static bool IsFactoryReadOnly(Device device, ParameterDefinition definition)
        {
            bool result = false;
            bool isReadOnly = false;
            if (device.Product.Id == ProductId.Apm603)
            {
                if (!App.LockedParameterCheckingDisabled)
                {
                    isReadOnly = (device.Product.ParameterDefinitions[definition.Id].Readable == ReadAccess.FDSN);
                    result = isReadOnly;
                }
            }
            return result;            
        }
        #endregion

        #region Factory Write-Only
        /// <summary>
        /// True only for an Apm603 device while locked-parameter checking is on and the product
        /// definition's Writeable value, cast to WriteAccess, is NotWriteable.
        /// </summary>
        static bool IsFactoryWriteOnly(Device device, ParameterDefinition definition)
        {
            bool result = false;
            bool isWriteOnly = false;
            if (device.Product.Id == ProductId.Apm603)
            {
                if (!App.LockedParameterCheckingDisabled)
                {
                    isWriteOnly = ((WriteAccess)device.Product.ParameterDefinitions[definition.Id].Writeable == WriteAccess.NotWriteable);
                    result = isWriteOnly;
                }
            }
            return result;
        }
        #endregion

        void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            bool accepted = false;
            var definition = (ParameterDefinition)e.Item;
            var lowerParmName = definition.Name.ToLower();
            // The text filter is applied before any access check; a name that does not contain it
            // rejects the row whatever the devices report.
            if(ParmFilter != string.Empty && !lowerParmName.Contains(ParmFilter))
            {
                e.Accepted = false;
                return;
            }

            ParameterFilter filter = App.MainWindow.ParameterFilter;

            // Under All, a row is shown when at least one device exists and no Apm603 device
            // reports it as FDSN-readable. Example: with one Apm603 device whose definition is
            // FDSN, the row is hidden even if a second device is unflagged. With no devices,
            // accepted stays false.
            if (filter == ParameterFilter.All)
            {
                foreach (KeyValuePair<Device, bool> pair in parallelledDevices)
                {
                    if (pair.Value)
                    {
                        if (IsFactoryReadOnly(pair.Key, definition))
                        {
                            accepted = false;
                            break;
                        }
                        else
                        {
                            accepted = true;
                        }
                    }
                    else
                    {
                        accepted = true;
                    }

                }
            }
            else
            {
                foreach (KeyValuePair<Device, bool> pair in parallelledDevices)
                {
                    var device = pair.Key;

                    // Under Changed, the row is shown as soon as any device has a pending change
                    // for it; the product checks below are never reached for this filter.
                    if (filter == ParameterFilter.Changed)
                    {
                        if (!ParameterBox.PendingChanges.ContainsKey(new DeviceParameter(device, definition)))
                            continue;

                        accepted = true;
                        break;
                    }

                    // A device that has no product or lacks this definition is skipped; the
                    // devices after it are still examined for this row.
                    if (device.Product == null || !device.Product.ParameterDefinitions.ContainsKey(definition.Id))
                        continue;

                    var writeAccess = device.GetParameterWriteAccess(definition);

                    if (filter == ParameterFilter.ReadOnly)
                    {
                        if (device.Product.Id == ProductId.Apm603)
                        {
                            // For an Apm603 device the row counts as read-only when access is
                            // NotWriteable, LockedByFSCN with checking on, or ReadWrite but
                            // factory write-only. Example: ReadWrite, factory write-only and not
                            // FDSN-readable gives accepted = true. There is no break, so a later
                            // Apm603 device can overwrite the result.
                            if (writeAccess != WriteAccess.NotWriteable && 
                                (writeAccess != WriteAccess.LockedByFSCN || App.LockedParameterCheckingDisabled) && 
                                (writeAccess != WriteAccess.ReadWrite || !IsFactoryWriteOnly(device, definition)))
                                continue;
                            else
                            {
                                if (IsFactoryReadOnly(device, definition))
                                    accepted = false;
                                else
                                    accepted = true;
                            }
                        }
                        else
                        {
                            // For other products, NotWriteable or an enforced FSCN lock makes the
                            // row read-only, and the first such device settles the result.
                            if (writeAccess != WriteAccess.NotWriteable && (writeAccess != WriteAccess.LockedByFSCN || App.LockedParameterCheckingDisabled))
                                continue;

                            accepted = true;
                            break;
                        }
                    }
                    else
                    {                                                                                            
                        // Any other filter shows writable rows: ReadWrite, NotRecalled,
                        // Diagnostic, or LockedByFSCN while checking is disabled. An Apm603 match
                        // sets accepted from its factory write-only flag and keeps looping, while
                        // a match on any other product accepts and stops.
                        if (writeAccess == WriteAccess.ReadWrite || writeAccess == WriteAccess.NotRecalled || writeAccess == WriteAccess.Diagnostic ||
                            ((writeAccess == WriteAccess.LockedByFSCN) && App.LockedParameterCheckingDisabled))
                        {
                            if (device.Product.Id == ProductId.Apm603)
                            {                                                            
                                if (IsFactoryWriteOnly(device, definition))
                                    accepted = false;
                                else
                                    accepted = true;
                            }
                            else
                            {
                                accepted = true;
                                break;
                            }
                        }
                    }
                }
            }
            // Any device skipped by continue leaves accepted as the last device set it, or false
            // if none did.
            e.Accepted = accepted;
        }

        /// <summary>
        /// Stores the lowercased text and then refreshes, so the filter runs again with the new
        /// text.
        /// </summary>
        public void FilterParmsWith(string filter)
        {            
            ParmFilter = filter;
            CollectionViewSource.GetDefaultView(_dataGrid.ItemsSource).Refresh();
        }

        #region 'KnownDevices_CollectionChanged'

        void KnownDevices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                // Uses the indexer rather than Add, so a device already in the map only has its
                // flag overwritten.
                foreach (Device device in e.NewItems)
                    parallelledDevices[device] = device.Product != null && device.Product.Id == ProductId.Apm603;
                AddColumns(e.NewItems);
            }

            if (e.OldItems != null)
            {
                foreach (Device device in e.OldItems)
                {
                    parallelledDevices.Remove(device);
                    // The first grid column is kept out of the search, so the cast only meets the
                    // columns after it. The column whose Device is the removed device is dropped.
                    _dataGrid.Columns.Remove(_dataGrid.Columns.Skip(1).FirstOrDefault(c => ((ParameterValueColumn)c).Device == device));
                }

                // Row rebuilding is triggered here only for removals. Added devices change the
                // rows when OnDeviceConnectionStateChanged next runs, such as on their
                // ConnectionState change.
                OnDeviceConnectionStateChanged();
            }
        }

        #endregion

        #region 'AddColumns'

        void AddColumns(IList devices)
        {
            foreach (Device device in devices)
            {
                var column = new ParameterValueColumn(device)
                {
                    HeaderStyle = (Style)FindResource("ColumnHeaderStyle"),
                };

                // Appending keeps column order equal to the order devices were added.
                _dataGrid.Columns.Add(column);
            }
        }

        #endregion

        #region 'OnDeviceConnectionStateChanged'

        void OnDeviceConnectionStateChanged()
        {
            App.MainWindow.StatusBarDeviceCount.Text = MainWindow.ConvertCountToString("Device", Device.KnownDevices.Count);
            App.MainWindow.StatusBarConnectedDeviceCount.Text = Device.KnownDevices.Count(d => d.ConnectionState == DeviceConnectionState.Connected) + " Connected";

            // Holds one entry per product Id, taken from the first device of that product. Devices
            // without a product add nothing.
            var productsInUseToBe = new NestedSortedList<ProductId, ParameterId, ParameterDefinition>(Product.SupportedProducts.Count);

            foreach (Device device in Device.KnownDevices)
            {
                Product product = device.Product;
                if (product != null && !productsInUseToBe.ContainsKey(product.Id))
                    productsInUseToBe.Add(product.Id, product.ParameterDefinitions);
            }

            // When the products in use match the previous set, the rows are left as they are and
            // no collection notifications are raised.
            if (_productsInUse.Count != productsInUseToBe.Count || !_productsInUse.SequenceEqual(productsInUseToBe))
            {
                _productsInUse = productsInUseToBe;

                // The catalogue is walked in order with i as the position in the row list. A
                // definition in use is inserted at i unless it is already there, and then i
                // advances; an unused definition sitting at i is removed. The rows keep catalogue
                // order and change through single inserts and removals. Example: rows [A, C],
                // catalogue A, B, C all in use: A matches, B is inserted at 1, C matches at 2.
                int i = 0;

                // If any device is flagged, the rows come from the next-gen catalogue, otherwise
                // from the legacy one. A device is flagged when it joins the view.
                if (parallelledDevices.Values.Contains(true))
                {
                    foreach (ParameterDefinition definition in Product.AllNextGenParameters)
                    {
                        bool isInUse = false;
                        // A definition is in use when any product in use contains its Id.
                        foreach (KeyValuePair<ProductId, SortedList<ParameterId, ParameterDefinition>> pair in productsInUseToBe)
                        {
                            if (pair.Value.ContainsKey(definition.Id))
                            {
                                isInUse = true;
                                break;
                            }
                        }

                        if (isInUse)
                        {
                            if (i == _mergedParameterDefinitions.Count || _mergedParameterDefinitions[i] != definition)
                                _mergedParameterDefinitions.Insert(i, definition);

                            ++i;
                        }
                        else if (i < _mergedParameterDefinitions.Count && _mergedParameterDefinitions[i] == definition)
                        {
                            _mergedParameterDefinitions.RemoveAt(i);
                        }
                    }
                }
                else
                {
                    // Same merge as the next-gen branch, walking the legacy catalogue instead.
                    foreach (ParameterDefinition definition in Product.AllLegacyParameters)
                    {
                        bool isInUse = false;
                        foreach (KeyValuePair<ProductId, SortedList<ParameterId, ParameterDefinition>> pair in productsInUseToBe)
                        {
                            if (pair.Value.ContainsKey(definition.Id))
                            {
                                isInUse = true;
                                break;
                            }
                        }

                        if (isInUse)
                        {
                            if (i == _mergedParameterDefinitions.Count || _mergedParameterDefinitions[i] != definition)
                                _mergedParameterDefinitions.Insert(i, definition);

                            ++i;
                        }
                        else if (i < _mergedParameterDefinitions.Count && _mergedParameterDefinitions[i] == definition)
                        {
                            _mergedParameterDefinitions.RemoveAt(i);
                        }
                    }
                }
            }
        }
        #endregion

        #region Classes
        /// <summary>
        /// Grid column bound to one device: its header follows the device name and each cell shows
        /// that device's value for the row's definition.
        /// </summary>
        class ParameterValueColumn : DataGridBoundColumn
        {
            readonly Device _device;

            public ParameterValueColumn(Device device)
            {
                _device = device;

                // An empty Binding binds to the row item itself, the ParameterDefinition, which
                // GenerateElement passes to the ParameterBox.
                Binding = new Binding();
                CanUserSort = false;
                IsReadOnly = true;
                Width = 120;
                Header = device.Name;

                device.PropertyChanged += OnDevicePropertyChanged;
            }

            void OnDevicePropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                switch (e.PropertyName)
                {
                    case "Name":
                        Header = _device.Name;
                        break;

                    case "ConnectionState":
                        // A column that is not attached to a grid ignores the change. Otherwise
                        // the grid's Parent is cast to ParametersView so the status bar and rows
                        // are refreshed.
                        if (DataGridOwner != null)
                            ((ParametersView)DataGridOwner.Parent).OnDeviceConnectionStateChanged();
                        break;
                }
            }

            public Device Device
            {
                get { return _device; }
            }

            protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
            {
                var parameterBox = new ParameterBox { Device = _device };
                parameterBox.SetBinding(ParameterBox.ParameterDefinitionProperty, Binding);
                return parameterBox;
            }

            /// <summary>
            /// Cells are never edited in place; the column is marked read-only and values are shown
            /// through ParameterBox.
            /// </summary>
            protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
            {
                throw new System.NotSupportedException();
            }

            public override object OnCopyingCellClipboardContent(object item)
            {
                // Copying a cell yields the pending display value for this device and row
                // definition, not the cell's element.
                return ParameterBox.GetPendingDisplayValue(_device, (ParameterDefinition)item);
            }
        }
        #endregion

        /// <summary>
        /// Pending-change count seen at the last refresh under the Changed filter.
        /// </summary>
        int _oldPendingChangeCount;
        /// <summary>
        /// Rows shown in the grid, kept in catalogue order by OnDeviceConnectionStateChanged.
        /// </summary>
        readonly System.Collections.ObjectModel.ObservableCollection<ParameterDefinition> _mergedParameterDefinitions = new System.Collections.ObjectModel.ObservableCollection<ParameterDefinition>();
        /// <summary>
        /// Latest expander for each group name, used to keep and broadcast expanded state.
        /// </summary>
        private Dictionary<string, Expander> _groupExpanders = new Dictionary<string, Expander>();
        /// <summary>
        /// Products in use at the last row rebuild; starts empty so the first rebuild with any
        /// product goes ahead.
        /// </summary>
        NestedSortedList<ProductId, ParameterId, ParameterDefinition> _productsInUse = new NestedSortedList<ProductId, ParameterId, ParameterDefinition>(0);
    }
}
