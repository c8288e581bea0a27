/*
 * The program's start: it sets up the network engine on the UI thread, the settings and the
 * favourites, opens the main window, and shows FatalExceptionWindow for an unhandled exception.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Properties;
using Brivetia.SiteTech.UI.Windows;

namespace Brivetia.SiteTech.UI
{
    public partial class App : Application
    {
        /// <summary>
        /// The favourite parameters, name to group.
        /// </summary>
        public static readonly Dictionary<string, string> FavoriteParameters = new Dictionary<string, string>();

        /// <summary>
        /// The group each favourite parameter had before it was shown under "Favorites".
        /// </summary>
        public static readonly Dictionary<string, string> FavoriteParametersCopy = new Dictionary<string, string>();

        public static new MainWindow MainWindow { get; private set; }

        public static bool IsOnCue
        {
            get { return DebugSettings.Instance.AlwaysRunsAsOnCue; }
        }

        /// <summary>
        /// True after a factory login to an Apm603 (Apm603PasswordWindow).
        /// </summary>
        public static bool IsApm603FactoryLogin
        {
            get { return Apm603PasswordWindow.LoginValid; }
        }

        /// <summary>
        /// Locked parameters are checked unless DebugSettings holds the override code; the program
        /// holds no such code, so they always are.
        /// </summary>
        public static bool LockedParameterCheckingDisabled
        {
            get { return false; }
        }

        public static ImageSource GetAppIcon()
        {
            return BitmapFrame.Create(new Uri("pack://application:,,,/src/Resources/App.ico"));
        }

        /// <summary>
        /// Puts the product name the program runs as into a window title.
        /// </summary>
        public static string SubstituteAppName(string title)
        {
            return title.Replace("SiteTech", IsOnCue ? "OnCue" : "SiteTech");
        }

        private void OnStartup(object sender, StartupEventArgs e)
        {
            NetworkEngine.Initialize();
            NetworkEngine.IsOnCue = IsOnCue;
            RegistrySettingsProvider.ReplaceDefaultProvider(Settings.Default, @"Brivetia\SiteTech");
            foreach (var list in new[] { Settings.Default.LegacyFavList, Settings.Default.NextGenFavList })
            {
                foreach (var favorite in list.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var dash = favorite.LastIndexOf('-');
                    FavoriteParameters[favorite.Substring(0, dash)] = FavoriteParametersCopy[favorite.Substring(0, dash)] = favorite.Substring(dash + 1);
                }
            }

            MainWindow = new MainWindow();
            MainWindow.Show();
        }

        private void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            e.Handled = true;
            var window = new FatalExceptionWindow();
            window.txtError.Text = e.Exception.ToString();
            window.ShowDialog();
        }
    }
}
