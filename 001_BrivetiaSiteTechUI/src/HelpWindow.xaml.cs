/*
 * Help window that loads its markup and, when a hyperlink is clicked, passes a fixed web address
 * to Process.Start.
 */
using System.Diagnostics;
using System.Windows;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// Interaction logic for HelpWindow.xaml
    /// </summary>
    public sealed partial class HelpWindow : Window
    {
        public HelpWindow()
        {
            InitializeComponent();
        }

        private void OnCueHyperlink_Click(object sender, RoutedEventArgs e)
        {
            // Each click makes its own Process.Start call, and the result is not kept.
            Process.Start("http://www.generatorvendor.example/oncue");
        }
    }
}
