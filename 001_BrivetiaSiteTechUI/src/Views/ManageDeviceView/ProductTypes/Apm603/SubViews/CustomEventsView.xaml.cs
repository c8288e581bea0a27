/*
 * Shows a WPF data grid of 32 custom event rows for an APM603 device and checks edits to it before
 * they are committed. The constructor adds eight columns, then fills the grid with rows of
 * ParameterDefinition objects looked up by id from the device's product definitions. The key
 * handler works on the pending changes held by ParameterBox. When Return is pressed, it checks in
 * turn that the address is not a mock, that the device mode is Stop, that exactly one change is
 * pending, that an RSA input value is from 0 to 32, and that no pending change has an error. It
 * then either applies the pending changes or shows a message and clears them.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Views.DeviceView;

namespace Brivetia.SiteTech.UI.Views.ManageDeviceView.ProductTypes.Apm603.SubViews
{
    /// <summary>
    /// Interaction logic for CustomEventsView.xaml
    /// </summary>
    public partial class CustomEventsView
    {
        /// <summary>
        /// Device whose product definitions fill the rows and whose address, mode parameter and
        /// ActualProductId drive the checks. It is set once in the constructor and read by both
        /// PopulateCustomEventSetup and the key handler.
        /// </summary>
        private readonly Device device;

        /// <summary>
        /// Column order here sets the on-screen order. The first string given to each column equals
        /// a CustomEventsSetup property name, so renaming a property means changing the matching
        /// string as well. The second string is the header text.
        /// </summary>
        public CustomEventsView(Device device)
        {
            // Must run first: it creates CustomEventsSetupDataGrid from the XAML, and every later
            // line in this constructor uses that grid.
            InitializeComponent();
            // Assigned before PopulateCustomEventSetup is called, because that method reads device
            // through this field; swapping the order would make it dereference null.
            this.device = device;

            CustomEventsSetupDataGrid.Columns.Add(new DefinitionBoundColumn(device, "EventName", "Event Name"));
            CustomEventsSetupDataGrid.Columns.Add(new DefinitionBoundColumn(device, "SignalCanonicalName", "Signal Status"));
            CustomEventsSetupDataGrid.Columns.Add(new DefinitionBoundColumn(device, "TimeOn", "Active Delay (s)"));
            CustomEventsSetupDataGrid.Columns.Add(new DefinitionBoundColumn(device, "InhibitType", "Inhibit Type"));
            CustomEventsSetupDataGrid.Columns.Add(new DefinitionBoundColumn(device, "InhibitDelay", "Inhibit Delay (s)"));
            CustomEventsSetupDataGrid.Columns.Add(new DefinitionBoundColumn(device, "Enable", "Enable (On/Off)"));
            // The header tells the user that 0 means no input is assigned, and the Return handler
            // accepts only 0 to 32 for this column's ids.
            CustomEventsSetupDataGrid.Columns.Add(new DefinitionBoundColumn(device, "RsaProgramableInput", "RSA Programmable Input (0 = Not Assigned)"));
            CustomEventsSetupDataGrid.Columns.Add(new DefinitionBoundColumn(device, "EventSeverity", "Severity"));

            // A device that is not an APM603 gets null here, so the grid is given no item source.
            // A missing definition id throws during this call, so the constructor itself fails.
            CustomEventsSetupDataGrid.ItemsSource = PopulateCustomEventSetup();
        }

        /// <summary>
        /// Builds 32 rows, one per custom event slot. Each of the eight properties draws its ids
        /// from its own run of 32 consecutive ids, and row n adds n to the start of that run. Row 0
        /// uses 5242, 5306, 5338, 5370, 5402, 5434, 5498 and 5466, row 1 uses each of those plus
        /// one, and row 31 ends with 5273 for the first property and 5497 for the last.
        /// </summary>
        private IEnumerable<CustomEventsSetup> PopulateCustomEventSetup()
        {
            // The SortedList indexer throws KeyNotFoundException when the product has no
            // definition for an id, so all 256 ids looked up below must be present.
            SortedList<ParameterId, ParameterDefinition> definitions = device.Product.ParameterDefinitions;

            // Only an ActualProductId equal to Apm603 builds rows; any other value skips every
            // lookup.
            if (device.ActualProductId == ProductId.Apm603)
                return new List<CustomEventsSetup>(
                    new[]
                        {
                            new CustomEventsSetup(
                definitions[(ParameterId)5242], 
                definitions[(ParameterId)5306], 
                definitions[(ParameterId)5338], 
                definitions[(ParameterId)5370],
                definitions[(ParameterId)5402],
                definitions[(ParameterId)5434],
                definitions[(ParameterId)5498],
                definitions[(ParameterId)5466]),
                new CustomEventsSetup(
                definitions[(ParameterId)5243],
                definitions[(ParameterId)5307],
                definitions[(ParameterId)5339],
                definitions[(ParameterId)5371],
                definitions[(ParameterId)5403],
                definitions[(ParameterId)5435],
                definitions[(ParameterId)5499],
                definitions[(ParameterId)5467]),
                new CustomEventsSetup(
                definitions[(ParameterId)5244],
                definitions[(ParameterId)5308],
                definitions[(ParameterId)5340],
                definitions[(ParameterId)5372],
                definitions[(ParameterId)5404],
                definitions[(ParameterId)5436],
                definitions[(ParameterId)5500],
                definitions[(ParameterId)5468]),
                new CustomEventsSetup(
                definitions[(ParameterId)5245],
                definitions[(ParameterId)5309],
                definitions[(ParameterId)5341],
                definitions[(ParameterId)5373],
                definitions[(ParameterId)5405],
                definitions[(ParameterId)5437],
                definitions[(ParameterId)5501],
                definitions[(ParameterId)5469]),
                new CustomEventsSetup(
                definitions[(ParameterId)5246],
                definitions[(ParameterId)5310],
                definitions[(ParameterId)5342],
                definitions[(ParameterId)5374],
                definitions[(ParameterId)5406],
                definitions[(ParameterId)5438],
                definitions[(ParameterId)5502],
                definitions[(ParameterId)5470]),
                new CustomEventsSetup(
                definitions[(ParameterId)5247],
                definitions[(ParameterId)5311],
                definitions[(ParameterId)5343],
                definitions[(ParameterId)5375],
                definitions[(ParameterId)5407],
                definitions[(ParameterId)5439],
                definitions[(ParameterId)5503],
                definitions[(ParameterId)5471]),
                new CustomEventsSetup(
                definitions[(ParameterId)5248],
                definitions[(ParameterId)5312],
                definitions[(ParameterId)5344],
                definitions[(ParameterId)5376],
                definitions[(ParameterId)5408],
                definitions[(ParameterId)5440],
                definitions[(ParameterId)5504],
                definitions[(ParameterId)5472]),
                new CustomEventsSetup(
                definitions[(ParameterId)5249],
                definitions[(ParameterId)5313],
                definitions[(ParameterId)5345],
                definitions[(ParameterId)5377],
                definitions[(ParameterId)5409],
                definitions[(ParameterId)5441],
                definitions[(ParameterId)5505],
                definitions[(ParameterId)5473]),
                new CustomEventsSetup(
                definitions[(ParameterId)5250],
                definitions[(ParameterId)5314],
                definitions[(ParameterId)5346],
                definitions[(ParameterId)5378],
                definitions[(ParameterId)5410],
                definitions[(ParameterId)5442],
                definitions[(ParameterId)5506],
                definitions[(ParameterId)5474]),
                new CustomEventsSetup(
                definitions[(ParameterId)5251],
                definitions[(ParameterId)5315],
                definitions[(ParameterId)5347],
                definitions[(ParameterId)5379],
                definitions[(ParameterId)5411],
                definitions[(ParameterId)5443],
                definitions[(ParameterId)5507],
                definitions[(ParameterId)5475]),
                new CustomEventsSetup(
                definitions[(ParameterId)5252],
                definitions[(ParameterId)5316],
                definitions[(ParameterId)5348],
                definitions[(ParameterId)5380],
                definitions[(ParameterId)5412],
                definitions[(ParameterId)5444],
                definitions[(ParameterId)5508],
                definitions[(ParameterId)5476]),
                new CustomEventsSetup(
                definitions[(ParameterId)5253],
                definitions[(ParameterId)5317],
                definitions[(ParameterId)5349],
                definitions[(ParameterId)5381],
                definitions[(ParameterId)5413],
                definitions[(ParameterId)5445],
                definitions[(ParameterId)5509],
                definitions[(ParameterId)5477]),
                new CustomEventsSetup(
                definitions[(ParameterId)5254],
                definitions[(ParameterId)5318],
                definitions[(ParameterId)5350],
                definitions[(ParameterId)5382],
                definitions[(ParameterId)5414],
                definitions[(ParameterId)5446],
                definitions[(ParameterId)5510],
                definitions[(ParameterId)5478]),
                new CustomEventsSetup(
                definitions[(ParameterId)5255],
                definitions[(ParameterId)5319],
                definitions[(ParameterId)5351],
                definitions[(ParameterId)5383],
                definitions[(ParameterId)5415],
                definitions[(ParameterId)5447],
                definitions[(ParameterId)5511],
                definitions[(ParameterId)5479]),
                new CustomEventsSetup(
                definitions[(ParameterId)5256],
                definitions[(ParameterId)5320],
                definitions[(ParameterId)5352],
                definitions[(ParameterId)5384],
                definitions[(ParameterId)5416],
                definitions[(ParameterId)5448],
                definitions[(ParameterId)5512],
                definitions[(ParameterId)5480]),
                new CustomEventsSetup(
                definitions[(ParameterId)5257],
                definitions[(ParameterId)5321],
                definitions[(ParameterId)5353],
                definitions[(ParameterId)5385],
                definitions[(ParameterId)5417],
                definitions[(ParameterId)5449],
                definitions[(ParameterId)5513],
                definitions[(ParameterId)5481]),
                new CustomEventsSetup(
                definitions[(ParameterId)5258],
                definitions[(ParameterId)5322],
                definitions[(ParameterId)5354],
                definitions[(ParameterId)5386],
                definitions[(ParameterId)5418],
                definitions[(ParameterId)5450],
                definitions[(ParameterId)5514],
                definitions[(ParameterId)5482]),
                new CustomEventsSetup(
                definitions[(ParameterId)5259],
                definitions[(ParameterId)5323],
                definitions[(ParameterId)5355],
                definitions[(ParameterId)5387],
                definitions[(ParameterId)5419],
                definitions[(ParameterId)5451],
                definitions[(ParameterId)5515],
                definitions[(ParameterId)5483]),
                new CustomEventsSetup(
                definitions[(ParameterId)5260],
                definitions[(ParameterId)5324],
                definitions[(ParameterId)5356],
                definitions[(ParameterId)5388],
                definitions[(ParameterId)5420],
                definitions[(ParameterId)5452],
                definitions[(ParameterId)5516],
                definitions[(ParameterId)5484]),
                new CustomEventsSetup(
                definitions[(ParameterId)5261],
                definitions[(ParameterId)5325],
                definitions[(ParameterId)5357],
                definitions[(ParameterId)5389],
                definitions[(ParameterId)5421],
                definitions[(ParameterId)5453],
                definitions[(ParameterId)5517],
                definitions[(ParameterId)5485]),
                new CustomEventsSetup(
                definitions[(ParameterId)5262],
                definitions[(ParameterId)5326],
                definitions[(ParameterId)5358],
                definitions[(ParameterId)5390],
                definitions[(ParameterId)5422],
                definitions[(ParameterId)5454],
                definitions[(ParameterId)5518],
                definitions[(ParameterId)5486]),
                new CustomEventsSetup(
                definitions[(ParameterId)5263],
                definitions[(ParameterId)5327],
                definitions[(ParameterId)5359],
                definitions[(ParameterId)5391],
                definitions[(ParameterId)5423],
                definitions[(ParameterId)5455],
                definitions[(ParameterId)5519],
                definitions[(ParameterId)5487]),
                new CustomEventsSetup(
                definitions[(ParameterId)5264],
                definitions[(ParameterId)5328],
                definitions[(ParameterId)5360],
                definitions[(ParameterId)5392],
                definitions[(ParameterId)5424],
                definitions[(ParameterId)5456],
                definitions[(ParameterId)5520],
                definitions[(ParameterId)5488]),
                new CustomEventsSetup(
                definitions[(ParameterId)5265],
                definitions[(ParameterId)5329],
                definitions[(ParameterId)5361],
                definitions[(ParameterId)5393],
                definitions[(ParameterId)5425],
                definitions[(ParameterId)5457],
                definitions[(ParameterId)5521],
                definitions[(ParameterId)5489]),
                new CustomEventsSetup(
                definitions[(ParameterId)5266],
                definitions[(ParameterId)5330],
                definitions[(ParameterId)5362],
                definitions[(ParameterId)5394],
                definitions[(ParameterId)5426],
                definitions[(ParameterId)5458],
                definitions[(ParameterId)5522],
                definitions[(ParameterId)5490]),
                new CustomEventsSetup(
                definitions[(ParameterId)5267],
                definitions[(ParameterId)5331],
                definitions[(ParameterId)5363],
                definitions[(ParameterId)5395],
                definitions[(ParameterId)5427],
                definitions[(ParameterId)5459],
                definitions[(ParameterId)5523],
                definitions[(ParameterId)5491]),
                new CustomEventsSetup(
                definitions[(ParameterId)5268],
                definitions[(ParameterId)5332],
                definitions[(ParameterId)5364],
                definitions[(ParameterId)5396],
                definitions[(ParameterId)5428],
                definitions[(ParameterId)5460],
                definitions[(ParameterId)5524],
                definitions[(ParameterId)5492]),
                new CustomEventsSetup(
                definitions[(ParameterId)5269],
                definitions[(ParameterId)5333],
                definitions[(ParameterId)5365],
                definitions[(ParameterId)5397],
                definitions[(ParameterId)5429],
                definitions[(ParameterId)5461],
                definitions[(ParameterId)5525],
                definitions[(ParameterId)5493]),
                new CustomEventsSetup(
                definitions[(ParameterId)5270],
                definitions[(ParameterId)5334],
                definitions[(ParameterId)5366],
                definitions[(ParameterId)5398],
                definitions[(ParameterId)5430],
                definitions[(ParameterId)5462],
                definitions[(ParameterId)5526],
                definitions[(ParameterId)5494]),
                new CustomEventsSetup(
                definitions[(ParameterId)5271],
                definitions[(ParameterId)5335],
                definitions[(ParameterId)5367],
                definitions[(ParameterId)5399],
                definitions[(ParameterId)5431],
                definitions[(ParameterId)5463],
                definitions[(ParameterId)5527],
                definitions[(ParameterId)5495]),
                new CustomEventsSetup(
                definitions[(ParameterId)5272],
                definitions[(ParameterId)5336],
                definitions[(ParameterId)5368],
                definitions[(ParameterId)5400],
                definitions[(ParameterId)5432],
                definitions[(ParameterId)5464],
                definitions[(ParameterId)5528],
                definitions[(ParameterId)5496]),
                new CustomEventsSetup(
                definitions[(ParameterId)5273],
                definitions[(ParameterId)5337],
                definitions[(ParameterId)5369],
                definitions[(ParameterId)5401],
                definitions[(ParameterId)5433],
                definitions[(ParameterId)5465],
                definitions[(ParameterId)5529],
                definitions[(ParameterId)5497])});

            // Reached only for devices that are not APM603, which get null rather than an empty
            // list.
            return null;
        }

        /// <summary>
        /// Treats Return in the grid as the commit step for the changes in
        /// ParameterBox.PendingChanges. Every path past the first two checks ends by either
        /// applying or clearing those changes, and each rejection shows a message box first, so a
        /// refused edit is discarded rather than left pending. Other keys, and Return with a null
        /// OriginalSource, do nothing.
        /// </summary>
        private void CustomEventsSetupDataGrid_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // OriginalSource is the element that raised the key event; it is needed further down
            // to read the text of the edited TextBox.
            if (e.Key == System.Windows.Input.Key.Return && e.OriginalSource != null)
            {
                // Contains here is a case-sensitive match, so only the lowercase text mock
                // anywhere in the address blocks the save.
                if (device.Address.Contains("mock"))
                {
                    MessageBox.Show("Mock Device Added - Not allowed in this State", "Save Custom Event",
                            MessageBoxButton.OK, MessageBoxImage.Asterisk);

                    // Discards the pending edits instead of applying them.
                    ParameterBox.ClearPendingChanges();
                }
                else
                {
                    // Reads parameter 4195 from the device and casts it to Apm603Mode. The name is
                    // kept as text for the refusal message in the else branch.
                    Apm603Mode gensetState = (Apm603Mode)device.GetParameterValue((ParameterId)4195);
                    string gensetStateName = gensetState.ToString();
                    // Only Stop allows saving. Any other mode, including a value outside the enum
                    // that ToString prints as a number, goes to the refusal branch.
                    if (gensetState == Apm603Mode.Stop)
                    {
                        // Exactly one pending change is required. Zero pending changes also fails
                        // this test and shows the one-at-a-time message, and two or more are all
                        // discarded together.
                        if (ParameterBox.PendingChanges.Count == 1)
                        {
                            // Comparing GetType with typeof matches only an exact TextBox, not a
                            // subclass. Return pressed on any other element skips the range check
                            // and goes straight to the error check.
                            Type sender1 = e.OriginalSource.GetType();
                            ParameterDefinition definition = null;

                            if (sender1 == typeof(TextBox))
                            {

                                // Count was already checked to be 1, so this loop runs once and
                                // takes the definition of the single pending change.
                                foreach (var customEventPendingChange in ParameterBox.PendingChanges)
                                {
                                    definition = customEventPendingChange.Value.Definition;
                                }

                                // Ids 5498 to 5529 are the run passed as the seventh,
                                // RsaProgramableInput, argument in PopulateCustomEventSetup, so
                                // only that column gets the 0 to 32 check. Every other id matches
                                // no case and passes through untouched.
                                switch (definition.Id)
                                {
                                    case (ParameterId)5498:
                                    case (ParameterId)5499:
                                    case (ParameterId)5500:
                                    case (ParameterId)5501:
                                    case (ParameterId)5502:
                                    case (ParameterId)5503:
                                    case (ParameterId)5504:
                                    case (ParameterId)5505:
                                    case (ParameterId)5506:
                                    case (ParameterId)5507:
                                    case (ParameterId)5508:
                                    case (ParameterId)5509:
                                    case (ParameterId)5510:
                                    case (ParameterId)5511:
                                    case (ParameterId)5512:
                                    case (ParameterId)5513:
                                    case (ParameterId)5514:
                                    case (ParameterId)5515:
                                    case (ParameterId)5516:
                                    case (ParameterId)5517:
                                    case (ParameterId)5518:
                                    case (ParameterId)5519:
                                    case (ParameterId)5520:
                                    case (ParameterId)5521:
                                    case (ParameterId)5522:
                                    case (ParameterId)5523:
                                    case (ParameterId)5524:
                                    case (ParameterId)5525:
                                    case (ParameterId)5526:
                                    case (ParameterId)5527:
                                    case (ParameterId)5528:
                                    case (ParameterId)5529:
                                        // OriginalSource was already confirmed to be exactly a
                                        // TextBox, so this cast does not yield null.
                                        var textbox1 = e.OriginalSource as TextBox;
                                        int number1 = 0;
                                        // Empty or non-integer text skips the range check and is
                                        // left to the Error test below. For example, "abc" passes
                                        // here, while "7" parses to 7 and is in range.
                                        if (textbox1.Text != string.Empty && int.TryParse(textbox1.Text, out number1))
                                        {
                                            // Both bounds are inclusive, so 0 and 32 are accepted.
                                            // A value such as 33 or -1 shows the message, clears
                                            // the pending edit and returns before anything is
                                            // applied.
                                            if (number1 < 0 || number1 > 32)
                                            {
                                                MessageBox.Show("Enter numeric value in between 0 to 32", "Validation Error!!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                                ParameterBox.ClearPendingChanges();
                                                return;
                                            }
                                        }
                                        // An in-range or unparsed value also ends up here, letting
                                        // the Error check run next.
                                        break;
                                }
                            }

                            // Set when any pending change carries an Error. The loop visits every
                            // change rather than stopping at the first one, so each Error is reset
                            // to null before the decision below.
                            bool flag = false;
                            foreach (var pendingChange in ParameterBox.PendingChanges.Values)
                            {
                                if (pendingChange.Error != null)
                                {
                                    pendingChange.Error = null;
                                    flag = true;
                                }
                            }

                            // Any flagged error discards all pending changes. Only when none had
                            // an error are they applied, and this is the one place in the handler
                            // that calls ApplyPendingChanges.
                            if (flag)
                            {
                                MessageBox.Show("The parameter value is not in a valid format.", "Validation Error!!",
                                    MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                ParameterBox.ClearPendingChanges();
                            }
                            else
                                ParameterBox.ApplyPendingChanges();
                        }
                        else
                        {
                            // Clears every pending change, not just the extra ones, so the user
                            // has to enter the single edit they want again.
                            MessageBox.Show("Only one custom event parameter can be edited at a time", "Validation Error!!",
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);

                            ParameterBox.ClearPendingChanges();
                        }
                    }
                    else
                    {
                        // Any mode other than Stop discards the pending edits after telling the
                        // user which mode blocked the save.
                        MessageBox.Show("Genset State: " + gensetStateName + " - Not allowed in this State",
                            "Save Custom Event", MessageBoxButton.OK, MessageBoxImage.Asterisk);

                        ParameterBox.ClearPendingChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Row object for the grid. It holds the eight ParameterDefinition objects of one custom
        /// event slot, one per column, and its property names equal the strings given to the
        /// columns in the constructor.
        /// </summary>
        public class CustomEventsSetup
        {
            public ParameterDefinition EventName { get; set; }
            public ParameterDefinition SignalCanonicalName { get; set; }
            public ParameterDefinition TimeOn { get; set; }
            public ParameterDefinition InhibitType { get; set; }
            public ParameterDefinition InhibitDelay { get; set; }
            public ParameterDefinition Enable { get; set; }
            public ParameterDefinition RsaProgramableInput { get; set; }
            public ParameterDefinition EventSeverity { get; set; }

            /// <summary>
            /// Argument order must match the lookups in PopulateCustomEventSetup, where the seventh
            /// argument takes ids from 5498 up and the eighth from 5466 up. The key handler picks
            /// the range check by id, not by column, so reordering here changes which header that
            /// check sits under.
            /// </summary>
            public CustomEventsSetup(ParameterDefinition eventName, ParameterDefinition signalCanonicalName, ParameterDefinition timeOn, ParameterDefinition inhibitType,
            ParameterDefinition inhibitDelay, ParameterDefinition enable, ParameterDefinition rsaProgramableInput, ParameterDefinition eventSeverity)
            {
                EventName = eventName;
                SignalCanonicalName = signalCanonicalName;
                TimeOn = timeOn;
                InhibitType = inhibitType;
                InhibitDelay = inhibitDelay;
                Enable = enable;
                RsaProgramableInput = rsaProgramableInput;
                EventSeverity = eventSeverity;
            }
        }

    }
}
