/*
 * Builds the paralleling grid for one device. The constructor adds a source name column and five
 * columns created from the device, then fills the rows from the product's parameter definitions.
 * Each row is a ParallelingSourceSetup for a named source; two rows are built, labelled Gen 1 and
 * Gen 2. Rows exist only when the device's actual product id is Apm603NaGpidd, and any other
 * product leaves ItemsSource null.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Views.DeviceView;
using Brivetia.SiteTech.UI.Views.DeviceView.ProductTypes.Apm603;

namespace Brivetia.SiteTech.UI.Views.ManageDeviceView.ProductTypes.Apm603.SubViews
{
    public partial class ParallelingView
    {
        /// <summary>
        /// Null after the parameterless constructor, which also adds no columns and sets no
        /// ItemsSource.
        /// </summary>
        private readonly Device device;
        public ParallelingView()
		{
			InitializeComponent();
		}
        public ParallelingView(Device device)
		{
			// Must run before ParallelingSetupDataGrid is used, because it creates that field from
			// the XAML.
			InitializeComponent();
            this.device = device;
		    // IsReadOnly is not set on this text column, unlike the Priority columns in the other
		    // views. The SourceName cell is therefore editable, and its setter changes the row's
		    // label.
		    ParallelingSetupDataGrid.Columns.Add(new DataGridTextColumn{Binding = new Binding("SourceName"), Header = "Source"});
            // The headers here use kW for stop and start and minutes for the stop timer. Only the
            // header text carries these units.
            ParallelingSetupDataGrid.Columns.Add(new DefinitionBoundColumn(device, "PowerFactor", "Power Factor"));
		    ParallelingSetupDataGrid.Columns.Add(new DefinitionBoundColumn(device, "StopKw", "Stop (kW)"));
		    ParallelingSetupDataGrid.Columns.Add(new DefinitionBoundColumn(device, "StartKw", "Start (kW)"));
		    ParallelingSetupDataGrid.Columns.Add(new DefinitionBoundColumn(device, "StartTimer", "Start Timer (s)"));
            ParallelingSetupDataGrid.Columns.Add(new DefinitionBoundColumn(device, "StopTimer", "Stop Timer (min)"));
		    // Calls this class's own ReadGenManagementSetup, which returns ParallelingSourceSetup
		    // rows. It is not the method of the same name in GenManagementView.
		    ParallelingSetupDataGrid.ItemsSource = ReadGenManagementSetup();
		}
        public class ParallelingSourceSetup
        {
            /// <summary>
            /// source is stored as SourceName, and the five definitions follow in the same order as
            /// the columns.
            /// </summary>
            public ParallelingSourceSetup(string source, ParameterDefinition powerFactor, ParameterDefinition stopKw, ParameterDefinition startKw, ParameterDefinition startTimer, ParameterDefinition stopTimer)
            {
                SourceName = source;
                PowerFactor = powerFactor;
                StopKw = stopKw;
                StartKw = startKw;
                StartTimer = startTimer;
                StopTimer = stopTimer;
            }

            public string SourceName { get; set; }

            public ParameterDefinition PowerFactor { get; set; }

            public ParameterDefinition StopKw { get; set; }

            public ParameterDefinition StartKw { get; set; }

            public ParameterDefinition StartTimer { get; set; }

            public ParameterDefinition StopTimer { get; set; }
        }

        /// <summary>
        /// Looks up five definitions per row by ParameterId and pairs them with a fixed source
        /// label. The List keeps the array order, so Gen 1 comes before Gen 2.
        /// </summary>
        private IEnumerable<ParallelingSourceSetup> ReadGenManagementSetup()
        {
            var parameterDefinitions = device.Product.ParameterDefinitions;

            if (device.ActualProductId == ProductId.Apm603NaGpidd)
                return
                    new List<ParallelingSourceSetup>(new[]
                            {
                                new ParallelingSourceSetup("Gen 1", parameterDefinitions[ParameterId.BusLockPowerFactorPickup],
                                                             parameterDefinitions[ParameterId.BaseLoadGeneratorsAction],
                                                             parameterDefinitions[ParameterId.BaseLoadStartHysteresisStatus],
                                                             parameterDefinitions[ParameterId.BaseLoadStartHysteresisStatus], 
                                                             parameterDefinitions[ParameterId.BaseLoadStartHysteresisStatus]),

                                new ParallelingSourceSetup("Gen 2", parameterDefinitions[ParameterId.BusLockPowerFactorPickup],
                                                             parameterDefinitions[ParameterId.BaseLoadGeneratorsAction],
                                                             parameterDefinitions[ParameterId.BaseLoadStartHysteresisStatus],
                                                             parameterDefinitions[ParameterId.BaseLoadStartHysteresisStatus],
                                                             parameterDefinitions[ParameterId.BaseLoadStartHysteresisStatus])
                            });
            // Other products return null, so the grid gets no rows.
            return null;
        }
    }
}
