/*
 * Builds the load control grid for one device. The constructor adds a read-only priority column
 * and four columns created from the device, then fills the rows from the product's parameter
 * definitions. Each row is a LoadManagementSetup for one of sixteen numbered slots and holds a
 * priority label and four parameter definitions. Rows exist only when the device's actual product
 * id is Apm603NaGpidd; otherwise ReadLcrs returns null and the grid has no rows. The columns and
 * ReadLcrs both read the device passed to the constructor, so it has to be stored before the rows
 * are read.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Views.DeviceView;

namespace Brivetia.SiteTech.UI.Views.ManageDeviceView.ProductTypes.Apm603.SubViews
{
    /// <summary>
    /// Interaction logic for LoadManagementView.xaml
    /// </summary>
    public partial class LoadManagementView
    {
        /// <summary>
        /// Null when the parameterless constructor is used. ReadLcrs dereferences it without a
        /// check, so only the device constructor should lead to ReadLcrs.
        /// </summary>
        private readonly Device device;

        /// <summary>
        /// Adds no columns and sets no ItemsSource.
        /// </summary>
        public LoadManagementView()
		{
			InitializeComponent();
		}
        public LoadManagementView(Device device)
		{
			// Runs first because it creates LoadControlEntries from the XAML.
			InitializeComponent();
            this.device = device;
            // A plain WPF binding to each row's Priority string. It is read-only because the value
            // only labels the slot.
            LoadControlEntries.Columns.Add(new DataGridTextColumn() { IsReadOnly = true, Binding = new Binding("Priority"), Header = "Priority" });
            // The second argument must match a LoadManagementSetup property name (SetLoadName,
            // ExpectedPower, MinimumOffTime and LoadShedPriority here), and the third is the
            // header text.
            LoadControlEntries.Columns.Add(new DefinitionBoundColumn(device, "SetLoadName", "Set Load Name"));
            LoadControlEntries.Columns.Add(new DefinitionBoundColumn(device, "ExpectedPower", "Expected Power (W)"));
            LoadControlEntries.Columns.Add(new DefinitionBoundColumn(device, "MinimumOffTime", "Minimum Off Time (s)"));
            LoadControlEntries.Columns.Add(new DefinitionBoundColumn(device, "LoadShedPriority", "Priority Shed"));
		    // Set only after all five columns exist. A null result leaves the grid with no rows.
		    LoadControlEntries.ItemsSource = ReadLcrs();
		}
        /// <summary>
        /// One row per slot: a priority label and four parameter definitions, stored as
        /// ParameterDefinition objects rather than values.
        /// </summary>
        public class LoadManagementSetup
        {

            /// <summary>
            /// The four definitions share one type, so the caller's order must match the parameter
            /// order: set load name, expected power, minimum off time, shed priority.
            /// </summary>
            public LoadManagementSetup(string priority, ParameterDefinition setLoadName, ParameterDefinition expectedPower,  ParameterDefinition minimumOffTime, ParameterDefinition loadShedPriority)
            {
                Priority = priority;
                SetLoadName = setLoadName;
                ExpectedPower = expectedPower;
                MinimumOffTime = minimumOffTime;
                LoadShedPriority = loadShedPriority;
            }

            
            public string Priority { get; set; }


            public ParameterDefinition LoadName { get; set; }

            public ParameterDefinition SetLoadName { get; set; }

            public ParameterDefinition ExpectedPower { get; set; }


            public ParameterDefinition MinimumOffTime { get; set; }

            public ParameterDefinition LoadShedPriority { get; set; }
        }

        /// <summary>
        /// Builds sixteen rows, one for each suffix from 1 to 16, with four ParameterId lookups in
        /// ParameterDefinitions per row. For row "10", the _10 ids for pri, exlo, mtime and pshed
        /// feed SetLoadName, ExpectedPower, MinimumOffTime and LoadShedPriority, in that order. The
        /// List keeps the array order, so the grid lists the rows 1 to 16.
        /// </summary>
        private List<LoadManagementSetup> ReadLcrs()
        {
            // Read once for all 64 lookups (16 rows times 4 definitions).
            var parameterDefinitions = device.Product.ParameterDefinitions;

            // Only this product id gets rows, and the count of sixteen is fixed by the array
            // below.
            if (device.ActualProductId == ProductId.Apm603NaGpidd)
                return
                    new List<LoadManagementSetup>(new[]
                            {
                                new LoadManagementSetup("1",  parameterDefinitions[ParameterId.GsAppsetupLoadNamepri_1] , parameterDefinitions[ParameterId.GsAppsetupLoadNameexlo_1],  parameterDefinitions[ParameterId.GsAppsetupLoadNamemtime_1], parameterDefinitions[ParameterId.GsAppsetupLoadNamepshed_1]),
                                new LoadManagementSetup("2", parameterDefinitions[ParameterId.GsAppsetupLoadNamepri_2]  , parameterDefinitions[ParameterId.GsAppsetupLoadNameexlo_2],  parameterDefinitions[ParameterId.GsAppsetupLoadNamemtime_2],parameterDefinitions[ParameterId.GsAppsetupLoadNamepshed_2]),
                                new LoadManagementSetup("3",  parameterDefinitions[ParameterId.GsAppsetupLoadNamepri_3], parameterDefinitions[ParameterId.GsAppsetupLoadNameexlo_3],  parameterDefinitions[ParameterId.GsAppsetupLoadNamemtime_3],parameterDefinitions[ParameterId.GsAppsetupLoadNamepshed_3]),
                                new LoadManagementSetup("4", parameterDefinitions[ParameterId.GsAppsetupLoadNamepri_4], parameterDefinitions[ParameterId.GsAppsetupLoadNameexlo_4], parameterDefinitions[ParameterId.GsAppsetupLoadNamemtime_4],parameterDefinitions[ParameterId.GsAppsetupLoadNamepshed_4]),
                                new LoadManagementSetup("5", parameterDefinitions[ParameterId.GsAppsetupLoadNamepri_5] , parameterDefinitions[ParameterId.GsAppsetupLoadNameexlo_5],  parameterDefinitions[ParameterId.GsAppsetupLoadNamemtime_5],parameterDefinitions[ParameterId.GsAppsetupLoadNamepshed_5]),
                                new LoadManagementSetup("6",  parameterDefinitions[ParameterId.GsAppsetupLoadNamepri_6] , parameterDefinitions[ParameterId.GsAppsetupLoadNameexlo_6], parameterDefinitions[ParameterId.GsAppsetupLoadNamemtime_6],parameterDefinitions[ParameterId.GsAppsetupLoadNamepshed_6]),
                                new LoadManagementSetup("7", parameterDefinitions[ParameterId.GsAppsetupLoadNamepri_7] , parameterDefinitions[ParameterId.GsAppsetupLoadNameexlo_7],  parameterDefinitions[ParameterId.GsAppsetupLoadNamemtime_7],parameterDefinitions[ParameterId.GsAppsetupLoadNamepshed_7]),
                                new LoadManagementSetup("8", parameterDefinitions[ParameterId.GsAppsetupLoadNamepri_8] , parameterDefinitions[ParameterId.GsAppsetupLoadNameexlo_8],  parameterDefinitions[ParameterId.GsAppsetupLoadNamemtime_8],parameterDefinitions[ParameterId.GsAppsetupLoadNamepshed_8]),
                                new LoadManagementSetup("9",  parameterDefinitions[ParameterId.GsAppsetupLoadNamepri_9] , parameterDefinitions[ParameterId.GsAppsetupLoadNameexlo_9],  parameterDefinitions[ParameterId.GsAppsetupLoadNamemtime_9],parameterDefinitions[ParameterId.GsAppsetupLoadNamepshed_9]),
                                new LoadManagementSetup("10", parameterDefinitions[ParameterId.GsAppsetupLoadNamepri_10] , parameterDefinitions[ParameterId.GsAppsetupLoadNameexlo_10],  parameterDefinitions[ParameterId.GsAppsetupLoadNamemtime_10],parameterDefinitions[ParameterId.GsAppsetupLoadNamepshed_10]),
                                new LoadManagementSetup("11",  parameterDefinitions[ParameterId.GsAppsetupLoadNamepri_11], parameterDefinitions[ParameterId.GsAppsetupLoadNameexlo_11],  parameterDefinitions[ParameterId.GsAppsetupLoadNamemtime_11],parameterDefinitions[ParameterId.GsAppsetupLoadNamepshed_11]),
                                new LoadManagementSetup("12",  parameterDefinitions[ParameterId.GsAppsetupLoadNamepri_12] , parameterDefinitions[ParameterId.GsAppsetupLoadNameexlo_12],  parameterDefinitions[ParameterId.GsAppsetupLoadNamemtime_12],parameterDefinitions[ParameterId.GsAppsetupLoadNamepshed_12]),
                                new LoadManagementSetup("13",  parameterDefinitions[ParameterId.GsAppsetupLoadNamepri_13] , parameterDefinitions[ParameterId.GsAppsetupLoadNameexlo_13],  parameterDefinitions[ParameterId.GsAppsetupLoadNamemtime_13],parameterDefinitions[ParameterId.GsAppsetupLoadNamepshed_13]),
                                new LoadManagementSetup("14", parameterDefinitions[ParameterId.GsAppsetupLoadNamepri_14] , parameterDefinitions[ParameterId.GsAppsetupLoadNameexlo_14],  parameterDefinitions[ParameterId.GsAppsetupLoadNamemtime_14],parameterDefinitions[ParameterId.GsAppsetupLoadNamepshed_14]),
                                new LoadManagementSetup("15", parameterDefinitions[ParameterId.GsAppsetupLoadNamepri_15] , parameterDefinitions[ParameterId.GsAppsetupLoadNameexlo_15],  parameterDefinitions[ParameterId.GsAppsetupLoadNamemtime_15],parameterDefinitions[ParameterId.GsAppsetupLoadNamepshed_15]),
                                new LoadManagementSetup("16",  parameterDefinitions[ParameterId.GsAppsetupLoadNamepri_16] , parameterDefinitions[ParameterId.GsAppsetupLoadNameexlo_16],  parameterDefinitions[ParameterId.GsAppsetupLoadNamemtime_16],parameterDefinitions[ParameterId.GsAppsetupLoadNamepshed_16])
                            });
            // Any other product returns null. The constructor puts that directly into ItemsSource,
            // so the grid shows no rows instead of failing.
            return null;
        }
    }

}
