/*
 * Shows a titled list built from the given content and reports the chosen item to the base
 * template. On selection it reads the item as ControlsData, or parses the item's string form as
 * JSON when it is not ControlsData. It then passes the item's title and nextPage to
 * UserUpdatedControl under the "actionToggleList" key.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Controls
{
    /// <summary>
    /// Interaction logic for ActionsToggleListTemplate.xaml
    /// </summary>
    public partial class ActionsToggleListTemplate : BaseTemplate
    {
        public ActionsToggleListTemplate(object content, string title)
        {
            InitializeComponent();
            // Content that is not an IList becomes null, so the list gets no bound items.
            var contentType = content as IList;

            menuItemsList.ItemsSource = contentType;
            sectionTitle.Text = title;
        }

        private void menuItemsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (menuItemsList.SelectedItem == null)
            {
                return;
            }

            var controlsData = menuItemsList.SelectedItem as ControlsData;

            if (controlsData == null) // this is to handle an oddity with the testing user control.  Should be unnecessary
            {
                controlsData = JsonConvert.DeserializeObject<ControlsData>(menuItemsList.SelectedItem.ToString());
            }

            UserUpdatedControl("actionToggleList", controlsData.title, controlsData.nextPage);
        }
    }
}
