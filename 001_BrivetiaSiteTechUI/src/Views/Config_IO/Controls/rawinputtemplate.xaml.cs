/*
 * Collects 2 to 16 X/Y coordinate pairs in a fixed grid of 32 text boxes and reports them as one
 * space-separated string. The user first enters a point count, which enables that many pairs, and
 * each keystroke is checked for letters. Save joins the required boxes in order, stores the count
 * in InputUC.custPts and reports the string under "ScalarValue" with "SetupInputPage" as the next
 * page. ClearRawInputs restores the two-point layout, and it runs at construction, after a failed
 * save and before each new count is applied.
 */
using Brivetia.SiteTech.UI.Views.Config_IO.Card;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Controls
{
    public partial class RawInputTemplate : BaseTemplate
    {
        /// <summary>
        /// This is the number of pairs that Save reads, taken from the first inputPoints*2 entries
        /// of rawInputlist.
        /// </summary>
        private int inputPoints = 2;
        /// <summary>
        /// The boxes run in X1, Y1, X2, Y2 order, so pair n sits at indices 2n-2 and 2n-1, and tb
        /// holds the matching labels at the same indices.
        /// </summary>
        private List<TextBox> rawInputlist = new List<TextBox>();
        private List<TextBlock> tb = new List<TextBlock>();

        public RawInputTemplate(object content, string title)
        {
            InitializeComponent();
            sectionTitle.Text = title;
            rawInputlist = new List<TextBox>
            {
                inputTextBox_X1,
                inputTextBox_Y1,
                inputTextBox_X2,
                inputTextBox_Y2,
                inputTextBox_X3,
                inputTextBox_Y3,
                inputTextBox_X4,
                inputTextBox_Y4,
                inputTextBox_X5,
                inputTextBox_Y5,
                inputTextBox_X6,
                inputTextBox_Y6,
                inputTextBox_X7,
                inputTextBox_Y7,
                inputTextBox_X8,
                inputTextBox_Y8,
                inputTextBox_X9,
                inputTextBox_Y9,
                inputTextBox_X10,
                inputTextBox_Y10,
                inputTextBox_X11,
                inputTextBox_Y11,
                inputTextBox_X12,
                inputTextBox_Y12,
                inputTextBox_X13,
                inputTextBox_Y13,
                inputTextBox_X14,
                inputTextBox_Y14,
                inputTextBox_X15,
                inputTextBox_Y15,
                inputTextBox_X16,
                inputTextBox_Y16
            };
            tb = new List<TextBlock>
            {
                X1,
                Y1,
                X2,
                Y2,
                X3,
                Y3,
                X4,
                Y4,
                X5,
                Y5,
                X6,
                Y6,
                X7,
                Y7,
                X8,
                Y8,
                X9,
                Y9,
                X10,
                Y10,
                X11,
                Y11,
                X12,
                Y12,
                X13,
                Y13,
                X14,
                Y14,
                X15,
                Y15,
                X16,
                Y16
            };
            ActionButton.Content = "Save";

            ClearRawInputs();
        }
        private void InputTextBox_TextChanged(object sender, TextChangedEventArgs e)
		{
            TextBox tempTB = sender as TextBox;
            // Only ASCII letters are rejected here, so digits mixed with any punctuation, such as
            // "1,5" or a lone "-", pass.
            if (tempTB.Text != string.Empty && !Regex.IsMatch(tempTB.Text, @"^[^a-zA-Z]+$"))
            {
                MessageBox.Show("Invalid Value: Enter a valid numeric X and Y Co-ordinates", "Validation Error!!", MessageBoxButton.OK, MessageBoxImage.Warning);
                tempTB.Clear();
                tempTB.Focus();
            }
        }

        private void ActionButton_Click(object sender, RoutedEventArgs e)
        {
            // This stays null if any required box is empty, which leads to the error branch. For
            // two points entered as 1, 2, 3, 4 the result is "1 2 3 4 " with a trailing space.
            string tempInputs = null;
            for (int j = 0; j < inputPoints * 2; j++)
            {
                if(rawInputlist[j].Text != string.Empty)
                {
                    tempInputs = tempInputs + rawInputlist[j].Text + " ";
                }
                else
                {
                    tempInputs = null;
                    break;
                }
            }
            // When this check fails, all entries are discarded and the form returns to two points.
            if(tempInputs != null && Regex.IsMatch(tempInputs, @"^[^a-zA-Z]+$"))
            {
                InputUC.custPts = inputPoints;
                UserUpdatedControl("ScalarValue", tempInputs, "SetupInputPage");
            }
            else
            {
                MessageBox.Show("Invalid Value: Enter a valid numeric X and Y Co-ordinates", "Validation Error!!", MessageBoxButton.OK, MessageBoxImage.Warning);
                inputPoints = 2;
                ClearRawInputs();
            }
        }

        private void EnterButton_Click(object sender, RoutedEventArgs e)
        {
            int number = 0;
            if(Coordinates.Text != string.Empty && int.TryParse(Coordinates.Text, out number))
            {
                // A count that is out of range or not numeric leaves inputPoints and the current
                // entries unchanged.
                if(number >= 2 && number <= 16)
                {
                    inputPoints = number;
                    Color colorVal = (Color)ColorConverter.ConvertFromString("#FF434343");
                    // This call must come before the loop because it disables every box past index
                    // 3 and clears all text, and the loop then re-enables exactly the first
                    // number*2 boxes. For 3 points, indices 0 to 5 end up enabled, but 0 to 3 are
                    // already enabled, so only labels 4 and 5 are restyled.
                    ClearRawInputs();
                    for (int i = 0; i < number * 2; i++)
                    {
                        if (!rawInputlist[i].IsEnabled)
                        {
                            rawInputlist[i].IsEnabled = true;
                            tb[i].FontWeight = FontWeights.Bold;
                            tb[i].Foreground = new SolidColorBrush(colorVal);
                        }
                    }
                    Coordinates.Clear();
                }
                else
                {
                    MessageBox.Show("Enter value in between 2 to 16");
                    Coordinates.Clear();
                    Coordinates.Focus();
                }
            }
            else
            {
                MessageBox.Show("Enter value in between 2 to 16");
                Coordinates.Clear();
                Coordinates.Focus();
            }
        }

        private void ClearRawInputs()
        {
            Color colorVal = (Color)ColorConverter.ConvertFromString("#FF666666");
            foreach (var item in rawInputlist.Select((value, index) => new {value, index}))
            {
                // The first two pairs are always editable, which matches the minimum count of 2,
                // and their labels keep whatever style they have.
                if (item.value == inputTextBox_X1 || item.value == inputTextBox_Y1 || item.value == inputTextBox_X2 || item.value == inputTextBox_Y2)
                {
                    item.value.IsEnabled = true;
                }
                else
                {
                    item.value.IsEnabled = false;
                    tb[item.index].FontWeight = FontWeights.Light;
                    tb[item.index].Foreground = new SolidColorBrush(colorVal);
                    
                }
                // Clearing a box fires TextChanged with empty text, which the letter check
                // ignores.
                item.value.Clear();
            }
        }
    }
}
