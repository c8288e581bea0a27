/*
 * Shows a titled list of menu entries and reports each non-null selection as a "List" update with
 * the entry's title and next page.
 */
using System.Collections.Generic;
using System.Collections;
using System.Windows.Controls;
using System.Windows;
using Brivetia.SiteTech.UI.Views.Config_IO.Card;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace Brivetia.SiteTech.UI.Views.Config_IO.Controls
{
    /// <summary>
    /// Interaction logic for ListViewTemplate.xaml
    /// </summary>
    public partial class ListViewTemplate : BaseTemplate
    {
        public ListViewTemplate(object content, string title)
        {
            this.InitializeComponent();
            var contentList = content as IList;
            this.menuItemsList.ItemsSource = contentList;
            this.sectionTitle.Text = title;
        }

        /// <summary>
        /// This list has no IsDirty latch, so every new selection sends an update; a cleared
        /// selection (null) sends nothing.
        /// </summary>
        private void menuItemsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.menuItemsList.SelectedItem == null)
            {
                return;
            }

            // ControlsData items are used as they are; only other items go through the parse
            // below.
            ControlsData menuItem = this.menuItemsList.SelectedItem as ControlsData;
            if (menuItem == null)
            {
                // Items that are not ControlsData are JSON objects; parse their text.
                menuItem = JsonConvert.DeserializeObject<ControlsData>(this.menuItemsList.SelectedItem.ToString());
            }

            UserUpdatedControl("List",menuItem.title, menuItem.nextPage);
        }

    }
}
