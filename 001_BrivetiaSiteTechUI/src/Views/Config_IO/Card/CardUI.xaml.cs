/*
 * Code-behind for a three-card wizard layout. The cards sit in grid1, grid2 and grid3 and share
 * the primary screen width. The constructor subscribes to routed events that bubble up from the
 * input, operation and output child controls. Each setup-finished event resizes the columns and
 * may enable a card, and mouse clicks zoom a card until the input step finishes. When the input
 * step finishes, it sets cardcomplete, evens out the widths, sizes card heights from the reported
 * input count and passes the three selection lists to ConfigIoModel.createRows.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Brivetia.SiteTech.UI.Views.Config_IO.Model;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Card
{
    public partial class CardUI : UserControl
    {
        /// <summary>
        /// The dependency property is registered under the name "CardDataObj", so the CardDataObj
        /// wrapper below and any XAML binding go through it.
        /// </summary>
        public static DependencyProperty CardDataDep = DependencyProperty.Register("CardDataObj", typeof(CardData),
            typeof(CardUI), new PropertyMetadata());

        /// <summary>
        /// Extra minimum height in pixels for every card, derived from the input count in
        /// InputSetupFinished; it stays 0 until that event reports a positive value.
        /// </summary>
        private int inputcardsize;

        /// <summary>
        /// Base minimum card height; it starts at 30 and becomes 50 once the operation step reports
        /// a positive value.
        /// </summary>
        private int defaultcardsize;

        /// <summary>
        /// Becomes true after the input step finishes; from then on, the click handlers stop
        /// zooming cards.
        /// </summary>
        private bool cardcomplete;

        public CardData RecdCard { get; set; }
        public CardData CardDataObj
        {
            get { return (CardData)GetValue(CardDataDep); }
            set { SetValue(CardDataDep, value); }
        }

        public CardUI()
        {
            InitializeComponent();

            // These handlers catch routed events raised inside the child controls, so the card
            // reacts to them without holding references to their raisers.
            AddHandler(OutputUC.OutputSetupFinishedEvent, new RoutedEventHandler(OutputSetupFinished));
            AddHandler(InputUC.InputSetupFinishedEvent, new RoutedEventHandler(InputSetupFinished));
            AddHandler(OperationUC.OperationSetupFinishedEvent, new RoutedEventHandler(OperandSetupFinished));
            AddHandler(OutputUC.OutputCardSizeChangedEvent, new RoutedEventHandler(OutputCardSizeChanged));
            inputcardsize = 0;
            cardcomplete = false;
            defaultcardsize = 30;
        }

        void OutputCardSizeChanged(object sender, RoutedEventArgs e)
        {
            card3_Zoomed();
        }

        void OutputSetupFinished(object sender, RoutedEventArgs e)
        {
            grid2.MaxWidth = SystemParameters.PrimaryScreenWidth * .6;
            grid3.MaxWidth = SystemParameters.PrimaryScreenWidth * .2;
            grid1.MaxWidth = SystemParameters.PrimaryScreenWidth * .2;
            card2.IsEnabled = true;
            card2.Opacity = 1;
            card2Grid.Opacity = 1;
        }

        void OperandSetupFinished(object sender, RoutedEventArgs e)
        {
            // The cast requires the event to be raised with the SizeChangedEventArgs defined
            // alongside CardData, which carries an int Value.
            var args = (SizeChangedEventArgs)e;
            if (args.Value > 0)
            {
                defaultcardsize = 50;
            }
            grid1.MaxWidth = SystemParameters.PrimaryScreenWidth * .6;
            grid2.MaxWidth = SystemParameters.PrimaryScreenWidth * .2;
            grid3.MaxWidth = SystemParameters.PrimaryScreenWidth * .2;
            card1.IsEnabled = true;
            card1.Opacity = 1;
            card1Grid.Opacity = 1;

        }

        void InputSetupFinished(object sender, RoutedEventArgs e)
        {
            // With Value 3, inputcardsize becomes 60, so each card's MinHeight is 30 + 60 = 90, or
            // 110 if the operation step raised the base to 50.
            var args = (SizeChangedEventArgs)e;
            if (args.Value > 0)
            {
                inputcardsize = args.Value * 20;
            }
            // Heights must be set before cardcomplete turns true, and the rows are built only
            // after both have happened.
            setAdjustedScreenSize();
            cardcomplete = true;
            CreateBlocks();

        }

        private void setAdjustedScreenSize()
        {
            grid1.MaxWidth = SystemParameters.PrimaryScreenWidth * .33;
            grid2.MaxWidth = SystemParameters.PrimaryScreenWidth * .33;
            grid3.MaxWidth = SystemParameters.PrimaryScreenWidth * .33;
            card1.MinHeight = defaultcardsize + inputcardsize;
            card2.MinHeight = defaultcardsize + inputcardsize;
            card3.MinHeight = defaultcardsize + inputcardsize;
        }

        private void CreateBlocks()
        {
            // The three selection lists are read from the child-control types at this moment, so
            // the rows reflect whatever each step has stored by then.
            ConfigIoModel.createRows(InputUC.InputWizardSelectionsList, OperationUC.OperationWizardSelectionsList, OutputUC.OutputWizardSelectionsList);
        }

        private void InputUC_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Zooming is only allowed while the wizard is still in progress.
            if(cardcomplete == false)
                card1_Zoomed();
        }

        private void card2_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (cardcomplete == false)
                card2_Zoomed();
        }

        /// <summary>
        /// A fixed 275-pixel height replaces any size computed from defaultcardsize and
        /// inputcardsize whenever a card is zoomed.
        /// </summary>
        private void setHeight()
        {
            card1.MinHeight = 275;
            card2.MinHeight = 275;
            card3.MinHeight = 275;
        }
        private void card3_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (cardcomplete == false)
                card3_Zoomed();
        }

        /// <summary>
        /// Gives the output column 60% of the screen width and 20% to each of the other two; this
        /// also runs on OutputCardSizeChanged, whatever the value of cardcomplete.
        /// </summary>
        private void card3_Zoomed()
        {
            setHeight();
            grid1.MaxWidth = SystemParameters.PrimaryScreenWidth * .2;
            grid2.MaxWidth = SystemParameters.PrimaryScreenWidth * .2;
            grid3.MaxWidth = SystemParameters.PrimaryScreenWidth * .6;
        }

        private void card2_Zoomed()
        {
            setHeight();
            grid3.MaxWidth = SystemParameters.PrimaryScreenWidth * .2;
            grid1.MaxWidth = SystemParameters.PrimaryScreenWidth * .2;
            grid2.MaxWidth = SystemParameters.PrimaryScreenWidth * .6;       
        }

        private void card1_Zoomed()
        {
            setHeight();
            grid2.MaxWidth = SystemParameters.PrimaryScreenWidth * .2;
            grid3.MaxWidth = SystemParameters.PrimaryScreenWidth * .2;
            grid1.MaxWidth = SystemParameters.PrimaryScreenWidth * .6;
        }
    }
}
