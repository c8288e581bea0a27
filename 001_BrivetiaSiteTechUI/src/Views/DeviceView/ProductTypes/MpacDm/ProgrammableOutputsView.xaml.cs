/*
 * Builds a two-column grid of a device's programmable outputs: a name column bound to OutputName
 * and a DefinitionBoundColumn that reads each row's Event definition into a ParameterBox. The
 * constructor reads the expansion board type in slots B to E. ReadOutputs then picks the product's
 * list of output event parameter IDs, looks up each definition and names it with GetOutputName
 * from the board letter and digit in the definition's name. For the DM1500A and DM1200C, rows
 * whose name is in Isvalidoutput, such as outputs 4 to 6 on a board whose type prints as Power,
 * are left out. The device field must be set before ReadOutputs runs.
 */
namespace Brivetia.SiteTech.UI.Views.DeviceView.ProductTypes.MpacDm
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows.Controls;
    using System.Windows.Data;

    using Brivetia.SiteTech.Identifiers;
    using Brivetia.SiteTech.Network;
    using System.Text.RegularExpressions;

    /// <summary>
    ///   Interaction logic for ProgrammableOutputsView.xaml
    /// </summary>
    public partial class ProgrammableOutputsView
    {
        #region Public fields

        /// <summary>
        /// Array of all programmable outputs for the mpac dm750.
        /// </summary>
        private static int[] MpacDm750 = { (int)ParameterId.ProgrammableOutputA4Event, (int)ParameterId.ProgrammableOutputA5Event };

        /// <summary>
        /// Array of all programmable outputs for the mpac dm 1200
        /// </summary>
        private static int[] MpacDm1200 = { (int)ParameterId.MpacDm1200OutputA4Event
                                                  ,(int)ParameterId.MpacDm1200OutputA5Event
                                                  ,(int)ParameterId.MpacDm1200OutputB1Event
                                                  ,(int)ParameterId.MpacDm1200OutputB2Event
                                                  ,(int)ParameterId.MpacDm1200OutputB3Event
                                                  ,(int)ParameterId.MpacDm1200OutputB4Event
                                                  ,(int)ParameterId.MpacDm1200OutputB5Event
                                                  ,(int)ParameterId.MpacDm1200OutputB6Event
                                                  ,(int)ParameterId.MpacDm1200OutputC1Event
                                                  ,(int)ParameterId.MpacDm1200OutputC2Event
                                                  ,(int)ParameterId.MpacDm1200OutputC3Event
                                                  ,(int)ParameterId.MpacDm1200OutputC4Event
                                                  ,(int)ParameterId.MpacDm1200OutputC5Event
                                                  ,(int)ParameterId.MpacDm1200OutputC6Event
                                                  ,(int)ParameterId.MpacDm1200OutputD1Event
                                                  ,(int)ParameterId.MpacDm1200OutputD2Event
                                                  ,(int)ParameterId.MpacDm1200OutputD3Event
                                                  ,(int)ParameterId.MpacDm1200OutputD4Event
                                                  ,(int)ParameterId.MpacDm1200OutputD5Event
                                                  ,(int)ParameterId.MpacDm1200OutputD6Event
                                                  ,(int)ParameterId.MpacDm1200OutputE1Event
                                                  ,(int)ParameterId.MpacDm1200OutputE2Event
                                                  ,(int)ParameterId.MpacDm1200OutputE3Event
                                                  ,(int)ParameterId.MpacDm1200OutputE4Event
                                                  ,(int)ParameterId.MpacDm1200OutputE5Event
                                                  ,(int)ParameterId.MpacDm1200OutputE6Event
                                                  };

        /// <summary>
        /// Array of all programmable outputs for the mpac dm 1500
        /// </summary>
        private static int[] MpacDm1500 = { (int)ParameterId.MpacDm1500OutputA4Event
                                                  ,(int)ParameterId.MpacDm1500OutputA5Event
                                                  ,(int)ParameterId.MpacDm1500OutputB1Event
                                                  ,(int)ParameterId.MpacDm1500OutputB2Event
                                                  ,(int)ParameterId.MpacDm1500OutputB3Event
                                                  ,(int)ParameterId.MpacDm1500OutputB4Event
                                                  ,(int)ParameterId.MpacDm1500OutputB5Event
                                                  ,(int)ParameterId.MpacDm1500OutputB6Event
                                                  ,(int)ParameterId.MpacDm1500OutputC1Event
                                                  ,(int)ParameterId.MpacDm1500OutputC2Event
                                                  ,(int)ParameterId.MpacDm1500OutputC3Event
                                                  ,(int)ParameterId.MpacDm1500OutputC4Event
                                                  ,(int)ParameterId.MpacDm1500OutputC5Event
                                                  ,(int)ParameterId.MpacDm1500OutputC6Event
                                                  ,(int)ParameterId.MpacDm1500OutputD1Event
                                                  ,(int)ParameterId.MpacDm1500OutputD2Event
                                                  ,(int)ParameterId.MpacDm1500OutputD3Event
                                                  ,(int)ParameterId.MpacDm1500OutputD4Event
                                                  ,(int)ParameterId.MpacDm1500OutputD5Event
                                                  ,(int)ParameterId.MpacDm1500OutputD6Event
                                                  ,(int)ParameterId.MpacDm1500OutputE1Event
                                                  ,(int)ParameterId.MpacDm1500OutputE2Event
                                                  ,(int)ParameterId.MpacDm1500OutputE3Event
                                                  ,(int)ParameterId.MpacDm1500OutputE4Event
                                                  ,(int)ParameterId.MpacDm1500OutputE5Event
                                                  ,(int)ParameterId.MpacDm1500OutputE6Event
                                                  };

        /// <summary>
        /// Names that ReadOutputs drops for the DM1500A and DM1200C. The Power entries match
        /// GetOutputName's text when a slot's board type prints as Power, e.g. output B5 on such a
        /// board is named "Power B5". Outputs 1 to 3 on that board are kept, since only 4 to 6 are
        /// listed.
        /// </summary>
        public static List<string> Isvalidoutput = new List<string> { "Power B4", "Power B5", "Power B6", "Power C4", "Power C5", "Power C6", "Power D4", "Power D5", "Power D6", "Power E5", "Power E6",
"Power E4","No Board Installed"};

        #endregion

        #region Fields

        /// <summary>
        /// Set by the device constructor and read by ReadOutputs to choose the product's output
        /// list and to find each definition.
        /// </summary>
        private Device device;

        #endregion

        #region Public fields

        public ObservableCollection<object> Entries = new ObservableCollection<object>();
        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="ProgrammableOutputsView" /> class.
        /// </summary>
        public ProgrammableOutputsView()
        {
            // Builds only the XAML content; no columns or rows are added and device stays null.
            this.InitializeComponent();
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="ProgrammableOutputsView" /> class.
        /// </summary>
        /// <param name="device">The <see cref="Device" /> that the view will display.</param>
        public ProgrammableOutputsView(Device device)
        {
            this.InitializeComponent();

            this.device = device;
            // Five default-valued slots for the DM750, which reads no board IDs; other products
            // replace this with the four slots B to E parsed below.
            var boards = new ExpansionBoard[5];
            if (device.ActualProductId != ProductId.MpacDm750)
            {
                // Order B, C, D, E must match the "BCDE" string in GetOutputName, which turns a
                // board letter into an index here. Each ID value is turned to text and parsed back
                // as an ExpansionBoard: a numeric string becomes that enum value, and text that is
                // neither a number nor a member name throws.
                boards = new[]
                {
               (ExpansionBoard)System.Enum.Parse(typeof(ExpansionBoard), device.GetParameterValue(ParameterId.ExpansionBoardIdB, 0).ToString()),
                (ExpansionBoard)System.Enum.Parse(typeof(ExpansionBoard), device.GetParameterValue(ParameterId.ExpansionBoardIdC, 0).ToString()),
                (ExpansionBoard)System.Enum.Parse(typeof(ExpansionBoard), device.GetParameterValue(ParameterId.ExpansionBoardIdD, 0).ToString()),
                (ExpansionBoard)System.Enum.Parse(typeof(ExpansionBoard), device.GetParameterValue(ParameterId.ExpansionBoardIdE, 0).ToString())
                };
            }
            // Shows the display name built by GetOutputName.
            var nameColumn = new DataGridTextColumn
            {
                Binding = new Binding("OutputName"),
                Header = "Output Name"
            };
            this.ProgrammableOutputEntries.Columns.Add(nameColumn);

            // The column's header and lookup name are both Event, so it reads each row's Event
            // property and renders that definition in a ParameterBox for this device.
            this.ProgrammableOutputEntries.Columns.Add(new DefinitionBoundColumn(device, "Event"));

            // Runs after device is set and both columns exist; rows are built once here from a
            // plain list, not an observable one.
            this.ProgrammableOutputEntries.ItemsSource = this.ReadOutputs(boards);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns one row per output event ID in the product's list, in list order, minus any
        /// filtered names.
        /// </summary>
        private List<ProgrammableOutputEntry> ReadOutputs(ExpansionBoard[] addOnBoards)
        {
            var entries = new List<ProgrammableOutputEntry>();
            // Start from the DM750 list; the 1200 and 1500 variants override it, and any other
            // product keeps it.
            var progOutputs = MpacDm750;
            if (device.ActualProductId == ProductId.MpacDm1200 || device.ActualProductId == ProductId.MpacDm1200C)
            {
                progOutputs = MpacDm1200;
            }

            if (device.ActualProductId == ProductId.MpacDm1500 || device.ActualProductId == ProductId.MpacDm1500A)
            {
                progOutputs = MpacDm1500;
            }

            // Only these two variants filter; for the others every output appears, including ones
            // on empty slots or Power boards.
            if (device.ActualProductId == ProductId.MpacDm1500A || device.ActualProductId == ProductId.MpacDm1200C)
            {
                foreach (var eventId in progOutputs)
                {
                    var definition = this.device.Product.ParameterDefinitions[(ParameterId)eventId];
                    GetOutputName(definition, addOnBoards);
                    // The name is built before the row is added so it can be checked against
                    // Isvalidoutput.
                    var programmableOutputEntry = new ProgrammableOutputEntry(GetOutputName(definition, addOnBoards), definition);

                    if (!Isvalidoutput.Contains(programmableOutputEntry.OutputName))
                    {
                        entries.Add(programmableOutputEntry);
                    }
                }
            }

            else
            {
                // Adds one row per ID in list order with no filtering.
                foreach (var eventId in progOutputs)
                {
                    var definition = this.device.Product.ParameterDefinitions[(ParameterId)eventId];

                    entries.Add(new ProgrammableOutputEntry(
                        GetOutputName(definition, addOnBoards), definition));
                }
            }
            return entries;
        }

        /// <summary>
        /// Takes the letter and digit before " Event" in the definition name, e.g. "... D3 Event"
        /// gives board D and index 3.
        /// </summary>
        private static string GetOutputName(ParameterDefinition outputDef, ExpansionBoard[] boards)
        {
            var reg = new Regex(@"\s(\w)(\d) Event");
            var match = reg.Match(outputDef.Name);

            var board = match.Groups[1].Value;
            var index = match.Groups[2].Value;

            // Board A is the main board and returns before boards is indexed, so the DM750's
            // unparsed array is never read for these names.
            if (board == "A")
            {
                return "Mainboard Output " + index;
            }

            string boardNames = "BCDE";
            // D sits at position 2 in "BCDE", so boards[2] holds slot D's board type.
            int boardIndex = boardNames.IndexOf(board);

            // An empty slot yields a fixed name, which the filtered products then drop through
            // Isvalidoutput.
            if (boards[boardIndex] == ExpansionBoard.None)
            {
                return "No Board Installed";
            }

            // Board type's enum name, a space, then letter and digit, e.g. a Power board in slot D
            // gives "Power D3".
            return boards[boardIndex] + " " + board + index;
        }

        #endregion

        /// <summary>
        ///   A row of the programmable outputs grid: the output's display name and its event parameter.
        /// </summary>
        public class ProgrammableOutputEntry
        {
            public ProgrammableOutputEntry(string name, ParameterDefinition @event)
            {
                OutputName = name;
                Event = @event;
            }

            public string OutputName { get; set; }

            public ParameterDefinition Event { get; set; }
        }
    }
}
