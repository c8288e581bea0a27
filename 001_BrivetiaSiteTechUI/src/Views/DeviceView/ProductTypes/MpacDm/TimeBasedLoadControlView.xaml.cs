/*
 * Builds two grids for one device: a setup table with one row per source and a timer table with
 * one row per controlled load. Each row holds ParameterDefinition objects looked up by ParameterId
 * in the device's product definitions. The device constructor adds the columns first, then fills
 * each grid from ReadLoadControlSetup and ReadLcrs, whose row classes have the property names the
 * columns are created with. Whether the current-limit columns and values appear depends on the
 * product being MCM or BTPNL, a test made both in the constructor and in ReadLoadControlSetup.
 */
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using System.Collections.Generic;
using System.Windows;
using System.Collections;
using System.Windows.Controls;
using System.Windows.Data;

namespace Brivetia.SiteTech.UI.Views.DeviceView.ProductTypes.MpacDm
{
    public partial class TimeBasedLoadControlView
    {
        private readonly Device device;
        /// <summary>
        /// Eighteen ids for source 1 in a fixed layout: positions 0–8 are the disconnect timers for
        /// loads 1–9 (TimerBase, then Timer1 to Timer8), and positions 9–17 are the matching
        /// reconnect timers. ReadLcrs pairs position i with i + 9, so reordering or dropping an
        /// entry shifts every later load.
        /// </summary>
        private readonly ParameterId[] source1ParamIds = { 
                                                                 ParameterId.Source1LcrDisconnectFromSourceTimerBase, ParameterId.Source1LcrDisconnectFromSourceTimer1,
                                                                 ParameterId.Source1LcrDisconnectFromSourceTimer2, ParameterId.Source1LcrDisconnectFromSourceTimer3, 
                                                                 ParameterId.Source1LcrDisconnectFromSourceTimer4, ParameterId.Source1LcrDisconnectFromSourceTimer5, 
                                                                 ParameterId.Source1LcrDisconnectFromSourceTimer6, ParameterId.Source1LcrDisconnectFromSourceTimer7, 
                                                                 ParameterId.Source1LcrDisconnectFromSourceTimer8, ParameterId.Source1LcrConnectFromSourceTimerBase, 
                                                                 ParameterId.Source1LcrConnectFromSourceTimer1, ParameterId.Source1LcrConnectFromSourceTimer2, 
                                                                 ParameterId.Source1LcrConnectFromSourceTimer3, ParameterId.Source1LcrConnectFromSourceTimer4, 
                                                                 ParameterId.Source1LcrConnectFromSourceTimer5, ParameterId.Source1LcrConnectFromSourceTimer6, 
                                                                 ParameterId.Source1LcrConnectFromSourceTimer7, ParameterId.Source1LcrConnectFromSourceTimer8 
                                                         };
        /// <summary>
        /// Same eighteen-entry layout as source1ParamIds, for source 2.
        /// </summary>
        private ParameterId[] source2ParamIds = { 
                                                                 ParameterId.Source2LcrDisconnectFromSourceTimerBase, ParameterId.Source2LcrDisconnectFromSourceTimer1,
                                                                 ParameterId.Source2LcrDisconnectFromSourceTimer2, ParameterId.Source2LcrDisconnectFromSourceTimer3, 
                                                                 ParameterId.Source2LcrDisconnectFromSourceTimer4, ParameterId.Source2LcrDisconnectFromSourceTimer5, 
                                                                 ParameterId.Source2LcrDisconnectFromSourceTimer6, ParameterId.Source2LcrDisconnectFromSourceTimer7, 
                                                                 ParameterId.Source2LcrDisconnectFromSourceTimer8, ParameterId.Source2LcrConnectFromSourceTimerBase, 
                                                                 ParameterId.Source2LcrConnectFromSourceTimer1, ParameterId.Source2LcrConnectFromSourceTimer2, 
                                                                 ParameterId.Source2LcrConnectFromSourceTimer3, ParameterId.Source2LcrConnectFromSourceTimer4, 
                                                                 ParameterId.Source2LcrConnectFromSourceTimer5, ParameterId.Source2LcrConnectFromSourceTimer6, 
                                                                 ParameterId.Source2LcrConnectFromSourceTimer7, ParameterId.Source2LcrConnectFromSourceTimer8 
                                                         };

        /// <summary>
        /// With no device, no columns or items are set, so both grids stay empty.
        /// </summary>
        public TimeBasedLoadControlView()
        {
            this.InitializeComponent();
        }

        public TimeBasedLoadControlView(Device device)
        {
            this.InitializeComponent();
            // Stored for ReadLoadControlSetup and ReadLcrs, which run later in this constructor
            // and read the product's definitions through it.
            this.device = device;
            // Binds the plain string in LoadControlSourceSetup.Source, so this grid shows "1" or
            // "2".
            this.LoadControlSetup.Columns.Add(new DataGridTextColumn
            {
                Binding = new Binding("Source"),
                Header = "Source"
            });
            // Each name string passed here matches a property of LoadControlSourceSetup, so
            // renaming one side means renaming the other.
            this.LoadControlSetup.Columns.Add(new DefinitionBoundColumn(device, "SourceLoadControlMode", "Load Control Mode"));
            // This is the same product test as in ReadLoadControlSetup. Only these products get
            // the current columns, and only they get non-null current definitions in the rows, so
            // the two tests must change together.
            if (device.ActualProductId == ProductId.MCM || device.ActualProductId == ProductId.BTPNL)
            {
                this.LoadControlSetup.Columns.Add(new DefinitionBoundColumn(device, "SourceAddLoadAmperage", "Add Load Current"));
                this.LoadControlSetup.Columns.Add(new DefinitionBoundColumn(device, "SourceRemoveLoadAmperage", "Remove Load Current"));
            }
            this.LoadControlSetup.Columns.Add(new DefinitionBoundColumn(device, "LcrCount", "# of Loads to Control"));
            this.LoadControlSetup.ItemsSource = this.ReadLoadControlSetup();

            // This grid shows SourceName, such as "Source 1", rather than the bare number used in
            // the setup grid.
            this.LoadControlEntries.Columns.Add(new DataGridTextColumn
            {
                Binding = new Binding("SourceName"),
                Header = "Source"
            });
            this.LoadControlEntries.Columns.Add(new DataGridTextColumn
            {
                Binding = new Binding("LcrNumber"),
                Header = "Load"
            });
            // These names match the properties of LoadControlEntry.
            this.LoadControlEntries.Columns.Add(new DefinitionBoundColumn(device, "TimedDisconnectFromSource", "Disconnect Time"));
            this.LoadControlEntries.Columns.Add(new DefinitionBoundColumn(device, "TimedConnectFromSource", "Reconnect Time"));
            this.LoadControlEntries.ItemsSource = this.ReadLcrs();
        }

        /// <summary>
        /// Returns exactly two rows, source 1 then source 2. For other products the two current
        /// fields are null, and nothing shows them because their columns are not added.
        /// </summary>
        private IEnumerable<LoadControlSourceSetup> ReadLoadControlSetup()
        {
            var definitions = this.device.Product.ParameterDefinitions;
            if (device.ActualProductId == ProductId.MCM || device.ActualProductId == ProductId.BTPNL)
            {
                return new List<LoadControlSourceSetup>(new[]
                                                        {
                                                            new LoadControlSourceSetup("1", definitions[ParameterId.Source1LcrMode], definitions[ParameterId.Source1LcrAddLoadAmperage], definitions[ParameterId.Source1LcrRemoveLoadAmperage], definitions[ParameterId.Source1LcrCountToControl]),
                                                            new LoadControlSourceSetup("2", definitions[ParameterId.Source2LcrMode], definitions[ParameterId.Source2LcrAddLoadAmperage], definitions[ParameterId.Source2LcrRemoveLoadAmperage], definitions[ParameterId.Source2LcrCountToControl])
                                                        });
            }

            return new List<LoadControlSourceSetup>(new[]
                                                    {
                                                        new LoadControlSourceSetup("1", definitions[ParameterId.Source1LcrMode], null,  null, definitions[ParameterId.Source1LcrCountToControl]),
                                                        new LoadControlSourceSetup("2", definitions[ParameterId.Source2LcrMode], null, null, definitions[ParameterId.Source2LcrCountToControl])
                                                    });

        }

        /// <summary>
        /// Builds 18 rows: loads 1–9 of source 1, followed by loads 1–9 of source 2.
        /// </summary>
        private List<LoadControlEntry> ReadLcrs()
        {
            List<LoadControlEntry> loadControlEntryModel = new List<LoadControlEntry>();
            int source = 1;
            // The source count goes up once per array, so the first array is labelled Source 1 and
            // the second Source 2.
            foreach (ParameterId[] ids in new ParameterId[][] { this.source1ParamIds, this.source2ParamIds })
            {
                // The bound of 9 follows the array layout, in which the first nine entries are the
                // disconnect timers.
                for (int disconnectTimeIndex = 0; disconnectTimeIndex < 9; disconnectTimeIndex++)
                {
                    var definitions = this.device.Product.ParameterDefinitions;
                    var model = new LoadControlEntry();
                    model.SourceName = "Source " + source;
                    model.LcrNumber = (disconnectTimeIndex + 1).ToString();
                    // Example: load 3 has index 2, so it gets the Timer2 disconnect id. At 2 + 9 =
                    // 11 it gets the ConnectFromSourceTimer2 id. Load 1 gets the two TimerBase
                    // ids.
                    model.TimedDisconnectFromSource = definitions[ids[disconnectTimeIndex]];
                    model.TimedConnectFromSource = definitions[ids[disconnectTimeIndex + 9]];
                    loadControlEntryModel.Add(model);
                }
                source++;
            }
            return loadControlEntryModel;
        }

        /// <summary>
        /// One row of the setup grid. The property names are the binding names the constructor uses
        /// for its columns.
        /// </summary>
        public class LoadControlSourceSetup
        {
            public string Source { get; set; }
            public ParameterDefinition SourceLoadControlMode { get; set; }
            public ParameterDefinition SourceAddLoadAmperage { get; set; }
            public ParameterDefinition SourceRemoveLoadAmperage { get; set; }
            public ParameterDefinition LcrCount { get; set; }
            public LoadControlSourceSetup(string source, ParameterDefinition sourceLoadControlMode, ParameterDefinition sourceAddLoadAmperage, ParameterDefinition sourceRemoveLoadAmperage, ParameterDefinition lcrCount)
            {
                this.Source = source;
                this.SourceLoadControlMode = sourceLoadControlMode;
                this.SourceAddLoadAmperage = sourceAddLoadAmperage;
                this.SourceRemoveLoadAmperage = sourceRemoveLoadAmperage;
                this.LcrCount = lcrCount;
            }
        }

        /// <summary>
        /// One row of the entries grid: the source label, the load number as text, and the load's
        /// disconnect and reconnect timer definitions.
        /// </summary>
        public class LoadControlEntry
        {
            public string SourceName { get; set; }
            public string LcrNumber { get; set; }
            public ParameterDefinition TimedDisconnectFromSource { get; set; }
            public ParameterDefinition TimedConnectFromSource { get; set; }
        }
    }
}
