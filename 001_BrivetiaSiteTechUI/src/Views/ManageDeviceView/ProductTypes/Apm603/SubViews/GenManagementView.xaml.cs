/*
 * Builds the generator management grid for one device. The constructor adds a read-only priority
 * column and six columns created from the device, then fills the rows by looking up parameter
 * definitions in the device's product. Each row is a GenManagementSourceSetup that holds a fixed
 * priority label and the definitions for one numbered slot, from 1 to 8. Rows are built only when
 * the device's actual product id is Apm603NaGpidd; for any other product the grid gets null and
 * shows no rows. The columns and the row lookup both read the device passed to the constructor, so
 * it must be stored before ReadGenManagementSetup runs.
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
    public partial class GenManagementView
    {
        /// <summary>
        /// Set only by the second constructor and null after the parameterless one.
        /// ReadGenManagementSetup dereferences it without a check.
        /// </summary>
        private readonly Device device;
        /// <summary>
        /// Adds no columns, sets no ItemsSource and leaves device null.
        /// </summary>
        public GenManagementView()
		{
			InitializeComponent();
		}
        public GenManagementView(Device device)
		{
			// InitializeComponent has to run first because it creates GenManagementSetupDataGrid
			// from the XAML; using the grid before this call would hit a null field.
			InitializeComponent();
            // Stored before ReadGenManagementSetup is called at the end of this constructor, since
            // that method reads the product and the product id from it.
            this.device = device;
		    // A plain WPF Binding to each row's string Priority property, so this column shows the
		    // fixed label, such as "1", rather than a device parameter.
		    GenManagementSetupDataGrid.Columns.Add(new
		        DataGridTextColumn
		    {
		        // Read-only because Priority is a label fixed when the rows are built and does not
		        // come from the device.
		        IsReadOnly = true,
		        Binding = new Binding("Priority"),
		        Header = "Priority"
		    });
		    // The second argument names a GenManagementSourceSetup property and the third is the
		    // header text. Renaming a property of that class means changing the matching string
		    // here too.
		    GenManagementSetupDataGrid.Columns.Add(new DefinitionBoundColumn(device, "Gen", "Gen"));
            GenManagementSetupDataGrid.Columns.Add(new DefinitionBoundColumn(device, "Capacity", "Capacity (W)"));
		    GenManagementSetupDataGrid.Columns.Add(new DefinitionBoundColumn(device, "StopKw", "Stop Power(W)"));
		    GenManagementSetupDataGrid.Columns.Add(new DefinitionBoundColumn(device, "StartKw", "Start Power (W)"));
            GenManagementSetupDataGrid.Columns.Add(new DefinitionBoundColumn(device, "StartTimer", "Start Timer (s)"));
            GenManagementSetupDataGrid.Columns.Add(new DefinitionBoundColumn(device, "StopTimer", "Stop Timer (s)"));
		    // Columns are added before ItemsSource is set, which gives seven columns: Priority
		    // first, then the six in the order added above. When ReadGenManagementSetup returns
		    // null the grid has no rows.
		    GenManagementSetupDataGrid.ItemsSource = ReadGenManagementSetup();
		}
        /// <summary>
        /// One grid row: a priority label plus six parameter definitions for the same numbered
        /// slot. It holds ParameterDefinition objects rather than values, and the public setters
        /// allow any of them to be replaced after construction.
        /// </summary>
        public class GenManagementSourceSetup
        {
            /// <summary>
            /// Every argument after priority has the same type. Swapping two of them still compiles
            /// but puts a definition under the wrong column.
            /// </summary>
            public GenManagementSourceSetup(string priority, ParameterDefinition genName, ParameterDefinition capacity, ParameterDefinition stopKw, ParameterDefinition startKw, ParameterDefinition startTimer, ParameterDefinition stopTimer)
            {
                Priority = priority;
                Gen = genName;
                Capacity = capacity;
                StopKw = stopKw;
                StartKw = startKw;
                StartTimer = startTimer;
                StopTimer = stopTimer;
            }

            public string Priority { get; set; }

            public ParameterDefinition Gen { get; set; }

            public ParameterDefinition Capacity { get; set; }

            public ParameterDefinition StopKw { get; set; }

            public ParameterDefinition StartKw { get; set; }

            public ParameterDefinition StartTimer { get; set; }

            public ParameterDefinition StopTimer { get; set; }
        }

        /// <summary>
        /// Looks up six entries per slot in device.Product.ParameterDefinitions by ParameterId and
        /// groups the ids that share a suffix into one row. For example, row "3" receives the _3
        /// ids for the Gen, Capacity, StopKw, StartKw, StartTimer and StopTimer columns, in that
        /// order. The List keeps the array order, so the rows appear as 1 to 8.
        /// </summary>
        private IEnumerable<GenManagementSourceSetup> ReadGenManagementSetup()
        {
            // Read once and reused for all 48 lookups below (8 rows times 6 definitions).
            var parameterDefinitions = device.Product.ParameterDefinitions;

            // Compares ActualProductId, so only this one product id gets rows. The eight slots and
            // their ids are fixed for it.
            if (device.ActualProductId == ProductId.Apm603NaGpidd)
                return
                    new List<GenManagementSourceSetup>(new[]
                            {
                                new GenManagementSourceSetup("1", parameterDefinitions[ParameterId.GsAppsetupLevelGrouppri_1],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupcap_1],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstopkw_1],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstartkw_1],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstartimer_1],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstopimer_1]),
                                new GenManagementSourceSetup("2", parameterDefinitions[ParameterId.GsAppsetupLevelGrouppri_2],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupcap_2],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstopkw_2],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstartkw_2],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstartimer_2],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstopimer_2]),
                                new GenManagementSourceSetup("3", parameterDefinitions[ParameterId.GsAppsetupLevelGrouppri_3],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupcap_3],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstopkw_3],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstartkw_3],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstartimer_3],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstopimer_3]),
                                new GenManagementSourceSetup("4", parameterDefinitions[ParameterId.GsAppsetupLevelGrouppri_4],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupcap_4],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstopkw_4],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstartkw_4],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstartimer_4],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstopimer_4]),
                                new GenManagementSourceSetup("5", parameterDefinitions[ParameterId.GsAppsetupLevelGrouppri_5],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupcap_5],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstopkw_5],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstartkw_5],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstartimer_5],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstopimer_5]),
                                new GenManagementSourceSetup("6", parameterDefinitions[ParameterId.GsAppsetupLevelGrouppri_6],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupcap_6],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstopkw_6],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstartkw_6],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstartimer_6],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstopimer_6]),
                                new GenManagementSourceSetup("7", parameterDefinitions[ParameterId.GsAppsetupLevelGrouppri_7],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupcap_7],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstopkw_7],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstartkw_7],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstartimer_7],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstopimer_7]),
                                new GenManagementSourceSetup("8", parameterDefinitions[ParameterId.GsAppsetupLevelGrouppri_8],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupcap_8],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstopkw_8],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstartkw_8],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstartimer_8],
                                                             parameterDefinitions[ParameterId.GsAppsetupLevelGroupstopimer_8])
                            });
            // Any other product id falls through to null. The constructor assigns that directly to
            // ItemsSource, so the grid is left without rows instead of throwing.
            return null;
        }
    }
}
