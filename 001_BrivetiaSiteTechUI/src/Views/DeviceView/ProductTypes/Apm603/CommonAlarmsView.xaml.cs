/*
 * Builds the common alarms grid for one device: a text column for the alarm number, then one
 * definition-bound column for each other CommonAlarmEntry property, found by reflection. ApmGen4
 * devices lose the Audible column. Rows come from ReadCommonAlarms, which reads 64 blocks of four
 * parameters and keeps the blocks that have a named event.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;

namespace Brivetia.SiteTech.UI.Views.DeviceView.ProductTypes.Apm603
{
    public partial class CommonAlarmsView
    {
        private readonly Device device;

        public ObservableCollection<object> Entries = new ObservableCollection<object>();

        /// <summary>
        /// Parameterless form: no device, no columns and no rows.
        /// </summary>
        public CommonAlarmsView()
        {
            InitializeComponent();
        }

        public CommonAlarmsView(Device device)
        {
            InitializeComponent();

            this.device = device;

            DataGridTextColumn alarmNumCol = new DataGridTextColumn();
            alarmNumCol.Binding = new Binding("AlarmNumber");
            alarmNumCol.Header = "Alarm Number";
            CommonAlarmEntries.Columns.Add(alarmNumCol);

            foreach (var propertyInfo in typeof(CommonAlarmEntry).GetProperties())
            {
                if (propertyInfo.Name == "AlarmNumber") continue;
                DefinitionBoundColumn col = new DefinitionBoundColumn(device, propertyInfo.Name);
                col.HeaderStyle = (Style)FindResource("ColumnHeaderStyle");
                CommonAlarmEntries.Columns.Add(col);
            }

            if (device.ActualProductId == ProductId.ApmGen4)
            {
                // Removes the first column whose header contains "Audible"; First throws when
                // there is none.
                CommonAlarmEntries.Columns.Remove(CommonAlarmEntries.Columns.First(column => column.Header.ToString().Contains("Audible")));
            }

            IList<CommonAlarmEntry> alarms = ReadCommonAlarms();
            CommonAlarmEntries.ItemsSource = alarms;
        }

        private List<CommonAlarmEntry> ReadCommonAlarms()
        {
            List<CommonAlarmEntry> alarms = new List<CommonAlarmEntry>();

            int initialParameterId = 0x14B4;
            int numParameters = 4;
            int alarmCount = 64;
            int alarmNumberForDisplay = 1;

            // Reads 256 ids from 0x14B4, four for each alarm, in the order event name, audible,
            // alarm 2, alarm 1; the entry is then built with alarm 1 before alarm 2. Every id must
            // be in the product's definitions, because the indexer throws on a missing key.
            for (int parameterId = initialParameterId; parameterId < initialParameterId + numParameters * alarmCount; )
            {
                SortedList<ParameterId, ParameterDefinition> defs = device.Product.ParameterDefinitions;
                string alarmNumber = alarmNumberForDisplay.ToString();
                ParameterDefinition eventName = defs[(ParameterId)parameterId++];
                ParameterDefinition audible = defs[(ParameterId)parameterId++];
                ParameterDefinition alarm2 = defs[(ParameterId)parameterId++];
                ParameterDefinition alarm1 = defs[(ParameterId)parameterId++];

                string eventNameValue = device.GetParameterDisplayValue(eventName);
                int numVal;
                // A block is kept only when its event name shows non-empty, non-numeric text.
                // Numbers count kept alarms only: if blocks 1 and 3 are named and block 2 shows
                // "0", they are listed as 1 and 2.
                if (!int.TryParse(eventNameValue, out numVal) && !string.IsNullOrEmpty(eventNameValue))
                {
                    alarms.Add(new CommonAlarmEntry(alarmNumber, eventName, audible, alarm1, alarm2));
                    alarmNumberForDisplay++;
                }
            }
            return alarms;
        }
    }

    /// <summary>
    /// One grid row: the display number and the four parameter definitions whose columns show their
    /// values.
    /// </summary>
    public class CommonAlarmEntry
    {
        public string AlarmNumber { get; set; }
        public ParameterDefinition EventName { get; set; }
        public ParameterDefinition Audible { get; set; }
        public ParameterDefinition Alarm1 { get; set; }
        public ParameterDefinition Alarm2 { get; set; }

        public CommonAlarmEntry(string alarmNumber, ParameterDefinition eventName, ParameterDefinition audible, ParameterDefinition alarm1, ParameterDefinition alarm2)
        {
            AlarmNumber = alarmNumber;
            EventName = eventName;
            Audible = audible;
            Alarm1 = alarm1;
            Alarm2 = alarm2;
        }
    }
}
