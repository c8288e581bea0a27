/*
 * Builds a two-column grid of a device's programmable inputs: a name column and a
 * DefinitionBoundColumn that reads each row's Event definition and shows it in a ParameterBox. The
 * constructor reads which expansion board sits in slots B to E from device parameters.
 * ReadProgInputs then picks the product's list of event parameter IDs, looks up each definition
 * and names it with GetInputName. The device field must be set before ReadProgInputs runs, since
 * it reads the product from it. For the DM1500A and DM1200C, rows named in IsvalidInput are left
 * out of the grid.
 */
namespace Brivetia.SiteTech.UI.Views.DeviceView.ProductTypes.MpacDm
{
    using System.Collections.Generic;
    using System.Windows.Controls;
    using System.Windows.Data;

    using Brivetia.SiteTech.Identifiers;
    using Brivetia.SiteTech.Network;
    using System.Text.RegularExpressions;

    /// <summary>
    ///   Interaction logic for ProgrammableInputsView.xaml
    /// </summary>
    public partial class ProgrammableInputsView
    {
        #region Public fields

        /// <summary>
        /// array of parametereId's for mpac dm750 programmable inputs
        /// </summary>
        private static int[] MpacDm750 = { (int)ParameterId.ProgrammableInputA4Event, (int)ParameterId.ProgrammableInputA5Event };

        /// <summary>
        /// Array of all programmable inputs for the mpac dm1200
        /// </summary>
        private static int[] MpacDm1200 = { (int)ParameterId.MpacDm1200ProgrammableInputA4Event, (int)ParameterId.MpacDm1200ProgrammableInputA5Event, (int)ParameterId.ExpansionBoardB4Event, (int)ParameterId.ExpansionBoardB5Event, (int)ParameterId.ExpansionBoardC4Event, (int)ParameterId.ExpansionBoardC5Event, (int)ParameterId.ExpansionBoardD4Event, (int)ParameterId.ExpansionBoardD5Event, (int)ParameterId.ExpansionBoardE4Event, (int)ParameterId.ExpansionBoardE5Event };

        /// <summary>
        /// Array of all programmable inputs for the mpac dm1500
        /// </summary>
        private static int[] MpacDm1500 = { (int)ParameterId.MpacDm1500ProgrammableInputA4Event, (int)ParameterId.MpacDm1500ProgrammableInputA5Event, (int)ParameterId.MpacDm1500ExpansionBoardB4Event, (int)ParameterId.MpacDm1500ExpansionBoardB5Event, (int)ParameterId.MpacDm1500ExpansionBoardC4Event, (int)ParameterId.MpacDm1500ExpansionBoardC5Event, (int)ParameterId.MpacDm1500ExpansionBoardD4Event, (int)ParameterId.MpacDm1500ExpansionBoardD5Event, (int)ParameterId.MpacDm1500ExpansionBoardE4Event, (int)ParameterId.MpacDm1500ExpansionBoardE5Event };

        /// <summary>
        /// Input names that ReadProgInputs drops for the DM1500A and DM1200C; GetInputName returns
        /// exactly this text when a slot's board is ExpansionBoard.None.
        /// </summary>
        public static List<string> IsvalidInput = new List<string> { "No Board Installed" };

        #endregion

        #region Fields

        private Dictionary<string, string> boardLetterToName = new Dictionary<string, string>();
        private Device device;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="ProgrammableInputsView" /> class.
        /// </summary>
        public ProgrammableInputsView()
        {
            // Builds only the XAML content; no columns or rows are added and device stays null.
            this.InitializeComponent();
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="ProgrammableInputsView" /> class.
        /// </summary>
        /// <param name="device">The <see cref="Device" /> that the view will display.</param>
        public ProgrammableInputsView(Device device)
        {
            InitializeComponent();

            this.device = device;

            var nameColumn = new DataGridTextColumn { Binding = new Binding("InputName"), Header = "Input Name" };

            // Stays empty for the DM750; GetInputName only indexes this array for board letters
            // other than A.
            var boards = new ExpansionBoard[0];
            if (device.ActualProductId != ProductId.MpacDm750)
            {
                // One entry per slot in order B, C, D, E, matching the "BCDE" lookup in
                // GetInputName. Each board ID value is turned into text and parsed back as an
                // ExpansionBoard: a numeric string becomes that enum value, and text that is
                // neither a number nor a member name throws.
                boards = new[]
                {
                       (ExpansionBoard)System.Enum.Parse(typeof(ExpansionBoard), device.GetParameterValue(ParameterId.ExpansionBoardIdB, 0).ToString()),
                        (ExpansionBoard)System.Enum.Parse(typeof(ExpansionBoard), device.GetParameterValue(ParameterId.ExpansionBoardIdC, 0).ToString()),
                        (ExpansionBoard)System.Enum.Parse(typeof(ExpansionBoard), device.GetParameterValue(ParameterId.ExpansionBoardIdD, 0).ToString()),
                        (ExpansionBoard)System.Enum.Parse(typeof(ExpansionBoard), device.GetParameterValue(ParameterId.ExpansionBoardIdE, 0).ToString())
                };
            }
            this.boardLetterToName.Add("A", "Main Board");

            this.ProgrammableInputEntries.Columns.Add(nameColumn);

            // The column reads the Event property of each row and shows that definition in a
            // ParameterBox for this device.
            this.ProgrammableInputEntries.Columns.Add(
                new DefinitionBoundColumn(device, "Event"));

            // Runs last so that device is already set and both columns exist; rows are built once
            // here from a plain list.
            this.ProgrammableInputEntries.ItemsSource = this.ReadProgInputs(boards);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns one row per event ID in the product's list, in list order, minus any filtered
        /// names.
        /// </summary>
        private List<ProgrammableInputEntry> ReadProgInputs(ExpansionBoard[] boards)
        {
            var entries = new List<ProgrammableInputEntry>();
            var progInputs = MpacDm750;
            // Any product other than the 1200 and 1500 variants keeps the DM750 list.
            if (device.ActualProductId == ProductId.MpacDm1200 || device.ActualProductId == ProductId.MpacDm1200C)
            {
                progInputs = MpacDm1200;
            }

            if (device.ActualProductId == ProductId.MpacDm1500 || device.ActualProductId == ProductId.MpacDm1500A)
            {
                progInputs = MpacDm1500;
            }
            // Only these two variants filter rows; the others show every input, including ones
            // named No Board Installed.
            if (device.ActualProductId == ProductId.MpacDm1500A || device.ActualProductId == ProductId.MpacDm1200C)
            {
                

                foreach (var eventId in progInputs)
                    {
                        // The row keeps the definition itself, which the Event column binds to.
                        var definition = this.device.Product.ParameterDefinitions[(ParameterId)eventId];

                        var programmableInputEntry = new ProgrammableInputEntry(GetInputName(definition, boards), definition);

                        if (!IsvalidInput.Contains(programmableInputEntry.InputName))
                        {
                            entries.Add(programmableInputEntry);
                        }
                    }
            }
            else
            {
                foreach (var eventId in progInputs)
                {
                    var definition = this.device.Product.ParameterDefinitions[(ParameterId)eventId];

                    entries.Add(new ProgrammableInputEntry(GetInputName(definition, boards), definition));
                }
            }




                return entries;
        }

        /// <summary>
        /// Parses the board letter and digit from the definition name, e.g. "... C5 Event" gives
        /// board C and index 5. Letter A gives "Mainboard Input 5"; otherwise the letter's position
        /// in "BCDE" (C is 1) selects boards[1]. The result is "No Board Installed" for
        /// ExpansionBoard.None, or else the board's enum name, a space, then C5.
        /// </summary>
        private static string GetInputName(ParameterDefinition inputDef,ExpansionBoard[] boards)
        {
            var reg = new Regex(@"\s(\w)(\d) Event");
            var match = reg.Match(inputDef.Name);

            var board = match.Groups[1].Value;
            var index = match.Groups[2].Value;

            if (board == "A")
            {
                return "Mainboard Input " + index;
            }

            string boardNames = "BCDE";
            int boardIndex = boardNames.IndexOf(board);

            if (boards[boardIndex] == ExpansionBoard.None)
            {
                return "No Board Installed";
            }

            return boards[boardIndex] + " " + board + index;
        }

        #endregion

        /// <summary>
        ///   A row of the programmable inputs grid: the input's display name and its event parameter.
        /// </summary>
        public class ProgrammableInputEntry
        {
            public ProgrammableInputEntry(string name, ParameterDefinition @event)
            {
                InputName = name;
                Event = @event;
            }

            public string InputName { get; set; }

            public ParameterDefinition Event { get; set; }
        }
    }
}
