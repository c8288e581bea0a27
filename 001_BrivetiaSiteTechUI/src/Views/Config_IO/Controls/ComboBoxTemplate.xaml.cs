/*
 * Shows a titled combo box over a list supplied by the caller and reports the first selection as a
 * "ComboBox" update carrying the item's title and next page.
 */
using System.Collections;
using System.Collections.Generic;

using Brivetia.SiteTech.UI.Views.Config_IO.Card;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Controls
{
    /// <summary>
    /// Interaction logic for ComboBoxTemplate.xaml
    /// </summary>
    public partial class ComboBoxTemplate : BaseTemplate
    {
        public ComboBoxTemplate(object content, string title)
        {
            this.InitializeComponent();
            var contentList = content as IList;
            this.comboBox.ItemsSource = contentList;
            this.sectionTitle.Text = title;

        }
         
        /// <summary>
        /// IsDirty latches on the first change, so later selections are ignored; the selected
        /// item's ToString text must be JSON with Title and NextPage, which is parsed into
        /// MenuItem.
        /// </summary>
        private void comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!IsDirty)
            {
                IsDirty = true;

                MenuItem menuItem = JsonConvert.DeserializeObject<MenuItem>(this.comboBox.SelectedItem.ToString());
                UserUpdatedControl("ComboBox",menuItem.Title, menuItem.NextPage);
            }
        }
        

    }

    public class MenuItem
    {
        public string Title { get; set; }
        public string NextPage { get; set; }

    }
}
