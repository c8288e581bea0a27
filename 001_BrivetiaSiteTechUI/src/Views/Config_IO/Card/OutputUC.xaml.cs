/*
 * Runs a step-by-step wizard that configures one output on a card. StartButton_Click opens the
 * first SubMenuPage. Child controls then raise BaseTemplate.UserUpdatedControlEvent, and
 * UserUpdatedControl stores the value and the next page name. ForwardButton_Click builds a
 * SubMenuPage for that page and leaves Forward disabled until allComponentsHaveBeenValidatedEvent
 * arrives. Selections sit in a static list shared by every OutputUC, and the page position is kept
 * in OutputCardData, which must be set before any button is used.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;


using Brivetia.SiteTech.UI.Views.Config_IO.Controls;
using Brivetia.SiteTech.UI.Views.Config_IO.Pages;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Card
{
    /// <summary>
    /// Interaction logic for OutputUC.xaml
    /// </summary>
    public partial class OutputUC : UserControl
    {

        private List<UserControl> OutputPagesList = new List<UserControl>();
        /// <summary>
        /// Because this list is static, all OutputUC instances share it, so the constructor, Start
        /// and Cancel each empty it for every instance.
        /// </summary>
        public static List<WizardData> OutputWizardSelectionsList = new List<WizardData>();

        public CardData OutputCardData
        {
            get { return (CardData)GetValue(CardDataDepProp); }
            set { SetValue(CardDataDepProp, value); }
        }

        // Create custom routed events
        public static readonly RoutedEvent StartNewOutput = EventManager.RegisterRoutedEvent(
            "StartNewOutput", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(OutputUC));
        public static readonly RoutedEvent NewOutputDone = EventManager.RegisterRoutedEvent(
            "NewOutputDone", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(OutputUC));
        public static readonly RoutedEvent OutputSetupFinishedEvent = EventManager.RegisterRoutedEvent(
            "OutputSetupFinished", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(OutputUC));
        public static readonly RoutedEvent OutputCardSizeChangedEvent = EventManager.RegisterRoutedEvent(
            "OutputCardSizeChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(OutputUC));

        /// <summary>
        /// The metadata is empty, so OutputCardData stays null until a binding or caller sets it,
        /// and the handlers below use it without a null check.
        /// </summary>
        public static DependencyProperty CardDataDepProp =
            DependencyProperty.Register(
                "OutputCardData",
                typeof(CardData),
                typeof(OutputUC),
                new PropertyMetadata()
                );

        public string NextView;
        /// <summary>
        /// Start adds this same object to the shared list after every reset, and Undo clears its
        /// values in place.
        /// </summary>
        public WizardData UserSelectedOutputData;

        public OutputUC()
        {
            this.UserSelectedOutputData = new WizardData();

            OutputPagesList.Clear();
            OutputWizardSelectionsList.Clear();

            this.AddHandler(SubMenuPage.allComponentsHaveBeenValidatedEvent, new RoutedEventHandler(this.allComponentsHaveBeenValidated));
            this.AddHandler(Controls.BaseTemplate.UserUpdatedControlEvent, new RoutedEventHandler(this.UserUpdatedControl));

            

            InitializeComponent();

        }

        

        private void UserUpdatedControl(object sender, RoutedEventArgs e)
        {
            // The handler assumes the raised args are UpdatedControlEventArgs, since reArgs is
            // used without a null check.
            var reArgs = e as UpdatedControlEventArgs;
            OutputCardData.CardSourceType = CardType.OutputCard;
            if (reArgs.NextView != "")
            {
                // The page being left is recorded before NextView is overwritten, which lets Undo
                // and Cancel check where the user came from.
                OutputCardData.SetPrevPage(this.NextView);
                this.NextView = reArgs.NextView;
                // A comment only stores its text and the page name, so moving on waits for
                // Forward; any other control advances at once.
                if (reArgs.controlType == "Comments")
                {
                    this.UserSelectedOutputData.Comments = reArgs.ControlData;
                    this.OutputCardData.SetCurrentPageName(NextView);
                    
                  
                }
                else {
                    this.UserSelectedOutputData.IoValue = reArgs.ControlData;
                    OutputCardData.SetCurrentPageName(NextView);
                    ForwardButton_Click(sender, e);
                }
                
            }

        }
        private void allComponentsHaveBeenValidated(object sender, RoutedEventArgs e)
        {
            this.ForwardButton.IsEnabled = true;
        }

        /// <summary>
        /// The button's caption picks the mode: "Finished" ends setup; otherwise the current page
        /// name chooses between showing the summary and advancing to NextView.
        /// </summary>
        private void ForwardButton_Click(object sender, RoutedEventArgs e)
        {
            if (ForwardButton.Content.ToString() == "Finished")
            {
                this.UndoBtn.Visibility = Visibility.Hidden;
                this.ForwardButton.Visibility = Visibility.Hidden;
                this.RaiseEvent(new RoutedEventArgs(OutputSetupFinishedEvent));
            }
            else
            {
                // On the summary, Forward becomes "Finished" and its enabled state follows
                // IsValidCard, e.g. false leaves it greyed out.
                if (this.OutputCardData.GetCurrentPageName() == "SummaryPage")
                {
                    this.UndoBtn.Visibility = Visibility.Visible;
                    this.BackBtn.Visibility = Visibility.Hidden;
                    this.UndoBtn.Content = "Undo All";
                    Switch(new SubMenuPage(OutputUC.OutputWizardSelectionsList, OutputCardData));
                    this.ForwardButton.Visibility = Visibility.Visible;
                    this.ForwardButton.Content = "Finished";
                    if (this.OutputCardData.IsValidCard)
                    {
                        ForwardButton.IsEnabled = true;
                    }
                    else
                    {
                        ForwardButton.IsEnabled = false;
                    }

                }
                else
                {

                    this.OutputCardData.SetCurrentPageName(NextView);
                    Switch(new SubMenuPage(OutputUC.OutputWizardSelectionsList, OutputCardData));
                    ForwardButton.IsEnabled = false;
                }
            }
        }


        /// <summary>
        /// Resets the wizard to SetupOutputPage. It notifies parents, leaves UserSelectedOutputData
        /// as the only entry in the shared list, shows the first page and raises
        /// OutputCardSizeChangedEvent.
        /// </summary>
        private void StartButton_Click(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(StartNewOutput));
            OutputUC.OutputWizardSelectionsList.Clear();

            this.OutputCardData.SetCurrentPageName("SetupOutputPage");
            this.OutputCardData.SetCurrentPageTitle("SetupOutputPage");
            NextView = "SetupOutputPage";
            this.ButtonsPanel.Visibility = Visibility.Visible;
            this.BackBtn.Visibility = Visibility.Hidden;
            this.AddOutputBtn.Visibility = Visibility.Hidden;
            this.UndoBtn.Visibility = Visibility.Hidden;


            OutputUC.OutputWizardSelectionsList.Add(this.UserSelectedOutputData);
            Switch(new SubMenuPage(OutputUC.OutputWizardSelectionsList, OutputCardData));
            this.RaiseEvent(new RoutedEventArgs(OutputCardSizeChangedEvent));


        }



        

        /// <summary>
        /// Switch records the page and shows it, while Navigate only swaps ContentControl's
        /// content.
        /// </summary>
        public void Switch(UserControl newPage)
        {
            OutputPagesList.Add(newPage);
            Navigate(newPage);
        }

        public void Navigate(UserControl nextPage)
        {

            this.ContentControl.Content = nextPage;

        }

        private void UndoButton_Click(object sender, RoutedEventArgs e)
        {
            // Undo acts only when the page just left is one of these three group pages; from any
            // other page it does nothing.
            if (OutputCardData.GetPrevPage() == "DigitalOutputGroupPage" || OutputCardData.GetPrevPage() == "CustomAnalogOutputGroupPage" || OutputCardData.GetPrevPage() == "CustomEventsOutputGroupPage")
            {
                this.UserSelectedOutputData.IoValue = null;
                this.UserSelectedOutputData.ScalarValue = null;
                this.ForwardButton.Content = "Next";
                this.ForwardButton.Visibility = Visibility.Hidden;
                this.BackBtn.Visibility = Visibility.Visible;
                // Clearing NextView and calling StartButton_Click restarts at SetupOutputPage with
                // the emptied selection object.
                NextView = null;
                StartButton_Click(sender, e);
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            OutputUC.OutputWizardSelectionsList.Clear();
            OutputPagesList.Clear();

            // For example, Cancel from a deeper page sets the previous page to SetupOutputPage and
            // restarts, so a second Cancel closes the wizard here unless a control update changed
            // the previous page in between.
            if (OutputCardData.GetPrevPage() == "SetupOutputPage")
            {
                this.RaiseEvent(new RoutedEventArgs(NewOutputDone));
                this.ButtonsPanel.Visibility = Visibility.Hidden;
                this.AddOutputBtn.Visibility = Visibility.Visible;
                ContentControl.Content = null;

            }
            else
            {
                
                // After StartButton_Click has shown its page, a second entry with IoValue
                // "SetupOutputPage" is added and a fresh SubMenuPage is switched in, built from
                // the two-entry list.
                OutputCardData.SetPrevPage("SetupOutputPage");
                StartButton_Click(sender, e);
                WizardData wd = new WizardData();
                wd.IoValue = OutputCardData.GetPrevPage();
                OutputUC.OutputWizardSelectionsList.Add(wd);
                OutputCardData.SetCurrentPageName(OutputCardData.GetPrevPage());
                Switch(new SubMenuPage(OutputUC.OutputWizardSelectionsList, OutputCardData));
            }

        }

    }
}
