using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.Utilities;

namespace Brivetia.SiteTech.UI.Views.DeviceView.ProductTypes.Apm603
{
    public partial class ExerciseScheduleView
    {
        private readonly Device device;

        /// <summary>
        ///     Initializes a new instance of the <see cref="ExerciseScheduleView" /> class.
        /// </summary>
        public ExerciseScheduleView()
        {
            // This constructor leaves the device field null, so the loading methods cannot run on
            // an instance made this way.
            InitializeComponent();
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ExerciseScheduleView" /> class.
        /// </summary>
        /// <param name="device">The device on which it is acting.</param>
        public ExerciseScheduleView(Device device)
        {
            InitializeComponent();
            // This must be set before HandleSummary and ReadExerciserParameters, because both read
            // parameter definitions through this field.
            this.device = device;

            //Load the summary data grid
            HandleSummary(device);

            //Hide the schedule grid for this product
            if (device.ActualProductId == ProductId.AccessoryDisplayInterface)
            {
                // The header and the grid are collapsed together, so no empty section heading is
                // left showing.
                ExerciserScheduleEntriesHeader.Visibility = Visibility.Collapsed;
                ExerciseScheduleEntries.Visibility = Visibility.Collapsed;
            }
            else
            {
                // Columns must exist before ItemsSource is set, because the grid has
                // AutoGenerateColumns turned off and would show no cells.
                CreateColumns(device, ExerciseScheduleEntries);

                //Load the schedule data grid and collect for the grid view
                ExerciseScheduleEntries.ItemsSource = ReadExerciserParameters();
            }
        }

        /// <summary>
        /// Handles the summary.
        /// </summary>
        /// <param name="device">The device.</param>
        private void HandleSummary(Device device)
        {
            List<ExerciserScheduleEntry> entriesForSummary = ReadExerciseSummary();

            // ReadExerciseSummary always returns exactly one entry, so index 0 is the whole
            // summary.
            ExerciserScheduleEntry tmpEntry = entriesForSummary[0];
            // Each property of the entry becomes one summary row. The row order follows what
            // GetProperties returns.
            System.Reflection.PropertyInfo[] props = tmpEntry.GetType().GetProperties();

            //Add the name column.
            DataGridTextColumn nameColumn = new DataGridTextColumn
            {
                Header = "Name",
                Binding = new System.Windows.Data.Binding("Name")
            };
            ExerciseSummary.Columns.Add(nameColumn);

            // This column shows the value of the row's Parameter definition, next to the Name
            // column added above.
            ExerciseSummary.Columns.Add(new DefinitionBoundColumn(device, "Parameter", "Value"));

            List<SummaryEntry> entries = new List<SummaryEntry>();

            foreach (var parameter in props)
            {
                var summaryEntry = new SummaryEntry { Name = parameter.Name };

                object value = null;
                Objects.GetPropertyValue(tmpEntry, parameter.Name, ref value);

                // Every property of ExerciserScheduleEntry is a ParameterDefinition, so this cast
                // holds. A property of another type added to that class would make it throw
                // InvalidCastException.
                summaryEntry.Parameter = (ParameterDefinition)value;

                entries.Add(summaryEntry);
            }

            ExerciseSummary.ItemsSource = entries;
        }

        /// <summary>
        ///     Reads the exercise summary.
        /// </summary>
        /// <returns>List&lt;ExerciserScheduleEntry&gt;.</returns>
        private List<ExerciserScheduleEntry> ReadExerciseSummary()
        {
            List<ExerciserScheduleEntry> parsingEntries = new List<ExerciserScheduleEntry>();

            //Get all parameters
            SortedList<ParameterId, ParameterDefinition> deviceParameterDefinitions = device.Product.ParameterDefinitions;
            // These nine ids map in order to the constructor's arguments. If the order changes,
            // the summary shows a value under the wrong name.
            ParameterDefinition param1 = deviceParameterDefinitions[ParameterId.Enabled];
            ParameterDefinition param2 = deviceParameterDefinitions[ParameterId.Loaded];
            ParameterDefinition param3 = deviceParameterDefinitions[ParameterId.Interval];
            ParameterDefinition param4 = deviceParameterDefinitions[ParameterId.RepeatRate];
            ParameterDefinition param5 = deviceParameterDefinitions[ParameterId.StartDate];
            ParameterDefinition param6 = deviceParameterDefinitions[ParameterId.StartTime];
            ParameterDefinition param7 = deviceParameterDefinitions[ParameterId.EventRunDuration];
            ParameterDefinition param8 = deviceParameterDefinitions[ParameterId.Running];
            ParameterDefinition param9 = deviceParameterDefinitions[ParameterId.Source];

            parsingEntries.Add(new ExerciserScheduleEntry(param1, param2, param3, param4, param5, param6, param7, param8, param9));

            return parsingEntries;
        }

        /// <summary>
        ///     Creates the columns.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="exerciseScheduleEntries">The exercise schedule entries.</param>
        private void CreateColumns(Device device, DataGrid exerciseScheduleEntries)
        {
            //Popuplate the columns
            foreach (var property in typeof(ExerciserScheduleEntry).GetProperties())
            {
                // One column per ExerciserScheduleEntry property. Each column is bound by that
                // property's name, so renaming a property renames its column too.
                var column = new DefinitionBoundColumn(device, property.Name, null);
                // FindResource throws if "ColumnHeaderStyle" cannot be found from this control.
                column.HeaderStyle = (Style)FindResource("ColumnHeaderStyle");

                exerciseScheduleEntries.Columns.Add(column);
            }
        }

        /// <summary>
        ///     Reads the exercise parameters.
        /// </summary>
        /// <returns>A list of exerciser schedule entries.</returns>
        public List<ExerciserScheduleEntry> ReadExerciserParameters()
        {
            List<ExerciserScheduleEntry> parsingEntries = new List<ExerciserScheduleEntry>();

            //Get all parameters
            for (int startingPointIncrementer = 28000; startingPointIncrementer < 28188; startingPointIncrementer += 9)
            {
                SortedList<ParameterId, ParameterDefinition> deviceParameterDefinitions = device.Product.ParameterDefinitions;
                // The SortedList indexer throws KeyNotFoundException when the product lacks any of
                // these ids, so a product with fewer stored entries fails while the view is being
                // built.
                ParameterDefinition param1 = deviceParameterDefinitions[(ParameterId)startingPointIncrementer]; //Enabled
                ParameterDefinition param2 = deviceParameterDefinitions[(ParameterId)(startingPointIncrementer + 1)]; //Loaded
                ParameterDefinition param3 = deviceParameterDefinitions[(ParameterId)(startingPointIncrementer + 2)]; //Interval
                ParameterDefinition param4 = deviceParameterDefinitions[(ParameterId)(startingPointIncrementer + 3)]; //RepeatRate
                ParameterDefinition param5 = deviceParameterDefinitions[(ParameterId)(startingPointIncrementer + 4)]; //StartDate
                ParameterDefinition param6 = deviceParameterDefinitions[(ParameterId)(startingPointIncrementer + 5)]; //StartTime
                ParameterDefinition param7 = deviceParameterDefinitions[(ParameterId)(startingPointIncrementer + 6)]; //Duration
                ParameterDefinition param8 = deviceParameterDefinitions[(ParameterId)(startingPointIncrementer + 7)]; //Running
                ParameterDefinition param9 = deviceParameterDefinitions[(ParameterId)(startingPointIncrementer + 8)]; //Source

                parsingEntries.Add(new ExerciserScheduleEntry(param1, param2, param3, param4, param5, param6, param7, param8, param9));
            }

            return parsingEntries;
        }

        /// <summary>
        ///     An exerciser entry object
        /// </summary>
        public class ExerciserScheduleEntry
        {
            /// <summary>
            ///     Initializes a new instance of the <see cref="ExerciserScheduleEntry" /> class.
            /// </summary>
            /// <param name="enabled">The enabled parameter.</param>
            /// <param name="loaded">The loaded parameter.</param>
            /// <param name="interval">The interval parameter.</param>
            /// <param name="repeatRate">The repeat rate parameter.</param>
            /// <param name="startDate">The start date parameter.</param>
            /// <param name="startTime">The start time parameter.</param>
            /// <param name="duration">The duration parameter.</param>
            /// <param name="running">The running parameter.</param>
            /// <param name="source">The source parameter.</param>
            public ExerciserScheduleEntry(ParameterDefinition enabled, ParameterDefinition loaded, ParameterDefinition interval, ParameterDefinition repeatRate, ParameterDefinition startDate, ParameterDefinition startTime, ParameterDefinition duration, ParameterDefinition running, ParameterDefinition source)
            {
                Enabled = enabled;
                Loaded = loaded;
                Interval = interval;
                RepeatRate = repeatRate;
                StartDate = startDate;
                StartTime = startTime;
                Duration = duration;
                Running = running;
                Source = source;
            }

            public ParameterDefinition Enabled { get; set; }
            public ParameterDefinition Loaded { get; set; }
            public ParameterDefinition Interval { get; set; }
            public ParameterDefinition RepeatRate { get; set; }
            public ParameterDefinition StartDate { get; set; }
            public ParameterDefinition StartTime { get; set; }
            public ParameterDefinition Duration { get; set; }
            public ParameterDefinition Running { get; set; }
            public ParameterDefinition Source { get; set; }
        }
    }
}
