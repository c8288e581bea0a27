/*
 * Shows the common alarm table for an MPAC device in a data grid. The device constructor builds
 * the columns: one text column for the alarm number and one DefinitionBoundColumn for each other
 * CommonAlarmEntry property. It then fills the grid from ReadCommonAlarms. That method walks a
 * block of parameter definitions four ids at a time and keeps only the blocks whose first value is
 * a non-numeric text.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;

#endregion

namespace Brivetia.SiteTech.UI.Views.DeviceView.ProductTypes.MpacDm
{
    /// <summary>
    /// One grid row, holding a display number plus the four parameter definitions of one alarm
    /// block.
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

    public partial class CommonAlarmsView : UserControl
    {
        private readonly Device device;
        public ObservableCollection<object> Entries = new ObservableCollection<object>();
        public CommonAlarmsView()
        {
            InitializeComponent();
        }

        public CommonAlarmsView(Device device)
        {
            InitializeComponent();
            this.device = device;
            var numberColumn = new DataGridTextColumn { Binding = new System.Windows.Data.Binding("AlarmNumber"), Header = "Alarm Number" };
            CommonAlarmEntries.Columns.Add(numberColumn);
            // Columns come from reflection over CommonAlarmEntry's public properties, so adding a
            // ParameterDefinition property there adds a column here.
            foreach (var propertyInfo in typeof(CommonAlarmEntry).GetProperties())
            {
                if (propertyInfo.Name == "AlarmNumber") continue;
                var parameterColumn = new DefinitionBoundColumn(device, propertyInfo.Name);
                parameterColumn.HeaderStyle = (Style)FindResource("ColumnHeaderStyle");
                CommonAlarmEntries.Columns.Add(parameterColumn);
            }

            if (device.ActualProductId == ProductId.Mpac1500A)
            {
                // First throws if no column header contains "Audible".
                CommonAlarmEntries.Columns.Remove(CommonAlarmEntries.Columns.First(column => column.Header.ToString().Contains("Audible")));
            }
            CommonAlarmEntries.ItemsSource = ReadCommonAlarms();
        }

        private List<CommonAlarmEntry> ReadCommonAlarms()
        {
            List<CommonAlarmEntry> items = new List<CommonAlarmEntry>();

            // Start of the alarm block: 5300 by default, 5600 for the two V2 products and 5900 for
            // the two V2U products.
            int commonAlarmStartItem = 5300;
            if (device.ActualProductId == ProductId.Mpac1200AV2 || device.ActualProductId == ProductId.Mpac1500AV2)
            {
                commonAlarmStartItem = 5600;
            }
            if (device.ActualProductId == ProductId.Mpac1200AV2U || device.ActualProductId == ProductId.Mpac1500AV2U)
            {
                commonAlarmStartItem = 5900;
            }
            const int stride = 4;   // distance between address of like data (i.e. event)
            const int chunkSize = 64;
            int itemIndex = 1;

            // Visits 64 blocks of four ids. Starting from 5600 that is i = 5600, 5604, … 5852, and
            // the last block uses ids 5852 to 5855.
            for (int i = commonAlarmStartItem; i < commonAlarmStartItem + (stride * chunkSize); i += stride)
            {
                var productItems = device.Product.ParameterDefinitions;
                string alarmNumber = itemIndex.ToString();
                var id1 = productItems[(ParameterId)i];
                var id2 = productItems[(ParameterId)(i + 1)];
                var id3 = productItems[(ParameterId)(i + 2)];
                var id4 = productItems[(ParameterId)(i + 3)];
                var id1Value = device.GetParameterDisplayValue(id1);
                int dummy;
                // A block is kept only when its first value is non-empty and not an integer.
                // itemIndex rises only for kept blocks, so alarm numbers stay consecutive (1, 2,
                // 3…) even when blocks are skipped.
                if (!int.TryParse(id1Value, out dummy) && !string.IsNullOrEmpty(id1Value))
                {
                    // Alarm1 is taken from the fourth id of the block (i + 3) and Alarm2 from the
                    // third (i + 2).
                    items.Add(new CommonAlarmEntry(alarmNumber, id1, id2, id4, id3));
                    itemIndex++;
                }
            }
            return items;
        }
    }
}
