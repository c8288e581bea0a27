/*
 * Shows one device's parameters in a grouped, filtered data grid with a single value column, and
 * keeps a favourites list for each product type. The constructor binds the DeviceDataSource view
 * to parameterDefs and hooks main-window and grid events, and OnLoaded fills the column and rows
 * once through AddColumnsAndRows. Every refresh of the view runs CollectionViewSource_Filter again
 * for each parameter: it applies the name search first and then the main window's filter, and
 * FavParamHighlight rewrites each definition's Group as a side effect. App.FavoriteParameters is
 * shared state, loaded from and saved to the settings list that matches the product, and the
 * right-click handler records the row the favourite commands act on.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Brivetia.SiteTech;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.DeviceSpecific.DeviceView.LegacyDevices;
using Application = System.Windows.Application;
using Color = System.Windows.Media.Color;
using ContextMenu = System.Windows.Controls.ContextMenu;
using MessageBox = System.Windows.MessageBox;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using UserControl = System.Windows.Controls.UserControl;

namespace Brivetia.SiteTech.UI
{
    public partial class DeviceParametersView : UserControl
    {
        /// <summary>
        /// Lower-cased search text that CollectionViewSource_Filter matches against lower-cased
        /// parameter names, which makes the search a case-insensitive substring match; an empty
        /// string turns the search off. The setter calls ToLower on the value, so the value must
        /// not be null.
        /// </summary>
        public string ParmFilter
        {
            get { return _ParmFilter; }
            set
            {
                _ParmFilter = value.ToLower();
            }
        }

        private string _ParmFilter = string.Empty;

        /// <summary>
        /// Device for which we are showing parameters.
        /// </summary>
        private Device device;

        /// <summary>
        /// Dictionary of existing expander parents. Each child in the overall dataGridView is added to the
        /// expander with the same tag.
        /// </summary>
        private Dictionary<string, Expander> _groupExpanders = new Dictionary<string, Expander>();

        /// <summary>
        /// The grid's rows, in Product.AllParameters order, filled once by AddColumnsAndRows;
        /// filtering only hides rows and never removes them from this collection.
        /// </summary>
        private readonly ObservableCollection<ParameterDefinition> parameterDefs = new ObservableCollection<ParameterDefinition>();

        //favorites
        private object _selectedRowItem;
        /// <summary>
        /// _selectedRow and _selectedRowItem are set by the right-click handler and read by the
        /// favourite commands; a right-click on a header or outside the cells leaves the previous
        /// selection in place.
        /// </summary>
        private object _selectedRow;
        private Dictionary<string, string> removedFromFavs = new Dictionary<string, string>();
        private SolidColorBrush favHighlight = Brushes.DarkSeaGreen;

        /// <summary>
        /// Filter last reported by the main window; OnLoadingEachRow reads it to decide row
        /// colouring.
        /// </summary>
        private ParameterFilter _filterInuse;
        /// <summary>
        /// Pending-change count at the last refresh under the Changed filter, so the view refreshes
        /// only when the count moves.
        /// </summary>
        private int _oldPendingChangeCount;

        /// <summary>
        /// Limits AddColumnsAndRows to the first Loaded event; the control can be loaded again, and
        /// a second call would add a second value column and a second copy of every row.
        /// </summary>
        private bool firstTime = true;

        /// <summary>
        /// device must be set before LoadFavoritesDictionary runs, because that method reads the
        /// device's product to pick the settings list.
        /// </summary>
        public DeviceParametersView(Device device)
        {
            this.device = device;
            InitializeComponent();

            // The XAML view source takes parameterDefs as its source, so rows inserted later by
            // AddColumnsAndRows appear without rebinding.
            System.Windows.Data.CollectionViewSource deviceDataSource = ((System.Windows.Data.CollectionViewSource)(this.FindResource("DeviceDataSource")));
            deviceDataSource.Source = this.parameterDefs;
            this.dataGrid.DataContext = this.parameterDefs;

            App.MainWindow.ExpandedViewChanged += new Action<bool>(MainWindow_ExpandedViewChanged);
            App.MainWindow.ParameterFilterChanged += new Action<ParameterFilter>(MainWindow_ParameterFilterChanged);
            this.dataGrid.MouseRightButtonUp += new MouseButtonEventHandler(gridMouse_MouseRightButtonUp);
            this.dataGrid.LoadingRow += OnLoadingEachRow;

            // Starts in step with the main window, so row colouring is correct before any filter
            // change arrives.
            _filterInuse = App.MainWindow.ParameterFilter;

            LoadFavoritesDictionary();
        }

        private void LoadFavoritesDictionary()
        {
            // When both lists are empty the method returns without clearing
            // App.FavoriteParameters, so whatever it already holds stays.
            if(Properties.Settings.Default.LegacyFavList == "" && Properties.Settings.Default.NextGenFavList == "")
            {
                return;
            }

            string[] Faves;

            // ApmGen4 devices use their own list, and every other product shares the legacy list.
            if (device.Product.Id == ProductId.ApmGen4)
                Faves = Properties.Settings.Default.NextGenFavList.Split(',');
            else
                Faves = Properties.Settings.Default.LegacyFavList.Split(',');

            // App.FavoriteParameters is shared by all views and is replaced here with this
            // product's list; when a name appears twice, the first entry's group is kept.
            App.FavoriteParameters.Clear();
            if (Faves.Count() > 0)
            {
                for (int i = 0; i < Faves.Count(); i++)
                {
                    if (!string.IsNullOrEmpty(Faves[i]))
                    {
                        // Each entry is stored as "name-group", e.g. "Float Voltage-Charger". The
                        // entry is split at the last dash, and an entry with no dash throws.
                        int dash = Faves[i].LastIndexOf('-');
                        string[] nameval = new string[] { Faves[i].Substring(0, dash), Faves[i].Substring(dash + 1) };
                        if (!App.FavoriteParameters.ContainsKey(nameval[0]))
                        {
                            App.FavoriteParameters.Add(nameval[0], nameval[1]);
                        }
                    }
                }
            }   
        }

        /// <summary>
        /// Adds a favourite and rebuilds the whole settings string from the dictionary, so the
        /// saved list mirrors App.FavoriteParameters. A name that is already a favourite changes
        /// nothing and saves nothing.
        /// </summary>
        private void AddedFavorites(string name, string group)
        {
            if (App.FavoriteParameters.ContainsKey(name))
                return;
            App.FavoriteParameters.Add(name, group);

            if (device.Product.Id == ProductId.ApmGen4)
            {
                Properties.Settings.Default.NextGenFavList = string.Join(",", App.FavoriteParameters.Select(x => x.Key + "-" + x.Value).ToList());
            }
            else
            {
                Properties.Settings.Default.LegacyFavList = string.Join(",", App.FavoriteParameters.Select(x => x.Key + "-" + x.Value).ToList());
            }

            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Drops a favourite from the dictionary and from the product's settings list, then saves.
        /// It refreshes the view so the Favorites filter hides the row and FavParamHighlight no
        /// longer treats it as a favourite. A name that is not a favourite returns before any of
        /// this.
        /// </summary>
        private void RemoveFavorites(string name)
        {
            if (!App.FavoriteParameters.ContainsKey(name))
                return;
            string val = App.FavoriteParameters[name];
            if (!removedFromFavs.ContainsKey(name))
            {
                removedFromFavs.Add(name, val);
            }
            App.FavoriteParameters.Remove(name);

            if (device.Product.Id == ProductId.ApmGen4)
            {
                RemoveEntryfromSetings(name, val, true);
            }
            else
            {
                RemoveEntryfromSetings(name, val, false);
            }
            
            //Dump updated favorites to user.config
            Properties.Settings.Default.Save();
            var source = CollectionViewSource.GetDefaultView(dataGrid.ItemsSource);
            source.Refresh();
        }

        /// <summary>
        /// Removes the first exact "name-group" entry from the comma-separated list. For example,
        /// removing Float Voltage with group Charger from "Float Voltage-Charger,Equalize-Charger"
        /// leaves "Equalize-Charger"; an entry whose stored group differs stays in place.
        /// </summary>
        private static void RemoveEntryfromSetings(string name, string group, bool isNextGen)
        {
            string entry = name + "-" + group;
            if (isNextGen)
            {
                var temp = Properties.Settings.Default.NextGenFavList.Split(',').ToList();
                temp.Remove(entry);
                Properties.Settings.Default.NextGenFavList = string.Join(",", temp);
            }
            else
            {
                var temp = Properties.Settings.Default.LegacyFavList.Split(',').ToList();
                temp.Remove(entry);
                Properties.Settings.Default.LegacyFavList = string.Join(",", temp);
            }
        }

        private void OnLoadingEachRow(object sender, DataGridRowEventArgs e)
        {
            DataGridRow r = e.Row;
            // Under the Favorites filter rows keep whatever background they already have.
            if (_filterInuse != ParameterFilter.Favorites) //favorites are in dark
            {
                // Rows are recycled, so a row that is not a favourite has its own background
                // cleared back to the grid's style.
                ParameterDefinition def = r.Item as ParameterDefinition;
                //color favorite rows
                if (App.FavoriteParameters.ContainsKey(def.Name))
                {
                    r.Background = favHighlight;
                }
                else
                {
                    r.ClearValue(DataGridRow.BackgroundProperty);
                }
            }
        }

        /// <summary>
        /// Runs on every Loaded event. It resets the static Device settings to no exclusive device,
        /// the full parameter set and the default poll interval, then updates the status bar, and
        /// it builds the grid only the first time.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            Device.ExclusiveDevice = null;

            Device.SubscribedParameterSet = SubscribedParameterSet.Full;
            Device.ParameterPollInterval = Device.DefaultUpdateInterval;

            // Update status bar initially
            OnDeviceConnectionStateChanged();
            if (firstTime)
                AddColumnsAndRows(device);
            firstTime = false;
        }

        /// <summary>
        /// Applies the main window's expand-all or collapse-all to the latest expander of each
        /// group.
        /// </summary>
        private void MainWindow_ExpandedViewChanged(bool expanded)
        {
            foreach (Expander expan in _groupExpanders.Values)
            {
                expan.IsExpanded = expanded;
            }
        }

        /// <summary>
        /// Expanders for a group can be created again when the view regroups. The dictionary keeps
        /// the newest expander for each group tag and passes on the old one's expanded state, so a
        /// refresh keeps the groups the user opened. A group seen for the first time starts
        /// expanded only when DeviceSpecifics says so.
        /// </summary>
        private void Expander_Initialized(object sender, EventArgs e)
        {
            Expander curr = (Expander)sender;
            string groupTag = (string)curr.Tag;

            Expander oldExpander;
            if (_groupExpanders.TryGetValue(groupTag, out oldExpander))
            {
                // If expander with the same parent group already exists use it.
                curr.IsExpanded = oldExpander.IsExpanded;
                _groupExpanders[groupTag] = curr;
                return;
            }

            if (DeviceSpecifics.ShouldExpandGroupByDefault(groupTag))
            {
                curr.IsExpanded = true;
            }

            _groupExpanders.Add(groupTag, curr);
        }

        /// <summary>
        /// Re-filters for the new filter. Only the Changed filter listens to pending-change events,
        /// starting from the current count; any other filter detaches the handler.
        /// </summary>
        private void MainWindow_ParameterFilterChanged(ParameterFilter filter)
        {
            _filterInuse = filter;
            CollectionViewSource.GetDefaultView(dataGrid.ItemsSource).Refresh();
            if (filter == ParameterFilter.Changed)
            {
                _oldPendingChangeCount = ParameterBox.PendingChanges.Count;
                ParameterBox.PendingChangesChanged += new Action(ParameterBox_PendingChangesChanged);
            }
            else
            {
                // A new delegate for the same method and target compares equal, so this removes
                // the one added earlier.
                ParameterBox.PendingChangesChanged -= new Action(ParameterBox_PendingChangesChanged);
            }
        }

        /// <summary>
        /// Refreshes only when the number of pending changes moves, for example from 3 to 4; a
        /// change that leaves the count the same does not re-filter.
        /// </summary>
        private void ParameterBox_PendingChangesChanged()
        {
            int newPending = ParameterBox.PendingChanges.Count;
            if (newPending != _oldPendingChangeCount)
            {
                _oldPendingChangeCount = newPending;
                CollectionViewSource.GetDefaultView(dataGrid.ItemsSource).Refresh();
            }
        }

        /// <summary>
        /// True only for an ApmGen4 device without the factory login whose product definition of
        /// this parameter has Readable equal to 3. Any other product, a factory login or an id
        /// missing from the definitions gives false.
        /// </summary>
        private static bool IsFactoryReadOnly(Device device, ParameterDefinition definition)
        {
            bool erroneous = false;
            bool expected = false;
            if (device.Product.Id == ProductId.ApmGen4 && !App.IsApm603FactoryLogin)
            {
                expected = device.Product.ParameterDefinitions.ContainsKey(definition.Id) && device.Product.ParameterDefinitions[definition.Id].Readable == 3;
                erroneous = expected;
            }
            return erroneous;
        }

        /// <summary>
        /// Same test as IsFactoryReadOnly, applied to Writeable instead of Readable.
        /// </summary>
        private static bool IsFactoryWriteOnly(Device device, ParameterDefinition definition)
        {
            bool erroneous = false;
            bool expected = false;
            if (device.Product.Id == ProductId.ApmGen4 && !App.IsApm603FactoryLogin)
            {
                expected = device.Product.ParameterDefinitions.ContainsKey(definition.Id) && device.Product.ParameterDefinitions[definition.Id].Writeable == 3;
                erroneous = expected;
            }

            return erroneous;
        }

        /// <summary>
        /// Reports whether a parameter is a favourite and moves it between groups as a side effect.
        /// Under the Favorites filter a favourite's Group becomes "Favorites", so all favourites
        /// fall under one expander; under any other filter it goes back to its stored group. A
        /// definition still grouped as "Favorites" under another filter takes its group from
        /// App.FavoriteParametersCopy when that copy has an entry; the entry is then removed, and
        /// the result is false.
        /// </summary>
        private bool FavParamHighlight(Device device, ParameterFilter filter, ParameterDefinition definition)
        {
            bool acceptance = false;
            foreach (KeyValuePair<string, string> Param in App.FavoriteParameters)
            {
                if (definition.Name == Param.Key)
                {
                    if (filter == ParameterFilter.Favorites)
                        definition.Group = "Favorites";
                    else
                        definition.Group = Param.Value;
                    acceptance = true;
                }
            }
            if (filter != ParameterFilter.Favorites && definition.Group == "Favorites" && App.FavoriteParametersCopy.ContainsKey(definition.Name))
            {
                definition.Group = App.FavoriteParametersCopy[definition.Name];
                App.FavoriteParametersCopy.Remove(definition.Name);
                acceptance = false;
            }
            return acceptance;
        }

        /// <summary>
        /// Acts on the row last right-clicked. Under the Favorites filter the group has been
        /// rewritten to "Favorites", which is how a repeated add is caught; the row is highlighted
        /// at once.
        /// </summary>
        private void AddToFav_Executed(object sender, RoutedEventArgs e)
        {
            ParameterDefinition selectedParm = (ParameterDefinition)_selectedRowItem;
            DataGridRow selectedRow = (DataGridRow)_selectedRow;
            if (selectedParm == null || selectedRow == null)
                return;
            if (selectedParm.Group == "Favorites")
            {
                MessageBox.Show("\"" + selectedParm.Name + "\" is already in Favorites", "Notice");
                return;
            }
            selectedRow.Background = favHighlight;
            AddedFavorites(selectedParm.Name, selectedParm.Group);
        }

        private void ClearFav_Executed(object sender, RoutedEventArgs e)
        {
            ParameterDefinition selectedParm = (ParameterDefinition)_selectedRowItem; //right clicked on a row in group
            DataGridRow selectedRow = (DataGridRow)_selectedRow;
            if (selectedParm == null || selectedRow == null)
                return;

            // Resets the row to alternating stripes by index before removing: row 4 becomes grey
            // (246,246,246) and row 5 white. The reset happens even when the name turns out not to
            // be a favourite.
            System.Windows.Media.SolidColorBrush greyclr = new SolidColorBrush(Color.FromRgb(246, 246, 246));
            System.Windows.Media.SolidColorBrush whiteclr = new SolidColorBrush(Color.FromRgb(255, 255, 255));

            if (selectedRow.GetIndex() % 2 == 0)
            {
                selectedRow.Background = greyclr;
            }
            else
            {
                selectedRow.Background = whiteclr;
            }

            // An empty favourites list only shows a notice.
            if (App.FavoriteParameters.Count > 0)
            {
                RemoveFavorites(selectedParm.Name);
            }
            else
            {
                MessageBox.Show("Favorites is empty", "Notice");
            }
        }

        private void gridMouse_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A right-click on a Run hides the context menu; a right-click anywhere else shows it.
            DependencyObject curr = (DependencyObject)e.OriginalSource;
            if (curr is Run)
            {
                dataGrid.ContextMenu.Visibility = Visibility.Collapsed;
                return;
            }
            else
            {
                dataGrid.ContextMenu.Visibility = Visibility.Visible;
            }

            // Climbs the visual tree to the enclosing cell or column header; a header click, or a
            // click outside the cells, leaves the selection unchanged.
            while (curr != null && !(curr is DataGridCell || curr is DataGridColumnHeader))
            {
                curr = VisualTreeHelper.GetParent(curr);
            }

            if (curr == null) return;
            if (curr is DataGridColumnHeader) return;

            if (curr is DataGridCell)
            {
                // Climbs from the cell to its row, whose item is the ParameterDefinition the
                // favourite commands use.
                while (curr != null && !(curr is DataGridRow))
                {
                    curr = VisualTreeHelper.GetParent(curr);
                }
                DataGridRow row = curr as DataGridRow;
                _selectedRow = row;
                _selectedRowItem = row.Item;
            }
        }

        /// <summary>
        /// Decides, for each parameter, whether its row is shown. A non-empty name search that
        /// fails decides on its own: the search "volt" drops "Current Limit" under any filter,
        /// while "Float Voltage" goes on to the main window's filter. Subclasses override this
        /// method to apply their own rules first.
        /// </summary>
        protected virtual void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            bool accepted = false;
            ParameterDefinition definition = (ParameterDefinition)e.Item;
            string parmName = definition.Name.ToLower();

            //Note: we are filtering on the parameter name text box, there is no need to check favorites etc
            //since the user is actively trying to find a parameter
            if (ParmFilter != string.Empty && !parmName.Contains(ParmFilter))
            {
                e.Accepted = false;
                return;
            }

            //Using regular filter since no search parm is in the text box
            ParameterFilter filter = App.MainWindow.ParameterFilter;
            switch (filter)
            {
                // All shows every parameter except, on ApmGen4, those that IsFactoryReadOnly
                // hides.
                case ParameterFilter.All:
                    FavParamHighlight(device, filter, definition);

                    if (device.Product.Id == ProductId.ApmGen4)
                    {
                        if (IsFactoryReadOnly(device, definition))
                        {
                            accepted = false;
                            break;
                        }
                        else
                        {
                            accepted = true;
                            break;
                        }
                    }
                    else
                        accepted = true;
                    break;
                default:
                    // Loops over the main window's one selected device, not this view's device.
                    // With a single element, break and continue both end the loop, so each branch
                    // only sets accepted.
                    foreach (Device dev in new Device[] { App.MainWindow.SelectedDevice })
                    {
                        // Changed shows a parameter only while this device and parameter have a
                        // pending change.
                        if (filter == ParameterFilter.Changed)
                        {
                            FavParamHighlight(dev, filter, definition);

                            bool hasPendingChange = ParameterBox.PendingChanges.ContainsKey(new DeviceParameter(dev, definition));
                            if (hasPendingChange)
                            {
                                accepted = true;
                                break;
                            }
                        }
                        else if (filter == ParameterFilter.Favorites)
                        {
                            // Favorites keeps factory-restricted parameters hidden and leaves
                            // their group as it is; any other parameter is shown when it is a
                            // favourite.
                            if (IsFactoryReadOnly(dev, definition) || IsFactoryWriteOnly(dev, definition))
                            {
                                accepted = false;
                                continue;
                            }
                            bool isFav = FavParamHighlight(dev, filter, definition);
                            if (isFav)
                            {
                                accepted = true;
                                break;
                            }
                        }
                        else
                        {
                            // ReadOnly and every remaining filter need a product and a parameter
                            // the device supports; otherwise accepted stays false.
                            if (dev.Product == null) break;
                            if (!dev.SupportedParameters.ContainsKey(definition.Id)) break;
                            WriteAccess definitionAccess = dev.GetParameterWriteAccess(definition);

                            if (filter == ParameterFilter.ReadOnly)
                            {
                                FavParamHighlight(dev, filter, definition);
                                if (dev.Product.Id == ProductId.ApmGen4)
                                {
                                    // On ApmGen4 a parameter counts as read-only when it has no
                                    // write access, when it is locked while locked-parameter
                                    // checking is on, or when it is user-writable but factory
                                    // write-only. A factory read-only parameter is still hidden.
                                    if (definitionAccess == WriteAccess.None || (definitionAccess == WriteAccess.Disabled && !App.LockedParameterCheckingDisabled) || (definitionAccess == WriteAccess.User && IsFactoryWriteOnly(dev, definition)))
                                    {
                                        if (IsFactoryReadOnly(dev, definition))
                                        {
                                            accepted = false;
                                        }
                                        else
                                        {
                                            accepted = true;
                                            continue;
                                        }
                                    }
                                }
                                else
                                {
                                    // On other products a parameter is read-only when it has no
                                    // write access, or when it is locked while checking is on.
                                    if (definitionAccess == WriteAccess.None || (definitionAccess == WriteAccess.Disabled && !App.LockedParameterCheckingDisabled))
                                    {
                                        accepted = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // Any other filter shows writable parameters: those with user,
                                // factory or ZoneCore access, plus locked ones when
                                // locked-parameter checking is disabled. On ApmGen4, factory
                                // write-only parameters are hidden.
                                if (definitionAccess == WriteAccess.User || definitionAccess == WriteAccess.Factory || definitionAccess == WriteAccess.ZoneCore || (definitionAccess == WriteAccess.Disabled && App.LockedParameterCheckingDisabled))
                                {
                                    FavParamHighlight(dev, filter, definition);
                                    if (dev.Product.Id == ProductId.ApmGen4)
                                    {
                                        if (IsFactoryWriteOnly(dev, definition))
                                        {
                                            accepted = false;
                                        }
                                        else
                                        {
                                            accepted = true;
                                        }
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
                    break;
            }

            e.Accepted = accepted;
        }

        /// <summary>
        /// Public entry for the name search: stores the text in lower case and runs the filter
        /// again over every row.
        /// </summary>
        public void FilterParmsWith(string filter)
        {
            ParmFilter = filter;
            CollectionViewSource.GetDefaultView(dataGrid.ItemsSource).Refresh();
        }

        /// <summary>
        /// Adds the value column first, then appends, in Product.AllParameters order, each
        /// parameter the product defines or the device reports as supported; a device without a
        /// product gets the column but no rows. For AegisProgrammer, parameters whose group
        /// contains Input, Output or Charger and whose ObjectId is 0 are left out, so a Charger
        /// parameter with ObjectId 1 stays.
        /// </summary>
        public void AddColumnsAndRows(Device device)
        {
            ParameterValueColumn column = new ParameterValueColumn(device);
            column.HeaderStyle = (Style)FindResource("ColumnHeaderStyle");
            dataGrid.Columns.Add(column); ;
            int pos = 0;
            if (device.Product == null) return;

            foreach (ParameterDefinition parameter in Product.AllParameters(device.Product.Id))
            {
                if (device.Product.ParameterDefinitions.ContainsKey(parameter.Id) || device.SupportedParameters.ContainsKey(parameter.Id))
                {
                    if (device.Product.Id != ProductId.AegisProgrammer || !((parameter.Group.Contains("Input") || parameter.Group.Contains("Output") || parameter.Group.Contains("Charger")) && (parameter.ObjectId == 0)))
                    {
                        parameterDefs.Insert(pos, parameter);
                        pos++;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the status bar with the number of known devices and how many of them are
        /// connected.
        /// </summary>
        private void OnDeviceConnectionStateChanged()
        {
            // Update the statusbar with the number of connected devices.
            App.MainWindow.StatusBarDeviceCount.Text = MainWindow.ConvertCountToString("Device", Device.KnownDevices.Count);
            App.MainWindow.StatusBarConnectedDeviceCount.Text = Device.KnownDevices.Count(d => (d.ConnectionState == DeviceConnectionState.Connected)) + " Connected";
        }

        /// <summary>
        /// Read-only, unsortable column bound to each row's ParameterDefinition itself. It draws
        /// each cell as a ParameterBox for one device and follows that device's name and connection
        /// state.
        /// </summary>
        private class ParameterValueColumn : DataGridBoundColumn
        {
            private readonly Device device;
            
            public ParameterValueColumn(Device device)
            {
                this.device = device;
                // An empty Binding passes the whole row item to each cell.
                this.Binding = new Binding();
                this.CanUserSort = false;
                this.IsReadOnly = true;
                this.Width = 120;
                Header = device.Name.ToUpper();
                device.PropertyChanged += OnDevicePropertyChanged;
            }

            private void OnDevicePropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                switch (e.PropertyName)
                {
                    case "Name":
                        {
                            this.Header = device.Name.ToUpper();
                            break;
                        }
                    case "ConnectionState":
                        {
                            // Requires the grid to sit directly inside the DeviceParametersView,
                            // because the cast throws for any other parent; a column not yet in a
                            // grid does nothing.
                            if (DataGridOwner != null)
                                ((DeviceParametersView)(DataGridOwner.Parent)).OnDeviceConnectionStateChanged();
                            break;
                        }
                }
            }

            protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
            {
                // Each cell gets a new ParameterBox for this column's device, bound to the row's
                // definition.
                ParameterBox box = new ParameterBox();
                box.Device = device;
                box.SetBinding(ParameterBox.ParameterDefinitionProperty, this.Binding);
                return box;
            }

            protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
            {
                // Not reached while IsReadOnly is true.
                throw new NotSupportedException();
            }

            public override object OnCopyingCellClipboardContent(object item)
            {
                // Copying a cell puts on the clipboard the value
                // ParameterBox.GetPendingDisplayValue gives for this device and parameter.
                return ParameterBox.GetPendingDisplayValue(device, (ParameterDefinition)item);
            }
        }
    }
}
