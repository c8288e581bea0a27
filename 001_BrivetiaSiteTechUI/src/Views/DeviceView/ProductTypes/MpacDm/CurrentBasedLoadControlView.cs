/*
 * Shows current-based load control settings for an MPAC device in two grids. The upper grid has
 * one row per source, built by ReadLoadControlSetup from fixed parameter ids. The lower grid has
 * nine rows per source, built by ReadLcrs from the two id tables. Each table lists six groups of
 * nine ids back to back, so the row for load n of a source picks the nth id of every group. Both
 * grids use DefinitionBoundColumns whose second argument matches a property name of the row type,
 * so those strings and the property names must stay in step.
 */
#region Using Directives

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;

#endregion

namespace Brivetia.SiteTech.UI.Views.DeviceView.ProductTypes.MpacDm
{
    public partial class CurrentBasedLoadControlView : UserControl
    {
        private readonly Device device;
        /// <summary>
        /// Six groups of nine ids, in the order ReadLcrs reads them: enabled, add priority, remove
        /// priority, add time delay and remove time delay (15556–15600 in runs of nine), then timed
        /// disconnect (15500–15508). That makes 54 entries in all.
        /// </summary>
        ParameterId[] source1ParamIds = { (ParameterId)15556, (ParameterId)15557, (ParameterId)15558, (ParameterId)15559, (ParameterId)15560, (ParameterId)15561, (ParameterId)15562, (ParameterId)15563, (ParameterId)15564, (ParameterId)15565, (ParameterId)15566, (ParameterId)15567, (ParameterId)15568, (ParameterId)15569, (ParameterId)15570, (ParameterId)15571, (ParameterId)15572, (ParameterId)15573, (ParameterId)15574, (ParameterId)15575, (ParameterId)15576, (ParameterId)15577, (ParameterId)15578, (ParameterId)15579, (ParameterId)15580, (ParameterId)15581, (ParameterId)15582, (ParameterId)15583, (ParameterId)15584, (ParameterId)15585, (ParameterId)15586, (ParameterId)15587, (ParameterId)15588, (ParameterId)15589, (ParameterId)15590, (ParameterId)15591, (ParameterId)15592, (ParameterId)15593, (ParameterId)15594, (ParameterId)15595, (ParameterId)15596, (ParameterId)15597, (ParameterId)15598, (ParameterId)15599, (ParameterId)15600, (ParameterId)15500, (ParameterId)15501, (ParameterId)15502, (ParameterId)15503, (ParameterId)15504, (ParameterId)15505, (ParameterId)15506, (ParameterId)15507, (ParameterId)15508 };
        /// <summary>
        /// Same six-group layout for source 2: 15601–15645 for the first five groups, then
        /// 15518–15526 for timed disconnect.
        /// </summary>
        ParameterId[] source2ParamIds = { (ParameterId)15601, (ParameterId)15602, (ParameterId)15603, (ParameterId)15604, (ParameterId)15605, (ParameterId)15606, (ParameterId)15607, (ParameterId)15608, (ParameterId)15609, (ParameterId)15610, (ParameterId)15611, (ParameterId)15612, (ParameterId)15613, (ParameterId)15614, (ParameterId)15615, (ParameterId)15616, (ParameterId)15617, (ParameterId)15618, (ParameterId)15619, (ParameterId)15620, (ParameterId)15621, (ParameterId)15622, (ParameterId)15623, (ParameterId)15624, (ParameterId)15625, (ParameterId)15626, (ParameterId)15627, (ParameterId)15628, (ParameterId)15629, (ParameterId)15630, (ParameterId)15631, (ParameterId)15632, (ParameterId)15633, (ParameterId)15634, (ParameterId)15635, (ParameterId)15636, (ParameterId)15637, (ParameterId)15638, (ParameterId)15639, (ParameterId)15640, (ParameterId)15641, (ParameterId)15642, (ParameterId)15643, (ParameterId)15644, (ParameterId)15645, (ParameterId)15518, (ParameterId)15519, (ParameterId)15520, (ParameterId)15521, (ParameterId)15522, (ParameterId)15523, (ParameterId)15524, (ParameterId)15525, (ParameterId)15526 };

        /// <summary>
        /// Leaves device unset and adds no columns or rows, so both grids stay empty.
        /// </summary>
        public CurrentBasedLoadControlView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Columns are created in code here, and the rows hold the device's product parameter
        /// definitions rather than values read in this class.
        /// </summary>
        public CurrentBasedLoadControlView(Device device)
        {
            InitializeComponent();
            this.device = device;

            // Setup grid: one text column for the source number, then four columns named after
            // LoadControlSourceSetup properties.
            LoadControlSetup.Columns.Add(new DataGridTextColumn { Binding = new System.Windows.Data.Binding("Source"), Header = "Source" });
            LoadControlSetup.Columns.Add(new DefinitionBoundColumn(device, "SourceLoadControlMode", "Load Control Mode"));
            LoadControlSetup.Columns.Add(new DefinitionBoundColumn(device, "SourceAddLoadAmperage", "Add Load Current"));
            LoadControlSetup.Columns.Add(new DefinitionBoundColumn(device, "SourceRemoveLoadAmperage", "Remove Load Current"));
            LoadControlSetup.Columns.Add(new DefinitionBoundColumn(device, "LcrCount", "# of Loads to Control"));
            // ReadLoadControlSetup uses the device field, so it has to run after the assignment
            // above.
            LoadControlSetup.ItemsSource = ReadLoadControlSetup();

            // Load grid: source name and load number as text, then six columns named after
            // LoadControlEntry properties.
            LoadControlEntries.Columns.Add(new DataGridTextColumn { Binding = new System.Windows.Data.Binding("SourceName"), Header = "Source" });
            LoadControlEntries.Columns.Add(new DataGridTextColumn { Binding = new System.Windows.Data.Binding("LcrNumber"), Header = "Load" });
            LoadControlEntries.Columns.Add(new DefinitionBoundColumn(device, "CurrentBasedEnabled", "Enabled"));
            LoadControlEntries.Columns.Add(new DefinitionBoundColumn(device, "CurrentBasedAddPriority", "Add Priority"));
            LoadControlEntries.Columns.Add(new DefinitionBoundColumn(device, "CurrentBasedRemovePriority", "Remove Priority"));
            LoadControlEntries.Columns.Add(new DefinitionBoundColumn(device, "CurrentBasedAddToSourceTimeDelay", "Add Time"));
            LoadControlEntries.Columns.Add(new DefinitionBoundColumn(device, "CurrentBasedRemoveFromSourceTimeDelay", "Remove Time"));
            LoadControlEntries.Columns.Add(new DefinitionBoundColumn(device, "TimedDisconnectFromSource", "Disconnect Time N->E"));
            LoadControlEntries.ItemsSource = ReadLcrs();
        }

        public ObservableCollection<object> Entries = new ObservableCollection<object>();

        /// <summary>
        /// Returns two fixed rows, with ids in the order mode, add current, remove current, load
        /// count. Source 1 uses ids 15550, 15552, 15553 and 15536. Source 2 uses 15551, 15554,
        /// 15555 and 15537.
        /// </summary>
        private IEnumerable<LoadControlSourceSetup> ReadLoadControlSetup()
        {
            var productParameters = device.Product.ParameterDefinitions;
            return new List<LoadControlSourceSetup>
            {
                new LoadControlSourceSetup("1", productParameters[(ParameterId)15550], productParameters[(ParameterId)15552], productParameters[(ParameterId)15553], productParameters[(ParameterId)15536]),
                new LoadControlSourceSetup("2", productParameters[(ParameterId)15551], productParameters[(ParameterId)15554], productParameters[(ParameterId)15555], productParameters[(ParameterId)15537])
            };
        }

        /// <summary>
        /// Row of the setup grid; its ParameterDefinition properties are the ones the constructor's
        /// DefinitionBoundColumns name.
        /// </summary>
        public class LoadControlSourceSetup
        {
            public string Source { get; set; }
            public ParameterDefinition SourceLoadControlMode { get; set; }
            public ParameterDefinition SourceAddLoadAmperage { get; set; }
            public ParameterDefinition SourceRemoveLoadAmperage { get; set; }
            public ParameterDefinition LcrCount { get; set; }

            /// <summary>
            /// Stores the arguments as given: source becomes the row label, and the four
            /// definitions fill the bound columns in order.
            /// </summary>
            public LoadControlSourceSetup(string source, ParameterDefinition sourceLoadControlMode, ParameterDefinition sourceAddLoadAmperage,
                ParameterDefinition sourceRemoveLoadAmperage, ParameterDefinition lcrCount)
            {
                Source = source;
                SourceLoadControlMode = sourceLoadControlMode;
                SourceAddLoadAmperage = sourceAddLoadAmperage;
                SourceRemoveLoadAmperage = sourceRemoveLoadAmperage;
                LcrCount = lcrCount;
            }
        }

        /// <summary>
        /// Produces 18 rows: loads 1–9 for source 1, followed by loads 1–9 for source 2.
        /// </summary>
        private IEnumerable<LoadControlEntry> ReadLcrs()
        {
            var list = new List<LoadControlEntry>();
            var sourceNumber = 1;
            foreach (ParameterId[] source in new[] { source1ParamIds, source2ParamIds })
            {
                const int numberOfLoads = 9;
                // Nine loads per source; the index formulas below rely on each table holding six
                // runs of exactly this length.
                for (int i = 0; i < numberOfLoads; i++)
                {
                    var item = new LoadControlEntry();
                    var productParameters = device.Product.ParameterDefinitions;
                    item.SourceName = "Source " + sourceNumber;
                    item.LcrNumber = (i + 1).ToString();
                    // Group g of the table starts at index g * 9. For source 1, load 3 (i = 2)
                    // reads 15558, 15567, 15576, 15585 and 15594, then 15502 from the last group
                    // at index 47.
                    item.CurrentBasedEnabled = productParameters[source[i]];
                    item.CurrentBasedAddPriority = productParameters[source[i + numberOfLoads]];
                    item.CurrentBasedRemovePriority = productParameters[source[i + (2 * numberOfLoads)]];
                    item.CurrentBasedAddToSourceTimeDelay = productParameters[source[i + (3 * numberOfLoads)]];
                    item.CurrentBasedRemoveFromSourceTimeDelay = productParameters[source[i + (4 * numberOfLoads)]];
                    // The last group (index i + 45) supplies timed disconnect; the other
                    // constructor's last parameter fills the same property.
                    item.TimedDisconnectFromSource = productParameters[source[i + (5 * numberOfLoads)]];
                    list.Add(item);
                }
                // The source number advances once per table, giving "Source 1" and then "Source
                // 2".
                sourceNumber++;
            }
            return list;
        }

        /// <summary>
        /// Row of the load grid, one instance per source and load, filled one property at a time.
        /// </summary>
        public class LoadControlEntry
        {
            /// <summary>
            /// ReadLcrs uses the empty constructor and sets each property; currentBasedRemoveTimeDelay
            /// is not stored.
            /// </summary>
            public LoadControlEntry(string sourceName, string lcrNumber, ParameterDefinition currentBasedEnabled,
                ParameterDefinition currentBasedAddPriority, ParameterDefinition currentBasedRemovePriority,
                ParameterDefinition currentBasedAddToSourceTimeDelay,
                ParameterDefinition currentBasedRemoveFromSourceTimeDelay,
                ParameterDefinition currentBasedRemoveTimeDelay,
                ParameterDefinition timedConnectFromSource)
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
            /// Leaves every property null until it is set.
            /// </summary>
            public LoadControlEntry()
            { }

            public string SourceName { get; set; }
            public string LcrNumber { get; set; }
            public ParameterDefinition CurrentBasedEnabled { get; set; }
            public ParameterDefinition CurrentBasedAddPriority { get; set; }
            public ParameterDefinition CurrentBasedRemovePriority { get; set; }
            public ParameterDefinition CurrentBasedAddToSourceTimeDelay { get; set; }
            public ParameterDefinition CurrentBasedRemoveFromSourceTimeDelay { get; set; }
            public ParameterDefinition TimedDisconnectFromSource { get; set; }
        }
    }
}
