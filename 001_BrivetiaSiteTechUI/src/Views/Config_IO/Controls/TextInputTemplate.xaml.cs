/*
 * Collects either a free-text comment or a number bounded by the unit named in the title. A title
 * of exactly "Comments" keeps comment mode; any other title has its units parsed and switches the
 * button to Save. ActionButton_Click either forwards the comment to nextView, or range-checks the
 * number, stores it in InputUC.scalarValue and sends a "ScalarValue" update toward
 * "SetupInputPage".
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;

using Brivetia.SiteTech.UI.Views.Config_IO.Pages;
using Brivetia.SiteTech.UI.Views.Config_IO.Card;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Controls
{
    /// <summary>
    /// Interaction logic for TextInputTemplate.xaml
    /// </summary>
    public partial class TextInputTemplate : BaseTemplate
    {
        private string nextView;

        private string units { get; set; }

        /// <summary>
        /// Returns the text between the first '(' and the next ')', e.g. "Delay (ms)" splits into
        /// "Delay ", "ms", "" and gives "ms"; the title must contain a parenthesis, or there is no
        /// element 1.
        /// </summary>
        public string GetUnitsFromTitle(string titleString)
        {
            string tempString = titleString.Split(new char[] { '(', ')' })[1];
            return tempString;
        }

        private bool isCommentsPage = true;



        /// <summary>
        /// The key is the unit text from the title and is looked up directly, so the unit must be
        /// listed; "ms" is the only one.
        /// </summary>
        public Dictionary<string, range> UnitToRangeList = new Dictionary<string, range>
        {
            { "ms",     new range(0,1000000) },

        };

        public TextInputTemplate(object content, string title)
        {

            this.InitializeComponent();
            var contentList = content as string;
            this.sectionTitle.Text = title;
            this.nextView = contentList;
            if (title != "Comments")
            {
                this.units = GetUnitsFromTitle(title);

                this.isCommentsPage = false;
                this.DontAddComment.Visibility = Visibility.Hidden;
                this.ActionButton.Content = "Save";
                this.inputTextBox.Text = "";
            }
            else
            {
                inputTextBox.Text = title;
                inputTextBox.Focus();
            }
        }


        private void ActionButton_Click(object sender, RoutedEventArgs e)
        {
            if (isCommentsPage)
            {
                UserUpdatedControl("Comments", inputTextBox.Text, nextView);
            }
            else
            {
                int inputVal;
                range rangeVal = UnitToRangeList[units];
                int minVal = rangeVal.Min;
                int maxVal = rangeVal.Max;

                // Both bounds are exclusive: with "ms", 1 to 999999 pass, while 0, 1000000 and
                // non-integer text clear the box and refocus it.
                if (int.TryParse(inputTextBox.Text, out inputVal) && (inputVal > minVal) && (inputVal < maxVal))
                {
                    InputUC.scalarValue = inputTextBox.Text;
                    UserUpdatedControl("ScalarValue", inputTextBox.Text ,"SetupInputPage");

                }
                else
                {
                   
                    MessageBox.Show("Invalid Value: Enter a valid numeric value","Validation Error!!",MessageBoxButton.OK,MessageBoxImage.Exclamation);
                    inputTextBox.Clear();
                    inputTextBox.Focus();

                }
            }
            
        }

        private void DontAddComment_Click(object sender, RoutedEventArgs e)
        {
            UserUpdatedControl("Comments","", nextView);
        }

        public class range
        {
            public int Min { get; set; }
            public int Max { get; set; }

            public range(int minVal, int maxVal)
            {
                Min = minVal;
                Max = maxVal;
            }
        }
    }
}
