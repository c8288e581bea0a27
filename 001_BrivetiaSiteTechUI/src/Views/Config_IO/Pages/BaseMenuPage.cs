/*
 * Base for menu pages: a Title dependency property, a bubbling validation event owned by
 * SubMenuPage, and a list of UIControl items that starts empty.
 */
using Brivetia.SiteTech.UI.Views.Config_IO.Card;
using Brivetia.SiteTech.UI.Views.Config_IO.Controls;
using Brivetia.SiteTech.UI.Views.Config_IO.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Pages
{
    public class BaseMenuPage : UserControl
    {

        /// <summary>
        /// The owner type is UserControl and the metadata is null, so Title defaults to null and
        /// has no change callback.
        /// </summary>
        protected static readonly DependencyProperty dependencyPropertyMap =
            DependencyProperty.Register("Title", typeof(string), typeof(System.Windows.Controls.UserControl),
            null);

        public string Title
        {
            //Method to get dependency property value
            get { return (string)GetValue(dependencyPropertyMap); }
            //Method to set dependency property value
            set
            {
                SetValue(dependencyPropertyMap, value);
            }
        }

        //Registered routed Event of User Control which can be bounded to the parent panel.
        public static readonly RoutedEvent allComponentsHaveBeenValidatedEvent = EventManager.RegisterRoutedEvent(
            "allComponentsHaveBeenValidated",
            RoutingStrategy.Bubble,
            typeof(RoutedEventHandler),
            typeof(SubMenuPage));


        /// <summary>
        /// Points the default style key at BaseMenuPage, so WPF looks up an implicit style for this
        /// type instead of UserControl's.
        /// </summary>
        static BaseMenuPage()
        {

            DefaultStyleKeyProperty.OverrideMetadata(typeof(BaseMenuPage), new FrameworkPropertyMetadata(typeof(BaseMenuPage)));
        }
        public List<UIControl> items;
        public BaseMenuPage()
        {
            this.items = new List<UIControl>();

        }
    }
}
