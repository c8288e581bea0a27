/*
 * Shows a titled group of radio buttons bound to a list supplied by the caller and reports the
 * first check to the base class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brivetia.SiteTech.UI.Views.Config_IO.Card;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Controls
{
    /// <summary>
    /// Interaction logic for RadioButtonTemplate.xaml
    /// </summary>
    public partial class RadioButtonTemplate : BaseTemplate
    {
        public string GUID { get; set; }
        #region Constructors
        public RadioButtonTemplate(object content, string title)
        {
            this.InitializeComponent();
            // Each instance gets a new random GUID string as its identifier.
            this.GUID = Guid.NewGuid().ToString();

            var contentList = content as IList;
            this.menuItemsList.ItemsSource = contentList;
            this.sectionTitle.Text = title;

        }
        #endregion
        #region Event Handlers
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // IsDirty latches on the first check, so later checks send nothing; the update has no
            // control type and fixed strings instead of the checked item's data.
            if (!IsDirty)
            {
                IsDirty = true;
                
                UserUpdatedControl(null, "null", "hello");
            }
        }
        #endregion
        /// <summary>
        /// This nested MenuItem has the same two properties as the namespace-level MenuItem but is
        /// a separate type.
        /// </summary>
        public class MenuItem
        {
            public string Title { get; set; }
            public string NextPage { get; set; }

        }
    }
}
