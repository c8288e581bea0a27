/*
 * Tab header control that carries a caption and an image as two dependency properties. The CLR
 * properties only forward to GetValue and SetValue, so bindings, styles and templates can use the
 * same values.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Brivetia.SiteTech.UI.UserControls
{
    /// <summary>
    /// Interaction logic for ImageTabItem.xaml
    /// </summary>
    public partial class ImageTabItem : TabItem
    {
        public ImageTabItem()
        {
            InitializeComponent();
        }
        
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(ImageTabItem));

        /// <summary>
        /// The property is registered as "ImageSource", so bindings must use that name, not the
        /// field name.
        /// </summary>
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(ImageTabItem));

    }
}
