/*
 * Runs the input wizard shown inside a card: child pages raise control updates,
 * `UserUpdatedControl` records each value into `UserSelectedInputData` and then calls
 * `ForwardButton_Click` to render the next `SubMenuPage`. The selection lists and the custom
 * analog fields are static, so every `InputUC` instance reads and writes the same ones. The
 * operation chosen elsewhere arrives through `InputCardData` (`OpsSelected`, `isTimeFunction`,
 * `isMapFunction`) and decides which setup page opens and how many inputs may be added. When the
 * Finished button is pressed, `InputSetupFinished` bubbles up carrying a count of inputs or map
 * points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using Brivetia.SiteTech.UI.Views.Config_IO;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.UI.Views.Config_IO.Controls;
using Brivetia.SiteTech.UI.Views.Config_IO.Pages;
using Brivetia.SiteTech.UI.Views.Config_IO.Model;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Card
{
    /// <summary>
    /// Interaction logic for InputUC.xaml
    /// </summary>
    public partial class InputUC : UserControl
    {
        /// <summary>
        /// Entries handed to every `SubMenuPage` this control builds; index 0 is the selection
        /// currently being edited, and any inputs added earlier follow it on the summary.
        /// </summary>
        public static List<WizardData> InputWizardSelectionsList = new List<WizardData>();
        /// <summary>
        /// IoValues of inputs already completed while "add another" is in use; static, so it
        /// outlives a single control.
        /// </summary>
        public static List<string> InputsAdded = new List<string>();
        private List<UserControl> InputPagesList = new List<UserControl>();
        public string NextView;
        public WizardData UserSelectedInputData;
        /// <summary>
        /// Set by `AddAnotherInputBtn_Click` and consumed once on the next summary, where
        /// `InputsAdded` is appended to the selection list.
        /// </summary>
        private bool addingInput = false;
        private bool negated = false;

        public static DependencyProperty CardDataDepProp = DependencyProperty.Register("InputCardData", typeof(CardData), typeof(InputUC), new PropertyMetadata());

        public CardData InputCardData
        {
            get { return (CardData)GetValue(CardDataDepProp); }
            set { SetValue(CardDataDepProp, value); }
        }

        public List<string> InputsToAdd = new List<string>();
        /// <summary>
        /// Number of inputs each operation takes: And and Or take up to 8, every other operation
        /// exactly 1.
        /// </summary>
        public Dictionary<String, int> InputChart = new Dictionary<String, int>() { { "Assign", 1 }, { "And", 8}, { "Or",8}, { "TOn",1}, { "TOff", 1}, { "Tp", 1}, { "Map", 1 }, {"Above",1 }, {"Below", 1 }};
        
        /// <summary>
        /// True only on an exact match, e.g. And with 8 selections gives true and with 7 gives
        /// false; an operation missing from `InputChart` makes the indexer throw
        /// `KeyNotFoundException`.
        /// </summary>
        public bool ValidateInput(string op, int count)
        {
            int val = InputChart[op];
            if (count == val)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Bubbles so the parent card can react once the input setup is finished.
        /// </summary>
        public static readonly RoutedEvent InputSetupFinishedEvent = EventManager.RegisterRoutedEvent("InputSetupFinished", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(InputUC));

        public InputUC()
        {
            InitializeComponent();
            UserSelectedInputData = new WizardData();
            // Listen for completion or other cards falling under this sub-menu
            this.AddHandler(SubMenuPage.allComponentsHaveBeenValidatedEvent, new RoutedEventHandler(allComponentsHaveBeenValidated));
            // listen for usercontrol updates !
            this.AddHandler(BaseTemplate.UserUpdatedControlEvent, new RoutedEventHandler(this.UserUpdatedControl));
        }

        public static string scalarValue = "";
        public static int custPts = 0;
        public static List<string> CustomAnalogInputsAdded = new List<string>();

        /// <summary>
        /// Copied from `InputCardData.OpsSelected` on every control update.
        /// </summary>
        public static string isAboveOrBelowSelected = "";
        /// <summary>
        /// Unit and range of the analog input picked for an Above/Below comparison, filled in by
        /// `UserUpdatedControl`.
        /// </summary>
        public static string customAnalogIoUnit = string.Empty;
        public static float customAnalogRangeMax;
        public static float customAnalogRangeMin;

        /// <summary>
        /// Routes the value from a child page by control type or current page, stores it in
        /// `UserSelectedInputData`, then moves the card to `uce.NextView` and renders it through
        /// `ForwardButton_Click`.
        /// </summary>
        private void UserUpdatedControl(object sender, RoutedEventArgs e)
        {
            UpdatedControlEventArgs uce = e as UpdatedControlEventArgs;
            InputCardData.CardSourceType = CardType.InputCard;
            InputCardData.custMapPts = custPts;
            isAboveOrBelowSelected = InputCardData.OpsSelected;

            // An update with an empty `NextView` is ignored entirely and does not advance the
            // wizard.
            if (uce.NextView != String.Empty)
            {
                NextView = uce.NextView;
                if (uce.controlType == "Comments")
                {
                    UserSelectedInputData.Comments = uce.ControlData;
                }
                else if (uce.controlType == "ScalarValue")
                {
                    UserSelectedInputData.ScalarValue = uce.ControlData;
                }
                else if (uce.controlType == "actionToggleList")
                {
                    if (uce.ControlData == "Yes")
                    {
                        negated = true;
                    }
                    else
                    {
                        negated = false;
                    }
                }
                else if (InputCardData.GetCurrentPageName() == "CustomAnalogInputGroupPage" && InputCardData.OpsSelected == "Map")
                {
                    CustomAnalogInputsAdded.Add(uce.ControlData);
                    // Counts occurrences per value, highest count first, e.g. [A, A, A] gives {A,
                    // 3}; because both branches below break, only this first group is inspected.
                    var groupedList = from x in CustomAnalogInputsAdded
                                      group x by x into g
                                      let count = g.Count()
                                      orderby count descending
                                      select new { Value = g.Key, Count = count };

                    foreach (var inputGroup in groupedList)
                    {
                        if (inputGroup.Value == uce.ControlData && inputGroup.Count > 2)
                        {
                            // The wizard stays on the same page and the rejected entry is dropped
                            // from the list again.
                            NextView = "CustomAnalogInputGroupPage";
                            if (CustomAnalogInputsAdded.Count > 0)
                            {
                                CustomAnalogInputsAdded.RemoveAt(CustomAnalogInputsAdded.Count() - 1);
                            }
                            MessageBox.Show("Please choose another input this one is already mapped", "Validation Error!!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            break;
                        }
                        else
                        {
                            this.UserSelectedInputData.IoValue = uce.ControlData;
                            break;
                        }

                    }

                }
                else if (InputCardData.GetCurrentPageName() == "CustomEventInputGroupPage")
                {
                    if (InputCardData.OpsSelected == "Above" || InputCardData.OpsSelected == "Below")
                    {
                        // Captures the text between "Analog " and " Value", e.g. "Custom Analog 3
                        // Value" gives "3"; a non-numeric capture makes `int.Parse` throw.
                        Regex r = new Regex(".*Analog (.*) Value.*");

                        if (r.IsMatch(uce.ControlData))
                        {
                            String x = r.Match(uce.ControlData).Groups[1].Value;
                            int input_analog_number = int.Parse(x);
                            // Index we need is input_analog_number - 1
                            var z = ConfigIoModel.CustomAnalogIoMap.ElementAt(input_analog_number = input_analog_number - 1);
                            customAnalogIoUnit = z.Value.customUnitMeasurement;  // Save the associated engineering unit
                            var y = ConfigIoModel.CustomAnalogIoMap.ElementAt(input_analog_number);
                            customAnalogRangeMax = y.Value.customAnalogRangeMax;
                            customAnalogRangeMin = ConfigIoModel.CustomAnalogIoMap.ElementAt(input_analog_number).Value.customAnalogRangeMin;
                        }
                        this.UserSelectedInputData.IoValue = uce.ControlData;
                    }
                    else
                    {
                        this.UserSelectedInputData.IoValue = uce.ControlData;
                    }
                }
                else
                {
                    this.UserSelectedInputData.IoValue = uce.ControlData;

                }



                // The page name has to be set before `ForwardButton_Click`, whose branches read
                // it.
                InputCardData.SetCurrentPageName(NextView);
                ForwardButton_Click(sender, e);

            }



        }

        private void allComponentsHaveBeenValidated(object sender, RoutedEventArgs e)
        {
            this.ForwardBtn.IsEnabled = true;
        }

        /// <summary>
        /// Takes one of three branches: caption "Finished" ends the setup, `SummaryPage` builds the
        /// summary, and anything else shows the next wizard page; the button is hidden first and
        /// only the summary branch shows it again.
        /// </summary>
        private void ForwardButton_Click(object sender, RoutedEventArgs e)
        {
            ForwardBtn.Visibility = Visibility.Hidden;
            if (ForwardBtn.Content.ToString() == "Finished")
            {
                AddAnotherInputBtn.Visibility = Visibility.Hidden;
                UndoAllBtn.Visibility = Visibility.Hidden;
                InputCardData.isTimeFunction = false;
                InputCardData.isMapFunction = false;
                InputsToAdd.Clear();
                SizeChangedEventArgs e1;
                if (InputCardData.OpsSelected == "Map")
                {
                    // Integer division, e.g. 5 map points report 2.
                    e1 = new SizeChangedEventArgs(InputUC.InputSetupFinishedEvent, InputCardData.custMapPts / 2);
                }
                else
                {
                    e1 = new SizeChangedEventArgs(InputUC.InputSetupFinishedEvent, InputsAdded.Count);
                }

                this.RaiseEvent(e1);
            }
            else if (InputCardData.GetCurrentPageName() == "SummaryPage")
            {
                this.BackBtn.Visibility = Visibility.Hidden;
                // Once the list holds exactly the operation's input count, no further input can be
                // added.
                if (ValidateInput(InputCardData.OpsSelected, InputWizardSelectionsList.Count()))
                {
                    AddAnotherInputBtn.Visibility = Visibility.Hidden;
                }
                else
                {
                    AddAnotherInputBtn.Visibility = Visibility.Visible;
                }

                ForwardBtn.Visibility = Visibility.Visible;
                ForwardBtn.Content = "Finished";
                UndoAllBtn.Visibility = Visibility.Visible;
                UndoAllBtn.IsEnabled = true;
                //summary setup
                if (negated && InputWizardSelectionsList.Count() > 0 && !InputWizardSelectionsList.FirstOrDefault().IoValue.Contains("!"))
                    InputWizardSelectionsList.FirstOrDefault().IoValue = "!" + InputWizardSelectionsList.FirstOrDefault().IoValue;
                // Earlier inputs are appended after the current selection, so the summary lists
                // all of them.
                if (addingInput == true)
                {
                    foreach (string ip in InputsAdded)
                    {
                        WizardData i = new WizardData();
                        i.IoValue = ip;
                        InputWizardSelectionsList.Add(i);
                    }
                    addingInput = false;
                }
                // Forward is enabled only when the card reports itself valid after the summary is
                // built.
                Switch(new SubMenuPage(InputWizardSelectionsList, InputCardData));
                if (InputCardData.IsValidCard)
                {
                    this.ForwardBtn.IsEnabled = true;
                }
                else
                {
                    this.ForwardBtn.IsEnabled = false;
                }
            }
            else
            {
                // Forward stays disabled until the page raises `allComponentsHaveBeenValidated`.
                Switch(new SubMenuPage(InputWizardSelectionsList, InputCardData));
                this.ForwardBtn.IsEnabled = false;
            }
        }

        /// <summary>
        /// Starts a fresh input: the timer flag opens `SetupInputPage1`, the map flag opens
        /// `SetupInputPage2`, otherwise `SetupInputPage` opens.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (InputCardData.isTimeFunction)
            {
                InputCardData.SetCurrentPageName("SetupInputPage1");
            }
            else if (InputCardData.isMapFunction)
            {
                InputCardData.SetCurrentPageName("SetupInputPage2");
            }
            else
            {
                InputCardData.SetCurrentPageName("SetupInputPage");
            }
            ButtonsPanel.Visibility = Visibility.Visible;
            AddInputBtn.Visibility = Visibility.Hidden;
            UndoAllBtn.Visibility = Visibility.Hidden;
            AddAnotherInputBtn.Visibility = Visibility.Hidden;
            InputsAdded.Clear();
            InputWizardSelectionsList.Clear();
            // The same `UserSelectedInputData` instance is reused, so its values from an earlier
            // pass remain until they are overwritten.
            InputWizardSelectionsList.Add(UserSelectedInputData);
            Switch(new SubMenuPage(InputWizardSelectionsList, InputCardData));
        }

        /// <summary>
        /// Records every page shown in `InputPagesList`, which is only emptied by the cancel path.
        /// </summary>
        public void Switch(UserControl newPage)
        {
            InputPagesList.Add(newPage);
            Navigate(newPage);

        }

        public void Navigate(UserControl nextPage)
        {
            this.ContentControl.Content = nextPage;
        }

        /// <summary>
        /// Acts only on the summary; it drops all added inputs and returns to the setup page for
        /// the current operation.
        /// </summary>
        private void UndoButton_Click(object sender, RoutedEventArgs e)
        {
            if (InputCardData.GetCurrentPageName() == "SummaryPage")
            {
                if (InputCardData.isTimeFunction)
                {
                    InputCardData.SetCurrentPageName("SetupInputPage1");
                }
                else if (InputCardData.isMapFunction)
                {
                    InputCardData.SetCurrentPageName("SetupInputPage2");
                }
                else
                {
                    InputCardData.SetCurrentPageName("SetupInputPage");
                }
                ForwardBtn.Content = "Next";
                ForwardBtn.IsEnabled = false;
                ForwardBtn.Visibility = Visibility.Hidden;
                BackBtn.Content = "Cancel";
                BackBtn.Visibility = Visibility.Visible;
                InputsAdded.Clear();
                InputWizardSelectionsList.Clear();
                InputWizardSelectionsList.Add(UserSelectedInputData);
                UndoAllBtn.Visibility = Visibility.Hidden;
                AddAnotherInputBtn.Visibility = Visibility.Hidden;
                UndoAllBtn.IsEnabled = false;
                AddAnotherInputBtn.IsEnabled = true;

                Switch(new SubMenuPage(InputWizardSelectionsList, InputCardData));
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // While adding another input, cancelling returns to the summary, where the still-set
            // `addingInput` refills the cleared list from `InputsAdded`.
            if (InputsAdded.Count > 0 && addingInput)
            {
                if (InputsAdded.Count < 8)
                {
                    AddAnotherInputBtn.IsEnabled = true;
                }
                InputWizardSelectionsList.Clear();
                InputCardData.SetCurrentPageName("SummaryPage");
                ForwardButton_Click(sender, e);
            }
            else
            {
                // With nothing added, the card goes back to its empty state showing only the Add
                // button.
                this.InputPagesList.Clear();
                InputWizardSelectionsList.Clear();
                this.ButtonsPanel.Visibility = Visibility.Hidden;
                this.AddInputBtn.Visibility = Visibility.Visible;
                ContentControl.Content = null;
            }
        }

        private void AddAnotherInputBtn_Click(object sender, RoutedEventArgs e)
        {
            if (InputCardData.isTimeFunction)
            {
                InputCardData.SetCurrentPageName("SetupInputPage1");
            }
            else if (InputCardData.isMapFunction)
            {
                InputCardData.SetCurrentPageName("SetupInputPage2");
            }
            else
            {
                InputCardData.SetCurrentPageName("SetupInputPage");
            }
            ButtonsPanel.Visibility = Visibility.Visible;
            AddInputBtn.Visibility = Visibility.Hidden;
            AddAnotherInputBtn.Visibility = Visibility.Hidden;
            ForwardBtn.Visibility = Visibility.Visible;
            BackBtn.Visibility = Visibility.Visible; ;
            ForwardBtn.Visibility = Visibility.Visible;
            ForwardBtn.Content = "Next";
            // Moves the current selection into `InputsAdded` (front position, no duplicates)
            // before the selection list is reset for the next input.
            if (!InputsAdded.Contains(InputWizardSelectionsList[0].IoValue.ToString()))
            {
                InputsAdded.Insert(0, InputWizardSelectionsList[0].IoValue.ToString());
            }
            InputWizardSelectionsList.Clear();
            InputWizardSelectionsList.Add(UserSelectedInputData);
            addingInput = true;
            // 7 stored inputs plus the one now being entered make 8, the And/Or limit in
            // `InputChart`.
            if (InputsAdded.Count == 7)
            {
                AddAnotherInputBtn.IsEnabled = false;
            }
            Switch(new SubMenuPage(InputWizardSelectionsList, InputCardData));
        }
    }
}
