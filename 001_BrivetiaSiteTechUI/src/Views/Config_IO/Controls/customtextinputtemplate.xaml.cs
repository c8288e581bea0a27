/*
 * Collects one decimal value for a custom analog input, with the unit and inclusive range taken
 * from InputUC's static fields. A grey "0.0" placeholder is cleared on focus and comes back when
 * the box is left blank. Saving checks the format and the range, stores the text in
 * InputUC.scalarValue and reports it under "ScalarValue" with "SummaryPage" as the next page. Any
 * rejected value shows a warning and resets the text to "0.0".
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Text.RegularExpressions;
using Brivetia.SiteTech.UI.Views.Config_IO.Card;


namespace Brivetia.SiteTech.UI.Views.Config_IO.Controls
{
	public partial class CustomTextInputTemplate : BaseTemplate
	{
		private string nextView;

		public CustomTextInputTemplate(object content, string title)
		{
			InitializeComponent();
			string nextPage = content as string;
			sectionTitle.Text = title;
			nextView = nextPage;
            unit.Text = InputUC.customAnalogIoUnit;
            ActionButton.Content = "Save";
            InputTextBox.Text = "0.0";
            InputTextBox.Foreground = Brushes.Gray;

            // Watermark behaviour for InputTextBox
            InputTextBox.GotFocus += ClearText;
            InputTextBox.LostFocus += SetText;
        }
        public void ClearText(object sender, EventArgs e)
        {
            // This compares text only, so a "0.0" the user typed is cleared on refocus just like
            // the placeholder.
            if (InputTextBox.Text == "0.0")
            {
                Color colorVal = (Color)ColorConverter.ConvertFromString("#FF666666");
                InputTextBox.Foreground = new SolidColorBrush(colorVal);
                InputTextBox.Clear();
            }
        }
        public void SetText(object sender, EventArgs e)
        {
            if(string.IsNullOrWhiteSpace(InputTextBox.Text))
            {
                InputTextBox.Foreground = Brushes.Gray;
                InputTextBox.Text = "0.0";
            }
        }
        private void ActionButton_Click(object sender, RoutedEventArgs e)
		{
            // Both checks are needed because the pattern demands a decimal point. So "5" is
            // rejected while "5.0" passes, and "." matches the pattern but fails parsing.
            if (float.TryParse(InputTextBox.Text, out float number) && Regex.IsMatch(InputTextBox.Text, "^-?[0-9]*[.][0-9]*$"))
            {
                // With these inclusive bounds, the untouched placeholder "0.0" is accepted
                // whenever 0 lies in the range.
                if (number >= InputUC.customAnalogRangeMin && number <= InputUC.customAnalogRangeMax)
                {
                    InputUC.scalarValue = InputTextBox.Text;
                    UserUpdatedControl("ScalarValue", InputTextBox.Text, "SummaryPage");
                }
                else
                {
                    MessageBox.Show("Invalid Value: Enter a valid value in between " + InputUC.customAnalogRangeMin + " and " + InputUC.customAnalogRangeMax, "Validation Error!!", MessageBoxButton.OK, MessageBoxImage.Warning);
                    InputTextBox.Text = "0.0";
                }
            }
            else
            {
                MessageBox.Show("Invalid Value: Enter a valid value in form of 0.0", "Validation Error!!", MessageBoxButton.OK, MessageBoxImage.Warning);
                InputTextBox.Text = "0.0";
            }
        }
	}
}
