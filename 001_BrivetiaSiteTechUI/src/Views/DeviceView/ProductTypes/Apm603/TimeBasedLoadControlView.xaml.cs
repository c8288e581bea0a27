/*
 * Shows a device's load control settings in two data grids. One grid has a row per source with its
 * mode, current thresholds and load count; the other has a row per source and load, pairing a
 * timed disconnect parameter with a timed reconnect parameter. The device constructor adds the
 * columns first, including the two current columns only for an Apm603, then fills each grid from
 * ReadLoadControlSetup and ReadLcrs. Each row holds ParameterDefinition objects taken from the
 * device's product, and each DefinitionBoundColumn is given the name of a row property, so those
 * names must match the property names exactly.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Data;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;

namespace Brivetia.SiteTech.UI.Views.DeviceView.ProductTypes.Apm603
{
	public partial class TimeBasedLoadControlView : UserControl
	{
		/// <summary>
		/// Set only by the device constructor, and the parameterless constructor leaves it null, so
		/// the read methods are only called from the device constructor.
		/// </summary>
		private readonly Device device;

		/// <summary>
		/// One row of the setup grid; for products other than the Apm603 both amperage properties
		/// are null, and that grid has no columns for them.
		/// </summary>
		public class LoadControlSourceSetup
		{
			public string Source { get; set; }
			public ParameterDefinition SourceLoadControlMode { get; set; }
			public ParameterDefinition SourceAddLoadAmperage { get; set; }
			public ParameterDefinition SourceRemoveLoadAmperage { get; set; }
			public ParameterDefinition LcrCount { get; set; }

			public LoadControlSourceSetup(string source, ParameterDefinition sourceLoadControlMode,  ParameterDefinition sourceAddLoadAmperage,  ParameterDefinition sourceRemoveLoadAmperage, ParameterDefinition lcrCount)
			{
				this.Source = source;
				this.SourceLoadControlMode = sourceLoadControlMode;
				this.SourceAddLoadAmperage = sourceAddLoadAmperage;
				this.SourceRemoveLoadAmperage = sourceRemoveLoadAmperage;
                this.LcrCount = lcrCount;
			}
		}

        /// <summary>
        /// One row of the entries grid: one load on one source, with its disconnect and reconnect
        /// time parameters.
        /// </summary>
        public class LoadControlEntry
        {
            public string SourceName { get; set; }
            public string LcrNumber { get; set; }
            public ParameterDefinition TimedDisconnectFromSource { get; set; }
            public ParameterDefinition TimedConnectFromSource { get; set; }
        }

		/// <summary>
		/// Eighteen ids for source 1, matched by position: ReadLcrs reads the first nine as the
		/// disconnect times of loads 1 to 9 and the next nine as their reconnect times.
		/// </summary>
		private readonly ParameterId[] source1ParamIds = new ParameterId[]
            {
                (ParameterId)15500, (ParameterId)15501, (ParameterId)15502, (ParameterId)15503, (ParameterId)15504, (ParameterId)15505, (ParameterId)15506, (ParameterId)15507, (ParameterId)15508,
                (ParameterId)15527, (ParameterId)15528, (ParameterId)15529, (ParameterId)15530, (ParameterId)15531, (ParameterId)15532, (ParameterId)15533, (ParameterId)15534, (ParameterId)15535,
            };

        /// <summary>
        /// Same layout as source1ParamIds, and ReadLcrs reads indexes 0 to 17, so each array must
        /// hold at least 18 ids.
        /// </summary>
        private ParameterId[] source2ParamIds = new ParameterId[]
            {
                (ParameterId)15518, (ParameterId)15519, (ParameterId)15520, (ParameterId)15521, (ParameterId)15522, (ParameterId)15523, (ParameterId)15524, (ParameterId)15525, (ParameterId)15526,
                (ParameterId)15509, (ParameterId)15510, (ParameterId)15511, (ParameterId)15512, (ParameterId)15513, (ParameterId)15514, (ParameterId)15515, (ParameterId)15516, (ParameterId)15517,
            };

		public TimeBasedLoadControlView()
		{
			this.InitializeComponent();
		}
		
		public TimeBasedLoadControlView(Device device)
		{
			this.InitializeComponent();

			this.device = device;

			// AutoGenerateColumns is off in the markup, so the columns added here are the only
			// ones, and they are added before ItemsSource is set.
			this.LoadControlSetup.Columns.Add(new DataGridTextColumn() { Binding = new Binding("Source"), Header = "Source" });
            this.LoadControlSetup.Columns.Add(new DefinitionBoundColumn(device, "SourceLoadControlMode", "Load Control Mode"));
            // This product check matches the one in ReadLoadControlSetup, so only rows that carry
            // amperage parameters get the amperage columns.
            if (device.ActualProductId == ProductId.Apm603)
            {
                this.LoadControlSetup.Columns.Add(new DefinitionBoundColumn(device, "SourceAddLoadAmperage", "Add Load Current"));
                this.LoadControlSetup.Columns.Add(new DefinitionBoundColumn(device, "SourceRemoveLoadAmperage", "Remove Load Current"));
            }
            this.LoadControlSetup.Columns.Add(new DefinitionBoundColumn(device, "LcrCount", "# of Loads to Control"));
            this.LoadControlSetup.ItemsSource = ReadLoadControlSetup();

            this.LoadControlEntries.Columns.Add(new DataGridTextColumn() { Binding = new Binding("SourceName"), Header = "Source" });
            this.LoadControlEntries.Columns.Add(new DataGridTextColumn() { Binding = new Binding("LcrNumber"), Header = "Load" });
            this.LoadControlEntries.Columns.Add(new DefinitionBoundColumn(device, "TimedDisconnectFromSource", "Disconnect Time"));
            this.LoadControlEntries.Columns.Add(new DefinitionBoundColumn(device, "TimedConnectFromSource", "Reconnect Time"));
            this.LoadControlEntries.ItemsSource = ReadLcrs();
		}

        /// <summary>
        /// Always returns two rows, for sources 1 and 2, each built from the product's parameter
        /// definitions.
        /// </summary>
        private IEnumerable<LoadControlSourceSetup> ReadLoadControlSetup()
        {
            var parameterDefinitions = this.device.Product.ParameterDefinitions;
            if (device.ActualProductId == ProductId.Apm603)
            {
                return new List<LoadControlSourceSetup>()
                {
                    new LoadControlSourceSetup("1", 
                        parameterDefinitions[ParameterId.Source1LcrControlMode],
                        parameterDefinitions[ParameterId.Source1LcrTheshold1Req],
                        parameterDefinitions[ParameterId.Source1LcrTheshold2Req],
                        parameterDefinitions[ParameterId.LcrsForSource1Req]),
                    new LoadControlSourceSetup("2",
                        parameterDefinitions[ParameterId.Source2LcrControlMode],
                        parameterDefinitions[ParameterId.Source2LcrTheshold1Req],
                        parameterDefinitions[ParameterId.Source2LcrTheshold2Req],
                        parameterDefinitions[ParameterId.LcrsForSource2Req]),
                };
            }
            else
            {
                return new List<LoadControlSourceSetup>()
                {
                    new LoadControlSourceSetup("1", 
                        parameterDefinitions[ParameterId.Source1LcrControlMode],
                        null,
                        null,
                        parameterDefinitions[ParameterId.LcrsForSource1Req]),
                    new LoadControlSourceSetup("2",
                        parameterDefinitions[ParameterId.Source2LcrControlMode],
                        null,
                        null,
                        parameterDefinitions[ParameterId.LcrsForSource2Req]),
                };
            }
        }
        
        /// <summary>
        /// Produces 18 entries: loads 1 to 9 of source 1, then loads 1 to 9 of source 2. For
        /// example, source 1 with lcrIdx 2 gives load "3", disconnect from source1ParamIds[2] and
        /// reconnect from source1ParamIds[11].
        /// </summary>
        private List<LoadControlEntry> ReadLcrs()
        {
            var list = new List<LoadControlEntry>();
            var sourceCounter = 1;
            // sourceCounter follows the array order, so entries built from the second array are
            // labelled Source 2.
            foreach (var source in new[] { source1ParamIds, source2ParamIds })
            {
                for (var lcrIdx = 0; lcrIdx < 9; lcrIdx++)
                {
                    var parameterDefinitions = this.device.Product.ParameterDefinitions;
                    var entry = new LoadControlEntry();
                    entry.SourceName = "Source " + sourceCounter;
                    entry.LcrNumber = (lcrIdx+1).ToString();
                    entry.TimedDisconnectFromSource = parameterDefinitions[source[lcrIdx]];
                    // The offset of 9 pairs each disconnect id with the reconnect id for the same
                    // load.
                    entry.TimedConnectFromSource = parameterDefinitions[source[lcrIdx + 9]];
                    list.Add(entry);
                }
                sourceCounter++;
            }

            return list;
        }
    }

}
