/*
 * Fills two grids with a device's fan exerciser parameter definitions. The constructor that takes
 * a device first builds the summary grid from one set of nine named fanTest parameters, turning
 * each property of that set into a name/parameter row. For any product other than MpacStatus, it
 * then adds one column per ExerciserScheduleEntry property to the schedule grid and binds that
 * grid to entries read from consecutive parameter ids. For MpacStatus, the schedule grid and its
 * header are collapsed instead. Every read goes through the device field, so the field must be set
 * before the helpers run.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Data;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.Utilities;

namespace Brivetia.SiteTech.UI.Views.DeviceView.ProductTypes.MpacDm
{
    public partial class ExerciseScheduleView
    {
        /// <summary>
        /// Set only by the device constructor; the parameterless constructor leaves it null and
        /// fills neither grid.
        /// </summary>
        private readonly Device device;

        /// <summary>
        /// Holds the nine parameter definitions for one exerciser schedule; its property list
        /// drives both the summary rows and the schedule columns through reflection.
        /// </summary>
        public class ExerciserScheduleEntry
        {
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

        public ExerciseScheduleView()
        {
            InitializeComponent();
        }

        public ExerciseScheduleView(Device device)
        {
            InitializeComponent();
            this.device = device;
            // Must follow the assignment above, because ReadExerciseSummary reads parameter
            // definitions through the device field.
            HandleSummary(device);

            if (device.ActualProductId == ProductId.MpacStatus)
            {
                ExerciserScheduleEntriesHeader.Visibility = Visibility.Collapsed;
                ExerciseScheduleEntries.Visibility = Visibility.Collapsed;
            }
            else
            {
                CreateColumns(device, ExerciseScheduleEntries);
                ExerciseScheduleEntries.ItemsSource = ReadExerciserParameters();
            }
        }

        private void HandleSummary(Device device)
        {
            var data = ReadExerciseSummary();

            // ReadExerciseSummary always returns exactly one entry, so index zero always exists.
            var fake = data[0];
            var properties = fake.GetType().GetProperties();
            var column = new DataGridTextColumn
            {
                Header = "Name",
                Binding = new Binding("Name")
            };

            ExerciseSummary.Columns.Add(column);                                 
            ExerciseSummary.Columns.Add(new DefinitionBoundColumn(device, "Parameter", "Value"));


            var entries = new List<SummaryEntry>();
            // Each property becomes one row, so the single entry is turned on its side into nine
            // rows, each holding the property name and its ParameterDefinition.
            foreach (var p in properties)
            {
                var summaryEntry = new SummaryEntry();
                summaryEntry.Name = p.Name;

                object obj = null;
                Objects.GetPropertyValue(fake, p.Name, ref obj);
                // The cast holds because every property of ExerciserScheduleEntry is a
                // ParameterDefinition.
                summaryEntry.Parameter = (ParameterDefinition)obj;

                entries.Add(summaryEntry);
            }

            ExerciseSummary.ItemsSource = entries;
        }

        /// <summary>
        /// Wraps one entry built from the named fanTest parameters, passed in the constructor's
        /// argument order from Enabled to Source.
        /// </summary>
        private List<ExerciserScheduleEntry> ReadExerciseSummary()
        {
            var rtn = new List<ExerciserScheduleEntry>();
            var pdefs = device.Product.ParameterDefinitions;

            var entry = new ExerciserScheduleEntry
                (
                pdefs[ParameterId.fanTest_ExerciserEnabled],
                pdefs[ParameterId.fanTest_ExerciserLoaded],
                pdefs[ParameterId.fanTest_ExerciserInterval],
                pdefs[ParameterId.fanTest_ExerciserRepeatRate],
                pdefs[ParameterId.fanTest_ExerciserStartDate],
                pdefs[ParameterId.fanTest_ExerciserStartTime],
                pdefs[ParameterId.fanTest_ExerciserDuration],
                pdefs[ParameterId.fanTest_ExerciseRunning],
                pdefs[ParameterId.fanTest_ExerciserSource]);

            rtn.Add(entry);
            return rtn;
        }

        private void CreateColumns(Device device, DataGrid exerciseScheduleEntries)
        {

            // Adds one column per property, in the order reflection returns them, with the
            // property name passed to each column.
            foreach (var pi in typeof(ExerciserScheduleEntry).GetProperties())
            {
                var col = new DefinitionBoundColumn(device, pi.Name, null);
                // FindResource throws if no ColumnHeaderStyle resource can be found.
                col.HeaderStyle = (Style)FindResource("ColumnHeaderStyle");
                exerciseScheduleEntries.Columns.Add(col);
            }

        }

        public List<ExerciserScheduleEntry> ReadExerciserParameters()
        {
            var entries = new List<ExerciserScheduleEntry>();
            // Steps through ids in blocks of nine: 28000, 28009 and so on up to 28180, which gives
            // 21 entries. The last block spans 28180 to 28188. Within each block, offsets 0 to 8
            // map in order to Enabled through Source.
            for (int i = 28000; i < 28188; i += 9)
            {
                var pdefs = device.Product.ParameterDefinitions;

                var entry = new ExerciserScheduleEntry
                    (
                    pdefs[(ParameterId) (i + 0)],
                    pdefs[(ParameterId) (i + 1)],
                    pdefs[(ParameterId) (i + 2)],
                    pdefs[(ParameterId) (i + 3)],
                    pdefs[(ParameterId) (i + 4)],
                    pdefs[(ParameterId) (i + 5)],
                    pdefs[(ParameterId) (i + 6)],
                    pdefs[(ParameterId) (i + 7)],
                    pdefs[(ParameterId) (i + 8)]);

                entries.Add(entry);
                }
            return entries;
            }
        }
}
