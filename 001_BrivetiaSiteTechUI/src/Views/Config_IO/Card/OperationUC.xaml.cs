/*
 * Runs the operation wizard inside a card: child pages raise control updates, `UserUpdatedControl`
 * records the chosen operation in `OpsCardData` and advances through `ForwardButton_Click`, which
 * shows each `SubMenuPage` and finally a summary. The `isTimeFunction`/`isMapFunction` flags and
 * `OpsSelected` set here are the ones `InputUC` reads to pick its setup page and input limit.
 * Pressing Finished bubbles `OperationSetupFinished` carrying 1 for timer or map operations and 0
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Brivetia.SiteTech.UI.Views.Config_IO;
using Brivetia.SiteTech.UI.Views.Config_IO.Controls;
using Brivetia.SiteTech.UI.Views.Config_IO.Pages;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Card
{
    /// <summary>
    /// Interaction logic for OperationUC.xaml
    /// </summary>
    public partial class OperationUC : UserControl
    {
        public static readonly RoutedEvent OperationSetupFinishedEvent = EventManager.RegisterRoutedEvent("OperationSetupFinished", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(OperationUC));
         
        /// <summary>
        /// Static, so shared by every `OperationUC`; the constructor empties it, discarding
        /// selections made through any other instance.
        /// </summary>
        public static List<WizardData> OperationWizardSelectionsList = new List<WizardData>();
        private List<UserControl> OperationPagesList = new List<UserControl>();
        public WizardData UserSelectedOperationData;
        public string NextView;

        public static DependencyProperty CardDataDepProp = DependencyProperty.Register("OpsCardData", typeof(CardData), typeof(OperationUC), new PropertyMetadata());

        public CardData OpsCardData
        {
            get { return (CardData)GetValue(CardDataDepProp); }
            set { SetValue(CardDataDepProp, value); }
        }

        public OperationUC()
        {
            InitializeComponent();
            UserSelectedOperationData = new WizardData();
            this.OperationPagesList.Clear();
            OperationWizardSelectionsList.Clear();
            // Listen for completion or other cards falling under this sub-menu
            this.AddHandler(SubMenuPage.allComponentsHaveBeenValidatedEvent, new RoutedEventHandler(allComponentsHaveBeenValidated));
            // listen for usercontrol updates !
            this.AddHandler(BaseTemplate.UserUpdatedControlEvent, new RoutedEventHandler(this.UserUpdatedControl));
        }

        /// <summary>
        /// Stores a value from a child page, sets the current page to `uce.NextView`, and advances
        /// at once unless the update is a comment; an empty `NextView` is ignored.
        /// </summary>
        private void UserUpdatedControl(object sender, RoutedEventArgs e)
        {
            UpdatedControlEventArgs uce = e as UpdatedControlEventArgs;
            OpsCardData.CardSourceType = CardType.OpCard;
            if (uce.NextView != String.Empty)
            {
                NextView = uce.NextView;
                //for time selection
                if (uce.ControlData == "TOn" || uce.ControlData == "TOff" || uce.ControlData == "Tp" || uce.ControlData == "Map")
                {
                    if (uce.ControlData == "Map")
                    {
                        OpsCardData.isMapFunction = true;
                    }
                    else
                    {
                        OpsCardData.isTimeFunction = true;
                    }

                    OpsCardData.OpsSelected = uce.ControlData;
                }
                //comments
                if (uce.controlType == "Comments")
                {
                    this.UserSelectedOperationData.Comments = uce.ControlData;
                    OpsCardData.SetCurrentPageName(NextView);
                }
                else
                {
                    this.UserSelectedOperationData.IoValue = uce.ControlData;
                    // Any value other than a comment also becomes `OpsSelected`, not only the
                    // timer and map operations.
                    OpsCardData.OpsSelected = uce.ControlData;
                    OpsCardData.SetCurrentPageName(NextView);
                    ForwardButton_Click(sender, e);
                }


            }
        }

        private void allComponentsHaveBeenValidated(object sender, RoutedEventArgs e)
        {
            this.ForwardButton.IsEnabled = true;
        }

        /// <summary>
        /// The caption "Finished" ends the setup, `SummaryPage` renders the summary, and any other
        /// page is rendered after switching to `NextView` with Forward disabled until validation.
        /// </summary>
        private void ForwardButton_Click(object sender, RoutedEventArgs e)
        {
            if (ForwardButton.Content.ToString() == "Finished")
            {
                ForwardButton.Visibility = Visibility.Hidden;
                BackBtn.Visibility = Visibility.Hidden;
                int i = 0;
                // The reported value is 1 for timer or map operations and 0 for all others.
                if (OpsCardData.isTimeFunction || OpsCardData.isMapFunction)
                    i = 1;
                SizeChangedEventArgs e1 = new SizeChangedEventArgs(OperationUC.OperationSetupFinishedEvent, i);
                this.RaiseEvent(e1);
            }
            else if (OpsCardData.GetCurrentPageName() == "SummaryPage")
            {
                this.BackBtn.Visibility = Visibility.Visible;
                ForwardButton.Visibility = Visibility.Visible;
                ForwardButton.Content = "Finished";
                Switch(new SubMenuPage(OperationWizardSelectionsList, OpsCardData));
                // Forward is enabled only when the card reports itself valid after the summary is
                // built.
                if (OpsCardData.IsValidCard)
                {
                    this.ForwardButton.IsEnabled = true;
                }
                else
                {
                    this.ForwardButton.IsEnabled = false;
                }
            }
            else
            {
                OpsCardData.SetCurrentPageName(NextView);
                Switch(new SubMenuPage(OperationWizardSelectionsList, OpsCardData));
                this.ForwardButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// Opens `SetupFunctionPage` and puts the card's single `WizardData` into the shared list;
        /// the Add button is hidden so this runs once per cancel cycle.
        /// </summary>
        private void AddOperationBtn_Click(object sender, RoutedEventArgs e)
        {
            OpsCardData.SetCurrentPageName("SetupFunctionPage");
            ButtonsPanel.Visibility = Visibility.Visible;
            AddOperationBtn.Visibility = Visibility.Hidden;
            OperationWizardSelectionsList.Add(this.UserSelectedOperationData);
            Switch(new SubMenuPage(OperationWizardSelectionsList, OpsCardData));
        }

        /// <summary>
        /// Keeps each page shown in `OperationPagesList` before displaying it; cancel empties that
        /// list.
        /// </summary>
        public void Switch(UserControl newPage)
        {
            this.OperationPagesList.Add(newPage);
            this.Navigate(newPage);
        }

        public void Navigate(UserControl nextPage)
        {
            this.ContentControl.Content = nextPage;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            if (OpsCardData.GetCurrentPageName() == "SummaryPage")
            {
                // Clearing the caption means the next Forward click no longer takes the "Finished"
                // branch.
                ForwardButton.Content = "";
            }
            // The operation flags are reset on every page so the input wizard stops using the
            // timer and map pages.
            OpsCardData.isTimeFunction = false;
            OpsCardData.isMapFunction = false;
            // The card returns to its empty state showing only the Add button.
            ForwardButton.Visibility = Visibility.Hidden;
            this.OperationPagesList.Clear();
            OperationWizardSelectionsList.Clear();
            this.ButtonsPanel.Visibility = Visibility.Hidden;
            this.AddOperationBtn.Visibility = Visibility.Visible;
            ContentControl.Content = null;
        }
    }
}
