/*
 * Builds a view with two grids: one row per source for the source-wide load control settings, and
 * one row per source and load number for the per-load current-based settings. The constructor that
 * takes a device adds the columns in code. It then fills each grid with ParameterDefinition
 * objects looked up by ParameterId in device.Product.ParameterDefinitions. Per-load rows come from
 * two flat ParameterId arrays, one per source, that ReadLcrs slices at fixed offsets, so both
 * arrays must keep the same six blocks of nine in the same order. The row classes are plain
 * holders whose property names are the binding paths the columns refer to.
 */
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Data;

namespace Brivetia.SiteTech.UI.Views.DeviceView.ProductTypes.Apm603
{
    public partial class CurrentBasedLoadControlView : UserControl
    {
        /// <summary>
        /// Set only by the constructor that takes a device; the parameterless constructor leaves it
        /// null. Both Read methods dereference it, so they may run only after it is assigned.
        /// </summary>
        private readonly Device device;
        public ObservableCollection<object> Entries = new ObservableCollection<object>();
        /// <summary>
        /// One row of the LoadControlSetup grid, holding the source label and the four source-wide
        /// definitions. The constructor's columns name these properties as strings, so renaming a
        /// property means changing that string too.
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
                Source = source;
                SourceLoadControlMode = sourceLoadControlMode;
                SourceAddLoadAmperage = sourceAddLoadAmperage;
                SourceRemoveLoadAmperage = sourceRemoveLoadAmperage;
                LcrCount = lcrCount;
            }
        }
        /// <summary>
        /// One row of the LoadControlEntries grid: a source label, a load number as text, and the
        /// six per-load definitions. As with the setup row, the constructor's columns refer to
        /// these properties by name.
        /// </summary>
        public class LoadControlEntry
        {
            public string SourceName { get; set; }
            public string LcrNumber { get; set; }
            public ParameterDefinition CurrentBasedEnabled { get; set; }
            public ParameterDefinition CurrentBasedAddPriority { get; set; }
            public ParameterDefinition CurrentBasedRemovePriority { get; set; }
            public ParameterDefinition CurrentBasedAddToSourceTimeDelay { get; set; }
            public ParameterDefinition CurrentBasedRemoveFromSourceTimeDelay { get; set; }
            public ParameterDefinition TimedDisconnectFromSource { get; set; }

            public LoadControlEntry(string sourceName, string lcrNumber, ParameterDefinition currentBasedEnabled, ParameterDefinition currentBasedAddPriority, ParameterDefinition currentBasedRemovePriority, ParameterDefinition currentBasedAddToSourceTimeDelay, ParameterDefinition currentBasedRemoveFromSourceTimeDelay, ParameterDefinition currentBasedRemoveTimeDelay, ParameterDefinition timedConnectFromSource)
            {
                SourceName = sourceName;
                LcrNumber = lcrNumber;
                CurrentBasedEnabled = currentBasedEnabled;
                CurrentBasedAddPriority = currentBasedAddPriority;
                CurrentBasedRemovePriority = currentBasedRemovePriority;
                CurrentBasedAddToSourceTimeDelay = currentBasedAddToSourceTimeDelay;
                CurrentBasedRemoveFromSourceTimeDelay = currentBasedRemoveFromSourceTimeDelay;
                TimedDisconnectFromSource = timedConnectFromSource;
            }
            /// <summary>
            /// Used by ReadLcrs, which sets the properties one by one after construction.
            /// </summary>
            public LoadControlEntry()
            {
            }
        }



        /// <summary>
        /// Six blocks of nine ids for source 1, ordered by setting first and load second. A
        /// setting's block starts at 9 times its block number, and load n sits at offset n - 1
        /// inside it. ReadLcrs relies on this layout, so adding a load or a setting means changing
        /// both arrays, the loop bound and the offsets together.
        /// </summary>
        private readonly ParameterId[] source1ParamIds = {
            ParameterId.LCR_S1_1_Enabled, ParameterId.LCR_S1_2_Enabled, ParameterId.LCR_S1_3_Enabled,
            ParameterId.LCR_S1_4_Enabled, ParameterId.LCR_S1_5_Enabled, ParameterId.LCR_S1_6_Enabled,
            ParameterId.LCR_S1_7_Enabled, ParameterId.LCR_S1_8_Enabled, ParameterId.LCR_S1_9_Enabled,  // Enabled - 0-8
            ParameterId.LCR_S1_1_Add_Priority, ParameterId.LCR_S1_2_Add_Priority, ParameterId.LCR_S1_3_Add_Priority,
            ParameterId.LCR_S1_4_Add_Priority, ParameterId.LCR_S1_5_Add_Priority, ParameterId.LCR_S1_6_Add_Priority,
            ParameterId.LCR_S1_7_Add_Priority, ParameterId.LCR_S1_8_Add_Priority, ParameterId.LCR_S1_9_Add_Priority,  // Add priority - 9-17
            ParameterId.LCR_S1_1_Remove_Priority, ParameterId.LCR_S1_2_Remove_Priority, ParameterId.LCR_S1_3_Remove_Priority,
            ParameterId.LCR_S1_4_Remove_Priority, ParameterId.LCR_S1_5_Remove_Priority, ParameterId.LCR_S1_6_Remove_Priority,
            ParameterId.LCR_S1_7_Remove_Priority, ParameterId.LCR_S1_8_Remove_Priority, ParameterId.LCR_S1_9_Remove_Priority,  // Remove priority - 18-26
            ParameterId.LCR_S1_1_Add_2_Source_Time_Delay, ParameterId.LCR_S1_2_Add_2_Source_Time_Delay, ParameterId.LCR_S1_3_Add_2_Source_Time_Delay,
            ParameterId.LCR_S1_4_Add_2_Source_Time_Delay, ParameterId.LCR_S1_5_Add_2_Source_Time_Delay, ParameterId.LCR_S1_6_Add_2_Source_Time_Delay,
            ParameterId.LCR_S1_7_Add_2_Source_Time_Delay, ParameterId.LCR_S1_8_Add_2_Source_Time_Delay, ParameterId.LCR_S1_9_Add_2_Source_Time_Delay,  // Add to source time - 27-35
            ParameterId.LCR_S1_1_Remove_2_Source_Time_Delay, ParameterId.LCR_S1_2_Remove_2_Source_Time_Delay, ParameterId.LCR_S1_3_Remove_2_Source_Time_Delay,
            ParameterId.LCR_S1_4_Remove_2_Source_Time_Delay, ParameterId.LCR_S1_5_Remove_2_Source_Time_Delay, ParameterId.LCR_S1_6_Remove_2_Source_Time_Delay,
            ParameterId.LCR_S1_7_Remove_2_Source_Time_Delay, ParameterId.LCR_S1_8_Remove_2_Source_Time_Delay, ParameterId.LCR_S1_9_Remove_2_Source_Time_Delay,  // Remove from source time - 36-44
            ParameterId.LCR_S1_1_Timed_Disconnect_From_Source_Time_Delay, ParameterId.LCR_S1_2_Timed_Disconnect_From_Source_Time_Delay, ParameterId.LCR_S1_3_Timed_Disconnect_From_Source_Time_Delay,
            ParameterId.LCR_S1_4_Timed_Disconnect_From_Source_Time_Delay, ParameterId.LCR_S1_5_Timed_Disconnect_From_Source_Time_Delay, ParameterId.LCR_S1_6_Timed_Disconnect_From_Source_Time_Delay,
            ParameterId.LCR_S1_7_Timed_Disconnect_From_Source_Time_Delay, ParameterId.LCR_S1_8_Timed_Disconnect_From_Source_Time_Delay, ParameterId.LCR_S1_9_Timed_Disconnect_From_Source_Time_Delay,  // Timed disconnect from source 45-53
        };
        /// <summary>
        /// Same layout as source1ParamIds, with source 2 ids. The offsets in ReadLcrs are shared,
        /// so the two arrays must keep an identical block order and a length of 54.
        /// </summary>
        ParameterId[] source2ParamIds = {
            //Source 2
            ParameterId.LCR_S2_1_Enabled, ParameterId.LCR_S2_2_Enabled, ParameterId.LCR_S2_3_Enabled,
            ParameterId.LCR_S2_4_Enabled, ParameterId.LCR_S2_5_Enabled, ParameterId.LCR_S2_6_Enabled,
            ParameterId.LCR_S2_7_Enabled, ParameterId.LCR_S2_8_Enabled, ParameterId.LCR_S2_9_Enabled,  // Enabled - 0-8
            ParameterId.LCR_S2_1_Add_Priority, ParameterId.LCR_S2_2_Add_Priority, ParameterId.LCR_S2_3_Add_Priority,
            ParameterId.LCR_S2_4_Add_Priority, ParameterId.LCR_S2_5_Add_Priority, ParameterId.LCR_S2_6_Add_Priority,
            ParameterId.LCR_S2_7_Add_Priority, ParameterId.LCR_S2_8_Add_Priority, ParameterId.LCR_S2_9_Add_Priority,  // Add priority - 9-17
            ParameterId.LCR_S2_1_Remove_Priority, ParameterId.LCR_S2_2_Remove_Priority, ParameterId.LCR_S2_3_Remove_Priority,
            ParameterId.LCR_S2_4_Remove_Priority, ParameterId.LCR_S2_5_Remove_Priority, ParameterId.LCR_S2_6_Remove_Priority,
            ParameterId.LCR_S2_7_Remove_Priority, ParameterId.LCR_S2_8_Remove_Priority, ParameterId.LCR_S2_9_Remove_Priority,  // Remove priority - 18-26
            ParameterId.LCR_S2_1_Add_2_Source_Time_Delay, ParameterId.LCR_S2_2_Add_2_Source_Time_Delay, ParameterId.LCR_S2_3_Add_2_Source_Time_Delay,
            ParameterId.LCR_S2_4_Add_2_Source_Time_Delay, ParameterId.LCR_S2_5_Add_2_Source_Time_Delay, ParameterId.LCR_S2_6_Add_2_Source_Time_Delay,
            ParameterId.LCR_S2_7_Add_2_Source_Time_Delay, ParameterId.LCR_S2_8_Add_2_Source_Time_Delay, ParameterId.LCR_S2_9_Add_2_Source_Time_Delay,  // Add to source time - 27-35
            ParameterId.LCR_S2_1_Remove_2_Source_Time_Delay, ParameterId.LCR_S2_2_Remove_2_Source_Time_Delay, ParameterId.LCR_S2_3_Remove_2_Source_Time_Delay,
            ParameterId.LCR_S2_4_Remove_2_Source_Time_Delay, ParameterId.LCR_S2_5_Remove_2_Source_Time_Delay, ParameterId.LCR_S2_6_Remove_2_Source_Time_Delay,
            ParameterId.LCR_S2_7_Remove_2_Source_Time_Delay, ParameterId.LCR_S2_8_Remove_2_Source_Time_Delay, ParameterId.LCR_S2_9_Remove_2_Source_Time_Delay,  // Remove from source time - 36-44
            ParameterId.LCR_S2_1_Timed_Disconnect_From_Source_Time_Delay, ParameterId.LCR_S2_2_Timed_Disconnect_From_Source_Time_Delay, ParameterId.LCR_S2_3_Timed_Disconnect_From_Source_Time_Delay,
            ParameterId.LCR_S2_4_Timed_Disconnect_From_Source_Time_Delay, ParameterId.LCR_S2_5_Timed_Disconnect_From_Source_Time_Delay, ParameterId.LCR_S2_6_Timed_Disconnect_From_Source_Time_Delay,
            ParameterId.LCR_S2_7_Timed_Disconnect_From_Source_Time_Delay, ParameterId.LCR_S2_8_Timed_Disconnect_From_Source_Time_Delay, ParameterId.LCR_S2_9_Timed_Disconnect_From_Source_Time_Delay,  // Timed disconnect from source 45-53
        };

        // For designer
        public CurrentBasedLoadControlView()
        {
            // Only creates the XAML content. No columns are added, no data is loaded, and device
            // stays null.
            InitializeComponent();
        }

        /// <summary>
        /// Sets up both grids for the given device. Each grid gets a list built once here; nothing
        /// in this class reads the definitions again afterwards.
        /// </summary>
        public CurrentBasedLoadControlView(Device device)
        {
            // Must come first, because it creates the LoadControlSetup and LoadControlEntries
            // grids that the following lines use.
            InitializeComponent();
            // Assigned before the Read calls below, which read device.Product.
            this.device = device;

            // A plain text column for the label. Each later column gets the device, the name of
            // the LoadControlSourceSetup property holding that row's ParameterDefinition, and a
            // header.
            LoadControlSetup.Columns.Add(new DataGridTextColumn { Binding = new Binding("Source"), Header = "Source" });
            LoadControlSetup.Columns.Add(new DefinitionBoundColumn(device, "SourceLoadControlMode", "Load Control Mode"));
            LoadControlSetup.Columns.Add(new DefinitionBoundColumn(device, "SourceAddLoadAmperage", "Add Load Current"));
            LoadControlSetup.Columns.Add(new DefinitionBoundColumn(device, "SourceRemoveLoadAmperage", "Remove Load Current"));
            LoadControlSetup.Columns.Add(new DefinitionBoundColumn(device, "LcrCount", "# of Loads to Control"));

            // Two rows: source 1, then source 2.
            LoadControlSetup.ItemsSource = ReadLoadControlSetup();

            // Same pattern for the per-load grid: two text columns for the labels, then one
            // DefinitionBoundColumn for each LoadControlEntry definition property, named by
            // string.
            LoadControlEntries.Columns.Add(new DataGridTextColumn { Binding = new Binding("SourceName"), Header = "Source" });
            LoadControlEntries.Columns.Add(new DataGridTextColumn { Binding = new Binding("LcrNumber"), Header = "Load" });
            LoadControlEntries.Columns.Add(new DefinitionBoundColumn(device, "CurrentBasedEnabled", "Enabled"));
            LoadControlEntries.Columns.Add(new DefinitionBoundColumn(device, "CurrentBasedAddPriority", "Add Priority"));
            LoadControlEntries.Columns.Add(new DefinitionBoundColumn(device, "CurrentBasedRemovePriority", "Remove Priority"));
            LoadControlEntries.Columns.Add(new DefinitionBoundColumn(device, "CurrentBasedAddToSourceTimeDelay", "Add Time"));
            LoadControlEntries.Columns.Add(new DefinitionBoundColumn(device, "CurrentBasedRemoveFromSourceTimeDelay", "Remove Time"));
            LoadControlEntries.Columns.Add(new DefinitionBoundColumn(device, "TimedDisconnectFromSource", "Disconnect Time N->E"));

            // Eighteen rows: loads 1 to 9 of source 1, then loads 1 to 9 of source 2.
            LoadControlEntries.ItemsSource = ReadLcrs();
        }

        /// <summary>
        /// Returns one row per source with the fixed labels "1" and "2". Each row pairs that
        /// source's mode and add/remove amperage definitions with its own quantity definition:
        /// LCRQuantity for source 1 and S2LCRQuantity for source 2.
        /// </summary>
        private IEnumerable<LoadControlSourceSetup> ReadLoadControlSetup()
        {
            var allDefs = device.Product.ParameterDefinitions;
            return new List<LoadControlSourceSetup>
            {
                new LoadControlSourceSetup("1", allDefs[ParameterId.Source1LoadControlMode], allDefs[ParameterId.Source1AddLoadAmperage], allDefs[ParameterId.Source1RemoveLoadAmperage], allDefs[ParameterId.LCRQuantity]),
                new LoadControlSourceSetup("2", allDefs[ParameterId.Source2LoadControlMode], allDefs[ParameterId.Source2AddLoadAmperage], allDefs[ParameterId.Source2RemoveLoadAmperage], allDefs[ParameterId.S2LCRQuantity])
            };
        }

        /// <summary>
        /// Builds the per-load rows by walking each source's id array. For each load index i from 0
        /// to 8, it picks the id at i plus each block offset: 0, 9, 18, 27, 36 and 45. For i = 3 on
        /// source 1 this reads indices 3, 12, 21, 30, 39 and 48, which are LCR_S1_4_Enabled,
        /// LCR_S1_4_Add_Priority, LCR_S1_4_Remove_Priority, the load 4 add and remove delays, and
        /// LCR_S1_4_Timed_Disconnect_From_Source_Time_Delay. Together they give the row labelled
        /// Source 1, load 4.
        /// </summary>
        private IEnumerable<LoadControlEntry> ReadLcrs()
        {
            List<LoadControlEntry> entries = new List<LoadControlEntry>();

            // Counts arrays in the order listed below, so a row's source label follows the array's
            // position, not anything in the ids themselves.
            var sourceIndex = 1;
            foreach (ParameterId[] sourceIdList in new[] { source1ParamIds, source2ParamIds })
            {
                // Nine is the block length of the id arrays. The largest index read is 8 + 45 =
                // 53, the last element of a 54-element array.
                for (int i = 0; i < 9; i++)
                {
                    var entry = new LoadControlEntry();
                    var allDefs = device.Product.ParameterDefinitions;
                    entry.SourceName = string.Format("Source {0}", sourceIndex);
                    // The label is one-based, so i = 0 shows as load "1".
                    entry.LcrNumber = (i + 1).ToString();
                    entry.CurrentBasedEnabled = allDefs[sourceIdList[i]];
                    entry.CurrentBasedAddPriority = allDefs[sourceIdList[i + 9]];
                    entry.CurrentBasedRemovePriority = allDefs[sourceIdList[i + 18]];
                    entry.CurrentBasedAddToSourceTimeDelay = allDefs[sourceIdList[i + 27]];
                    entry.CurrentBasedRemoveFromSourceTimeDelay = allDefs[sourceIdList[i + 36]];
                    entry.TimedDisconnectFromSource = allDefs[sourceIdList[i + 45]];
                    entries.Add(entry);
                }

                // Advanced after each array, so rows built from source2ParamIds are labelled
                // Source 2.
                sourceIndex++;
            }
            
            return entries;
        }
    }

    /// <summary>
    /// Pairs a display name with a ParameterDefinition; it has no behaviour of its own.
    /// </summary>
    public class SummaryEntry
    {
        public string Name {get;set;}
        public ParameterDefinition Parameter {get;set;} 



    }
}
