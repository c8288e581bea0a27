/*
 * A radio button that shows a headline and a description. It also has a ReasonDisabled property,
 * whose change handler turns the button back on when the reason is cleared.
 */
using System.Windows;
using System.Windows.Controls;

namespace Brivetia.SiteTech.UI.UserControls
{
    /// <summary>
    /// Interaction logic for DescriptiveRadioButton.xaml
    /// </summary>
    public partial class DescriptiveRadioButton : RadioButton
    {
        public DescriptiveRadioButton()
        {
            InitializeComponent();
            // Placeholder text, set as local values that any later assignment from markup or code
            // overwrites.
            Headline = "MyHeadline";
            Description = "MyDescription";
        }

        public static readonly DependencyProperty HeadlineProperty = DependencyProperty.Register("Headline", typeof(string), typeof(DescriptiveRadioButton));
        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(DescriptiveRadioButton));
        /// <summary>
        /// Only ReasonDisabled has a change callback; Headline and Description are plain stored
        /// values.
        /// </summary>
        public static readonly DependencyProperty ReasonDisabledProperty = DependencyProperty.Register("ReasonDisabled", typeof(string), typeof(DescriptiveRadioButton), new FrameworkPropertyMetadata(new PropertyChangedCallback(HandleReasonDisabledPropertyChanged)));

        public string Headline
        {
            get { return (string)GetValue(HeadlineProperty); }
            set { SetValue(HeadlineProperty, value); }
        }
        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }
        public string ReasonDisabled
        {
            get { return (string)GetValue(ReasonDisabledProperty); }
            set { SetValue(ReasonDisabledProperty, value); }
        }
        private static void HandleReasonDisabledPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            DescriptiveRadioButton b = obj as DescriptiveRadioButton;
            if (b == null) { return; }
            string reason = e.NewValue as string;
            // Only a null reason changes IsEnabled here, setting it to true. Setting a non-null
            // reason leaves IsEnabled as it is.
            if (reason == null) { b.IsEnabled = true; }
        }
    }
}
